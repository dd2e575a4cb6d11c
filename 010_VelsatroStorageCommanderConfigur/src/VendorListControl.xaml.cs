/*
 * Lists entities of one type, insurance vendors unless entityType is changed before the window
 * loads, and lets the user add, edit and remove them through the service. Window_Loaded starts a
 * BackgroundWorker that fetches the list into _vendors, and its completion handler, on the UI
 * thread, moves that into VendorList and selects the first entry. Add and remove update VendorList
 * locally after the service agrees, and edit refreshes the view. Closing is refused while the load
 * is still running.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    public partial class Vendors : Window
    {
        public static DependencyProperty VendorListProperty = DependencyProperty.Register("VendorList", typeof(_Entity[]), typeof(Vendors));

        /// <summary>
        /// Read when loading and when creating a vendor, so a caller that changes it must do so
        /// before the window loads.
        /// </summary>
        public EnumEntityTypes entityType;
        /// <summary>
        /// Passes the fetched array from the worker thread to the completion handler, which clears
        /// it; if the fetch throws, it stays null and VendorList becomes null.
        /// </summary>
        private _Entity[] _vendors;
        private BackgroundWorker _worker;

        public _Entity[] VendorList
        {
            get
            {
                return (_Entity[])GetValue(VendorListProperty);
            }
            set
            {
                SetValue(VendorListProperty, value);
            }
        }

        public Vendors()
        {
            InitializeComponent();
            entityType = EnumEntityTypes.InsuranceVendor;
        }

        // Load the vendors in the background.
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _vendors = App.estClient.GetEntities(Guid.Empty, true, false, entityType, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        // Show the loaded vendors.
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                App.WaitCursorChange(true);
                VendorList = _vendors;
                _vendors = null;
                // The first vendor is selected only when the list has items.
                if (listVendors.Items.Count > 0)
                {
                    listVendors.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        // Open a window to add a new vendor.
        private void buttonAddVendor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The new entity gets this window's entity type and is marked as a business; it is
                // added to the list only after the service returns success, with the EntityId the
                // service returned.
                var dialog = new VendorDetails { Owner = this, Vendor = new _Entity { Type = entityType, IsBusiness = true } };
                if (dialog.ShowDialog().GetValueOrDefault())
                {
                    // Add/update the vendor.
                    Response_Entity response = App.estClient.UpdateEntity(dialog.Vendor, App.RegistrationAuthorization);
                    if (response.Success)
                    {
                        dialog.Vendor.EntityId = response.EntityId;
                        var list = new List<_Entity>();
                        if (VendorList != null)
                        {
                            list.AddRange(VendorList);
                        }
                        list.Add(dialog.Vendor);
                        VendorList = list.ToArray();
                        listVendors.SelectedItem = dialog.Vendor;
                    }
                    else
                    {
                        App.MessageBoxShow(response.ErrorDescription[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        // Remove the selected vendor.
        private void buttonRemoveVendor_Click(object sender, RoutedEventArgs e)
        {
            var selectedVendor = this.listVendors.SelectedItem as _Entity;
            if (selectedVendor == null) return;

            // The prompt defaults to No.
            if (MessageBox.Show(string.Format("Are you sure you want to remove the vendor \"{0}\"?", selectedVendor.BusinessName), "", MessageBoxButton.YesNo, MessageBoxImage.Hand, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                DeleteVendor();
            }
        }

        // Edit vendor settings.
        private void buttonSettings_Click(object sender, RoutedEventArgs e)
        {
            VendorSettings();
        }

        private void DeleteVendor()
        {
            try
            {
                // Works on the current selection: the service removes it first, and only on
                // success is it dropped from a copy that replaces VendorList.
                Response_Entity response = App.estClient.RemoveEntity((_Entity)listVendors.SelectedItem, App.RegistrationAuthorization);
                if (response.Success)
                {
                    var list = new List<_Entity>();
                    if (VendorList.Length > 0)
                    {
                        list.AddRange(VendorList);
                    }
                    list.Remove((_Entity)listVendors.SelectedItem);
                    VendorList = list.ToArray();
                }
                else
                {
                    App.MessageBoxShow(response.ErrorDescription[0]);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        // Double-clicked on a vendor.
        private void listVendors_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            VendorSettings();
        }

        private void VendorSettings()
        {
            try
            {
                // After a successful update VendorList is not reassigned, so the view is refreshed
                // to redraw the edited entry.
                var dialog = new VendorDetails { Owner = this, Vendor = (_Entity)listVendors.SelectedItem };
                if (dialog.ShowDialog().GetValueOrDefault())
                {
                    // Add/update the vendor.
                    Response_Entity response = App.estClient.UpdateEntity(dialog.Vendor, App.RegistrationAuthorization);
                    if (!response.Success)
                    {
                        App.MessageBoxShow(String.Format("Error updating vendor - {0}", response.ErrorDescription[0]));
                        return;
                    }
                    dialog.Vendor.EntityId = response.EntityId;

                    // Refresh the view.
                    var view = (ListCollectionView)CollectionViewSource.GetDefaultView(listVendors.ItemsSource);
                    if (view != null)
                    {
                        view.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        // Release the worker and the list bindings.
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (_worker != null)
            {
                // Closing is cancelled while the load runs, so the completion handler never runs
                // after the list bindings below are cleared.
                if (_worker.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
                _worker.DoWork -= _worker_DoWork;
                _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                _worker.Dispose();
                _worker = null;
            }
            listVendors.ItemsSource = null;
            listVendors.DataContext = null;
        }

        // Start loading the vendors.
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must be set before the window is shown, since its icon is copied here.
            Icon = Owner.Icon;
            App.WaitCursorChange();
            _worker = new BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
            _worker.RunWorkerAsync();
        }
    }
}
