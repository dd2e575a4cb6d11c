/*
 * Edits a company record with its addresses and phone numbers. In normal mode it loads the
 * corporate location on a background worker and takes the first one returned, or starts a blank
 * one. On OK it saves the whole location and puts the business name in the main window title. With
 * IsInsuranceCompany set there is no load: the caller's Location, or a blank one, is used, and
 * only its LocationInfo entity is saved. Removing an address or phone that is already stored calls
 * the server at once, while additions stay local until OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.ComponentModel;

namespace Velsatro.StorageCommander.ConfigurationManager
{
	public partial class Company : Window
    {
        /// <summary>
        /// Used only in normal mode; Window_Loaded creates it.
        /// </summary>
        private BackgroundWorker _worker;
        /// <summary>
        /// Result of the load. The worker writes it and the completion handler consumes and clears
        /// it; null means the call threw.
        /// </summary>
        private ESTServices._Location[] _locations;

        /// <summary>
        /// Record being edited; its LocationInfo holds the business name, addresses and phones that
        /// the handlers change.
        /// </summary>
        public ESTServices._Location Location
        {
            get { return (ESTServices._Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(ESTServices._Location), typeof(Company));

        /// <summary>
        /// Set by the caller before showing. It selects entity-only editing and skips the load.
        /// </summary>
        public bool IsInsuranceCompany
        {
            get { return (bool)GetValue(IsInsuranceCompanyProperty); }
            set { SetValue(IsInsuranceCompanyProperty, value); }
        }
        public static DependencyProperty IsInsuranceCompanyProperty = DependencyProperty.Register("IsInsuranceCompany", typeof(bool), typeof(Company), new PropertyMetadata(false));

        public Company()
		{
			this.InitializeComponent();   
		}

        /// <summary>
        /// Exceptions are logged but not rethrown, so the completion handler sees a failure only as
        /// _locations still being null.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                this._locations = App.estClient.GetLocations(null, 
                    true, 
                    false, 
                    ESTServices.EnumLocationTypes.Corporate, 
                    App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An empty array keeps whatever Location was before, or creates a blank one if there is
            // none; a failed call (null) always creates a blank corporate location.
            if (this._locations != null)
            {
                if (this._locations.Length > 0)
                {
                    // When several corporate locations come back, only the first one is edited.
                    this.Location = this._locations[0];
                }
                else if (this.Location == null)
                {
                    this.Location = new ESTServices._Location()
                    {
                        Type = ESTServices.EnumLocationTypes.Corporate,
                        LocationInfo = new ESTServices._Entity()
                    };
                }
                this._locations = null;
            }
            else
            {
                this.Location = new ESTServices._Location()
                {
                    Type = ESTServices.EnumLocationTypes.Corporate,
                    LocationInfo = new ESTServices._Entity()
                };
            }
            // Pairs with the WaitCursorChange() call in Window_Loaded.
            App.WaitCursorChange(true);
        }
        #region Events

        /// <summary>
        /// Requires Location and LocationInfo to be set, which Loaded or the load completion does.
        /// The new address has AddressId Guid.Empty, which the remove handler treats as not yet
        /// stored; it exists only locally until OK saves.
        /// </summary>
        private void buttonAddAddress_Click(object sender, RoutedEventArgs e)
        {
            ESTServices._Address address = new ESTServices._Address()
            {
                AddressId = Guid.Empty
            };

            List<ESTServices._Address> addresses = new List<ESTServices._Address>();
            if (this.Location.LocationInfo.Addresses != null)
            {
                addresses = new List<ESTServices._Address>(this.Location.LocationInfo.Addresses);
            }
            addresses.Add(address);
            // The array is replaced rather than changed in place: with two addresses, the new
            // array holds three, and the new one is selected for editing.
            this.Location.LocationInfo.Addresses = addresses.ToArray();

            this.listAddress.SelectedItem = address;
            this.textboxAddress1.Focus();
           
        }

        /// <summary>
        /// Same pattern as adding an address: PhoneId Guid.Empty marks the number as not yet
        /// stored, and the array is replaced with one entry longer.
        /// </summary>
        private void buttonAddPhone_Click(object sender, RoutedEventArgs e)
        {
            ESTServices._PhoneNumber phone = new ESTServices._PhoneNumber()
            {
                PhoneId = Guid.Empty
            };

            List<ESTServices._PhoneNumber> phones = new List<ESTServices._PhoneNumber>();
            if (this.Location.LocationInfo.Phones != null)
            {
                phones = new List<ESTServices._PhoneNumber>(this.Location.LocationInfo.Phones);
            }
            phones.Add(phone);
            this.Location.LocationInfo.Phones = phones.ToArray();
            
            this.listPhone.SelectedItem = phone;
            this.textboxNumber.Focus();
            // Places the caret at index 1 with nothing selected.
            this.textboxNumber.Select(1, 0);
        }

        /// <summary>
        /// Saves synchronously on the UI thread. A failed response or an exception keeps the window
        /// open with DialogResult unset; only success reaches the lines that close it.
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                App.WaitCursorChange();
                // Insurance mode saves just the entity and leaves the main window title alone.
                if (this.IsInsuranceCompany)
                {
                    ESTServices.Response_Entity response = new ESTServices.Response_Entity();
                    response = App.estClient.UpdateEntity(this.Location.LocationInfo, App.RegistrationAuthorization);
                    App.WaitCursorChange(true);
                    if (!response.Success)
                    {
                        // Only the first error description is appended, directly after the fixed
                        // text.
                        MessageBox.Show("An error occured while saving the insurance company inforamtion." + response.ErrorDescription[0]);
                        return;
                    }
                }
                else
                {
                    ESTServices.Response_Location response = App.estClient.UpdateLocation(this.Location, App.RegistrationAuthorization);
                    App.WaitCursorChange(true);

                    if (!response.Success)
                    {
                        MessageBox.Show("An error occured while saving the company inforamtion." + response.ErrorDescription[0]);
                        return;
                    }
                    
                    // The title is the ApplicationTitle resource, then " - ", then the business
                    // name; a resource "A" and business name "B" give "A - B".
                    Application.Current.MainWindow.Title = this.FindResource("ApplicationTitle").ToString() + " - " + this.Location.LocationInfo.BusinessName;
                }
            }
            catch (Exception ex)
            {
                // Restores the cursor here because the exception may occur before either branch
                // restores it.
                App.WaitCursorChange(true);
                App.LogError(ex);
                MessageBox.Show("An error occured while saving the company information.");
                return;
            }
            base.DialogResult = true;
            base.Close();
        }

        /// <summary>
        /// An address with a real AddressId is deleted on the server first, and a failed delete
        /// leaves the list unchanged. One still holding Guid.Empty was added in this window and is
        /// only dropped from the array.
        /// </summary>
        private void buttonRemoveAddresss_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Remove the selected address?", "Confirm Deletion", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                if (((ESTServices._Address)this.listAddress.SelectedItem).AddressId != Guid.Empty)
                {
                    ESTServices.Response_Address response = App.estClient.RemoveAddress((ESTServices._Address)this.listAddress.SelectedItem, App.RegistrationAuthorization);
                    if (!response.Success)
                    {
                        App.MessageBoxShow(string.Format("Error removing address from database: {0}", response.ErrorDescription[0]));
                        return;
                    }
                }

                List<ESTServices._Address> addresses = new List<ESTServices._Address>(this.Location.LocationInfo.Addresses);
                addresses.Remove((ESTServices._Address)this.listAddress.SelectedItem);
                this.Location.LocationInfo.Addresses = addresses.ToArray();
            }
        }

        /// <summary>
        /// Same rule as removing an address: a stored phone (non-empty PhoneId) is deleted on the
        /// server first, and a failure returns before the local array changes.
        /// </summary>
        private void buttonRemovePhone_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Remove the selected phone number?", "Confirm Deletion", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                if (((ESTServices._PhoneNumber)this.listPhone.SelectedItem).PhoneId != Guid.Empty)
                {
                    ESTServices.Response_Phone response = App.estClient.RemovePhoneNumber((ESTServices._PhoneNumber)this.listPhone.SelectedItem, App.RegistrationAuthorization);
                    if (!response.Success)
                    {
                        App.MessageBoxShow(string.Format("Error removing phone from database: {0}", response.ErrorDescription[0]));
                        return;
                    }
                }

                List<ESTServices._PhoneNumber> phones = new List<ESTServices._PhoneNumber>(this.Location.LocationInfo.Phones);
                phones.Remove( this.listPhone.SelectedItem  as ESTServices._PhoneNumber);
                this.Location.LocationInfo.Phones = phones.ToArray();
            }
        }

        /// <summary>
        /// IsBusy is not checked: the handlers are detached and the worker disposed even while a
        /// load runs, so its completion handler no longer fires.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this._worker != null)
            {
                this._worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
                this._worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                this._worker.Dispose();
                this._worker = null;
            }
            this.DataContext = null;
        }

        /// <summary>
        /// Owner must be set before showing because its icon is copied. In insurance mode the
        /// method returns before any worker exists, so _worker stays null and the closing handler
        /// skips it.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Icon = this.Owner.Icon;
            if (this.IsInsuranceCompany)
            {
                if (this.Location == null)
                {
                    this.Location = new ESTServices._Location()
                    {
                        Type = ESTServices.EnumLocationTypes.Corporate,
                        LocationInfo = new ESTServices._Entity()
                    };
                }
                return;
            }
            // The wait cursor stays until the load completion handler resets it.
            App.WaitCursorChange();
            this._worker = new BackgroundWorker();
            this._worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            this._worker.RunWorkerAsync();
        }
        #endregion
    }
}
