/*
 * Dialog that holds an _Entity and works in one of two modes chosen by IsAuthorizedAccess:
 * authorized access or alternate contact. The caller sets Entity, Location and the mode before
 * showing it. Window_Loaded hands Location to the embedded customer edit control and sets the
 * title. In alternate mode, OK checks the location's required move-in flags against that control's
 * fields. Cancel, or an OK that passes, closes with the matching DialogResult.
 */
using System;

using System.Windows;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

    /// <summary>
    /// Interaction logic for EditEntityWindow.xaml
    /// </summary>
    public partial class EditEntityWindow : Window
    {
        /// <summary>
        /// Entity and Location are registered without metadata, so both start as null until the
        /// caller sets them.
        /// </summary>
        public static DependencyProperty EntityProperty = DependencyProperty.Register("Entity", typeof(_Entity), typeof(EditEntityWindow));

        /// <summary>
        /// Defaults to false, so a window shown without setting it runs in alternate-contact mode
        /// with the required-field checks on.
        /// </summary>
        public static DependencyProperty IsAuthorizedAccessProperty = DependencyProperty.Register("IsAuthorizedAccess", typeof(Boolean), typeof(EditEntityWindow), new PropertyMetadata(false));


        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(EditEntityWindow));

        public _Entity Entity
        {
            get { return (_Entity)GetValue(EntityProperty); }
            set { SetValue(EntityProperty, value); }
        }

        public Boolean IsAuthorizedAccess
        {
            get { return (Boolean)GetValue(IsAuthorizedAccessProperty); }
            set { SetValue(IsAuthorizedAccessProperty, value); }
        }


        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public EditEntityWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returning false lets the caller of ShowDialog tell a cancel apart from a confirmed edit.
        /// </summary>
        private void buttonCancel_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void buttonOK_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            // Authorized-access mode, or a missing Location, skips every check and closes with
            // true.
            if (!this.IsAuthorizedAccess && this.Location != null)
            {
                // Each flag is tested by masking. With RequiredMoveInFields = AlternateFirstName |
                // AlternatePhoneNumber, the address and last-name blocks are skipped and only the
                // first-name and phone checks run.
                if ((Location.RequiredMoveInFields & EnumRequiredMoveInFields.AlternateAddress) == EnumRequiredMoveInFields.AlternateAddress)
                {
                    if (this.customerEditCtrl.listAddress == null || this.customerEditCtrl.listAddress.Items.Count == 0)
                    {
                        App.MessageBoxShow("An address for the alternate is required", this.FindResource("ApplicationTitle").ToString());
                        // Raising Click on the control's add-address button opens its address
                        // entry, so the user is taken straight to the missing item.
                        this.customerEditCtrl.buttonAddAddress.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        // The early return keeps the dialog open. Checks run in the order address,
                        // first name, last name, phone, and only the first failure is reported on
                        // each click.
                        e.Handled = true;
                        return;
                    }
                }
                if ((Location.RequiredMoveInFields & EnumRequiredMoveInFields.AlternateFirstName) == EnumRequiredMoveInFields.AlternateFirstName)
                {
                    // IsNullOrEmpty does not trim, so a name made only of spaces passes.
                    if (String.IsNullOrEmpty(this.customerEditCtrl.textFirst.Text))
                    {
                        App.MessageBoxShow("The alternate's first name is required", this.FindResource("ApplicationTitle").ToString());
                        this.customerEditCtrl.textFirst.Focus();
                        e.Handled = true;
                        return;
                    }
                }
                if ((Location.RequiredMoveInFields & EnumRequiredMoveInFields.AlternateLastName) == EnumRequiredMoveInFields.AlternateLastName)
                {
                    if (String.IsNullOrEmpty(this.customerEditCtrl.textLast.Text))
                    {
                        App.MessageBoxShow("The alternate's last name is required", this.FindResource("ApplicationTitle").ToString());
                        this.customerEditCtrl.textLast.Focus();
                        e.Handled = true;
                        return;
                    }
                }
                if ((Location.RequiredMoveInFields & EnumRequiredMoveInFields.AlternatePhoneNumber) == EnumRequiredMoveInFields.AlternatePhoneNumber)
                {
                    if (this.customerEditCtrl.listPhone == null || this.customerEditCtrl.listPhone.Items.Count == 0)
                    {
                        App.MessageBoxShow("An phone number for the customer is required", this.FindResource("ApplicationTitle").ToString());
                        this.customerEditCtrl.buttonAddPhone.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));
                        e.Handled = true;
                        return;
                    }
                }
            }
            DialogResult = true;
            Close();
            return;
        }

        private void Window_Loaded(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            // Loaded runs after the caller has been able to set Location and IsAuthorizedAccess,
            // so the values used here are the ones supplied before the window was shown. A later
            // change to Location does not reach the control.
            this.customerEditCtrl.Location = this.Location;
            this.Title = this.IsAuthorizedAccess ? "Authorized Access" : "Alternate Contact";
        }
    }
}
