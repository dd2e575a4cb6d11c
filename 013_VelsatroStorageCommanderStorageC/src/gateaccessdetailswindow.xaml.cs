/*
 * Edits a gate access code for an entity at a location. On load, the incoming AccessCode is saved
 * in sAccessCode; Button_Click compares the current code against it and asks before discarding
 * edits, restoring the original on confirmation. OK checks the typed code through
 * DoesGateCodeExist and closes with a true result only when the service reports no match and no
 * error.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Windows;
using System.Windows.Input;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for GateAccessDetailsWindow.xaml
    /// </summary>
    public partial class GateAccessDetailsWindow : Window
    {
        /// <summary>
        /// Set by the caller and passed to the duplicate-code check together with LocationId.
        /// </summary>
        public Guid EntityId;
        public Guid LocationId;
        /// <summary>
        /// Snapshot of AccessCode taken on load, used to detect and undo edits.
        /// </summary>
        private string sAccessCode;

        public static DependencyProperty AccessCodeProperty = DependencyProperty.Register(nameof(AccessCode), typeof(string), typeof(GateAccessDetailsWindow));
        public string AccessCode
        {
            get { return (string)GetValue(AccessCodeProperty); }
            set { SetValue(AccessCodeProperty, value); }
        }

        public static DependencyProperty DenyGateAccessProperty = DependencyProperty.Register(nameof(DenyGateAccess), typeof(bool), typeof(GateAccessDetailsWindow));
        public bool DenyGateAccess
        {
            get { return (bool)GetValue(DenyGateAccessProperty); }
            set { SetValue(DenyGateAccessProperty, value); }
        }

        public static DependencyProperty IsAuthorizedAccessProperty = DependencyProperty.Register(nameof(IsAuthorizedAccess), typeof(bool), typeof(GateAccessDetailsWindow), new PropertyMetadata(false));
        public bool IsAuthorizedAccess
        {
            get { return (bool)GetValue(IsAuthorizedAccessProperty); }
            set { SetValue(IsAuthorizedAccessProperty, value); }
        }

        public static DependencyProperty KeypadZoneProperty = DependencyProperty.Register(nameof(KeypadZone), typeof(string), typeof(GateAccessDetailsWindow));
        public string KeypadZone
        {
            get { return (string)GetValue(KeypadZoneProperty); }
            set { SetValue(KeypadZoneProperty, value); }
        }

        public static DependencyProperty TimeZoneProperty = DependencyProperty.Register(nameof(TimeZone), typeof(string), typeof(GateAccessDetailsWindow));
        public string TimeZone
        {
            get { return (string)GetValue(TimeZoneProperty); }
            set { SetValue(TimeZoneProperty, value); }
        }

        public GateAccessDetailsWindow()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // If the code is unchanged, this handler does nothing.
            if (sAccessCode != AccessCode)
            {
                if (App.MessageBoxShow("Discard changes to the code?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    AccessCode = sAccessCode;
                    Close();
                    return;
                }
                // Choosing Cancel in the prompt marks the event handled and keeps the window open
                // with the edits.
                e.Handled = true;
            }
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Mouse.OverrideCursor = Cursors.AppStarting;
                // Checks the text box's text directly rather than the AccessCode property.
                Response response = App.estClient.DoesGateCodeExist(LocationId, EntityId, textAccessCode.Text, App.RegistrationAuthorization);
                Mouse.OverrideCursor = null;
                // Here Success means the code was found, so a true result rejects it as a
                // duplicate.
                if (response.Success)
                {
                    App.MessageBoxShow("This code is already used on another contract. Please verify the code or check the reports for duplicates.");
                    e.Handled = true;
                    return;
                }
                else if (!response.Success && response.ErrorDescription != null && response.ErrorDescription.Length != 0 && !string.IsNullOrEmpty(response.ErrorDescription[0]))
                {
                    // A failed response that carries a non-empty first error description is
                    // treated as a lookup error, not as an available code.
                    App.MessageBoxShow("Error when validating the access code. If this continues contact Technical Support.");
                    e.Handled = true;
                    return;
                }
                else
                {
                    // A failed response with no error text means the code is free, so the dialog
                    // is accepted.
                    this.DialogResult = true;
                    this.Close();
                }
            }
            catch(Exception ex)
            {
                // The cursor is reset here as well, because an exception from the service call
                // skips the reset after it.
                Mouse.OverrideCursor = null;
                App.LogError(ex);
                App.MessageBoxShow("Error when validating the access code. If this continues contact Technical Support.");
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Icon = Owner.Icon;
            // Runs after the caller has set AccessCode, so the snapshot holds the original code.
            sAccessCode = AccessCode;
        }
    }
}
