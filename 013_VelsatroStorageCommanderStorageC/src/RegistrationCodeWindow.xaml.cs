/*
 * Turns a numeric registration code into a registration file and then starts the main window. The
 * code is sent to AuthorizationClient.GetMappedIdentifiers, the returned company and facility ids
 * are written with RegistrationFile into the temp folder, and DialogResult is set true. Closing
 * with true restores OnMainWindowClose and creates MainWindow. Most failures show a message and
 * leave the window open; a failed write sets DialogResult false instead.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Velsatro.Registration;
using Velsatro.StorageCommander.ConfigurationManager.ESTRegServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for RegistrationCodeWindow.xaml
    /// </summary>
    public partial class RegistrationCodeWindow : Window
    {
        public static DependencyProperty RegCodeProperty = DependencyProperty.Register("RegCode", typeof(string), typeof(RegistrationCodeWindow));
       public string RegCode
        {
            get { return (string)GetValue(RegCodeProperty); }
            set { SetValue(RegCodeProperty, value); }
        }

        public RegistrationCodeWindow()
        {
            InitializeComponent();

            // Switches off the default OnLastWindowClose shutdown, which would end the application
            // when this window closes and before a MainWindow exists.
            Application.Current.ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown;
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            int regCode = 0;

            // Make sure the control value is an int before convert
            if (string.IsNullOrEmpty(this.RegCode) == true || !int.TryParse(this.RegCode, out regCode))
            {
                App.MessageBoxShow("The registration code is not valid.");
                e.Handled = true;
                return;
            }

            regCode = Convert.ToInt32(this.RegCode);

            // Set the cursor,
            Mouse.OverrideCursor = Cursors.AppStarting;
            try
            {
                AuthorizationClient authClient = new AuthorizationClient();
                GetMappedIdentifiersResponse dataSetCompanyFacility = authClient.GetMappedIdentifiers(new GetMappedIdentifiersRequest(regCode, new Guid("00000000-0000-0000-0000-000000000000"))); 
                authClient.Close();
                // The service reports failure as a table with one column named ErrorMessage, whose
                // first cell is shown to the user; otherwise row 0 must carry Company and
                // Facility.
                if (dataSetCompanyFacility.GetMappedIdentifiersResult != null &&
                    dataSetCompanyFacility.GetMappedIdentifiersResult.Columns.Count == 1 &&
                    dataSetCompanyFacility.GetMappedIdentifiersResult.Columns[0].ColumnName == "ErrorMessage")
                {
                    // Failure message
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow(string.Format("Error retrieving registration data, please verify the registration code.\nError: {0}", dataSetCompanyFacility.GetMappedIdentifiersResult.Rows[0][0]));
                    e.Handled = true;
                    return;
                }

                // Create a new registration file using the passed information, this may throw an exception
                // Company Id, Facility ID, Server
                RegistrationFile regFile = new RegistrationFile();
                // A missing column or a value that is not a GUID throws here and lands in the
                // catch below.
                regFile.CompanyId = new Guid(dataSetCompanyFacility.GetMappedIdentifiersResult.Rows[0]["Company"].ToString());
                regFile.FacilityId = new Guid(dataSetCompanyFacility.GetMappedIdentifiersResult.Rows[0]["Facility"].ToString());
                regFile.PrimaryRegServer = "https://registration.example:41695/AuthorizationService.svc/AuthorizationService.svc";

                // The file name is appended straight to App.sTempFolder, so that folder string
                // must already end with a separator.
                string regRepo = string.Format("{0}{1}", App.sTempFolder, StorageCommanderV5.Properties.Settings.Default.RegFileName);
                Boolean sucess = regFile.WriteRegistration(regRepo);
                if (sucess == false)
                {
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow("The program was unable to create your registration file, please contact Tech Support for assistance.");
                    // A false DialogResult closes the window, and Window_Closing then skips
                    // starting the main window.
                    this.DialogResult = false;
                    return;
                }

                
                Mouse.OverrideCursor = null;
                // When the window was shown with ShowDialog, setting DialogResult closes it, which
                // runs Window_Closing.
                this.DialogResult = true;
            }
            catch (Exception ex)
            {
                // There is no finally block, so each exit path resets the cursor itself.
                Mouse.OverrideCursor = null;
                App.LogError(ex);
                App.MessageBoxShow("Unable to retrieve the registration information. Please contract our Technical Support department.");
                e.Handled = true;
                return;
            }


        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Main-window setup runs only after a successful registration.
            if (this.DialogResult == true)
            {
                Mouse.OverrideCursor = Cursors.AppStarting;
                this.textboxStatus.Text = "Initializing Storage Commander...";
                // Lets the status text render before the MainWindow constructor runs.
                App.DoEvents();

                base.OnClosed(e);

                System.Windows.Application.Current.ShutdownMode = System.Windows.ShutdownMode.OnMainWindowClose;
                // Once this becomes MainWindow, closing it ends the application under
                // OnMainWindowClose. App.ShowMainWindow shows it; there is no MainWindow.xaml for
                // a StartupUri to load.
                System.Windows.Application.Current.MainWindow = new MainWindow();

                Mouse.OverrideCursor = null;
            }
        }



    }
}
