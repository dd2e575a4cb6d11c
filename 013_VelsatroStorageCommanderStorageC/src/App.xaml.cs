/*
 * Starts the desktop client and holds the static state that the other App parts and windows share.
 * OnStartup prepares the folders, TLS and the service client, and makes sure a registration file
 * exists. It then validates the registration with the registration service, where any failure ends
 * the process, opens the PIN pad when configured, and shows the main window. The static fields
 * estClient, RegistrationAuthorization and sTempFolder are filled in that order during startup.
 * The rest are helpers for temp folders, feature flags, printing, e-mail, text and date
 * formatting, message boxes, and a size-rotated log file that LogError and MessageBoxShow write
 * through.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Printing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Velsatro.Ingenico;
using Velsatro.StorageCommander.StorageCommanderV5.Misc;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for App.xaml. The start: registration (RegistrationCodeWindow when there
    /// is no registration file), LoadRegistrationInformation, the PIN pad, then the main window.
    /// The members that need classes other parts bring are in the App.*.cs pieces.
    /// </summary>
    public partial class App : Application
    {
        public static readonly bool IsDebug = false;
        public static readonly bool IsDemo = false;

        /// <summary>
        /// Null until CreateTempFolder runs in OnStartup. RegistrationFileName and TempWorkFolder
        /// append to it directly, so both depend on that step having run.
        /// </summary>
        public static string sTempFolder;
        /// <summary>
        /// Created in OnStartup, with the data contract object limit raised on every operation.
        /// LoadRegistrationInformation points it at the authorized service, and StartShutdown
        /// aborts it.
        /// </summary>
        public static ESTServices.ESTServicesClient estClient;
        /// <summary>
        /// Holds an empty placeholder from OnStartup until LoadRegistrationInformation replaces it
        /// with the authorization the registration service returned. Service calls such as the
        /// report calls pass it along.
        /// </summary>
        public static Velsatro.Web.Security.RegistrationAuthorization RegistrationAuthorization;
        /// <summary>
        /// A property, so the main window's user name can bind to it.
        /// </summary>
        public static ESTServices._Employee CurrentEmployee { get; set; }
        /// <summary>
        /// Reset to false each time LoadRegistrationInformation runs.
        /// </summary>
        public static bool IsStandAlone;
        /// <summary>
        /// Created at startup only when the device setting is on; otherwise it stays null, which
        /// StartShutdown checks before closing devices.
        /// </summary>
        public static Velsatro.Ingenico.Ingenico Ing;
        /// <summary>
        /// Keeps its defaults until IsAnnouncementPageReady reads settings successfully; a failed
        /// read keeps whatever it already held.
        /// </summary>
        public static AnnouncementSettings announcementSettings = new AnnouncementSettings();

        /// <summary>
        /// Set false at facility load unless the facility sells the Fullsteam insurance product
        /// (MainWindow compares each product's VendorId with sFullsteamInsuranceId).
        /// </summary>
        public static bool IsFullsteamInsuranceEnabled;
        /// <summary>
        /// Read once, when the class is first used; null when the key is missing from the
        /// application configuration.
        /// </summary>
        public static string sFullsteamInsuranceId = System.Configuration.ConfigurationManager.AppSettings["FullsteamInsuranceId"];
        /// <summary>
        /// Starts at DateTime.MinValue, which is earlier than any real recalculation time.
        /// </summary>
        public static DateTime LastPaymentRecalculation = DateTime.MinValue;

        /// <summary>
        /// Service calls that fail with a network error are retried this many times, waiting
        /// RetryWaitBetweenAttempts milliseconds before each retry.
        /// </summary>
        public static int RetryNumberOfAttempts = 3;
        /// <summary>
        /// 2000 ms, that is two seconds between attempts.
        /// </summary>
        public static int RetryWaitBetweenAttempts = 2000;

        /// <summary>
        /// This computer's id, sent with the registration and with the API log records.
        /// </summary>
        public static string AppId = GetMacAddress();

        /// <summary>
        /// Serializes the rotate-and-append step in Log, so concurrent threads neither interleave
        /// lines nor rename the file while another thread writes to it.
        /// </summary>
        private static readonly object _lock = new object();
        /// <summary>
        /// 26214400 bytes is 25 × 1024 × 1024, 25 MiB. A log larger than this is renamed before the
        /// next line is written.
        /// </summary>
        private const long MaxLogFileSizeBytes = 26214400;
        /// <summary>
        /// Lines longer than this many characters are cut to this length and marked as truncated
        /// before they reach the file.
        /// </summary>
        private const int MaxLogLineLength = 10000;

        /// <summary>
        /// Each value is a character position in a location's FeatureCode string.
        /// </summary>
        public enum FeatureCodes : int
        {
            SMSTexting = 0,
            SignaturePad = 1,
            ApplicationInsights = 2,
        }

        /// <summary>
        /// Standard sends the mail as it is; RPost sends it through the RPost gateway (the address
        /// gets ".rpost.biz").
        /// </summary>
        public enum EmailMethod
        {
            Standard,
            RPost,
        }

        /// <summary>
        /// Both folders sit under the shared common documents folder. OnStartup creates them, and
        /// Log creates the logs folder again on every call in case it was removed.
        /// </summary>
        public static string sFolderPathLogs = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments).Trim() + @"\Storage Commander Software\Logs\";
        public static string sFolderPathMaps = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments).Trim() + @"\Storage Commander Software\Maps\";

        /// <summary>
        /// The registration file: the one path both checked and written (App, LogInWindow and
        /// RegistrationCodeWindow).
        /// </summary>
        public static string RegistrationFileName
        {
            // If read before CreateTempFolder has run, sTempFolder is null and String.Format turns
            // it into an empty string, leaving only the setting's file name.
            get { return String.Format("{0}{1}", App.sTempFolder, Settings.Default.RegFileName); }
        }

        /// <summary>
        /// The order matters: the folders and service client come first, then the temp folder that
        /// holds the registration file, the culture, registration, validation, the device, and only
        /// then the main window.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            // A class handler fires for every TextBox in every window of the program, including
            // windows opened later.
            EventManager.RegisterClassHandler(typeof(System.Windows.Controls.TextBox),
                                              UIElement.GotFocusEvent,
                                              new RoutedEventHandler(TextBox_GotFocus));
            base.OnStartup(e);

            try
            {
                if (!System.IO.Directory.Exists(sFolderPathLogs))
                {
                    System.IO.Directory.CreateDirectory(sFolderPathLogs);
                }
                if (!System.IO.Directory.Exists(sFolderPathMaps))
                {
                    System.IO.Directory.CreateDirectory(sFolderPathMaps);
                }
                // Assigning rather than combining flags leaves TLS 1.2 as the only protocol
                // ServicePointManager offers for later HTTP and web service connections.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                estClient = new ESTServices.ESTServicesClient();
                // MaxItemsInObjectGraph is raised to Int32.MaxValue on each operation that has a
                // data contract serializer behavior, so large replies are not rejected by the
                // default object count limit.
                foreach (var operation in estClient.Endpoint.Contract.Operations)
                {
                    System.ServiceModel.Description.DataContractSerializerOperationBehavior dataContractBehavior =
                        operation.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>();
                    if (dataContractBehavior != null)
                    {
                        dataContractBehavior.MaxItemsInObjectGraph = Int32.MaxValue;
                    }
                }

                // Placeholder until the registration is loaded; it authorizes nothing.
                RegistrationAuthorization = new Velsatro.Web.Security.RegistrationAuthorization();

                // Must run before RegistrationFileName is read below, because that path is built
                // from sTempFolder.
                this.CreateTempFolder();
                // Applies the saved culture before any window is shown, so the registration and
                // main windows open with its strings.
                ChangeCulture(Settings.Default.DefaultCulture);

                // No registration file: the registration code window writes it, and creates the
                // main window when it closes with a valid code.
                if (!System.IO.File.Exists(RegistrationFileName))
                {
                    ShowRegistrationWindow();
                }
                // Checked again because the registration window can close without writing the
                // file; in that case the program ends.
                if (!System.IO.File.Exists(RegistrationFileName))
                {
                    App.MessageBoxShow("Unable to verify registration (the file does not exist).  If this problem persists, please contact Technical Support");
                    Environment.Exit(0);
                    return;
                }

                // Exits the program when the registration does not validate.
                LoadRegistrationInformation();

                // The device is created only when the settings say one is attached. It uses the
                // model saved in the settings and the program's start folder.
                if (Settings.Default.HasIngenico)
                {
                    // Preferences creates the device the same way, for the model it saved.
                    Ing = IngenicoFactory.GetIngenico(Settings.Default.IngenicoDevice, System.Windows.Forms.Application.StartupPath);
                }

                ShowMainWindow();
            }
            catch (Exception ex)
            {
                // Any exception during startup is logged, and shown unless it is a network
                // failure, and the process ends with exit code 0.
                LogError(ex);
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Shows RegistrationCodeWindow, which asks for the registration code and writes the
        /// registration file. In App.Start.cs.
        /// </summary>
        partial void ShowRegistrationWindow();

        /// <summary>
        /// Creates the main window (unless the registration window already did), makes it the
        /// window whose closing ends the program, and shows it. In App.Start.cs.
        /// </summary>
        partial void ShowMainWindow();

        /// <summary>
        /// Selecting all text on focus lets a typed value replace the old one. The class handler
        /// registered in OnStartup calls this only with TextBox senders.
        /// </summary>
        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            ((System.Windows.Controls.TextBox)sender).SelectAll();
        }

        #region Culture

        static System.Windows.Data.ObjectDataProvider m_provider = null;

        public static System.Windows.Data.ObjectDataProvider ResourceProvider
        {
            get
            {
                // The provider is looked up once, under the key "Resources", and then cached.
                // FindResource throws when the key is absent, so the application resources must
                // define it.
                if (m_provider == null)
                    m_provider = (System.Windows.Data.ObjectDataProvider)System.Windows.Application.Current.FindResource("Resources");

                return m_provider;
            }
        }

        /// <summary>
        /// Sets the culture of the generated resource class and the UI culture of the calling
        /// thread only. Refresh makes the provider query again, so bindings to it show the strings
        /// of the new culture.
        /// </summary>
        public static void ChangeCulture(System.Globalization.CultureInfo culture)
        {
            Cultures.Resources.Culture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            ResourceProvider.Refresh();
        }

        #endregion

        #region Registration and Security Code

        /// <summary>
        /// Reads the registration file and validates it with the registration service. Every
        /// failure ends the program. Success leaves RegistrationAuthorization set and estClient
        /// pointed at the authorized service.
        /// </summary>
        public static void LoadRegistrationInformation()
        {
            try
            {
                IsStandAlone = false;
                Velsatro.Registration.RegistrationFile regFile = new Velsatro.Registration.RegistrationFile();
                // A file that cannot be read, or that ReadRegistration rejects, shows its
                // LastError and ends the process.
                if (!regFile.ReadRegistration(RegistrationFileName))
                {
                    App.MessageBoxShow("Local Registration File Error: " + regFile.LastError);
                    Environment.Exit(0);
                    return;
                }

                // ReadRegistration refuses a stand-alone file, so the registration service
                // authorizes every registration.
                RegistrationAuthorization = ValidateRegistration(regFile);
                if (RegistrationAuthorization == null)
                {
                    App.MessageBoxShow("Unable to validate registration.  If this problem persists, please contact Technical Support");
                    Environment.Exit(0);
                    return;
                }
                // PrimaryService may already hold the secondary address when ValidateRegistration
                // had to fall back to it.
                estClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(RegistrationAuthorization.PrimaryService);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Get the computer id.
        /// </summary>
        private static string GetMacAddress()
        {
            //for dependent hardware, we're just going to hard-code a mac address 
            return "{4F98984E-75B7-4C42-ABAE-658A75B4EA42}";
        }

        /// <summary>
        /// Asks the registration service named in the registration file (else the one in the
        /// configuration) to authorize this client, then checks that the service it points to
        /// answers (primary, else secondary). Every failure ends the program.
        /// </summary>
        private static Velsatro.Web.Security.RegistrationAuthorization ValidateRegistration(Velsatro.Registration.RegistrationFile regFile)
        {
            try
            {
                // raRet is the service's answer; ra is the request, built from this program and
                // the registration file.
                Velsatro.Web.Security.RegistrationAuthorization raRet = null;
                Velsatro.Web.Security.RegistrationAuthorization ra = new Velsatro.Web.Security.RegistrationAuthorization();

                Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                // Each version part is formatted with at least two digits, and the eight digits
                // form the first GUID group. Parts 1, 2, 3 and 4 give
                // 01020304-0000-0000-0000-000000000000. A part above 99 yields more than eight
                // digits, which the Guid constructor rejects, so the outer catch ends the program.
                ra.CurrentCode = new Guid(String.Format("{0:00}{1:00}{2:00}{3:00}-0000-0000-0000-000000000000", ver.Major, ver.Minor, ver.Build, ver.Revision));

                ra.CompanyId = regFile.CompanyId;
                ra.FacilityId = regFile.FacilityId;
                // The same fixed id that AppId holds.
                ra.ComputerId = GetMacAddress();

                Velsatro.StorageCommander.ConfigurationManager.ESTRegServices.AuthorizationClient regClient = new Velsatro.StorageCommander.ConfigurationManager.ESTRegServices.AuthorizationClient();

                // A server named in the registration file overrides the endpoint from the
                // configuration; an empty or blank one keeps the configured endpoint.
                if (!String.IsNullOrWhiteSpace(regFile.PrimaryRegServer))
                {
                    regClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(regFile.PrimaryRegServer);
                }

                try
                {
                    // A null reply skips the block below and reaches the "No data returned"
                    // message after the try.
                    raRet = (Velsatro.Web.Security.RegistrationAuthorization)regClient.GetAuthorization(new Velsatro.StorageCommander.ConfigurationManager.ESTRegServices.GetAuthorizationRequest(ra)).GetAuthorizationResult;
                    if (raRet != null)
                    {
                        // A denial shows the reason the service gave. Environment.Exit does not
                        // return, so no service check follows.
                        if (!raRet.AccessAuthorized)
                        {
                            App.MessageBoxShow(String.Format("Registration Validation Error: Access Denied: {0}. Please contact Technical Support.", raRet.AccessDeniedReason));
                            Environment.Exit(0);
                        }
                        // A separate client probes the returned primary service; estClient itself
                        // is repointed only later, in LoadRegistrationInformation.
                        ESTServices.ESTServicesClient serv = new ESTServices.ESTServicesClient();
                        serv.Endpoint.Address = new System.ServiceModel.EndpointAddress(raRet.PrimaryService);
                        try
                        {
                            // Any reply, even null or empty, counts as success as long as the call
                            // does not throw.
                            string result = serv.HelloVelsatro("Primary", raRet);
                            return raRet;
                        }
                        catch (Exception xe)
                        {
                            App.LogError(xe);
                            // These are exact type comparisons: only these two types try the
                            // secondary service. Other CommunicationException subclasses, such as
                            // FaultException, take the else branch and end the program.
                            if (xe.GetType() == typeof(System.ServiceModel.CommunicationException) || xe.GetType() == typeof(System.ServiceModel.EndpointNotFoundException))
                            {
                                try
                                {
                                    // A new client is made for the secondary address rather than
                                    // reusing the one whose call failed.
                                    serv.Close();
                                    serv = new ESTServices.ESTServicesClient();
                                    serv.Endpoint.Address = new System.ServiceModel.EndpointAddress(raRet.SecondaryService);
                                    string result = serv.HelloVelsatro("Secondary", raRet);
                                    // Unlike the primary, the secondary counts only with a
                                    // non-empty reply. Its address then becomes PrimaryService, so
                                    // the later estClient setup uses it.
                                    if (!String.IsNullOrEmpty(result))
                                    {
                                        raRet.PrimaryService = raRet.SecondaryService;
                                        return raRet;
                                    }
                                    App.MessageBoxShow("Registration Validation Error: Please check your internet connection.");
                                    Environment.Exit(0);
                                }
                                catch (Exception sxe)
                                {
                                    App.LogError(sxe);
                                    App.MessageBoxShow("Registration Validation Error: Failed to connect to the secondary service. Please check your internet connection.");
                                    Environment.Exit(0);
                                }
                            }
                            else
                            {
                                App.MessageBoxShow("Registration Validation Error: The request to verify a valid response from the primary services failed. Please check your internet connection.");
                                Environment.Exit(0);
                            }
                        }
                    }
                }
                catch (Exception xe)
                {
                    // Reached by exceptions from the authorization request or from creating the
                    // check client. Only an exact CommunicationException gets the connection
                    // message.
                    App.LogError(xe);
                    if (xe.GetType() == typeof(System.ServiceModel.CommunicationException))
                    {
                        App.MessageBoxShow(String.Format("Registration Validation Error: Internet connection failure - {0}", xe.Message));
                    }
                    else
                    {
                        App.MessageBoxShow("Registration Validation Error: Unknown Error (Check the Log File)");
                    }
                    Environment.Exit(0);
                }

                // Reached only when the authorization reply was null.
                App.MessageBoxShow("Registration Validation Error: No data returned from the registration service.");
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                // Catches anything thrown outside the inner try, for example while building the
                // version GUID.
                App.MessageBoxShow("Registration Validation Error: Unknown Error (Check the Log File)");
                App.LogError(ex);
            }
            // Ends the process after the outer catch; the null return only satisfies the method's
            // return type.
            Environment.Exit(0);
            return null;
        }

        /// <summary>
        /// True when the logged-in employee is authorized for the permission.
        /// </summary>
        public static bool IsUserAllowedAccess(Guid permission)
        {
            try
            {
                // False when no one is logged in, when the employee has no permission list, or
                // when no entry's Identifier equals the permission.
                return CurrentEmployee != null && CurrentEmployee.AuthorizedTo != null &&
                       CurrentEmployee.AuthorizedTo.Any(a => a.Identifier == permission);
            }
            catch (Exception ex)
            {
                LogError(ex);
                return false;
            }
        }

        public static bool IsFeatureEnabled(ESTServices._Location l, App.FeatureCodes fc)
        {
            try
            {
                // Braces are removed and the character at the feature's position is read: "{101}"
                // becomes "101", so positions 0 and 2 are on and position 1 is off. A string
                // shorter than the position makes Substring throw, and the catch then gives false,
                // as it does for a null location.
                if (!String.IsNullOrEmpty(l.FeatureCode))
                {
                    int pos = (int)fc;
                    string fc1 = l.FeatureCode.Replace("{", String.Empty).Replace("}", String.Empty);
                    if (fc1.Substring(pos, 1) == "1")
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Temp folders

        private void CreateTempFolder()
        {
            try
            {
                // CommonApplicationData is the machine-wide data folder; an empty result falls
                // back to the root of drive C.
                sTempFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                if (sTempFolder.Length == 0)
                {
                    sTempFolder = @"c:\";
                }
                // A separator is added only when missing before the setting's folder name, so a
                // base path with or without a trailing separator gives the same result.
                if (sTempFolder[sTempFolder.Length - 1] != '\\')
                {
                    sTempFolder += @"\";
                }
                sTempFolder += Settings.Default.TempFileFolder;
                if (!System.IO.Directory.Exists(sTempFolder))
                {
                    System.IO.Directory.CreateDirectory(sTempFolder);
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and shown, and sTempFolder may then hold a partly built
                // path, which later file operations use as it is.
                LogError(ex);
            }
        }

        /// <summary>
        /// The folder the unique working folders are made in; ClearTempFiles empties it. The
        /// registration file sits one level up and is never touched.
        /// </summary>
        private static string TempWorkFolder
        {
            get { return sTempFolder + @"Temp\"; }
        }

        /// <summary>
        /// A new empty folder (with a trailing separator) for one job's files.
        /// </summary>
        public static string GetTempFolderUnique()
        {
            // The "N" format gives 32 hex digits without hyphens, so each call gets a new folder
            // name. CreateDirectory also creates the Temp folder itself when it is missing.
            string folder = TempWorkFolder + Guid.NewGuid().ToString("N") + @"\";
            System.IO.Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Deletes the working folders GetTempFolderUnique made; a file still open is left.
        /// </summary>
        public static void ClearTempFiles()
        {
            try
            {
                if (!System.IO.Directory.Exists(TempWorkFolder))
                {
                    return;
                }
                // Only subfolders are removed; files lying directly in the Temp folder stay.
                foreach (string dir in System.IO.Directory.GetDirectories(TempWorkFolder))
                {
                    try
                    {
                        // A folder that is locked or access-denied is skipped so the rest are
                        // still removed. Any other exception ends the loop and is logged below.
                        System.IO.Directory.Delete(dir, true);
                    }
                    catch (System.IO.IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        #endregion

        #region Helpers

        public static string GetNewLines(int newLines)
        {
            string lines = string.Empty;
            // Zero or a negative count gives an empty string; 3 gives three Environment.NewLine
            // sequences.
            if (newLines > 0)
            {
                for (int i = 0; i < newLines; i++)
                {
                    lines += Environment.NewLine;
                }
            }
            return lines;
        }

        /// <summary>
        /// Prefixes the message with the caller's file and line, for example
        /// "[MainWindow.xaml.cs:494] Checkpoint ...".
        /// </summary>
        public static string GetMessageWithLineNumber(string message,
            [System.Runtime.CompilerServices.CallerFilePath] string file = "",
            [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
        {
            // When a caller omits file and line, the caller information attributes fill them in at
            // the call site. Only the file name part of the path is kept.
            return String.Format("[{0}:{1}] {2}", System.IO.Path.GetFileName(file), line, message);
        }

        /// <summary>
        /// Splits an enum name into words: "ContractPosPayment" gives "Contract Pos Payment",
        /// "VALIDATE_CC" gives "VALIDATE CC".
        /// </summary>
        public static string GetReadableEnumString(string enumString)
        {
            if (String.IsNullOrEmpty(enumString))
            {
                return enumString;
            }
            // Underscores become spaces. A space then goes between a lowercase letter or digit and
            // a following capital, and before the last capital of a run that is followed by a
            // lowercase letter: "HTTPServer2Go" gives "HTTP Server2 Go". Runs of spaces collapse
            // to one and the ends are trimmed, so "A__B" gives "A B".
            string s = enumString.Replace('_', ' ');
            s = Regex.Replace(s, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
            return Regex.Replace(s, " +", " ").Trim();
        }

        public static bool IsEmailValid(string email)
        {
            if (String.IsNullOrWhiteSpace(email))
            {
                return false;
            }
            try
            {
                // The parsed address must equal the trimmed input, which rejects input that puts a
                // display name before an angle-bracketed address. The host must hold at least one
                // dot between non-empty labels, so a host without a dot fails.
                System.Net.Mail.MailAddress address = new System.Net.Mail.MailAddress(email.Trim());
                return address.Address == email.Trim() && Regex.IsMatch(address.Host, @"^[^.\s]+(\.[^.\s]+)+$");
            }
            catch (FormatException)
            {
                // Text that MailAddress cannot parse gives false.
                return false;
            }
        }

        /// <summary>
        /// The date of the pay-on day in the given month, moved by factorMonth months; factorYear
        /// is added to the year only when that move crosses a year end. A day past the month's
        /// end falls on its last day (pay day 31 in February gives the 28th or 29th).
        /// </summary>
        public static DateTime GetFriendlyDateTimeFromPayOnDay(int year, int month, int day, int factorMonth = 0, int factorYear = 0)
        {
            // Only one wrap of twelve months is applied, so month plus factorMonth must lie
            // between -11 and 24; outside that range DateTime's constructor throws. Example: month
            // 11 with factorMonth 3 gives 14, which becomes 2, and the year grows by factorYear.
            // The day is clamped to between 1 and the month's length, so 0 gives 1.
            month += factorMonth;
            if (month < 1)
            {
                month += 12;
                year += factorYear;
            }
            else if (month > 12)
            {
                month -= 12;
                year += factorYear;
            }
            return new DateTime(year, month, Math.Min(Math.Max(day, 1), DateTime.DaysInMonth(year, month)));
        }

        /// <summary>
        /// The country of the location's first address that has one.
        /// </summary>
        public static string GetDefaultCounty(ESTServices._Location location)
        {
            if (location != null && location.LocationInfo != null && location.LocationInfo.Addresses != null)
            {
                // Addresses with a null, empty or blank country are skipped. With none left, or
                // with no location or address list, the result is an empty string.
                ESTServices._Address address = location.LocationInfo.Addresses.FirstOrDefault(a => !String.IsNullOrWhiteSpace(a.Country));
                if (address != null)
                {
                    return address.Country;
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// The location's processor named by the DefaultProcessor setting, else its first one. A
        /// Cayan, TD, Elterel or SC Pay location with no processor list gets one built from its own
        /// fields, as MainWindow builds the others: Merchant ID (ProcessorCustomerId), User or Site
        /// ID (PPIToken), password and device; TD's profiles and batch passcodes are the two tokens.
        /// </summary>
        public static ESTServices._Processor GetProcessorFromLocation(ESTServices._Location location)
        {
            if (location == null)
            {
                return null;
            }
            // An empty list counts the same as a missing one; a location type outside these four
            // cases gets null.
            if (location.Processors == null || location.Processors.Length == 0)
            {
                switch (location.ProcessorType)
                {
                    case ESTServices.EnumProcessorTypes.Cayan:
                        return new ESTServices._Processor { LocationId = location.LocationId, ProcessorType = location.ProcessorType, Description = "Cayan", MerchantName = location.ProcessorCustomerId, MerchantId = location.PPIToken, MerchantPassword = location.ProcessorPassword, DeviceId = location.ProcessorDeviceID };
                    case ESTServices.EnumProcessorTypes.TDBank:
                        return new ESTServices._Processor { LocationId = location.LocationId, ProcessorType = location.ProcessorType, Description = "TD Bank", MerchantId = location.ProcessorCustomerId, MerchantPassword = location.ProcessorPassword, RegKey = location.PPIToken, AchMerchantId = location.PPIToken2, DeviceId = location.ProcessorDeviceID };
                    case ESTServices.EnumProcessorTypes.ELTEREL:
                        return new ESTServices._Processor { LocationId = location.LocationId, ProcessorType = location.ProcessorType, Description = "Elterel", MerchantId = location.ProcessorCustomerId, MerchantName = location.PPIToken, MerchantPassword = location.ProcessorPassword, DeviceId = location.ProcessorDeviceID };
                    case ESTServices.EnumProcessorTypes.StorageCommanderPay:
                        return new ESTServices._Processor { LocationId = location.LocationId, ProcessorType = location.ProcessorType, Description = "Storage Commander Pay", MerchantId = location.ProcessorCustomerId };
                }
                return null;
            }
            // Picks the first record whose Description exactly equals the DefaultProcessor
            // setting; with no match, the first record is used.
            ESTServices._Processor processor = location.Processors.FirstOrDefault(p => p.Description == Settings.Default.DefaultProcessor);
            return processor ?? location.Processors[0];
        }

        /// <summary>
        /// Encodes the image as JPEG.
        /// </summary>
        public static ESTServices._FileObject CreateObjectFromImage(System.Windows.Media.Imaging.BitmapImage image, string sName)
        {
            using (var memoryStream = new System.IO.MemoryStream())
            {
                // The image is encoded as a single JPEG frame at the encoder's default quality,
                // and the bytes are copied out before the stream is disposed.
                System.Windows.Media.Imaging.JpegBitmapEncoder encoder = new System.Windows.Media.Imaging.JpegBitmapEncoder();
                encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(image));
                encoder.Save(memoryStream);
                return new ESTServices._FileObject() { Content = memoryStream.ToArray() };
            }
        }

        /// <summary>
        /// Marks the documents saved in SelectedBlueMoonDocs ("3,7") as selected.
        /// </summary>
        public static void RestoreBlueMoonSelection(ref ESTServices.BlueMoonSettings settings)
        {
            if (settings == null || settings.DocumentList == null)
            {
                return;
            }
            // The saved setting is split on commas, empty entries are dropped and each part is
            // trimmed: "3, 7,,9" gives 3, 7 and 9. Every document's IsSelected is overwritten, so
            // documents not in the list become unselected.
            HashSet<string> selected = new HashSet<string>((Settings.Default.SelectedBlueMoonDocs ?? String.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()));
            foreach (ESTServices.BlueMoonFormListItem doc in settings.DocumentList)
            {
                doc.IsSelected = selected.Contains(doc.Id.ToString());
            }
        }

        /// <summary>
        /// The window the control is in.
        /// </summary>
        public static Window GetTopParent(UserControl us)
        {
            // Tries the typed ancestor search first, and falls back to Window.GetWindow when that
            // walk finds no Window.
            return GetTopParent(us, typeof(Window)) as Window ?? Window.GetWindow(us);
        }

        /// <summary>
        /// The control's nearest ancestor (logical, else visual) of the given type, for example
        /// the MoneyControl or TabControl a card control sits in; null when there is none.
        /// </summary>
        public static DependencyObject GetTopParent(UserControl us, Type parentType)
        {
            DependencyObject parent = us;
            while (parent != null)
            {
                // Prefers the logical parent and takes the visual parent only when there is none,
                // so elements without a logical parent, such as template parts, are still walked
                // upward. The control itself is never returned.
                DependencyObject next = LogicalTreeHelper.GetParent(parent);
                if (next == null && parent is Visual)
                {
                    next = VisualTreeHelper.GetParent(parent);
                }
                parent = next;
                if (parent != null && parentType.IsInstanceOfType(parent))
                {
                    return parent;
                }
            }
            return null;
        }

        public static void DoEvents()
        {
            // Invokes an empty delegate at Background priority. This waits until the dispatcher
            // has run its pending work of higher priority, such as layout and rendering.
            App.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new ThreadStart(delegate { }));
        }

        public static childItem FindVisualChild<childItem>(DependencyObject obj)
            where childItem : DependencyObject
        {
            // Searches depth-first in child order, going through each child's subtree before the
            // next child, and returns the first descendant of the requested type. obj itself is
            // never matched.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is childItem)
                    return (childItem)child;
                else
                {
                    childItem childOfChild = FindVisualChild<childItem>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }
            return null;
        }

        #endregion

        #region Devices, announcements, updates, shutdown

        /// <summary>
        /// Opens the configured Norlara scanner once and closes it again (reading its device
        /// information), so the first scan at the counter does not wait for the device.
        /// </summary>
        public static void NorlaraOpenClose()
        {
            try
            {
                // Each line of device information goes to the log; a failure is passed to LogError
                // and does not reach the caller.
                foreach (string info in Misc.Hardware_Interfaces.NorlaraScan.GetNorlaraInfo())
                {
                    Log(info);
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Reads the announcement settings (JSON) from the address in the AnnouncementSettingsUrl
        /// app setting. False, and the announcements are skipped, when none is configured or it
        /// cannot be read.
        /// </summary>
        public static bool IsAnnouncementPageReady()
        {
            try
            {
                // The setting must name an address that WebClient can download.
                // announcementSettings changes only when the file parses and has Settings.
                string url = System.Configuration.ConfigurationManager.AppSettings["AnnouncementSettingsUrl"];
                if (String.IsNullOrWhiteSpace(url))
                {
                    return false;
                }
                using (System.Net.WebClient client = new System.Net.WebClient())
                {
                    AnnouncementSettingsFile file = AnnouncementConfigReader.ReadSettings(client.DownloadString(url));
                    if (file == null || file.Settings == null)
                    {
                        return false;
                    }
                    announcementSettings = file.Settings;
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, not shown, so a missing announcement page never
                // interrupts the user.
                Log(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Compares this client's version with the one in the MinimumClientVersion app setting
        /// and tells the user when an update is due.
        /// </summary>
        public static void CheckForAllUpdates()
        {
            try
            {
                string minimum = System.Configuration.ConfigurationManager.AppSettings["MinimumClientVersion"];
                Version required;
                if (!String.IsNullOrWhiteSpace(minimum) && Version.TryParse(minimum, out required))
                {
                    Version current = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                    if (current < required)
                    {
                        MessageBoxShow(String.Format("A Storage Commander update is available (version {0}; this is {1}). Please install it, or contact Technical Support.", required, current),
                            "Storage Commander Update", MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Closes the PIN pad and the service connection and ends the program.
        /// </summary>
        public static void StartShutdown()
        {
            try
            {
                // The device is closed first. The service channel is then aborted rather than
                // closed, so no pending call is waited for, and the settings are saved last.
                if (Ing != null)
                {
                    Ing.CloseAllDevices();
                }
                if (estClient != null)
                {
                    estClient.Abort();
                }
                Settings.Default.Save();
            }
            catch (Exception ex)
            {
                Log(ex.ToString());
            }
            // Outside the try, so the application still shuts down when any step above throws.
            Application.Current.Shutdown();
        }

        /// <summary>
        /// True when the default program for .pdf files is a reader that prints from the command
        /// line (PrintDocument uses it); readerFileName is its program file.
        /// </summary>
        public static bool IsKnownReader(out string readerFileName)
        {
            readerFileName = null;
            try
            {
                string progId = null;
                // The per-user choice of .pdf handler is read first; the machine-wide class of the
                // extension is used only when there is none.
                using (Microsoft.Win32.RegistryKey choice = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.pdf\UserChoice"))
                {
                    if (choice != null) progId = choice.GetValue("ProgId") as string;
                }
                if (String.IsNullOrEmpty(progId))
                {
                    using (Microsoft.Win32.RegistryKey ext = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(".pdf"))
                    {
                        if (ext != null) progId = ext.GetValue(null) as string;
                    }
                }
                if (String.IsNullOrEmpty(progId))
                {
                    return false;
                }
                using (Microsoft.Win32.RegistryKey command = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(progId + @"\shell\open\command"))
                {
                    string cmd = command == null ? null : command.GetValue(null) as string;
                    if (String.IsNullOrEmpty(cmd))
                    {
                        return false;
                    }
                    // Takes the quoted program path, or the first word when the path is unquoted.
                    // A command of "C:\Apps\Reader.exe" "%1" gives C:\Apps\Reader.exe.
                    Match m = Regex.Match(cmd, "^\\s*\"([^\"]+)\"|^\\s*(\\S+)");
                    readerFileName = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
                }
                // readerFileName keeps the program path even when the name check gives false. Only
                // a program name that starts with the one prefix or equals one of the two listed
                // names counts as known.
                string name = System.IO.Path.GetFileNameWithoutExtension(readerFileName).ToLowerInvariant();
                return name.StartsWith("foxit") || name == "acrord32" || name == "acrobat";
            }
            catch (Exception ex)
            {
                Log(ex.ToString());
                return false;
            }
        }

        #endregion

        #region Printing and e-mail

        public static List<string> GetPrinterList()
        {
            List<string> printers = new List<string>();
            try
            {
                using (LocalPrintServer server = new LocalPrintServer())
                {
                    // Both local queues and connections to shared printers are listed by full
                    // name. If enumeration fails part way, the names gathered so far are returned.
                    foreach (PrintQueue queue in server.GetPrintQueues(new[] { EnumeratedPrintQueueTypes.Local, EnumeratedPrintQueueTypes.Connections }))
                    {
                        printers.Add(queue.FullName);
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
            return printers;
        }

        public static bool GetPrinterDefaultName(out string printerName)
        {
            printerName = null;
            try
            {
                // False when there is no default queue or it has no name; any exception is passed
                // to LogError.
                using (PrintQueue queue = LocalPrintServer.GetDefaultPrintQueue())
                {
                    printerName = queue.FullName;
                }
                return !String.IsNullOrEmpty(printerName);
            }
            catch (Exception ex)
            {
                LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// The printer and copies for a notice: receipts go to the ReceiptPrinter setting (else the
        /// default printer) with PayPrintCount copies, move-in documents to the default printer
        /// with MiPrintCount copies, the rest to the default printer once.
        /// </summary>
        public static bool GetPrinterDetailsByNotice(out PrintQueue printQueue, out int copies, ESTServices.EnumNoticeType noticeType)
        {
            printQueue = null;
            // Copies start at 1 and only the receipt and move-in cases change them; a setting
            // below 1 is raised to 1.
            copies = 1;
            try
            {
                string printerName = null;
                switch (noticeType)
                {
                    case ESTServices.EnumNoticeType.Receipt:
                    case ESTServices.EnumNoticeType.TransferReceipt:
                        printerName = Settings.Default.ReceiptPrinter;
                        copies = Settings.Default.PayPrintCount;
                        break;
                    case ESTServices.EnumNoticeType.MoveInContract:
                    case ESTServices.EnumNoticeType.TransferContract:
                        copies = Settings.Default.MiPrintCount;
                        break;
                }
                if (copies < 1)
                {
                    copies = 1;
                }
                // An empty ReceiptPrinter setting, and every other notice type, falls back to the
                // default printer. The queue is then looked up by exact full name, and false means
                // that no listed queue has that name.
                if (String.IsNullOrWhiteSpace(printerName) && !GetPrinterDefaultName(out printerName))
                {
                    return false;
                }
                using (LocalPrintServer server = new LocalPrintServer())
                {
                    printQueue = server.GetPrintQueues(new[] { EnumeratedPrintQueueTypes.Local, EnumeratedPrintQueueTypes.Connections })
                        .FirstOrDefault(q => q.FullName == printerName);
                }
                return printQueue != null;
            }
            catch (Exception ex)
            {
                LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Prints a PDF document through the default PDF reader's print-to command
        /// (reader /t file printer driver port), once per copy.
        /// </summary>
        public static bool PrintDocument(Guid pendingId, byte[] document, string printerName, string driverName, string portName, int copies)
        {
            try
            {
                string reader;
                // Nothing is printed when there is no document or when the .pdf handler is not one
                // of the known readers.
                if (document == null || !IsKnownReader(out reader))
                {
                    return false;
                }
                // The PDF is written to a new unique folder under the pending id's 32-digit name,
                // so concurrent prints do not share a file.
                string fileName = GetTempFolderUnique() + pendingId.ToString("N") + ".pdf";
                System.IO.File.WriteAllBytes(fileName, document);
                // Copies below 1 still print once. Each run of the reader gets 60 seconds to exit,
                // after which the next copy starts regardless. True means the reader was started,
                // not that the printer finished.
                for (int i = 0; i < Math.Max(copies, 1); i++)
                {
                    System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(reader,
                        String.Format("/t \"{0}\" \"{1}\" \"{2}\" \"{3}\"", fileName, printerName, driverName, portName))
                    {
                        CreateNoWindow = true,
                        UseShellExecute = false,
                        WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden
                    };
                    // With UseShellExecute false the reader program itself is started with the /t
                    // arguments, hidden and without a window.
                    using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(psi))
                    {
                        p.WaitForExit(60000);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogError(ex);
                return false;
            }
        }

        public static void PrintControl(Visual visual, string title)
        {
            // Zero sizes make the other overload use the control's ActualWidth and ActualHeight.
            PrintControl(visual, title, 0, 0);
        }

        /// <summary>
        /// Prints the control through the print dialog, scaled to fit the page when it is larger
        /// (width and height, when given, are the control's size to print).
        /// </summary>
        public static void PrintControl(Visual visual, string title, double width, double height)
        {
            try
            {
                PrintDialog dialog = new PrintDialog();
                // Closing or cancelling the dialog prints nothing.
                if (dialog.ShowDialog() != true)
                {
                    return;
                }
                FrameworkElement element = visual as FrameworkElement;
                if (element != null)
                {
                    if (width <= 0) width = element.ActualWidth;
                    if (height <= 0) height = element.ActualHeight;
                }
                Transform oldTransform = element != null ? element.LayoutTransform : null;
                if (element != null && width > 0 && height > 0)
                {
                    // The scale fits both sides and never enlarges. A 1536 by 800 control on a 768
                    // by 1056 printable area gives min(1, 0.5, 1.32) = 0.5.
                    double scale = Math.Min(1.0, Math.Min(dialog.PrintableAreaWidth / width, dialog.PrintableAreaHeight / height));
                    element.LayoutTransform = new ScaleTransform(scale, scale);
                    element.Measure(new Size(dialog.PrintableAreaWidth, dialog.PrintableAreaHeight));
                    element.Arrange(new Rect(new Point(0, 0), element.DesiredSize));
                }
                dialog.PrintVisual(visual, title);
                // The previous LayoutTransform is put back and layout is redone, so the control
                // looks on screen as it did before printing.
                if (element != null)
                {
                    element.LayoutTransform = oldTransform;
                    element.UpdateLayout();
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Sends the mail as 010's e-mail settings set it up: through the location's SMTP server
        /// (SMTP, EmailPort, UseSSL), logged in with LoginId/LoginPwd when UseLogin is set, from the
        /// facility's e-mail (LocationInfo.Email), replies to EmailReplyTo when one is set, with a
        /// copy to the reply-to (else the facility's) address when SendEmailCopyToFacility is set.
        /// isBodyHtml sends the body as HTML; quiet logs a failure without showing it.
        /// </summary>
        public static bool EmailToCustomer(ESTServices._Location location, string to, string subject, string body, byte[][] files, string[] fileNames, bool isBodyHtml = false, bool quiet = false)
        {
            try
            {
                // A missing server, sender address or recipient is reported before any message is
                // built.
                if (location == null || String.IsNullOrWhiteSpace(location.SMTP) || location.LocationInfo == null || String.IsNullOrWhiteSpace(location.LocationInfo.Email) || String.IsNullOrWhiteSpace(to))
                {
                    LogError("Error: The facility's e-mail settings (server and e-mail address) or the recipient are missing.", quiet);
                    return false;
                }
                // Used only for the blind copy: the reply-to address when one is set, otherwise
                // the facility's address.
                string facilityAddress = String.IsNullOrWhiteSpace(location.EmailReplyTo) ? location.LocationInfo.Email : location.EmailReplyTo;
                using (System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage())
                {
                    message.From = new System.Net.Mail.MailAddress(location.LocationInfo.Email, "Storage Commander 5");
                    if (!String.IsNullOrWhiteSpace(location.EmailReplyTo))
                    {
                        message.ReplyToList.Add(location.EmailReplyTo);
                    }
                    // Several recipients may be separated by semicolons or commas; blank entries
                    // are skipped and each address is trimmed.
                    foreach (string address in to.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        message.To.Add(address.Trim());
                    }
                    if (Settings.Default.SendEmailCopyToFacility)
                    {
                        message.Bcc.Add(facilityAddress);
                    }
                    message.Subject = subject;
                    message.Body = body;
                    message.IsBodyHtml = isBodyHtml;
                    if (files != null)
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            if (files[i] == null) continue;
                            // Null entries are skipped. A file without a matching name gets
                            // "Attachment" and its one-based position, for example Attachment2.
                            string name = fileNames != null && i < fileNames.Length ? fileNames[i] : "Attachment" + (i + 1);
                            message.Attachments.Add(new System.Net.Mail.Attachment(new System.IO.MemoryStream(files[i]), name));
                        }
                    }
                    using (System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(location.SMTP))
                    {
                        // A port of 0 or less leaves SmtpClient's default port in place;
                        // credentials are set only when UseLogin is on.
                        if (location.EmailPort > 0)
                        {
                            client.Port = location.EmailPort;
                        }
                        client.EnableSsl = location.UseSSL;
                        if (location.UseLogin)
                        {
                            client.Credentials = new System.Net.NetworkCredential(location.LoginId, location.LoginPwd);
                        }
                        client.Send(message);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // The full exception goes to the log, and the short message is shown unless quiet
                // is set.
                Log(ex.ToString());
                LogError("Error: The e-mail could not be sent. " + ex.Message, quiet);
                return false;
            }
        }

        #endregion

        #region WriteToLogFile

        private static void RotateLogFileIfNeeded(string filePath)
        {
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
            // A log over the size limit is renamed to its own name plus an underscore and the
            // current time in yyyyMMdd_HHmmss form, keeping its extension. The following append
            // then starts a new file.
            if (fileInfo.Exists && fileInfo.Length > MaxLogFileSizeBytes)
            {
                string rotatedName = System.DateTime.Now.ToString("yyyyMMdd_HHmmss");
                string rotatedPath = System.IO.Path.Combine(fileInfo.DirectoryName,
                    System.IO.Path.GetFileNameWithoutExtension(filePath) + "_" + rotatedName + fileInfo.Extension);
                System.IO.File.Move(filePath, rotatedPath);
            }
        }

        /// <summary>
        /// Writes the value's text (a MessageBoxResult, for example) as a log line.
        /// </summary>
        public static void Log(object value)
        {
            // A null value passes null on, and the string overload drops it.
            Log(value == null ? null : value.ToString());
        }

        /// <summary>
        /// Appends a time-stamped line to StorageCommander.log. Swallows every exception.
        /// </summary>
        public static void Log(string line)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(line))
                {
                    return;
                }
                // Truncation comes before trimming, so the marker stays at the end. Surrounding
                // whitespace and double quotes are then removed.
                if (line.Length > MaxLogLineLength)
                {
                    line = line.Substring(0, MaxLogLineLength) + "... [truncated]";
                }
                line = line.Trim().Trim(new char[] { '"' });

                // Creating a folder that already exists does nothing, so this matters only after
                // the folder was deleted.
                System.IO.Directory.CreateDirectory(sFolderPathLogs);
                // The timestamp uses DateTime's default format for the current culture.
                string log = String.Format("{0} {1}", DateTime.Now, line);
                lock (_lock)
                {
                    string filePath = System.IO.Path.Combine(sFolderPathLogs, "StorageCommander.log");
                    // Rotation is checked inside the lock, just before each append, so no writer
                    // has the file open while it is renamed.
                    RotateLogFileIfNeeded(filePath);
                    using (System.IO.StreamWriter w = new System.IO.StreamWriter(filePath, true))
                    {
                        w.WriteLine(log);
                    }
                }
            }
            catch (Exception)
            {
                // Suppress logging errors
            }
        }

        /// <summary>
        /// Logs the exception; network failures are only logged, anything else is also shown.
        /// </summary>
        public static void LogError(Exception ex)
        {
            App.Log(ex.ToString());
            // EndpointNotFoundException and the timeout, web and socket types match by type or
            // subtype, but CommunicationException only by its exact type. These are logged with a
            // fixed connection message and not shown. Any other exception with a message is shown
            // as well.
            if (ex is System.ServiceModel.EndpointNotFoundException || ex.GetType() == typeof(System.ServiceModel.CommunicationException) ||
                ex is TimeoutException || ex is System.Net.WebException || ex is System.Net.Sockets.SocketException)
            {
                LogError("Error: Unable to connect to the server. Please check your internet connection and try again. If this problem persists, please contact Technical Support.", true);
            }
            else if (!string.IsNullOrWhiteSpace(ex.Message))
            {
                LogError("Error: " + ex.Message, false);
            }
        }

        public static void LogError(string sDetails, bool areWeInTryCatch)
        {
            try
            {
                if (!String.IsNullOrEmpty(sDetails))
                {
                    App.Log(sDetails);
                    // Passing true only logs. Passing false also shows a box, and MessageBoxShow
                    // logs the text once more with its own prefix.
                    if (!areWeInTryCatch)
                    {
                        App.MessageBoxShow(sDetails, "Storage Commander Message", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
            }
            catch (Exception ex)
            {
                Log(ex.ToString());
            }
        }

        #endregion

        #region Message boxes and cursor

        public static MessageBoxResult MessageBoxShow(string message)
        {
            // The caption is the ApplicationTitle resource, or an empty string when there is no
            // such resource or no running application.
            return MessageBoxShow(null, message, (string)Application.Current?.TryFindResource("ApplicationTitle") ?? String.Empty, MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.None);
        }

        public static MessageBoxResult MessageBoxShow(string message, string caption)
        {
            return MessageBoxShow(null, message, caption, MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.None);
        }

        public static MessageBoxResult MessageBoxShow(string message, string caption, MessageBoxButton button)
        {
            return MessageBoxShow(null, message, caption, button, MessageBoxImage.None, MessageBoxResult.None);
        }

        public static MessageBoxResult MessageBoxShow(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            return MessageBoxShow(null, message, caption, button, image, MessageBoxResult.None);
        }

        public static MessageBoxResult MessageBoxShow(string message, string caption, MessageBoxButton button, MessageBoxImage image, MessageBoxResult defaultResult)
        {
            return MessageBoxShow(null, message, caption, button, image, defaultResult);
        }

        public static MessageBoxResult MessageBoxShow(Window owner, string message)
        {
            return MessageBoxShow(owner, message, (string)Application.Current?.TryFindResource("ApplicationTitle") ?? String.Empty, MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.None);
        }

        public static MessageBoxResult MessageBoxShow(Window owner, string message, string caption)
        {
            return MessageBoxShow(owner, message, caption, MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.None);
        }

        public static MessageBoxResult MessageBoxShow(Window owner, string message, string caption, MessageBoxButton button)
        {
            return MessageBoxShow(owner, message, caption, button, MessageBoxImage.None, MessageBoxResult.None);
        }

        public static MessageBoxResult MessageBoxShow(Window owner, string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            return MessageBoxShow(owner, message, caption, button, image, MessageBoxResult.None);
        }

        /// <summary>
        /// Logs the message, then shows it (on the UI thread); Cancel when it cannot be shown.
        /// </summary>
        public static MessageBoxResult MessageBoxShow(Window owner, string message, string caption, MessageBoxButton button, MessageBoxImage image, MessageBoxResult defaultResult)
        {
            try
            {
                // Logged before showing, so the log records the message even when showing fails.
                Log("[[MessageBox]] " + caption + ": " + message + " [" + button.ToString() + "] [" + image.ToString() + "]");
                // From a background thread the call runs again on the UI thread through Invoke,
                // which blocks the caller until the user answers.
                if (Application.Current != null && !Application.Current.Dispatcher.CheckAccess())
                {
                    return Application.Current.Dispatcher.Invoke(() => MessageBoxShow(owner, message, caption, button, image, defaultResult));
                }
                if (owner != null)
                {
                    return MessageBox.Show(owner, message, caption, button, image, defaultResult);
                }
                return MessageBox.Show(message, caption, button, image, defaultResult);
            }
            catch (Exception e)
            {
                Log(e.ToString());
                // Cancel is returned when no box could be shown.
                return MessageBoxResult.Cancel;
            }
        }

        public static void WaitCursorChange()
        {
            WaitCursorChange(false, false);
        }

        public static void WaitCursorChange(bool IsDone)
        {
            WaitCursorChange(IsDone, false);
        }

        public static void WaitCursorChange(bool IsDone, bool bQuiet)
        {
            try
            {
                // AppStarting shows the arrow with a busy indicator over the whole application,
                // and null restores normal cursors. Each call without IsDone needs a later
                // WaitCursorChange(true), as PrintReport makes in its finally.
                if (IsDone)
                {
                    System.Windows.Input.Mouse.OverrideCursor = null;
                }
                else
                {
                    System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.AppStarting;
                }
            }
            catch (Exception e)
            {
                LogError(e.ToString(), bQuiet);
            }
        }

        #endregion
    }
}
