/*
 * Drives a modal window that detaches a chosen contract from its current customer. On load it
 * starts an ApplicationInsightWindow tracker and opens SelectContractsWindow at once; the picked
 * contract is fetched again through App.estClient.GetContracts, stored in Contract, and its first
 * employer is exposed as Employer with its ids blanked. OK asks for confirmation, sets the entity,
 * address and phone ids on Contract to Guid.Empty and sends UpdateContract; on success it reloads
 * the owning MainWindow with its refresh timer paused, then closes. Cancel asks first only when
 * the edit control reports unsaved changes, and closing posts the tracked page view.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.ComponentModel;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class UnLinkContractsWindow : Window
    {
        /// <summary>
        /// Created in Window_Loaded and used in Window_Closing, so closing relies on the window
        /// having loaded first.
        /// </summary>
        private ApplicationInsightWindow aiw;

        /// <summary>
        /// Registered under the name "ContractList", matching the ContractList wrapper below rather
        /// than the field name.
        /// </summary>
        public static DependencyProperty ContractListItemProperty = DependencyProperty.Register("ContractList", typeof(_ContractListItem[]), typeof(UnLinkContractsWindow));

        public static DependencyProperty ContractProperty = DependencyProperty.Register("Contract", typeof(_Contract), typeof(UnLinkContractsWindow));

        /// <summary>
        /// Set by SelectContract and buttonClearData_Click to the contract's first employer, or to
        /// a detached blank _Entity when the contract has none.
        /// </summary>
        public static DependencyProperty EmployerProperty = DependencyProperty.Register("Employer", typeof(_Entity), typeof(UnLinkContractsWindow));

        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(UnLinkContractsWindow));

        public _Contract Contract
        {
            get { return (_Contract)GetValue(ContractProperty); }
            set { SetValue(ContractProperty, value); }
        }

        public _ContractListItem[] ContractList
        {
            get { return (_ContractListItem[])GetValue(ContractListItemProperty); }
            set { SetValue(ContractListItemProperty, value); }
        }

        public _Entity Employer
        {
            get { return (_Entity)GetValue(EmployerProperty); }
            set { SetValue(EmployerProperty, value); }
        }

        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public UnLinkContractsWindow()
        {
            this.InitializeComponent();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            // Prompts only when the customer edit control reports changes; the prompt defaults to
            // No, and answering No leaves the window open.
            if (this.customerEditControl.IsDirty)
            {
                if (App.MessageBoxShow("Cancel without saving changes?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    this.Close();
                    return;
                }
            }
            else
            {
                this.Close();
            }
        }

        private void buttonClearData_Click(object sender, RoutedEventArgs e)
        {
            // With no contract selected there is nothing to clear.
            if (this.Contract == null)
            {
                return;
            }

            // Replaces the contract's entity with a blank one holding a single blank employer, and
            // points Employer at that same object so edits to the employer fields land inside
            // Contract.
            this.Contract.Entity = new _Entity();
            this.Contract.EntityId = Guid.Empty;
            this.Contract.Entity.Employer = new _Entity[1] { new _Entity() };
            this.Employer = this.Contract.Entity.Employer[0];
            // Puts the caret in the edit control's first-name box so typing starts there.
            this.customerEditControl.textFirst.Focus();
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The busy cursor is reset on every exit path below: the No answer, the failed
                // update, success and the catch.
                Mouse.OverrideCursor = Cursors.AppStarting;

                // The confirmation defaults to No, so pressing Enter cancels the unlink without
                // touching the contract.
                if (App.MessageBoxShow("Are you sure you want to unlink this contract from the current customer?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.No)
                {
                    Mouse.OverrideCursor = null;
                    return;
                }

                // The chained assignment sets Contract.EntityId to Guid.Empty first and then
                // copies that value into Entity.PrimaryEntityId.
                this.Contract.Entity.PrimaryEntityId = this.Contract.EntityId = Guid.Empty;
                this.Contract.Entity.EntityId = Guid.Empty;

                // Address and phone ids are blanked too, each only when its array is non-null; the
                // objects are changed in place on the contract that is sent next.
                if (Contract.Entity.Addresses != null && Contract.Entity.Addresses.Length > 0)
                {
                    foreach (_Address address in Contract.Entity.Addresses)
                    {
                        address.EntityId = Guid.Empty;
                        address.AddressId = Guid.Empty;
                    }
                }

                if (Contract.Entity.Phones != null && Contract.Entity.Phones.Length > 0)
                {
                    foreach (_PhoneNumber phone in Contract.Entity.Phones)
                    {
                        phone.EntityId = Guid.Empty;
                        phone.PhoneId = Guid.Empty;
                    }
                }
                 
                // Sends the whole modified contract with App.RegistrationAuthorization; the result
                // carries Success and ErrorDescription.
                var response = App.estClient.UpdateContract(this.Contract, App.RegistrationAuthorization);

                // Any Success value other than true counts as failure; only the first
                // ErrorDescription entry is shown, and the window stays open.
                if (response.Success != true)
                {
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow("This was an error updating this contract. " + response.ErrorDescription[0]);
                    return;
                }
                else
                {
                    ((MainWindow)Owner).StopRefreshTimer();
                    ((MainWindow)Owner).LoadFacilityUnits(false);
                    ((MainWindow)Owner).LoadFacilityBasic(false);
                    // Owner must be a MainWindow, or the casts around this line throw and fall to
                    // the catch; its units and basic facility data reload while its refresh timer
                    // is stopped, and the timer restarts only after this focus call.
                    Application.Current.MainWindow.Focus();
                    ((MainWindow)Owner).StartRefreshTimer();
                    Mouse.OverrideCursor = null;
                    // The window closes only after a successful update.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // An exception anywhere above resets the cursor and is logged through
                // App.LogError, and the window stays open.
                Mouse.OverrideCursor = null;
                App.LogError(ex);
            }
        }

        private void buttonSelectPrimary_Click(object sender, RoutedEventArgs e)
        {
            // Reopens the same picker used on load, replacing Contract and Employer when a
            // contract is picked.
            SelectContract();
        }

        private void SelectContract()
        {
            // Location must already be set, since its LocationId is read here; the picker gets
            // whatever ContractList holds, which may be null.
            var selectContractWindow = new SelectContractsWindow();
            selectContractWindow.contractListCtrl.ContractListItems = this.ContractList;
            selectContractWindow.LocationId = this.Location.LocationId;
            selectContractWindow.Owner = this;

            // Cancelling the picker or choosing nothing leaves Contract and Employer as they were.
            if (selectContractWindow.ShowDialog() == true)
            {
                if (selectContractWindow.SelectedContracts != null && selectContractWindow.SelectedContracts.Length > 0)
                {
                    // Only the first selected contract is used; it is fetched again by ContractId
                    // with the flags true and false, and the first result replaces Contract.
                    _Contract[] contracts = App.estClient.GetContracts(selectContractWindow.SelectedContracts[0].ContractId, true, false, App.RegistrationAuthorization);

                    if (contracts != null && contracts.Length > 0)
                    {
                        _Contract selectedContractData = contracts[0];
                        this.Contract = selectedContractData;

                        // Reads Contract.Entity without a null check, so the fetched contract must
                        // carry an entity.
                        if (this.Contract.Entity.Employer != null && this.Contract.Entity.Employer.Length > 0)
                        {
                            this.Employer = this.Contract.Entity.Employer[0];
                            // The chained assignment blanks EntityId and then EmployerId; the
                            // employer's address and phone ids below are blanked the same way, in
                            // place on the contract.
                            this.Employer.EmployerId = this.Employer.EntityId = Guid.Empty;

                            if (this.Employer.Addresses != null && this.Employer.Addresses.Length > 0)
                            {
                                foreach (_Address address in this.Employer.Addresses)
                                {
                                    address.EntityId = Guid.Empty;
                                    address.AddressId = Guid.Empty;
                                }
                            }

                            if (this.Employer.Phones != null && this.Employer.Phones.Length > 0)
                            {
                                foreach (_PhoneNumber phone in this.Employer.Phones)
                                {
                                    phone.EntityId = Guid.Empty;
                                    phone.PhoneId = Guid.Empty;
                                }
                            }
                        }
                        else
                        {
                            // With no employer, Employer gets a fresh _Entity that is not attached
                            // to Contract.Entity, so edits made to it do not reach the contract.
                            this.Employer = new _Entity();
                        }
                    }
                }
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // aiw is assigned only in Window_Loaded, so this depends on the window having loaded;
            // the main window gets focus back as this one closes.
            this.aiw.PostPageView();
            Application.Current.MainWindow.Focus();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The tracker is created before the picker opens, and the picker then shows over this
            // window as soon as it loads.
            this.aiw = new ApplicationInsightWindow("Unlink Contract");
            this.SelectContract();
        }
    }
}
