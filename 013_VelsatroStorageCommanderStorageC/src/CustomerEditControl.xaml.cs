/*
 * Edits the entity held as DataContext and tracks unsaved edits in the IsDirty property. The
 * constructor hooks text, click and selection events bubbling from any child so that edits set
 * IsDirty. The add buttons append a blank address or phone with an empty Guid id. The remove
 * buttons call the service only for items whose id is not empty. UnInit detaches the same three
 * handlers, so a window that drops the control should call it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Edits one person or business: name, e-mail, ID, addresses and phone numbers. The fields
    /// bind to the entity held as the control's DataContext, so a window may either set Entity
    /// or bind DataContext; edits are written straight into that entity.
    /// </summary>
    public partial class CustomerEditControl : UserControl
    {
        /// <summary>
        /// Starts false; every field edit, add and remove sets it true, and nothing in this control
        /// sets it back to false.
        /// </summary>
        public static DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty", typeof(bool), typeof(CustomerEditControl), new PropertyMetadata(false));
        /// <summary>
        /// Has no default, so it is null until set; here it only supplies the default country for
        /// new addresses.
        /// </summary>
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(CustomerEditControl));

        public _Entity Entity
        {
            // Returns null whenever DataContext is anything other than an _Entity, and then both
            // add buttons do nothing.
            get { return DataContext as _Entity; }
            set { DataContext = value; }
        }

        public bool IsDirty
        {
            get { return (bool)GetValue(IsDirtyProperty); }
            set { SetValue(IsDirtyProperty, value); }
        }

        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public CustomerEditControl()
        {
            InitializeComponent();
            // The combo offers every value of EnumAddressTypes.
            comboAddressTypes.ItemsSource = Enum.GetValues(typeof(EnumAddressTypes));
            // Any typed text, ticked box or picked date marks the control dirty.
            AddHandler(TextBoxBase.TextChangedEvent, new TextChangedEventHandler(Field_Changed));
            // Handlers are added on the control itself, so routed events raised by any child
            // element reach Field_Changed as they bubble up.
            AddHandler(ToggleButton.ClickEvent, new RoutedEventHandler(Field_Changed));
            AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(Field_Changed));
        }

        /// <summary>
        /// Releases the change handlers attached in the constructor.
        /// </summary>
        public void UnInit()
        {
            // Delegates compare equal by target and method, so these new delegate instances remove
            // the ones added in the constructor.
            RemoveHandler(TextBoxBase.TextChangedEvent, new TextChangedEventHandler(Field_Changed));
            RemoveHandler(ToggleButton.ClickEvent, new RoutedEventHandler(Field_Changed));
            RemoveHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(Field_Changed));
        }

        private void Field_Changed(object sender, RoutedEventArgs e)
        {
            // Moving through the address and phone lists changes nothing.
            if (e.OriginalSource == listAddress || e.OriginalSource == listPhone)
                return;
            // This is the only place a field edit raises the flag; selection changes in the two
            // lists were filtered out above.
            IsDirty = true;
        }

        private void buttonAddAddress_Click(object sender, RoutedEventArgs e)
        {
            if (Entity == null)
                return;
            // Guid.Empty marks the address as not yet stored, which lets removal skip the service
            // call for it.
            _Address address = new _Address
            {
                AddressId = Guid.Empty,
                Country = App.GetDefaultCounty(Location),
                Type = EnumAddressTypes.Primary
            };
            // An array cannot grow, so it is copied into a list and a new array is assigned; for
            // example, two stored addresses become a three-element array with the new one last.
            List<_Address> list = Entity.Addresses != null ? new List<_Address>(Entity.Addresses) : new List<_Address>();
            list.Add(address);
            Entity.Addresses = list.ToArray();
            // Selects the new address before focus moves to the first address line.
            listAddress.SelectedItem = address;
            IsDirty = true;
            textboxAddress1.Focus();
        }

        private void buttonAddPhone_Click(object sender, RoutedEventArgs e)
        {
            if (Entity == null)
                return;
            _PhoneNumber phone = new _PhoneNumber
            {
                PhoneId = Guid.Empty,
                Type = EnumPhoneTypes.Primary
            };
            // Same pattern as addresses: a copy, one item appended, and the array replaced as a
            // whole.
            List<_PhoneNumber> list = Entity.Phones != null ? new List<_PhoneNumber>(Entity.Phones) : new List<_PhoneNumber>();
            list.Add(phone);
            Entity.Phones = list.ToArray();
            listPhone.SelectedItem = phone;
            IsDirty = true;
            textboxNumber.Focus();
        }

        /// <summary>
        /// A stored address is removed through the service (RemoveAddress); a new one is only
        /// dropped from the list. A failed service call leaves the list as it was.
        /// </summary>
        private void buttonRemoveAddress_Click(object sender, RoutedEventArgs e)
        {
            // With nothing selected the method returns without asking for confirmation.
            _Address address = listAddress.SelectedItem as _Address;
            if (address == null || App.MessageBoxShow("Remove the selected address?", "Confirm Deletion", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) != MessageBoxResult.Yes)
                return;
            try
            {
                if (address.AddressId != Guid.Empty)
                {
                    Response_Address response = App.estClient.RemoveAddress(address, App.RegistrationAuthorization);
                    if (!response.Success)
                    {
                        // Only the first error description is shown; returning here keeps the
                        // address in the list.
                        App.MessageBoxShow(string.Format("Error removing address from database: {0}", response.ErrorDescription[0]));
                        return;
                    }
                }
                // List.Remove drops the first item equal to the selected one, and the shorter
                // array then replaces the old one.
                List<_Address> list = new List<_Address>(Entity.Addresses);
                list.Remove(address);
                Entity.Addresses = list.ToArray();
                IsDirty = true;
            }
            catch (Exception ex)
            {
                // Errors from the service call or the list update are logged rather than shown,
                // and nothing is reassigned after the point of failure.
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Same rule as addresses: the service (RemovePhoneNumber) is called only for stored phones.
        /// </summary>
        private void buttonRemovePhone_Click(object sender, RoutedEventArgs e)
        {
            // Returns without prompting when no phone is selected.
            _PhoneNumber phone = listPhone.SelectedItem as _PhoneNumber;
            if (phone == null || App.MessageBoxShow("Remove the selected phone number?", "Confirm Deletion", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) != MessageBoxResult.Yes)
                return;
            try
            {
                if (phone.PhoneId != Guid.Empty)
                {
                    Response_Phone response = App.estClient.RemovePhoneNumber(phone, App.RegistrationAuthorization);
                    if (!response.Success)
                    {
                        // On a failed service call the phone stays in the list and IsDirty is left
                        // unchanged.
                        App.MessageBoxShow(string.Format("Error removing phone from database: {0}", response.ErrorDescription[0]));
                        return;
                    }
                }
                List<_PhoneNumber> list = new List<_PhoneNumber>(Entity.Phones);
                list.Remove(phone);
                Entity.Phones = list.ToArray();
                IsDirty = true;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
    }
}
