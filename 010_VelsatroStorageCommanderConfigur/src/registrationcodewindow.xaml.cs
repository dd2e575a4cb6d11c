/*
 * Takes a numeric registration code, looks it up through the registration service and writes a
 * registration file holding the company and facility identifiers returned. The constructor
 * switches the application to explicit shutdown, so closing this dialog does not end the program.
 * buttonOK_Click sets DialogResult to true only after the lookup succeeds and the file is written.
 * Window_Closing then restores main-window shutdown and makes a new ConfigWindow the main window.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace Velsatro.StorageCommander.ConfigurationManager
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

            Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;
        }


        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            int iId = 0;

            // Rejects empty text and anything int.TryParse cannot read as a 32-bit integer, such
            // as "12a" or "3000000000". Marking the routed event handled leaves the dialog open
            // for another try.
            if (string.IsNullOrEmpty(RegCode) || !int.TryParse(RegCode, out iId))
            {
                MessageBox.Show("The registration code is not valid.");
                e.Handled = true;
                return;
            }

            iId = Convert.ToInt32(RegCode);

            Mouse.OverrideCursor = Cursors.AppStarting;

            try
            {
                ESTRegServices.AuthorizationClient regClient = new ESTRegServices.AuthorizationClient();
                // The parsed code is widened to long for the request, and the reply carries a
                // table of results.
                ESTRegServices.GetMappedIdentifiersResponse regCodeLookUpResponse = regClient.GetMappedIdentifiers(new ESTRegServices.GetMappedIdentifiersRequest(Convert.ToInt64(iId), new Guid("00000000-0000-0000-0000-000000000000")));
                regClient.Close();

                // A table with exactly one column named ErrorMessage is treated as a service
                // error, and its first cell is shown. A null result skips this check, fails on the
                // Rows access below and lands in the catch.
                if (regCodeLookUpResponse.GetMappedIdentifiersResult != null && regCodeLookUpResponse.GetMappedIdentifiersResult.Columns.Count == 1 && regCodeLookUpResponse.GetMappedIdentifiersResult.Columns[0].ColumnName == "ErrorMessage")
                {
                    Mouse.OverrideCursor = null;
                    MessageBox.Show(string.Format("Error retrieving registration data, please verify the registration code.\nError: {0}", regCodeLookUpResponse.GetMappedIdentifiersResult.Rows[0][0]));
                    e.Handled = true;
                    return;
                }

                // Only the first row is read. The Company and Facility cells must hold text that
                // Guid can parse, or the constructor throws into the catch.
                Registration.RegistrationFile regFile = new Registration.RegistrationFile()
                {
                    CompanyId = new Guid(regCodeLookUpResponse.GetMappedIdentifiersResult.Rows[0]["Company"].ToString()),
                    FacilityId = new Guid(regCodeLookUpResponse.GetMappedIdentifiersResult.Rows[0]["Facility"].ToString()),
                    PrimaryRegServer = @"https://registration.regservice.example:41695/AuthorizationService.svc/AuthorizationService.svc"
                };

                // The temp folder string and the file-name setting are joined with no separator
                // added. For a dialog shown with ShowDialog, setting DialogResult closes it and
                // raises Window_Closing.
                if (!regFile.WriteRegistration(App.sTempFolder + Velsatro.StorageCommander.ConfigurationManager.Properties.Settings.Default.RegFileName))
                {
                    Mouse.OverrideCursor = null;
                    MessageBox.Show("The program was unable to create your registration file, please contact Tech Support for assistance.");
                    this.DialogResult = false;
                    return;
                }
                else
                {
                    Mouse.OverrideCursor = null;
                    this.DialogResult = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the lookup or parsing ends here. The error is logged and the
                // window stays open.
                Mouse.OverrideCursor = null;
                MessageBox.Show("Unable to retrieve the registration information. Please contract our Technical Support department.");
                App.LogError(ex);
                e.Handled = true;
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Does its work only after a successful registration; any other close leaves the
            // shutdown mode at OnExplicitShutdown.
            if (this.DialogResult ?? false)
            {
                Mouse.OverrideCursor = Cursors.AppStarting;
                textboxStatus.Text = "Initializing Storage Commander...";
                App.DoEvents();
                base.OnClosed(e);

                // OnMainWindowClose is set before the new main window is assigned, so the program
                // exits when that ConfigWindow closes.
                Application.Current.ShutdownMode = ShutdownMode.OnMainWindowClose;

                // The App shows this window; a StartupUri would open a second one.
                Application.Current.MainWindow = (ConfigWindow)new ConfigWindow();
                Mouse.OverrideCursor = null;
            }
        }
    }
}
