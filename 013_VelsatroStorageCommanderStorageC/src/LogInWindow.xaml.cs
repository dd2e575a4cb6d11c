/*
 * Logs an employee in against the service and, when no registration file exists yet, registers the
 * install first. For registration, the OK handler keeps the digits of the registration code, asks
 * AuthorizationClient for the company and facility ids, writes a registration file and reloads
 * App's registration data. It then fills App.CurrentEmployee with hashed credentials, asks the
 * service for the matching employee, makes the user change the default password, optionally stores
 * a new password, and ends the dialog with DialogResult true. Registration failures and unexpected
 * exceptions end the whole process with Environment.Exit(0). Cancel returns false with Employee
 * null.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using Velsatro.Registration;
using Velsatro.StorageCommander.ConfigurationManager.ESTRegServices;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class LogInWindow : Window
    {
        /// <summary>
        /// Created in Window_Loaded; Window_Closing calls it without a null check, so Window_Loaded
        /// must run before the window closes.
        /// </summary>
        ApplicationInsightWindow aiw;

        public static DependencyProperty EmployeeProperty = DependencyProperty.Register("Employee", typeof(_Employee), typeof(LogInWindow));
        public _Employee Employee
        {
            get => (_Employee)GetValue(EmployeeProperty);
            set => SetValue(EmployeeProperty, value);
        }

        public static DependencyProperty FpAvailableProperty = DependencyProperty.Register("FpAvailable", typeof(bool), typeof(LogInWindow));
        public bool FpAvailable
        {
            get => (bool)GetValue(FpAvailableProperty);
            set => SetValue(FpAvailableProperty, value);
        }

        /// <summary>
        /// Whether this file exists decides, both here and in the OK handler, whether the
        /// registration step runs.
        /// </summary>
        private string filePath = App.RegistrationFileName;

        public LogInWindow()
        {
            InitializeComponent();

            // In demo mode the ID and password boxes are prefilled and the demo notice is shown.
            if (App.IsDemo)
            {
                this.passwordID.Password = "Admin";
                this.passwordPassword.Password = "Password";
                this.textDemo.Visibility = Visibility.Visible;
            }

            // The registration code field is shown only while the registration file is missing.
            if (!File.Exists(filePath))
            {
                this.labelRegCode.Visibility = Visibility.Visible;
                this.passwordRegCode.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Cancel button: clears Employee so the caller sees no login, then ends the dialog with
        /// false.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Employee = null;
            DialogResult = false;
            Close();
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // Saved so every exit path, including the finally block, can restore the window
            // cursor.
            var orginalCursor = Cursor;

            try
            {
                Cursor = System.Windows.Input.Cursors.AppStarting;
                var zRegistrationCode = 0;

                if (!File.Exists(filePath))
                {
                    var zRawRegistrationCode = new StringBuilder();
                    // Only digits are kept, so "12-34 5" becomes "12345" and spaces or dashes in
                    // the typed code are ignored.
                    foreach (var ch in passwordRegCode.Password.Trim().Where(c => char.IsDigit(c)))
                    {
                        zRawRegistrationCode.Append(ch);
                    }
                    // Input with no digits at all stops here and leaves the window open for
                    // another try.
                    if (string.IsNullOrWhiteSpace(zRawRegistrationCode.ToString()))
                    {
                        App.MessageBoxShow("The registration code is empty!", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    // "12345" becomes 12345. A value above 2147483647 makes Convert.ToInt32 throw;
                    // the outer catch logs it and exits.
                    zRegistrationCode = Convert.ToInt32(zRawRegistrationCode.ToString());

                    // Mouse.OverrideCursor applies to the whole application, so every branch below
                    // sets it back to null.
                    Mouse.OverrideCursor = System.Windows.Input.Cursors.AppStarting;
                    try
                    {
                        var zClient = new AuthorizationClient();
                        var zReply = zClient.GetMappedIdentifiers(new GetMappedIdentifiersRequest(zRegistrationCode, new Guid("00000000-0000-0000-0000-000000000000")));
                        // The service reports failure as a one-column table whose column is named
                        // ErrorMessage, with the message in the first cell; that case is checked
                        // next.
                        zClient.Close();

                        //check for error
                        if (zReply.GetMappedIdentifiersResult != null && zReply.GetMappedIdentifiersResult.Columns.Count == 1 && zReply.GetMappedIdentifiersResult.Columns[0].ColumnName == "ErrorMessage")
                        {
                            Mouse.OverrideCursor = null;
                            App.MessageBoxShow($"Could not find the facility associated with this corporate code. Please verify the corporate code numbers, and try again.\nError: {zReply.GetMappedIdentifiersResult.Rows[0][0]}");
                            e.Handled = true;
                            // Environment.Exit ends the process at once, so the return after it
                            // never runs.
                            Environment.Exit(0);
                            return;
                        }

                        // The first result row must hold Guid strings in Company and Facility
                        // columns. A bad string or a missing table throws, and the catch below
                        // exits the process.
                        var zRegistrationFile = new RegistrationFile
                        {
                            CompanyId = new Guid(zReply.GetMappedIdentifiersResult.Rows[0]["Company"].ToString()),
                            FacilityId = new Guid(zReply.GetMappedIdentifiersResult.Rows[0]["Facility"].ToString()),
                            PrimaryRegServer = "https://registration.example:41695/AuthorizationService.svc/AuthorizationService.svc"
                        };

                        // WriteRegistration returns false when the file cannot be written, and the
                        // process then ends.
                        if (!zRegistrationFile.WriteRegistration($"{App.sTempFolder}{Settings.Default.RegFileName}"))
                        {
                            Mouse.OverrideCursor = null;
                            App.MessageBoxShow("Error: Could not create the registration file. Please contact our Technical Support department.");
                            DialogResult = false;
                            Environment.Exit(0);
                            return;
                        }
                        Mouse.OverrideCursor = null;
                        // Loads the new registration into App before the employee lookup below
                        // uses App.RegistrationAuthorization.
                        App.LoadRegistrationInformation();
                    }
                    catch (Exception ex)
                    {
                        Mouse.OverrideCursor = null;
                        App.MessageBoxShow("Unable to retrieve the registration information. Please contact our Technical Support department.");
                        App.LogError(ex);
                        e.Handled = true;
                        Environment.Exit(0);
                        return;
                    }
                }

                // The service client is created once and kept on App for later use.
                if (App.estClient == null)
                {
                    App.estClient = new ESTServicesClient();
                }

                if (App.estClient != null)
                {
                    // The existing App.CurrentEmployee object is reused as the request, and its
                    // credential fields are overwritten below.
                    if (App.CurrentEmployee == null)
                    {
                        App.CurrentEmployee = new _Employee();
                    }

                    // The request carries both an integer hash of each entry and a SHA-512 digest
                    // of its UTF-8 bytes.
                    var inputLogonHash = passwordID.Password.GetHashCode();
                    var inputPasswordHash = passwordPassword.Password.GetHashCode();

                    App.CurrentEmployee.LogOn = inputLogonHash;
                    App.CurrentEmployee.Password = inputPasswordHash;
                    App.CurrentEmployee.EnhancedLogon = SHA512.Create().ComputeHash(Encoding.UTF8.GetBytes(passwordID.Password));
                    App.CurrentEmployee.EnhancedPassword = SHA512.Create().ComputeHash(Encoding.UTF8.GetBytes(passwordPassword.Password));

                    // The reply replaces App.CurrentEmployee. A null reply or an empty EntityID
                    // means the credentials matched no employee.
                    App.CurrentEmployee =
                        App.estClient.GetEmployeeFromLogin(App.RegistrationAuthorization, App.CurrentEmployee);
                    if (App.CurrentEmployee != null && App.CurrentEmployee.EntityID != Guid.Empty)
                    {
                        // Add the employee id and name to the telemetry object
                        App._applicationInsightHelper.SetAuthenticatedUserId(App.CurrentEmployee.EmployeeId, App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName);
                        // Verify the password
                        if (passwordPassword.Password.ToUpper() == "PASSWORD" && !App.IsDemo)
                        {
                            // Outside demo mode, a password equal to "password" in any letter case
                            // blocks the login until both new-password boxes are filled and the
                            // new one differs. For example, "Password" with empty new boxes opens
                            // the change panel and returns with the window still open.
                            if (passwordPassword.Password == newPassword.Password ||
                                string.IsNullOrEmpty(newPassword.Password) ||
                                string.IsNullOrEmpty(newConfirmPassword.Password))
                            {
                                App.MessageBoxShow(
                                    "The password is the default password and must be changed to something more secure.");
                                changePW.IsExpanded = true;
                                newPassword.Focus();
                                return;
                            }
                        }

                        // Check to see if we need to update the password
                        if (!string.IsNullOrEmpty(newPassword.Password) && !string.IsNullOrEmpty(newConfirmPassword.Password))
                        {
                            // The two new entries are compared after trimming, but the hashes
                            // below are computed from the untrimmed text.
                            if (newPassword.Password.Trim() != newConfirmPassword.Password.Trim())
                            {
                                Cursor = orginalCursor;
                                App.MessageBoxShow("New passwords do not match.");
                                return;
                            }

                            // Both stored forms of the password are recomputed from the new entry
                            // before the employee record is sent back.
                            App.CurrentEmployee.Password = newPassword.Password.GetHashCode();
                            App.CurrentEmployee.EnhancedPassword = SHA512.Create().ComputeHash(Encoding.UTF8.GetBytes(newPassword.Password));

                            var zReply = App.estClient.UpdateEmployee(App.CurrentEmployee,
                                App.RegistrationAuthorization);
                            Cursor = orginalCursor;
                            // Only the first error description is shown, and the login stops with
                            // the window still open.
                            if (!zReply.Success)
                            {
                                App.MessageBoxShow(zReply.ErrorDescription[0]);
                                return;
                            }

                            App.MessageBoxShow("Password successfully updated.");
                        }

                        // Employee is set only after every check has passed, so a caller reading
                        // it after a false result gets null or the earlier value.
                        Employee = App.CurrentEmployee;

                        App.Log("Current User ID: " + App.CurrentEmployee.EmployeeId);
                        App.Log("Current User Name: " + App.CurrentEmployee.Entity.FirstName + " " +
                                App.CurrentEmployee.Entity.LastName);

                        DialogResult = true;
                        Cursor = orginalCursor;
                        Close();
                    }
                    else
                    {
                        // Bad credentials keep the window open for another try.
                        Cursor = orginalCursor;
                        Employee = null;
                        App.MessageBoxShow("The User Id or Password is not valid.",
                            FindResource("ApplicationTitle").ToString(), MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }
                else
                {
                    Cursor = orginalCursor;
                    App.MessageBoxShow(
                        "Unable to create service client. Please contact our Technical Support department.",
                        FindResource("ApplicationTitle").ToString(), MessageBoxButton.OK, MessageBoxImage.Hand);
                    Environment.Exit(0);
                }

                Cursor = orginalCursor;
            }
            catch (Exception ex)
            {
                // Any unexpected exception in the login path is logged and then ends the process.
                Cursor = orginalCursor;
                App.LogError(ex);
                Environment.Exit(0);
            }
            finally
            {
                Cursor = orginalCursor;
            }
        }

        /// <summary>
        /// Selecting the content on focus lets typing replace the old entry. Only PasswordBox
        /// controls should use this handler, because the cast result is not checked.
        /// </summary>
        private void password_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            (sender as PasswordBox).SelectAll();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            aiw.PostPageView();
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Console.CapsLock reads the current keyboard state; the indicator updates only when a
            // key is pressed.
            if (Console.CapsLock)
            {
                this.borderCapsLock.Visibility = Visibility.Visible;
            }
            else
            {
                this.borderCapsLock.Visibility = Visibility.Hidden;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must be set before the window is shown, or this line throws.
            Icon = Owner.Icon;
            aiw = new ApplicationInsightWindow("LogIn");
        }
    }
}
