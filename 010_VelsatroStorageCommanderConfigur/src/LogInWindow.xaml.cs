/*
 * Signs a user in to the configuration manager. On a first run, with no registration file, it also
 * registers the installation. The corporate code the user types is sent to an authorization
 * service, and the company and facility identifiers that come back are written to the registration
 * file and loaded into App. The log-in itself hashes the typed ID and password into
 * App.CurrentEmployee, sends it to the ESTServices client and takes the returned employee as the
 * result. A default password must be changed through the expandable panel before the window closes
 * with DialogResult true. Most failures during registration or client setup end the whole process.
 */
namespace Velsatro.StorageCommander.ConfigurationManager
{
using System;
using System.ComponentModel;
using System.Resources;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using ESTServices;
using System.IO;
using ESTRegServices;
using Velsatro.Registration;

    /// <summary>
    /// Interaction logic for LogInWindow.xaml
    /// </summary>
    public partial class LogInWindow : Window
    {
        #region Dependency Properties
        /// <summary>
        /// Employee is a dependency property, so XAML can bind to it and the caller can read the
        /// signed-in employee after the dialog closes.
        /// </summary>
        public static DependencyProperty EmployeeProperty = DependencyProperty.Register("Employee", typeof(_Employee), typeof(LogInWindow));
        public static DependencyProperty FpAvailableProperty = DependencyProperty.Register("FpAvailable", typeof(bool), typeof(LogInWindow));
        #endregion

        #region Public Properties
        public _Employee Employee
        {
            get { return (_Employee)GetValue(EmployeeProperty); }
            set { SetValue(EmployeeProperty, value); }
        }

        public bool FpAvailable
        {
            get { return (bool)GetValue(FpAvailableProperty); }
            set { SetValue(FpAvailableProperty, value); }
        }
        #endregion

        // The registration file the App loads and this window writes (013 uses the same path).
        string filePath = App.sTempFolder + Velsatro.StorageCommander.ConfigurationManager.Properties.Settings.Default.RegFileName;

        #region Constructor
        public LogInWindow()
        {
            InitializeComponent();

            // Demo mode fills both credential boxes and shows the demo notice; the
            // default-password rule in buttonOK_Click also skips demo mode.
            if (App.IsDemo)
            {
                passwordID.Password = "Admin";
                passwordPassword.Password = "Password";
                textDemo.Visibility = System.Windows.Visibility.Visible;
            }

        }
        #endregion

        /// <summary>
        /// Cancelling clears Employee and returns false from ShowDialog.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Employee = null;
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// Registers the installation first if no registration file exists, then authenticates.
        /// Invalid credentials or a refused password change leave the window open for another try.
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int companyID = 0;

