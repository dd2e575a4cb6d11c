/*
 * Presents a WPF dialog for editing one vendor, held in the Vendor dependency property, whose
 * address and phone lists the user can grow or shrink before confirming with OK. Add handlers copy
 * the current array into a list, append a new item whose id is Guid.Empty, and assign a fresh
 * array back to Vendor. Remove handlers ask for confirmation, delete items with a non-empty id
 * through App.estClient, and drop the item locally only if that succeeds. On load the first
 * address and phone are preselected, and on closing the grid's data context is cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for VendorDetails.xaml
    /// </summary>
    public partial class VendorDetails : Window
    {
        #region Dependency Properties
        /// <summary>
        /// Registered without metadata, so its default is null. Every button handler dereferences
        /// Vendor, so the caller has to set it before the dialog is used.
        /// </summary>
        public static DependencyProperty VendorProperty = DependencyProperty.Register("Vendor",
            typeof(_Entity), typeof(VendorDetails));
        public _Entity Vendor
        {
            get { return (_Entity)GetValue(VendorProperty); }
            set { SetValue(VendorProperty, value); }
        }
        #endregion

        #region Constructor(s)

        public VendorDetails()
        {
            InitializeComponent();
        }

        #endregion

        #region Control Event Handlers

        #region Buttons

        /// <summary>
        /// A Guid.Empty id marks the address as unsaved, which tells the remove handler to skip the
        /// database call for it. A null Addresses array starts from an empty list, so the first
        /// address gives a one-element array.
        /// </summary>
        private void buttonAddAddress_Click(object sender, RoutedEventArgs e)
        {
            // Create a new address
            var address = new _Address()
            {
                AddressId = Guid.Empty
            };

            // Add it to the vendor's collection
            var addresses = (Vendor.Addresses == null) ? new List<_Address>() : new List<_Address>(Vendor.Addresses);
            addresses.Add(address);

            // Update the vendor's address collection
            Vendor.Addresses = addresses.ToArray();

            // Select the added address
            listAddress.SelectedItem = address;
            // Focus moves to the first address field right after the new entry is selected.
            textboxAddress1.Focus();
        }

        /// <summary>
        /// Same pattern as adding an address: an unsaved Guid.Empty phone is appended to a copied
        /// array that replaces Vendor.Phones.
        /// </summary>
        private void buttonAddPhone_Click(object sender, RoutedEventArgs e)
        {
            // Create a new phone number
            var phone = new _PhoneNumber()
            {
                PhoneId = Guid.Empty
            };

            // Add it to the vendor's collection
            var phones = (Vendor.Phones == null) ? new List<_PhoneNumber>() : new List<_PhoneNumber>(Vendor.Phones);
            phones.Add(phone);

            // Update the vendor's collection
            Vendor.Phones = phones.ToArray();

            // Select the added phone number
            listPhone.SelectedItem = phone;
            textboxNumber.Focus();
            // Puts the caret at character index 1 with a zero-length selection.
            textboxNumber.Select(1, 0);
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // Taking focus off the active text box fires its default LostFocus binding update, so
            // a last edit still pending reaches Vendor before the dialog closes.
            buttonOK.Focus();

            // Set the dialog result and close the window
            DialogResult = true;
            Close();
        }

        private void buttonRemoveAddresss_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Remove the selected address?", "Confirm Deletion",
                MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                // Remove the address from the database...
                if (((_Address)listAddress.SelectedItem).AddressId != Guid.Empty)
                {
                    // Stored addresses are removed on the server first, using the app's
                    // registration authorization.
                    var result = App.estClient.RemoveAddress((_Address)listAddress.SelectedItem, App.RegistrationAuthorization);
                    if (!result.Success)
                    {
                        // On failure only the first error description is shown, and the return
                        // leaves the address in the vendor's list.
                        App.MessageBoxShow(string.Format("Error removing address from database: {0}", result.ErrorDescription[0]));
                        return;
                    }
                }

                // Remove the address from the collection
                var addresses = new List<_Address>(Vendor.Addresses);
                // Unsaved addresses skip the server call and are only taken out of the local
                // array.
                addresses.Remove((_Address)listAddress.SelectedItem);
                Vendor.Addresses = addresses.ToArray();
            }
        }

        private void buttonRemovePhone_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Remove the selected phone number?", "Confirm Deletion",
                MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                if (((_PhoneNumber)listPhone.SelectedItem).PhoneId != Guid.Empty)
                {
                    // Mirrors address removal: only phones with a non-empty id are deleted on the
                    // server, and a failure keeps the phone in the list.
                    var result = App.estClient.RemovePhoneNumber((_PhoneNumber)listPhone.SelectedItem, App.RegistrationAuthorization);
                    if (!result.Success)
                    {
                        App.MessageBoxShow(string.Format("Error removing phone from database: {0}", result.ErrorDescription[0]));
                        return;
                    }
                }

                var phones = new List<_PhoneNumber>(Vendor.Phones);
                phones.Remove((_PhoneNumber)listPhone.SelectedItem);
                Vendor.Phones = phones.ToArray();
            }
        }

        #endregion

        #region Window

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Clearing the data context detaches the grid's bindings from the vendor as the window
            // closes.
            gridEntity.DataContext = null;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Reads Owner.Icon, so an owner window has to be assigned before the dialog is shown.
            Icon = Owner.Icon;

            // Select the first two items
            if (listAddress.Items.Count > 0)
                listAddress.SelectedIndex = 0;
            if (listPhone.Items.Count > 0)
                listPhone.SelectedIndex = 0;
        }

        #endregion

        #endregion
    }
}
