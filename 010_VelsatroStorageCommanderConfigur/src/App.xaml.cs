/*
 * Starts up and serves a WPF configuration tool. The constructor creates the log and data folders,
 * forces TLS 1.2 and builds the shared service client. It then runs the registration dialog when
 * no registration file exists, loads and validates that file with a registration service (or
 * through a stand-alone path), points the service clients at the returned address and looks up the
 * facility's country, after which OnStartup shows the configuration window. Static fields carry
 * the client, the authorization and the location flags to the rest of the program, and many
 * registration failures end the process with Environment.Exit. The other static helpers cover
 * logging with size-based rotation, logged message boxes, culture switching, feature flags, phone
 * masks and tree searches.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Threading;
using System.Windows;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public static readonly bool IsDebug = false;        
        public static readonly bool IsDemo = false;

        /// <summary>
        /// Data folder under the common application-data directory, filled in by CreateTempFolder.
        /// The registration file path is this string with the RegFileName setting appended
        /// directly, so it must be set before any registration lookup.
        /// </summary>
        public static string sTempFolder;
        /// <summary>
        /// Service client shared by the whole program. It is created in the constructor and
        /// retargeted by LoadRegistrationFile to the address the registration supplies, so calls
        /// made before that go to the address from configuration.
        /// </summary>
        public static ESTServices.ESTServicesClient estClient;
        /// <summary>
        /// Replaced by LoadRegistrationFile with either the registration service's answer or values
        /// built from a stand-alone file. It is passed along with service calls such as
        /// GetLocations in DetermineFacilityLocation.
        /// </summary>
        public static Velsatro.Web.Security.RegistrationAuthorization RegistrationAuthorization;
        public static ESTServices._Employee CurrentEmployee;
        /// <summary>
        /// Set to false at the start of each LoadRegistrationFile and set to true only when the
        /// file is a stand-alone key.
        /// </summary>
        public static bool IsStandAlone;
        /// <summary>
        /// Null means not yet determined; DetermineFacilityLocation fills it once and skips the
        /// lookup while it holds a value.
        /// </summary>
        public static Nullable<bool> IsFacilityUSOrCanada = null;

        /// <summary>
        /// Guards rotation and appending in Log so that calls from two threads of this process
        /// don't rename or write the log file at the same time.
        /// </summary>
        private static readonly object _lock = new object();
        /// <summary>
        /// 26214400 bytes is 25 MiB; RotateLogFileIfNeeded renames the log once it grows past this
        /// size.
        /// </summary>
        private const long MaxLogFileSizeBytes = 26214400;
        /// <summary>
        /// Log cuts longer lines to this many characters before writing them.
        /// </summary>
        private const int MaxLogLineLength = 10000;

        /// <summary>
        /// Each value is a character position in a location's FeatureCode string, read by
        /// IsFeatureEnabled, so changing a value changes which character is tested.
        /// </summary>
        public enum FeatureCodes : int
        {
            SMSTexting = 0,
            SignaturePad = 1,
            ApplicationInsights = 2,
        }

        private string filePath = @"C:\ProgramData\sc_cache\sc_reg.exml";

        /// <summary>
        /// Trim removes stray whitespace before the fixed subfolder with its trailing backslash is
        /// appended. Log builds the same folder with Path.Combine, so both point at one Logs
        /// directory.
        /// </summary>
        public static string sFolderPathLogs = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments).Trim() + @"\Storage Commander Software\Logs\";

        /// <summary>
        /// Runs before OnStartup. Every step sits inside one try, so an exception that escapes, for
        /// example from the facility lookup, is only logged and the constructor returns normally.
        /// </summary>
        public App()
        {
            try
            {
                //create log folder
                if (!System.IO.Directory.Exists(sFolderPathLogs))
                {
                    // CreateDirectory is reached only when the folder is missing; Log also
                    // recreates it on each call.
                    System.IO.Directory.CreateDirectory(sFolderPathLogs);
                }
                // Assigned before any client is created so that HTTPS connections opened
                // afterwards through ServicePointManager use TLS 1.2. The assignment replaces the
                // whole protocol set rather than adding to it.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                estClient = new ESTServices.ESTServicesClient();
                // Raises the serializer's object-graph limit on each operation of the contract to
                // Int32.MaxValue, so large responses aren't rejected for holding too many objects.
                // The null check skips operations that lack that behavior.
                foreach (var endpoint in estClient.Endpoint.Contract.Operations)
                {
                    System.ServiceModel.Description.DataContractSerializerOperationBehavior dataContractBehavior =
                        endpoint.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>()
                        as System.ServiceModel.Description.DataContractSerializerOperationBehavior;
                    if (dataContractBehavior != null)
                    {
                        dataContractBehavior.MaxItemsInObjectGraph = Int32.MaxValue;
                    }
                }

                // Gives the field an empty authorization so it is not null before
                // LoadRegistrationFile replaces it.
                RegistrationAuthorization = new Velsatro.Web.Security.RegistrationAuthorization();

                //create the folder
                bool bShowConfig = false;
                // Must run before the file checks below, because the registration path is built
                // from sTempFolder.
                this.CreateTempFolder();

                //read or create the reg file and window size resolution file                
                //first, see this is a new user for this machine and it's a new launch (i.e. the config file is not there)
                if (!System.IO.File.Exists(App.sTempFolder + Velsatro.StorageCommander.ConfigurationManager.Properties.Settings.Default.RegFileName))
                {
                    // A dialog result of true is taken as a completed registration and later makes
                    // the constructor show the main window. Cancelling or closing gives false or
                    // null, and both end the process after the message.
                    RegistrationCodeWindow rg = new RegistrationCodeWindow();
                    //if they canceled out of the configuration screen, just shut down the software
                    if (rg.ShowDialog() == true)
                    {
                        bShowConfig = true;
                    }
                    else
                    {
                        App.MessageBoxShow("Unable to verify registration (the file does not exist).  If this problem persists, please contact Technical Support");
                        Environment.Exit(0);
                        return;
                    }
                }

                //now try to load the registration file, silently open the configuration screen if it doesn't exist, or if the identifier is wrong on it old file
                //three possibilities here:
                //a1.  No reg file, user cancelled out of the configuration manager, app shuts down
                //a2.  No reg file, user config's the app
                //a3.  existing reg file, server ids match good
                //a4.  existing reg file, server ids don't match, user retries or cancels
                string sRegFilename = String.Format("{0}{1}", App.sTempFolder, Velsatro.StorageCommander.ConfigurationManager.Properties.Settings.Default.RegFileName);
                // The file checked is the one loaded and the one 013 writes (its App.RegistrationFileName).
                if (System.IO.File.Exists(sRegFilename))
                {
                    // LoadRegistrationFile must come first because it sets
                    // RegistrationAuthorization and retargets estClient, which the facility lookup
                    // uses. An exception from the lookup reaches the catch at the end of the
                    // constructor.
                    LoadRegistrationFile(sRegFilename);
                    DetermineFacilityLocation();  //Set if the facility is in the USA or Canada
                }
                else
                {
                    //e error while trying to read the registration file, stop the app completely and shut down the caller
                    App.MessageBoxShow("Error: There is no registration file on this computer. Log into Storage Commander with the corporate code first before using the Configuration Manager. Please contact Technical Support if you need any assistance.");
                    // Unlike Environment.Exit, Shutdown returns to the caller, so the code below
                    // still runs.
                    System.Windows.Application.Current.Shutdown();   //stop the program from opening the normal window
                }

                if (bShowConfig == true)
                {
                    // Shows the window already assigned to Application.MainWindow during the
                    // registration dialog; OnStartup keeps that window rather than making a second
                    // one.
                    System.Windows.Application.Current.MainWindow.Show();
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Returns a new resource object on each call, so callers don't share one instance.
        /// </summary>
        public Cultures.Resources GetResourceInstance()
        {
            return new Cultures.Resources();
        }

        /// <summary>
        /// Internal object that holds the resource provider
        /// </summary>
        static System.Windows.Data.ObjectDataProvider m_provider = null;

        /// <summary>
        /// Static property that programmatically changes the culture
        /// </summary>
        public static System.Windows.Data.ObjectDataProvider ResourceProvider
        {
            get
            {
                // Looks up the "Resources" entry among the application resources on first use and
                // caches it. FindResource throws if that key is missing, and the cast throws if
                // the entry is not an ObjectDataProvider.
                if (m_provider == null)
                    m_provider = (System.Windows.Data.ObjectDataProvider)System.Windows.Application.Current.FindResource("Resources");

                return m_provider;
            }
        }

        /// <summary>
        /// Sets the culture that the resources class reads its strings with, then refreshes the
        /// provider so that bindings to it re-query and show text in the new culture. Without the
        /// refresh, text already on screen stays in the old culture.
        /// </summary>
        public static void ChangeCulture(System.Globalization.CultureInfo culture)
        {
            Cultures.Resources.Culture = culture;

            // Notify a refresh of the resources
            ResourceProvider.Refresh();
        }

        /// <summary>
        /// Reads the registration file and sets IsStandAlone, RegistrationAuthorization and the
        /// service addresses from it. It needs the estClient and sTempFolder that the constructor
        /// sets first. Each failure here, including any exception, shows a message or logs and then
        /// ends the process, so a normal return means the registration was accepted.
        /// </summary>
        public static void LoadRegistrationFile(string regFilename)
        {
            try
            {
                IsStandAlone = false;
                Velsatro.Registration.RegistrationFile regFile = new Velsatro.Registration.RegistrationFile();
                // ReadRegistration reports failure through its return value and LastError, and
                // LastError is shown before exiting.
                if (!regFile.ReadRegistration(regFilename))
                {
                    App.MessageBoxShow("Local Registration File Error: " + regFile.LastError);
                    Environment.Exit(0);
                    return;
                }

                //two possiblities: just a normal file, or a stand-alone key
                if (regFile.IsStandAlone)
                {
                    IsStandAlone = true;
                    //first time for a stand alone configuration
                    if (string.IsNullOrEmpty(regFile.MacAddress))
                    {
                        // The first stand-alone use binds the file to this computer: the computer
                        // id is stored and the file is rewritten at sTempFolder plus RegFileName,
                        // the path the constructor passes in.
                        regFile.MacAddress = GetMacAddress();  //assign the machine id from the first validation
                        if (regFile.WriteRegistration(String.Format("{0}{1}", App.sTempFolder, Velsatro.StorageCommander.ConfigurationManager.Properties.Settings.Default.RegFileName)) == false)
                        {
                            App.MessageBoxShow("Error: Failed to update the local registration file (Computer Id)");
                            Environment.Exit(0);
                            return;
                        }
                    }
                    else
                    {
                        // Later stand-alone runs compare the stored id with GetMacAddress, and any
                        // difference ends the process.
                        if (regFile.MacAddress != GetMacAddress())
                        {
                            App.MessageBoxShow("Error: This registration is not valid for this computer. Please contact Technical Support.");
                            Environment.Exit(0);
                            return;
                        }
                    }

                    // Not reached: ReadRegistration refuses a stand-alone file, so every
                    // registration is authorized by the registration service below.
                    RegistrationAuthorization = new Velsatro.Web.Security.RegistrationAuthorization()
                    {
                        CompanyId = regFile.CompanyId,
                        FacilityId = regFile.FacilityId,
                        ComputerId = regFile.MacAddress,
                        AccessAuthorized = true,
                        AccessDeniedReason = "Current",
                        EmployeeId = Guid.Empty,
                        CurrentCode = Guid.Empty,
                        InsurancePolicyNumber = "SSF_SLTEST",
                        MerchantId = "",
                        PrimaryService = regFile.PrimaryService,
                        SecondaryService = regFile.SecondaryService,
                        DatabaseName = regFile.DbName,
                        UserId = regFile.DbUser,
                        Password = regFile.DbPassword,
                        ServerName = regFile.DbServer
                    };

                    // With no primary address, both clients keep their current endpoints.
                    if (!String.IsNullOrEmpty(RegistrationAuthorization.PrimaryService))
                    {

                        estClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(RegistrationAuthorization.PrimaryService);
                        // Also points the client held by StorageCommanderV5.App at the same
                        // address, creating it first if that field is still null, so that field
                        // and estClient target one service.
                        if (Velsatro.StorageCommander.StorageCommanderV5.App.estClient == null)
                        {
                            Velsatro.StorageCommander.StorageCommanderV5.App.estClient = new
                                Velsatro.StorageCommander.ConfigurationManager.ESTServices.ESTServicesClient();
                        }

                        Velsatro.StorageCommander.StorageCommanderV5.App.estClient.Endpoint.Address =
                            new System.ServiceModel.EndpointAddress(RegistrationAuthorization.PrimaryService);

                    }
                }
                else
                {
                    // ValidateRegistration ends the process itself on most failures; this null
                    // check covers any path that returns without a result.
                    RegistrationAuthorization = ValidateRegistration(regFile);
                    if (RegistrationAuthorization == null)
                    {
                        App.MessageBoxShow("Unable to validate registration.  If this problem persists, please contact Technical Support");
                        Environment.Exit(0);
                        return;
                    }
                    else
                    {
                        // Every later call through estClient, including the facility lookup, goes
                        // to the address the registration service returned. That address may be
                        // the secondary one if ValidateRegistration switched over.
                        estClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(RegistrationAuthorization.PrimaryService);
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Returns newLines copies of Environment.NewLine concatenated, and zero or a negative
        /// count gives an empty string. For example, 3 on Windows yields "\r\n\r\n\r\n".
        /// </summary>
        public static string GetNewLines(int newLines)
        {
            string lines = string.Empty;
            if (newLines > 0)
            {
                for (int i = 0; i < newLines; i++)
                {
                    lines += Environment.NewLine;
                }
            }
            return lines;
        }

        #region Registration and Security Code

        /// <summary>
        /// Get the computer id.
        /// </summary>
        /// <returns></returns>
        private static string GetMacAddress()
        {
            //for dependent hardware, we're just going to hard-code a mac address 
            return "{4F98984E-75B7-4C42-ABAE-658A75B4EA42}";

        }

        /// <summary>
        /// Sends the company and facility from the file, the computer id and a code built from this
        /// assembly's version to the registration service, then checks that the returned service
        /// address answers before returning the result. If the primary check fails with a
        /// communication or endpoint-not-found error, it tries the secondary address. Apart from
        /// the two successful returns, every path shows a message and calls Environment.Exit.
        /// </summary>
        private static Velsatro.Web.Security.RegistrationAuthorization ValidateRegistration(Velsatro.Registration.RegistrationFile regFile)
        {
            try
            {
                Velsatro.Web.Security.RegistrationAuthorization raRet = null;
                Velsatro.Web.Security.RegistrationAuthorization ra = new Web.Security.RegistrationAuthorization();

                //Sets the assembly version as a unique GUID so the registration web services can tell what di client they're talking to
                Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                ra.CurrentCode = new Guid(String.Format("{0:00}{1:00}{2:00}{3:00}-0000-0000-0000-000000000000", ver.Major, ver.Minor, ver.Build, ver.Revision));

                ra.CompanyId = regFile.CompanyId;
                ra.FacilityId = regFile.FacilityId;
                // GetMacAddress returns one fixed string, so this id is the same on every
                // computer.
                ra.ComputerId = GetMacAddress();

                //Registration location is retrieved from the registration file
                Velsatro.StorageCommander.ConfigurationManager.ESTRegServices.AuthorizationClient regClient = new Velsatro.StorageCommander.ConfigurationManager.ESTRegServices.AuthorizationClient();

                // Only a non-blank computer id is sent; otherwise the process ends with the "Could
                // not generate a computer ID" message. A blank registration server address in the
                // file is replaced by a built-in default before use.
                if (!String.IsNullOrWhiteSpace(ra.ComputerId))
                {
                    //the primary registration url only comes from the registration file.  The client app.config doesn't have it.
                    if (String.IsNullOrWhiteSpace(regFile.PrimaryRegServer)) regFile.PrimaryRegServer = "https://registration.example:41695/AuthorizationService.svc/AuthorizationService.svc";

                    if (!String.IsNullOrEmpty(regFile.PrimaryRegServer))
                    {
                        try
                        {
                            // An address that is not a valid absolute URI makes EndpointAddress
                            // throw, and the catch below then reports an unknown error and exits.
                            regClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(regFile.PrimaryRegServer);
                            // The service answer is cast to the shared authorization type. A null
                            // answer skips the checks and falls through to the "No data returned"
                            // message.
                            raRet = (Velsatro.Web.Security.RegistrationAuthorization)regClient.GetAuthorization(new Velsatro.StorageCommander.ConfigurationManager.ESTRegServices.GetAuthorizationRequest(ra)).GetAuthorizationResult;
                            if (raRet != null)
                            {
                                //and at this point, the code should be good and ready to proceed
                                if (!raRet.AccessAuthorized)
                                {
                                    // Denied access shows the service's reason and ends the
                                    // process.
                                    App.MessageBoxShow(String.Format("Registration Validation Error: Access Denied: {0}. Please contact Technical Support.", raRet.AccessDeniedReason));
                                    Environment.Exit(0);
                                }
                                // A fresh client checks the returned primary address with a
                                // greeting call. Any call that doesn't throw counts as success,
                                // whatever string it returns.
                                ESTServices.ESTServicesClient serv = new ESTServices.ESTServicesClient();
                                serv.Endpoint.Address = new System.ServiceModel.EndpointAddress(raRet.PrimaryService);
                                try
                                {
                                    string result = serv.HelloVelsatro("Primary", raRet);
                                    return raRet;
                                }
                                catch (Exception xe)
                                {
                                    //primary access error.  Attempt to switch to the secondary
                                    App.LogError(xe);
                                    // The types are compared exactly, so subclasses of
                                    // CommunicationException other than EndpointNotFoundException,
                                    // and timeouts, don't fall back to the secondary address; they
                                    // end the process with the message in the else branch.
                                    if (xe.GetType() == typeof(System.ServiceModel.CommunicationException) || xe.GetType() == typeof(System.ServiceModel.EndpointNotFoundException))
                                    {
                                        try
                                        {
                                            serv.Close();
                                            serv = new ESTServices.ESTServicesClient();
                                            // Unlike the primary check, the secondary answer must
                                            // be a non-empty string to be accepted.
                                            serv.Endpoint.Address = new System.ServiceModel.EndpointAddress(raRet.SecondaryService);
                                            string result = serv.HelloVelsatro("Secondary", raRet);
                                            if (!String.IsNullOrEmpty(result))
                                            {
                                                // Copying the secondary address into PrimaryService
                                                // makes LoadRegistrationFile point estClient at the
                                                // secondary service for the rest of this run; the
                                                // registration file is not rewritten here.
                                                raRet.PrimaryService = raRet.SecondaryService;  //temporarily use the secondary service as the primary service
                                                return raRet;
                                            }
                                            else
                                            {
                                                App.MessageBoxShow("Registration Validation Error: Please check your internet connection.");
                                                Environment.Exit(0);
                                            }
                                            serv.Close();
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
                            App.LogError(xe);
                            // Only an exact CommunicationException gets the detailed message,
                            // followed by one box per exception in the inner chain except the
                            // innermost. Any other type shows the generic message, and both cases
                            // end the process.
                            if (xe.GetType() == typeof(System.ServiceModel.CommunicationException))
                            {
                                App.MessageBoxShow(String.Format("Registration Validation Error: Internet connection failure - {0}", xe.Message));
                                while (xe.InnerException != null)
                                {
                                    App.MessageBoxShow(xe.Message);
                                    xe = xe.InnerException;
                                }

                            }
                            else
                            {
                                App.MessageBoxShow("Registration Validation Error: Unknown Error (Check the Log File)");
                            }
                            Environment.Exit(0);
                        }
                    }
                    else
                    {
                        App.MessageBoxShow("Registration Validation Error: The primary services URL is not specified. Please contact Technical Support");
                        Environment.Exit(0);
                    }
                }
                else
                {
                    App.MessageBoxShow("Registration Validation Error: Could not generate a computer ID. Please contact Technical Support");
                    Environment.Exit(0);
                }

                // Reached when the registration service answered null.
                App.MessageBoxShow("Registration Validation Error: No data returned from the registration service.");
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                App.MessageBoxShow("Registration Validation Error: Unknown Error (Check the Log File)");
                App.LogError(ex);
            }
            // Reached after the outer catch. Environment.Exit does not return, so the null below
            // is not handed back to LoadRegistrationFile.
            Application.Current.Shutdown();
            Environment.Exit(0);
            return null;
        }

        #endregion

        /// <summary>
        /// Encodes the image as JPEG in memory and wraps the bytes in a binary object tagged as an
        /// ID-card image, with the given name as its description. The returned object holds its own
        /// byte array, separate from the stream disposed at the end.
        /// </summary>
        public static ESTServices._BinaryObject CreateObjectFromImage(System.Windows.Media.Imaging.BitmapImage image, string sName)
        {
            using (var memoryStream = new System.IO.MemoryStream())
            {
                System.Windows.Media.Imaging.JpegBitmapEncoder encoder = new System.Windows.Media.Imaging.JpegBitmapEncoder();
                encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(image));
                encoder.Save(memoryStream);

                //create the binary object
                ESTServices._BinaryObject bino = new ESTServices._BinaryObject()
                {
                    Description = sName,
                    DocumentType = ESTServices.EnumDocumentTypes.None,
                    ImageCategory = ESTServices.EnumImageCategoryType.IdCard,
                    ImageType = ESTServices.EnumImageFormatTypes.jpeg,
                    ObjectType = ESTServices.EnumBinaryObjectTypes.Images,
                    Content = new byte[memoryStream.Length]
                };
                // Save leaves the position at the end of the stream, so without rewinding, Read
                // would copy nothing. A MemoryStream returns all requested bytes in one Read, so
                // Content is filled completely.
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                memoryStream.Read(bino.Content, 0, (int)memoryStream.Length);
                return bino;
            }
        }

        /// <summary>
        /// Returns a generic window object as a top parent.
        /// Something like GetTopParent(this) and we get a Window object back.
        /// It simplifies how to get a top parent in terms of a code generic standpoint
        /// so we always use something like:
        /// Window x = GetTopParent(this);
        /// Instead of a code like:
        /// DependencyObject parent = this.Parent;
        /// do {parent = LogicalTreeHelper.GetParent(parent);
        /// }while (parent.GetType().BaseType != typeof(Window));
        /// Window window = parent as Window;
        /// Note: This is going to be used from MainWindow object only
        /// </summary>
        /// <param name="us"></param>
        /// <returns></returns>
        public static System.Windows.Window GetTopParent(System.Windows.Controls.UserControl us)
        {
            // Walks up the logical tree starting from the control's parent and does not test that
            // immediate parent. It stops at the first element whose direct base class is Window,
            // so a window derived through an intermediate class is not matched. A chain with no
            // such element reaches null, and the GetType call then throws.
            System.Windows.DependencyObject parent = us.Parent;
            do
            {
                parent = System.Windows.LogicalTreeHelper.GetParent(parent);
            }
            while (parent.GetType().BaseType != typeof(System.Windows.Window));

            return parent as System.Windows.Window;
        }

        public static void DoEvents()
        {
            // Invokes an empty delegate synchronously at Background priority. The dispatcher first
            // runs pending work of higher priority, such as rendering and input, so the UI can
            // repaint during long work on the UI thread.
            App.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new ThreadStart(delegate { }));
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            // A class handler for GotFocus on the TextBox class covers every TextBox in the
            // application, including ones created later, so each of them selects its text when
            // focused.
            EventManager.RegisterClassHandler(typeof(System.Windows.Controls.TextBox),
                                              UIElement.GotFocusEvent,
                                              new RoutedEventHandler(TextBox_GotFocus));
            // base.OnStartup raises the Startup event before the window below is shown.
            base.OnStartup(e);
            // The one ConfigWindow. After a first-run registration RegistrationCodeWindow has
            // already made it and the constructor has shown it.
            if (!(this.MainWindow is ConfigWindow))
                this.MainWindow = new ConfigWindow();
            this.MainWindow.Show();
        }

        /// <summary>
        /// just for textboxes, select all on focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            ((System.Windows.Controls.TextBox)sender).SelectAll();
        }

        /// <summary>
        /// Wrapper for the WindowsFormsHost.
        /// The way to do is something like:
        /// WindowsFormsHost.Child == FindVisualChild<DropDownControl>(windowsFormsHost);
        /// we don't need to cast anything here and, it's 100% secure because, behind the scenes
        /// it does check something like:
        /// if (null != obj && obj is childItem) {
        /// }
        /// Note: These childItem objects can be called from anywhere, we're just setting
        /// the object instance such as: windowsFormsHost.Child == an instance of X object.
        /// </summary>
        /// <typeparam name="childItem"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static childItem FindVisualChild<childItem>(DependencyObject obj)
            where childItem : DependencyObject
        {
            // Searches depth-first in visual-tree order, testing each child before its
            // descendants, and returns the first match; types derived from childItem also match.
            // It returns null when nothing matches, including when the visual tree has not been
            // built yet.
            for (int i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = System.Windows.Media.VisualTreeHelper.GetChild(obj, i);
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

        #region WriteToLogFile

        /// <summary>
        /// Ensures the file is ready and not locked by checking if it can be opened with exclusive access.
        /// If the file doesn't exist, creates it. If it exists but is locked, waits and retries.
        /// </summary>
        private static bool EnsureFileReady(string filePath)
        {
            // Makes up to 20 tries, waiting 100 ms after each IOException, so it gives up with
            // false after about two seconds. A missing file is created on one pass and opened
            // exclusively on the next, and true means the file could be opened with no sharing at
            // that moment. Exceptions other than IOException propagate to the caller.
            int retryCount = 0;
            
            while (retryCount < 20)
            {
                try
                {
                    if (!System.IO.File.Exists(filePath))
                    {
                        using (var stream = System.IO.File.Create(filePath))
                        {
                            stream.Dispose();
                        }
                    }
                    else
                    {
                        using (var stream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None))
                        {
                            stream.Close();
                        }
                        return true;
                    }
                }
                catch (System.IO.IOException)
                {
                    System.Threading.Thread.Sleep(100);
                    retryCount++;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Rotates the log file if it exceeds the size limit by renaming it with a timestamp suffix.
        /// </summary>
        private static void RotateLogFileIfNeeded(string filePath)
        {
            // Renames a log larger than MaxLogFileSizeBytes to its name plus a local timestamp,
            // for example ConfigurationManager.log becomes
            // ConfigurationManager_yyyyMMdd_HHmmss.log, and the next write starts a new file. If a
            // file with that rotated name already exists, Move throws and the catch in Log drops
            // the line.
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);
            if (fileInfo.Exists && fileInfo.Length > MaxLogFileSizeBytes)
            {
                string rotatedName = System.DateTime.Now.ToString("yyyyMMdd_HHmmss");
                string rotatedPath = System.IO.Path.Combine(fileInfo.DirectoryName,
                    System.IO.Path.GetFileNameWithoutExtension(filePath) + "_" + rotatedName + fileInfo.Extension);
                System.IO.File.Move(filePath, rotatedPath);
            }
        }

        /// <summary>
        /// Appends one timestamped line to each log file named below, skipping null or blank input.
        /// Every exception is swallowed, so logging doesn't fail the caller and a failed write is
        /// lost without notice.
        /// </summary>
        public static void Log(string line)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(line))
                {
                    return;
                }

                // Truncate extremely long lines to prevent memory issues
                if (line.Length > MaxLogLineLength)
                {
                    // Example: a 12,000-character line keeps its first 10,000 characters followed
                    // by the truncation marker.
                    line = line.Substring(0, MaxLogLineLength) + "... [truncated]";
                }

                // Remove surrounding double quotes
                line = line.Trim().Trim(new char[] { '"' });

                // Ensure log directory exists
                string logDir = System.IO.Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments),
                    "Storage Commander Software",
                    "Logs");
                // CreateDirectory does nothing when the folder exists, so calling it on every
                // write recreates a deleted folder at little cost.
                System.IO.Directory.CreateDirectory(logDir);

                // Each name in this array receives the same line; with one entry, one file is
                // written.
                string[] logFileNames = new string[]
                {
                    "ConfigurationManager.log"
                };

                // DateTime.Now with default formatting uses the current culture, so the timestamp
                // layout follows the machine's regional settings.
                string log = String.Format("{0} {1}", DateTime.Now, line);

                lock (_lock)
                {
                    foreach (string fileName in logFileNames)
                    {
                        string filePath = System.IO.Path.Combine(logDir, fileName);

                        // Rotate log file if it's too large
                        RotateLogFileIfNeeded(filePath);

                        // Opening with append set to true creates the file when rotation has just
                        // moved it away. The writer is disposed after each line, so the file is
                        // not held open between calls.
                        using (System.IO.StreamWriter w = new System.IO.StreamWriter(filePath, true))
                        {
                            w.WriteLine(log);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Suppress logging errors
            }
        }

        /// <summary>
        /// Logs the full exception text, then picks a user message by exact type, so unlisted
        /// subclasses fall through to the last branch. The endpoint-not-found, communication,
        /// timeout, web, socket and I/O types are only logged; the other listed types are also
        /// shown in a box. Example: a TimeoutException adds the timed-out message to the log
        /// without a box.
        /// </summary>
        public static void LogError(Exception ex)
        {
            App.Log(ex.ToString());
            if (ex.GetType() == typeof(System.ServiceModel.EndpointNotFoundException))
            {
                //simply means not internet
                LogError("Error: Unable to connect to the server. Please check your internet connection and try again. If this problem persists, please contact Technical Support.", true);
            }
            else if (ex.GetType() == typeof(System.ServiceModel.CommunicationException))
            {
                LogError("Error: A communication error occurred while trying to connect to the server. Please check your internet connection and try again. If this problem persists, please contact Technical Support.", true);
            }
            else if (ex.GetType() == typeof(System.TimeoutException))
            {
                LogError("Error: The request to the server timed out. Please check your internet connection and try again. If this problem persists, please contact Technical Support.", true);
            }
            else if (ex.GetType() == typeof(System.Net.WebException))
            {
                LogError("Error: A network error occurred while trying to connect to the server. Please check your internet connection and try again. If this problem persists, please contact Technical Support.", true);
            }
            else if (ex.GetType() == typeof(System.Net.Sockets.SocketException))
            {
                LogError("Error: A network socket error occurred while trying to connect to the server. Please check your internet connection and try again. If this problem persists, please contact Technical Support.", true);
            }
            else if (ex.GetType() == typeof(System.Security.Authentication.AuthenticationException))
            {
                LogError("Error: An authentication error occurred while trying to connect to the server. Please check your internet connection and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(System.IO.IOException))
            {
                LogError("Error: An I/O error occurred. Please check your internet connection and system and try again. If this problem persists, please contact Technical Support.", true);
            }
            else if (ex.GetType() == typeof(UnauthorizedAccessException))
            {
                LogError("Error: Unauthorized access error occurred. Please check your system permissions and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(OutOfMemoryException))
            {
                LogError("Error: Unable to obtain more system memory. Please close some applications and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(StackOverflowException))
            {
                LogError("Error: A stack overflow error occurred. Please restart the application and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(NullReferenceException))
            {
                LogError("Error: A null reference error occurred. Please restart the application and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(InvalidOperationException))
            {
                LogError("Error: An invalid operation error occurred. Please restart the application and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(FormatException))
            {
                LogError("Error: A format error occurred. Please check your input and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(IndexOutOfRangeException))
            {
                LogError("Error: An index out of range error occurred. Please restart the application and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(DivideByZeroException))
            {
                LogError("Error: A divide by zero error occurred. Please check your input and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(System.IO.FileNotFoundException))
            {
                LogError("Error: A required file was not found. Please reinstall the application and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(System.IO.DirectoryNotFoundException))
            {
                LogError("Error: A required directory was not found. Please reinstall the application and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(System.IO.PathTooLongException))
            {
                LogError("Error: A file path is too long. Please shorten the file path and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(ArgumentException) || ex.GetType() == typeof(ArgumentNullException) || ex.GetType() == typeof(ArgumentOutOfRangeException))
            {
                LogError("Error: An argument error occurred. Please check your input and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(System.ComponentModel.Win32Exception))
            {
                LogError("Error: A system error occurred. Please restart the application and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(NotImplementedException))
            {
                LogError("Error: A feature is not implemented. Please contact Technical Support for assistance.", false);
            }
            else if (ex.GetType() == typeof(NotSupportedException))
            {
                LogError("Error: An operation is not supported. Please contact Technical Support for assistance.", false);
            }
            else if (ex.GetType() == typeof(InvalidCastException))
            {
                LogError("Error: An invalid cast error occurred. Please restart the application and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(System.IO.EndOfStreamException))
            {
                LogError("Error: An unexpected end of stream error occurred. Please restart the application and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(System.Threading.ThreadAbortException))
            {
                LogError("Error: A thread abort error occurred. Please restart the application and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(System.Threading.ThreadInterruptedException))
            {
                LogError("Error: A thread interrupted error occurred. Please restart the application and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(System.Threading.ThreadStateException))
            {
                LogError("Error: A thread state error occurred. Please restart the application and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(System.Reflection.TargetInvocationException))
            {
                LogError("Error: A target invocation error occurred. Please restart the application and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(System.Reflection.AmbiguousMatchException))
            {
                LogError("Error: An ambiguous match error occurred. Please restart the application and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(System.Resources.MissingManifestResourceException))
            {
                LogError("Error: A required resource is missing. Please reinstall the application and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (ex.GetType() == typeof(System.Resources.MissingSatelliteAssemblyException))
            {
                LogError("Error: A required satellite assembly is missing. Please reinstall the application and try again. If this problem persists, please contact Technical Support.", false);
            }
            else if (!string.IsNullOrWhiteSpace(ex.Message))
            {
                // Any other type with a non-blank message is shown with an "Error: " prefix; a
                // blank message leaves only the first log entry.
                LogError("Error: " + ex.Message, false);
            }
        }

        /// <summary>
        /// Writes the text to the log and, unless bQuiet is set, shows it in a box with a fixed
        /// caption and the hand icon; null or empty text does nothing. MessageBoxShow also logs, so
        /// a shown message appears twice in the log, once plain and once with the [[MessageBox]]
        /// prefix.
        /// </summary>
        public static void LogError(string sDetails, bool bQuiet)
        {
            try
            {
                if (!String.IsNullOrEmpty(sDetails))
                {
                    //write it to the log file
                    App.Log(sDetails);
                    // Show the message unless quiet
                    if (!bQuiet)
                    {
                        App.MessageBoxShow(sDetails, "Configuration Manager Message", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Puts the caller name on the first line and the message on the next, as one log entry
        /// under one timestamp.
        /// </summary>
        private static void WriteToLog(string message, string caller)
        {
            App.Log(caller + Environment.NewLine + message);
        }

        /// <summary>
        /// Builds sTempFolder from the common application-data folder, falls back to c:\ if that
        /// path is empty, adds a trailing backslash when missing, then appends the TempFileFolder
        /// setting and creates the folder. Example: "C:\ProgramData" becomes "C:\ProgramData\"
        /// followed by the setting's value. A failure is only logged, so later file checks may find
        /// nothing there.
        /// </summary>
        private void CreateTempFolder()
        {
            try
            {
                //create a specific folder inside of the ProgramData folder
                sTempFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                if (sTempFolder.Length == 0)
                {
                    sTempFolder = @"c:\";
                }
                if (sTempFolder[sTempFolder.Length - 1] != '\\')
                {
                    sTempFolder += @"\";
                }
                sTempFolder += Velsatro.StorageCommander.ConfigurationManager.Properties.Settings.Default.TempFileFolder;
                if (!System.IO.Directory.Exists(sTempFolder))
                {
                    System.IO.Directory.CreateDirectory(sTempFolder);
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Strips the braces from the location's feature code and tests whether the character at
        /// the enum value's position is "1". Example: "{101}" becomes "101", so SMSTexting (0) and
        /// ApplicationInsights (2) are on and SignaturePad (1) is off. An empty code gives false,
        /// and so do a code too short for the position or a null location, through the catch.
        /// </summary>
        public static bool IsFeatureEnabled(ESTServices._Location l, App.FeatureCodes fc)
        {
            try
            {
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

        /// <summary>
        /// Treats missing data as US or Canada: a null facility, no addresses, no address with a
        /// country, a blank country or any exception all return true. Otherwise, the first address
        /// with a non-empty country decides, compared in lower case against a fixed list without
        /// trimming. So "USA" or "Canada" gives true, while " USA" with a leading space, or any
        /// other value, gives false.
        /// </summary>
        public static bool IsFacilityInUSOrCanada(ESTServices._Location currentFacility)
        {
            try
            {
                if (currentFacility != null && currentFacility.LocationInfo != null && currentFacility.LocationInfo.Addresses != null && currentFacility.LocationInfo.Addresses.Length > 0)
                {
                    if (currentFacility.LocationInfo.Addresses.Any(addr => !String.IsNullOrEmpty(addr.Country)))
                    {
                        string country = currentFacility.LocationInfo.Addresses.FirstOrDefault(address => !String.IsNullOrEmpty(address.Country)).Country;

                        if (String.IsNullOrWhiteSpace(country)) return true;

                        switch (country.ToLower())
                        {
                            default:
                                return false;
                            case "us":
                            case "ca":
                            case "usa":
                            case "can":
                            case "u.s.a.":
                            case "canada":
                            case "united states":
                                return true;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogError(ex);
                return true;
            }
        }

        /// <summary>
        /// Returns a formatted ten-digit mask for the US or Canada and a plain run of ten positions
        /// elsewhere. IsFacilityInUSOrCanada returns true on missing data or errors, so those cases
        /// also get the formatted mask.
        /// </summary>
        public static string GetPhoneMask(ESTServices._Location location)
        {
            try
            {
                if (IsFacilityInUSOrCanada(location))
                {
                    return @"(999) 000-0000";
                }
                else
                {
                    return @"9999999999";
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
                return @"(999) 000-0000";
            }
        }

        /// <summary>
        /// Fetches the registered facility once through estClient and caches whether it is in the
        /// US or Canada; later calls reuse the cached value. It takes the first returned location,
        /// so an empty result throws IndexOutOfRangeException, which the constructor's catch logs,
        /// leaving the flag null.
        /// </summary>
        private void DetermineFacilityLocation()
        {
            if (IsFacilityUSOrCanada == null)
            {
                ESTServices._Location fac = estClient.GetLocations(
                    new Guid[] { RegistrationAuthorization.FacilityId },
                    true, false, ESTServices.EnumLocationTypes.Facility, RegistrationAuthorization)[0];
                IsFacilityUSOrCanada = IsFacilityInUSOrCanada(fac);
            }
        }


        /// <summary>
        /// Logs the message with a [[MessageBox]] prefix before showing it, so the log holds it
        /// even while the box is still open. If showing throws, the error is logged and Cancel is
        /// returned, so callers that test for OK get a non-OK result.
        /// </summary>
        public static System.Windows.MessageBoxResult MessageBoxShow(string message)
        {
            try
            {
                // Always log message boxes before showing them (for debugging)
                Log("[[MessageBox]] " + message);
                return System.Windows.MessageBox.Show(message);
            }
            catch (Exception e)
            {
                LogError(e);
                return System.Windows.MessageBoxResult.Cancel;
            }
        }

        /// <summary>
        /// Works like the single-argument form and also logs the caption, the button set and the
        /// icon name.
        /// </summary>
        public static System.Windows.MessageBoxResult MessageBoxShow(string message, string caption, System.Windows.MessageBoxButton button, System.Windows.MessageBoxImage image)
        {
            try
            {
                // Always log message boxes before showing them (for debugging)
                Log("[[MessageBox]] " + caption + ": " + message + " [" + button.ToString() + "] [" + image.ToString() + "]");
                return System.Windows.MessageBox.Show(message, caption, button, image);
            }
            catch (Exception e)
            {
                LogError(e);
                return System.Windows.MessageBoxResult.Cancel;
            }
        }

        /// <summary>
        /// Sets the application-wide busy cursor; pair it with WaitCursorChange(true) to restore
        /// the normal cursor.
        /// </summary>
        public static void WaitCursorChange()
        {
            WaitCursorChange(false, false);
        }

        /// <summary>
        /// True clears the override and false sets the busy cursor.
        /// </summary>
        public static void WaitCursorChange(bool IsDone)
        {
            WaitCursorChange(IsDone, false);
        }

        /// <summary>
        /// Mouse.OverrideCursor applies to the whole application. Setting it to null hands the
        /// cursor back to each element's own Cursor setting.
        /// </summary>
        public static void WaitCursorChange(bool IsDone, bool bQuiet)
        {
            try
            {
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
                LogError(e);
            }

        }
        #endregion
    }
}