                if (!File.Exists(filePath))
                {
                    // A code that is not numeric makes Convert.ToInt32 throw outside the inner
                    // try, so the outer catch logs it and exits.
                    companyID = Convert.ToInt32(passwordRegCode.Password);
                    // Check the company ID
                    Mouse.OverrideCursor = Cursors.AppStarting;
                    try
                    {
                        AuthorizationClient client = new AuthorizationClient();
                        GetMappedIdentifiersRequest request = new GetMappedIdentifiersRequest(companyID, new Guid("00000000-0000-0000-0000-000000000000"));
                        GetMappedIdentifiersResponse response = client.GetMappedIdentifiers(request);
                        client.Close();
                        // The service reports failure as a table with a single ErrorMessage
                        // column, and the message text is in the first cell of the first row.
                        if ((response.GetMappedIdentifiersResult != null) && (response.GetMappedIdentifiersResult.Columns.Count == 1) && (response.GetMappedIdentifiersResult.Columns[0].ColumnName == "ErrorMessage"))
                        {
                            Mouse.OverrideCursor = null;
                            App.MessageBoxShow(string.Format("Could not find the facility associated with this corporate code. Please verify the corporate code numbers, and try again.\nError: {0}", response.GetMappedIdentifiersResult.Rows[0][0]));
                            e.Handled = true;
                            // A failed lookup ends the process instead of letting the user retry
                            // in this window.
                            System.Environment.Exit(0);
                            return;
                        }
                        // The first returned row gives the company and facility GUIDs; a cell that
                        // is not a valid GUID throws into the catch below.
                        RegistrationFile pRegistrationFile = new RegistrationFile();
                        pRegistrationFile.CompanyId = new Guid(response.GetMappedIdentifiersResult.Rows[0]["Company"].ToString());
                        pRegistrationFile.FacilityId = new Guid(response.GetMappedIdentifiersResult.Rows[0]["Facility"].ToString());
                        pRegistrationFile.PrimaryRegServer = "https://registration.service.example:41695/AuthorizationService.svc/AuthorizationService.svc";
                        // The target path is built the same way as filePath, so the write creates
                        // the file that File.Exists checks.
                        if (!pRegistrationFile.WriteRegistration(App.sTempFolder + Velsatro.StorageCommander.ConfigurationManager.Properties.Settings.Default.RegFileName))
                        {
                            Mouse.OverrideCursor = null;
                            App.MessageBoxShow("Error: Could not create the registration file. Please contact our Technical Support department.");
                            DialogResult = false;
                            System.Environment.Exit(0);
                            return;
                        }
                        Mouse.OverrideCursor = null;

                        // The new registration is loaded into App before the services client is
                        // used for the log-in below.
                        App.LoadRegistrationFile(filePath);
                    }
                    catch (Exception ex)
                    {
                        Mouse.OverrideCursor = null;
                        App.MessageBoxShow("Unable to retrieve the registration information. Please contact our Technical Support department.");
                        App.LogError(ex);
                        e.Handled = true;
                        System.Environment.Exit(0);
                        return;
                    }
                }
                if (App.estClient == null)
                {
                    App.estClient = new ESTServices.ESTServicesClient();
                }
                if (App.estClient != null)
                {

                    // Set the employe object to be used throughout the application
                    if (App.CurrentEmployee == null)
                    {
                        App.CurrentEmployee = new _Employee();
                    }
                    // The UTF-8 bytes of the ID are hashed with SHA-512, giving 64 bytes. The same
                    // hasher is reused for the password and for any new password.
                    byte[] usBytes = System.Text.Encoding.UTF8.GetBytes(passwordID.Password);
                    SHA512 shaM = new SHA512Managed();
                    App.CurrentEmployee.EnhancedLogon = shaM.ComputeHash(usBytes);

                    byte[] pwBytes = System.Text.Encoding.UTF8.GetBytes(passwordPassword.Password);
                    App.CurrentEmployee.EnhancedPassword = shaM.ComputeHash(pwBytes);

                    // Int hash codes of the same strings are stored next to the SHA-512 forms, so
                    // the request carries both forms of each credential.
                    App.CurrentEmployee.LogOn = passwordID.Password.GetHashCode();
                    App.CurrentEmployee.Password = passwordPassword.Password.GetHashCode();

                    // The service's result replaces the request object. A null result or an empty
                    // EntityID means the credentials were rejected.
                    App.CurrentEmployee = App.estClient.GetEmployeeFromLogin(App.RegistrationAuthorization, App.CurrentEmployee);

                    if (App.CurrentEmployee!=null && App.CurrentEmployee.EntityID != Guid.Empty)
                    {
                        // The default password has to be replaced through the change-password panel.
                        if (passwordPassword.Password.ToUpper() == "PASSWORD" && !App.IsDemo)
                        {
                            // Because the check above compares with ToUpper, "password" in any
                            // letter case counts as the default. The user is held here until both
                            // new fields are filled and the new value differs from the typed
                            // password.
                            if (passwordPassword.Password == newPassword.Password ||
                                string.IsNullOrEmpty(newPassword.Password) ||
                                string.IsNullOrEmpty(newConfirmPassword.Password))
                            {
                                App.MessageBoxShow("The password is the default password and must be changed to something more secure.");
                                changePW.IsExpanded = true;
                                newPassword.Focus();
                                return;
                            }
                        }

                        // A new password entered in the panel is saved in both forms the log in sends.
                        if (!string.IsNullOrEmpty(newPassword.Password) && !string.IsNullOrEmpty(newConfirmPassword.Password))
                        {
                            // Trimmed values are compared, so "abc " matches "abc". The untrimmed
                            // newPassword is what gets hashed and saved.
                            if (newPassword.Password.Trim() != newConfirmPassword.Password.Trim())
                            {
                                App.MessageBoxShow("New passwords do not match.");
                                return;
                            }

                            App.CurrentEmployee.Password = newPassword.Password.GetHashCode();
                            App.CurrentEmployee.EnhancedPassword = shaM.ComputeHash(System.Text.Encoding.UTF8.GetBytes(newPassword.Password));

                            // The updated hashes are sent back to the service. On failure the
                            // first error description is shown and the window stays open.
                            Response_Employee reply = App.estClient.UpdateEmployee(App.CurrentEmployee, App.RegistrationAuthorization);
                            if (!reply.Success)
                            {
                                App.MessageBoxShow(reply.ErrorDescription[0]);
                                return;
                            }

                            App.MessageBoxShow("Password successfully updated.");
                        }

                        // Setting DialogResult to true makes ShowDialog return true to the caller,
                        // with Employee holding the signed-in record.
                        Employee = App.CurrentEmployee;
                        DialogResult = true;
                        Close();
                    }
                    else
                    {
                        // Unlike registration failures, a rejected log-in only shows a message and
                        // keeps the window open.
                        Employee = null;
                        MessageBox.Show("The User Id or Password is not valid.", this.FindResource("ApplicationTitle").ToString(), 
                            MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Unable to create services client. Please contact our Technical Support department.", this.FindResource("ApplicationTitle").ToString(), 
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    System.Environment.Exit(0);
                }
            }
            catch (Exception ex)
            {
                // Any exception not handled above, including a non-numeric corporate code, is
                // logged and ends the process.
                App.MessageBoxShow("Error: There was an unknown error. Please contact Technical Support.");
                App.LogError(ex);
                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// Selecting all on focus lets typing replace the current contents of whichever password
        /// box gained focus.
        /// </summary>
        private void password_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            PasswordBox pbx = sender as PasswordBox;
            pbx.SelectAll();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Console.CapsLock reads the keyboard toggle state. Checking it on every key press
            // keeps the warning border current.
            if (Console.CapsLock)
            {
                borderCapsLock.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                borderCapsLock.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The icon is taken from Owner, so an owner must be set before the window is shown.
            Icon = Owner.Icon;

            // This is the same file test that buttonOK_Click uses, so the corporate-code field is
            // shown exactly when the OK handler will parse it.
            if (!File.Exists(filePath))
            {
                labelRegCode.Visibility = System.Windows.Visibility.Visible;
                passwordRegCode.Visibility = System.Windows.Visibility.Visible;
            }
        }
    }
}
