/*
 * Hosts the configuration program's main window, which exposes static routed commands and handlers
 * that each open one setup dialog modally, owned by this window. CommandBinding_CanUserExecute
 * grants or denies a command by matching its parameter against the signed-in employee's
 * authorization GUIDs, and dims denied buttons. On load, the window merges a theme resource
 * dictionary, shows the login dialog, records the employee in App statics and titles itself with
 * the corporate business name. App.CurrentEmployee, App.RegistrationAuthorization and
 * App.estClient are the shared state, so a login has to happen before handlers that read the
 * employee are used.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Deployment.Application;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for ConfigWindow.xaml
    /// </summary>
    public partial class ConfigWindow : Window
    {
        /// <summary>
        /// Each command is one shared static instance, and WPF matches a CommandBinding to the
        /// command object itself. The handlers below take the Executed and CanExecute signatures
        /// for these commands.
        /// </summary>
        public static RoutedCommand UsersCommand = new RoutedCommand();
        public static RoutedCommand GroupsCommand = new RoutedCommand();
        public static RoutedCommand CompanyCommand = new RoutedCommand();
        public static RoutedCommand FacilityCommand = new RoutedCommand();
        public static RoutedCommand TaxesCommand = new RoutedCommand();
        public static RoutedCommand AccountsCommand = new RoutedCommand();
        /// <summary>
        /// Only Late and About get a name and an owner type. These are descriptive and do not
        /// change how a binding is found.
        /// </summary>
        public static RoutedCommand LateCommand = new RoutedCommand("Late", typeof(Window));
        public static RoutedCommand InsuranceCommand = new RoutedCommand();
        public static RoutedCommand FeesCommand = new RoutedCommand();
        public static RoutedCommand DiscountsCommand = new RoutedCommand();
        public static RoutedCommand ProductsCommand = new RoutedCommand();
        public static RoutedCommand ServicesCommand = new RoutedCommand();
        public static RoutedCommand DepositsCommand = new RoutedCommand();
        public static RoutedCommand BillingCommand = new RoutedCommand();
        public static RoutedCommand NoticesCommand = new RoutedCommand();
        public static RoutedCommand TextMessagesCommand = new RoutedCommand();
        public static RoutedCommand RateChangesCommand = new RoutedCommand();
        public static RoutedCommand ReportsCommand = new RoutedCommand();
        public static RoutedCommand MarketingCommand = new RoutedCommand();
        public static RoutedCommand ContactOutcomeCommand = new RoutedCommand();
        public static RoutedCommand ContactCategoriesCommand = new RoutedCommand();
        public static RoutedCommand ContactReasonsCommand = new RoutedCommand();
        public static RoutedCommand LoginCommand = new RoutedCommand();
        public static RoutedCommand PreferencesCommand = new RoutedCommand();
        public static RoutedCommand CheckForUpdates = new RoutedCommand();
        public static RoutedCommand ExitCommand = new RoutedCommand();
        public static RoutedCommand AboutCommand = new RoutedCommand("About", typeof(Window));
        public static RoutedCommand RateManagerCommand = new RoutedCommand();
        public static RoutedCommand WarrantyTypesCommand = new RoutedCommand();

        /// <summary>
        /// InitializeComponent builds the XAML-declared tree, which includes buttonChangeRegFile
        /// used in Window_Loaded.
        /// </summary>
        public ConfigWindow()
        {
            InitializeComponent();
        }

        #region RoutedCommands

        private void About(object sender, ExecutedRoutedEventArgs e)
        {
            About about = new About();
            about.Owner = this;
            about.ShowDialog();
        }

        private void Accounts(object sender, ExecutedRoutedEventArgs e)
        {
            ChartOfAccounts accounts = new ChartOfAccounts();
            accounts.Owner = this;
            accounts.ShowDialog();
        }

        /// <summary>
        /// The dialog result is stored but not read. The same holds for the other handlers that
        /// assign result.
        /// </summary>
        private void Billing(object sender, ExecutedRoutedEventArgs e)
        {
            BillingPlans plans = new BillingPlans();
            plans.Owner = this;
            bool? result = plans.ShowDialog();
        }

        /// <summary>
        /// Switches to another registration file, then always asks for a fresh login. This runs
        /// whether or not a file was picked, so cancelling the chooser still leads to the login
        /// prompt.
        /// </summary>
        private void Button_ClickChangeReg(object sender, RoutedEventArgs e)
        {
            ChooseRegFileWindow w = new ChooseRegFileWindow();
            w.Owner = this;

            if (w.ShowDialog() == true)
            {
                // Loads the chosen file into App first. A copy is then read and rewritten into the
                // temp folder under the configured registration file name.
                App.LoadRegistrationFile(w.SelectedRegFilename);

                Velsatro.Registration.RegistrationFile reg = new Velsatro.Registration.RegistrationFile();
                reg.ReadRegistration(w.SelectedRegFilename);
                // The name is a plain concatenation, so App.sTempFolder must already end with a
                // path separator. For example, "C:\Temp\" plus "reg.dat" gives "C:\Temp\reg.dat".
                string filename = string.Format("{0}{1}", App.sTempFolder, Properties.Settings.Default.RegFileName);
                reg.WriteRegistration(filename);

                // Titles the window from the newly loaded registration before the user logs in
                // again.
                SetCompanyTitle();
            }

            LogInWindow login = new LogInWindow();
            login.Owner = this;
            if (login.ShowDialog() == true)
            {
                LoginEmployee(login.Employee);
                SetCompanyTitle();
            }
            else
            {
                // logout - exit
                this.Title = "Configuration Manager";
                // Cancelling the login after a registration change ends the whole application
                // rather than leaving it with no employee.
                Application.Current.Shutdown();
            }
        }

        private void Categories(object sender, ExecutedRoutedEventArgs e)
        {
            MarketingSources window = new MarketingSources();
            window.MarketingType = EnumMarketType.Category;
            window.Owner = this;
            window.ShowDialog();
        }

        /// <summary>
        /// A null parameter makes the command always executable. Otherwise it starts denied and is
        /// allowed only when an entry in App.CurrentEmployee.AuthorizedTo has an Identifier equal
        /// to the parameter parsed as a Guid.
        /// </summary>
        private void CommandBinding_CanUserExecute(object sender, CanExecuteRoutedEventArgs e)
        {

            if (e.Parameter != null)
            {
                e.CanExecute = false;
                if (App.RegistrationAuthorization != null && App.CurrentEmployee != null && App.CurrentEmployee.AuthorizedTo != null)
                {
                    foreach (_DescriptionListItem auth in App.CurrentEmployee.AuthorizedTo)
                    {
                        try
                        {
                            // The parameter is parsed again for each entry. A non-GUID parameter
                            // throws a FormatException that the empty catch swallows, so such a
                            // command stays disabled.
                            if (auth.Identifier == new Guid(e.Parameter.ToString()))
                            {
                                e.CanExecute = true;
                                break;
                            }
                        }
                        catch
                        { }

                    }
                }
    

            }
            else
                e.CanExecute = true;


            // Opacity is only changed when the source's type is exactly Button, since a subclass
            // fails the typeof comparison. A denied button drops to 30% and an allowed one goes
            // back to full.
            if (e.CanExecute == false && e.Source.GetType() == typeof(Button))
            {
                ((Button)e.Source).Opacity = .30;
            }
            else if (e.Source.GetType() == typeof(Button))
            {
                ((Button)e.Source).Opacity = 1;
            }
        }

        /// <summary>
        /// An exception from building or showing the dialog is logged instead of escaping the
        /// command handler. Groups, Notices, RateManager, Users and WarrantyTypes follow the same
        /// pattern.
        /// </summary>
        private void Company(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Company window = new Company();
                window.Owner = this;
                window.ShowDialog();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Deposits, Discounts and Fees all use the Fees window, and pType selects which product
        /// type it edits.
        /// </summary>
        private void Deposits(object sender, ExecutedRoutedEventArgs e)
        {
            Fees window = new Fees();
            window.Owner = this;
            window.pType = EnumProductTypes.Deposit;
            bool? result = window.ShowDialog();
        }

        private void Discounts(object sender, ExecutedRoutedEventArgs e)
        {
            Fees window = new Fees();
            window.Owner = this;
            window.pType = EnumProductTypes.Discount;
            bool? result = window.ShowDialog();
        }

        private void Exit(object sender, ExecutedRoutedEventArgs e)
        {
            App.Current.Shutdown();
        }

        private void Facility(object sender, ExecutedRoutedEventArgs e)
        {
            Facilities window = new Facilities();
            window.Owner = this;
            bool? result = window.ShowDialog();
        }

        private void Fees(object sender, ExecutedRoutedEventArgs e)
        {
            Fees window = new Fees();
            window.Owner = this;
            window.pType = EnumProductTypes.Fee;
            bool? result = window.ShowDialog();
        }

        /// <summary>
        /// The dialog gets whatever App.CurrentEmployee holds at this moment.
        /// </summary>
        private void Groups(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                GroupSetupWindow w = new GroupSetupWindow();
                w.Owner = this;
                w.CurrentEmployee = App.CurrentEmployee;
                w.ShowDialog();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void Insurance(object sender, ExecutedRoutedEventArgs e)
        {
            Insurance window = new Insurance();
            window.Owner = this;
            bool? result = window.ShowDialog();
        }

        private void Late(object sender, ExecutedRoutedEventArgs e)
        {
            LateGroups window = new LateGroups();
            window.Owner = this;
            bool? result = window.ShowDialog();
        }

        /// <summary>
        /// A cancelled login leaves App.CurrentEmployee as it was and only resets the title. Unlike
        /// the registration change, it does not shut down.
        /// </summary>
        private void Login(object sender, ExecutedRoutedEventArgs e)
        {
            LogInWindow login = new LogInWindow();
            login.Owner = this;
            if (login.ShowDialog() == true)
            {
                LoginEmployee(login.Employee);
                SetCompanyTitle();
            }
            else
            {
                this.Title = "Configuration Manager";
            }
            this.Focus();
        }

        /// <summary>
        /// Stores the employee and stamps its id onto the registration authorization, which service
        /// calls such as SetCompanyTitle pass along.
        /// </summary>
        private void LoginEmployee(_Employee emp)
        {
            try
            {
                App.CurrentEmployee = emp;
                // Runs before SetCompanyTitle in every login path, so the location query carries
                // the new employee's id.
                App.RegistrationAuthorization.EmployeeId = App.CurrentEmployee.EmployeeId as Nullable<Guid>;

            }
            catch (Exception ex)
            {
                App.LogError(ex);
                // If the assignment throws, for example when RegistrationAuthorization is null,
                // the error is logged and the process exits with code 0.
                System.Environment.Exit(0);

            }
        }

        /// <summary>
        /// MarketingSources serves Marketing, Categories and Reasons, and MarketingType selects the
        /// list it edits.
        /// </summary>
        private void Marketing(object sender, ExecutedRoutedEventArgs e)
        {
            MarketingSources window = new MarketingSources();
            window.MarketingType = EnumMarketType.Source;
            window.Owner = this;
            window.ShowDialog();
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://manuals.example/manuals/Storage%20Commander%20V5%20Configuration%20Manual.pdf");
        }

        /// <summary>
        /// The chosen file path becomes the Preferences setting and is saved. This window reads
        /// that setting only in Window_Loaded.
        /// </summary>
        private void menuitemDefaults_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ConfigDefaultsWindow w = new ConfigDefaultsWindow();
                if (w.ShowDialog() == true)
                {
                    if (w.SelectedFileName != null)
                    {
                        Properties.Settings.Default.Preferences = w.SelectedFileName;
                        Properties.Settings.Default.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }

        }

        private void MenuItemLangEnglish_Checked(object sender, RoutedEventArgs e)
        {
            // Passes the neutral "en" culture, while the French item passes the specific "fr-CA"
            // culture.
            App.ChangeCulture(CultureInfo.GetCultureInfo("en"));
        }

        private void MenuItemLangFrenchCA_Checked(object sender, RoutedEventArgs e)
        {
            App.ChangeCulture(CultureInfo.GetCultureInfo("fr-CA"));
        }

        private void MenuItemLangSpanish_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void Notices(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                NoticesWindow window = new NoticesWindow();
                window.Owner = this;
                window.ShowDialog();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void Outcome(object sender, ExecutedRoutedEventArgs e)
        {
            ContactOutcomesWindow window = new ContactOutcomesWindow();
            window.Owner = this;
            window.ShowDialog();
        }

        /// <summary>
        /// Uses the Preferences dialog from the StorageCommanderV5 namespace, and its chosen file
        /// is stored the same way as in menuitemDefaults_Click.
        /// </summary>
        private void Preferences(object sender, ExecutedRoutedEventArgs e)
        {
            Velsatro.StorageCommander.StorageCommanderV5.Preferences w = new StorageCommanderV5.Preferences();
            w.Owner = this;
            if (w.ShowDialog() == true)
            {
                if (w.SelectedFileName != null)
                {
                    Properties.Settings.Default.Preferences = w.SelectedFileName;
                    Properties.Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// Products and Services share the Products window and differ only in pType.
        /// </summary>
        private void Products(object sender, ExecutedRoutedEventArgs e)
        {
            Products window = new Products();
            window.Owner = this;
            window.pType = EnumProductTypes.Merchandise;
            bool? result = window.ShowDialog();
        }

        private void RateChanges(object sender, ExecutedRoutedEventArgs e)
        {
            // 013's window calls the service through 013's App statics; in this program they are
            // this program's client (the stand-alone start may have made one) and authorization.
            if (StorageCommanderV5.App.estClient == null)
                StorageCommanderV5.App.estClient = App.estClient;
            // The authorization is always overwritten, unlike the client, which is only filled
            // when empty. This keeps the other program's statics pointing at the current employee.
            StorageCommanderV5.App.RegistrationAuthorization = App.RegistrationAuthorization;
            StorageCommanderV5.RateChanges w = new StorageCommanderV5.RateChanges();
            w.Owner = this;
            // App.CurrentEmployee and App.RegistrationAuthorization are dereferenced here outside
            // any try block, so this handler needs a completed login.
            w.Locations = App.CurrentEmployee.Locations;
            w.SelectedFacility = App.RegistrationAuthorization.FacilityId;
            w.ShowDialog();
        }

        private void RateManager(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                RateManagementWindow wind = new RateManagementWindow();
                wind.Owner = this;
                wind.ShowDialog();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void Reasons(object sender, ExecutedRoutedEventArgs e)
        {
            MarketingSources window = new MarketingSources();
            window.MarketingType = EnumMarketType.Reason;
            window.Owner = this;
            window.ShowDialog();
        }

        private void Reports(object sender, ExecutedRoutedEventArgs e)
        {
            ReportGroupsWindow w = new ReportGroupsWindow();
            w.Owner = this;
            w.ShowDialog();
        }

        private void Services(object sender, ExecutedRoutedEventArgs e)
        {
            Products window = new Products();
            window.Owner = this;
            window.pType = EnumProductTypes.Service;
            bool? result = window.ShowDialog();
        }

        /// <summary>
        /// Asks the service for corporate-type locations and takes the first location's
        /// BusinessName. If none come back, the title is left unchanged. Service errors are logged
        /// and the title stays as it was.
        /// </summary>
        private void SetCompanyTitle()
        {
            try
            {
                _Location[] locations = App.estClient.GetLocations(null, true, false, EnumLocationTypes.Corporate, App.RegistrationAuthorization);
                if (locations != null && locations.Length > 0)
                {
                    this.Title = "Configuration Manager - " + locations[0].LocationInfo.BusinessName;
                }

            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void Taxes(object sender, ExecutedRoutedEventArgs e)
        {
            Taxes window = new Taxes();
            window.Owner = this;
            bool? result = window.ShowDialog();
        }

        /// <summary>
        /// Checks whether any facility has complete text-message credentials before opening the
        /// window.
        /// </summary>
        private void TextMessages(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // The id filter is an array holding only Guid.Empty, and the type is Facility.
                _Location[] locations = App.estClient.GetLocations(new Guid[]{Guid.Empty}, true, false, EnumLocationTypes.Facility, App.RegistrationAuthorization);
                bool settings = false;
                if (locations != null && locations.Length > 0)
                {
                    foreach (_Location l in locations)
                    {
                        if (ValidateLocationSMSSettings(l))
                        {
                            settings = true;
                            break;
                        }

                    }
                    // A message appears only when facilities were returned and none passed the
                    // check. For example, with two facilities where one lacks a token and the
                    // other is complete, no message is shown. With no facilities, none is shown
                    // either.
                    if (!settings)
                    {
                        System.Windows.MessageBox.Show("Before sending text messages to you customers, you must first setup an account in the Location Details window.", "Configuration Manager", MessageBoxButton.OK, MessageBoxImage.Information);
                    }

                }
                // The window opens even when the warning was shown.
                Velsatro.StorageCommander.ConfigurationManager.TextMessagesWindow window = new TextMessagesWindow();
                window.Owner = this;
                window.ShowDialog();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Checks for and installs a ClickOnce update. It runs only when the application was
        /// network deployed and otherwise just tells the user.
        /// </summary>
        private void Updates(object sender, ExecutedRoutedEventArgs e)
        {
            UpdateCheckInfo info = null;

            if (ApplicationDeployment.IsNetworkDeployed)
            {
                ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;

                try
                {
                    // Any of the three exceptions caught below shows a message and returns before
                    // info is read.
                    info = ad.CheckForDetailedUpdate();

                }
                catch (DeploymentDownloadException dde)
                {
                    System.Windows.MessageBox.Show("The new version of the application cannot be downloaded at this time. \n\nPlease check your network connection, or try again later. Error: " + dde.Message);
                    return;
                }
                catch (InvalidDeploymentException ide)
                {
                    System.Windows.MessageBox.Show("Cannot check for a new version of the application. The ClickOnce deployment is corrupt. Please redeploy the application and try again. Error: " + ide.Message);
                    return;
                }
                catch (InvalidOperationException ioe)
                {
                    System.Windows.MessageBox.Show("This application cannot be updated. It is likely not a ClickOnce application. Error: " + ioe.Message);
                    return;
                }

                if (info.UpdateAvailable)
                {
                    Boolean doUpdate = true;

                    // An optional update asks OK/Cancel, and anything but OK skips it. A required
                    // update only informs the user, naming MinimumRequiredVersion, then proceeds.
                    if (!info.IsUpdateRequired)
                        
                    {
                        if (MessageBox.Show("An update is available. Would you like to update the application now?", "Update Available", MessageBoxButton.OKCancel) != MessageBoxResult.OK)
                        {
                            doUpdate = false;
                        }
                    }
                    else
                    {
                        System.Windows.MessageBox.Show("This application has detected a mandatory update from your current version to version " + info.MinimumRequiredVersion.ToString() + ". The application will now install the update and restart.","Update Available", MessageBoxButton.OK, MessageBoxImage.Information);
                    }

                    if (doUpdate)
                    {
                        try
                        {
                            ad.Update();
                            System.Windows.MessageBox.Show("The application has been upgraded, and will now restart.");
                            // The restart launches the deployment through ClickOnce and then shuts
                            // this instance down, so the new version starts fresh. Only download
                            // failures are caught here.
                            System.Diagnostics.Process.Start("rundll32.exe", "dfshim.dll,ShOpenVerbApplication " + ad.UpdateLocation.AbsoluteUri);
                            Application.Current.Shutdown();
                        }
                        catch (DeploymentDownloadException dde)
                        {
                            System.Windows.MessageBox.Show("Cannot install the latest version of the application. \n\nPlease check your network connection, or try again later. Error: " + dde);
                        }
                    }
                }
  

            }
            else
            {
                System.Windows.MessageBox.Show("The application was not installed using ClickOnce and does not qualify for automatic updates.");
            }
        }

        private void Users(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Velsatro.StorageCommander.ConfigurationManager.EmployeeSetupWindow w = new Velsatro.StorageCommander.ConfigurationManager.EmployeeSetupWindow();
                w.CurrentEmployee = App.CurrentEmployee;
                w.Owner = this;
                w.ShowDialog();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Returns true only when the account SID, the from-number and the token are all non-null
        /// and non-empty. Any single missing value fails the location.
        /// </summary>
        private bool ValidateLocationSMSSettings(_Location l)
        {
            if (string.IsNullOrEmpty(l.TextMessageAccountSID) || string.IsNullOrEmpty(l.TextMessageFromNumber) || string.IsNullOrEmpty(l.TextMessageAccountToken))
            {
                return false;
            }
            return true;
        }

        private void WarrantyTypes(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                WarrantyTypesWindow w = new WarrantyTypesWindow();
                w.Owner = this;
                w.ShowDialog();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion


        /// <summary>
        /// Merges a theme, then runs the first login. Everything sits inside an outer try, so an
        /// exception at any step is logged and the steps after it are skipped, including the login
        /// prompt.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bool preferencesLoaded = false;

            // Screens 1024 pixels wide or narrower start maximized.
            if (SystemParameters.PrimaryScreenWidth <= 1024)
            {
                this.WindowState = System.Windows.WindowState.Maximized;
            }

            try
            {
                // The registration-change button is visible only when a MultiDB.txt file exists in
                // the temp folder.
                if (!File.Exists(App.sTempFolder + "MultiDB.txt"))
                    buttonChangeRegFile.Visibility = Visibility.Hidden;

                string sTextFile = @"Resource Dictionaries\WhiteDictionary.xaml";

                // A non-empty Preferences setting replaces the default theme path.
                if (Properties.Settings.Default.Preferences.Length > 0)
                {
                    sTextFile = Properties.Settings.Default.Preferences;
                }

                // Use the preferences located by where the user said, otherwise use the default

                try
                {
                // A missing file or a dictionary that fails to load leaves preferencesLoaded
                // false. Load failures are logged here, so the default theme is tried next.
                if (File.Exists(sTextFile))
                {
                    ResourceDictionary dict = null;
                    using (FileStream fs = new FileStream(sTextFile, FileMode.Open, FileAccess.Read)) //open file for read
                    {
                        dict = (ResourceDictionary)System.Windows.Markup.XamlReader.Load(fs);
                    }
                    Application.Current.Resources.MergedDictionaries.Add(dict);
                    preferencesLoaded = true;
                }
                }
                catch (Exception ex)
                {
                    App.LogError(ex);
                }
                // The fallback uses a path relative to the current directory and has no inner try.
                // A bad default file therefore reaches the outer catch and skips the login.
                if (!preferencesLoaded && File.Exists("Resource Dictionaries/WhiteDictionary.xaml"))
                {
                    ResourceDictionary tDictionary = null;
                    using (FileStream fs = new FileStream("Resource Dictionaries/WhiteDictionary.xaml", FileMode.Open, FileAccess.Read)) //open file for read
                    {
                        tDictionary = (ResourceDictionary)System.Windows.Markup.XamlReader.Load(fs);
                    }
                    Application.Current.Resources.MergedDictionaries.Add(tDictionary);
                }



                // Same login sequence as the Login command. On success the employee is recorded
                // before the title query.
                LogInWindow login = new LogInWindow();
                login.Owner = this;
                if (login.ShowDialog() == true)
                {
                    LoginEmployee(login.Employee);
                    SetCompanyTitle();
                }
                else
                {
                    this.Title = "Configuration Manager";
                }
                this.Focus();

                string sMessage = string.Empty;

                // sMessage gains text only when App.IsDebug is true, so the QA warning below
                // appears only in that mode.
                if (App.IsDebug == true)
                    sMessage += "App.IsDebug is set to true!" + Environment.NewLine;


                if (!string.IsNullOrWhiteSpace(sMessage))
                {
                    App.MessageBoxShow(
                        "INFO: QA MODE IS ENABLED. Extra logs and message boxes may appear that will not appear in the production release." +
                        App.GetNewLines(2) + sMessage.Trim(),
                        "QA MODE ENABLED", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
    }
}
