#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

#endregion

namespace Velsatro.StorageCommander.StorageCommanderV5 {
    /// <summary>
    /// Interaction logic for ContractDetailWindow.xaml
    /// </summary>
    public partial class ContractDetailWindow : Window {
        #region Data members

        /// <summary>
        /// Comments fetched on the worker thread by _worker_DoWork; the completion handler hands
        /// them to notesCtrl and sets this back to null.
        /// </summary>
        private _Comment[] _comments;
        /// <summary>
        /// Copy of Contract.ContractId taken in Window_Loaded before the comments worker starts, so
        /// the DoWork handlers read a plain field instead of the dependency property, which a
        /// worker thread cannot read.
        /// </summary>
        private Guid _contractId;
        private _Fingerprint[] _fingerprints;
        private _InventoryItem[] _inventoryitems;
        private _LateStep[] _lateSteps;
        /// <summary>
        /// Cursor the window had at construction; completion handlers restore it after a load
        /// switched the window to AppStarting.
        /// </summary>
        private Cursor _oldCursor;
        private _BinaryObject[] _photos;
        /// <summary>
        /// Access code captured the first time the window loads; a save that modified gate settings
        /// sends it as PreviousCode in the gate update command.
        /// </summary>
        private string _previousAccessCode;
        /// <summary>
        /// Loads comments; it is created in the constructor because Window_Loaded always starts it,
        /// while the other four workers are created on demand by their tabs.
        /// </summary>
        private BackgroundWorker _worker;
        private BackgroundWorker _workerFinger;
        private BackgroundWorker _workerInv;
        private BackgroundWorker _workerPhotos;
        private BackgroundWorker _workerTrans;
        /// <summary>
        /// Holds the vehicle tab while it is out of tabMain, so it can be put back right after the
        /// customer tab when the unit turns out to be a vehicle unit.
        /// </summary>
        private TabItem _tempVehicleTabItem;
        /// <summary>
        /// Page-view tracker created in the constructor and posted when the window closes.
        /// </summary>
        private ApplicationInsightWindow aiw;
        /// <summary>
        /// Each flag is set true inside its DoWork only after the fetch returns; an exception
        /// leaves it false, so bringing the tab into view again retries the load.
        /// </summary>
        private bool IsPhotoLoaded, IsFingerprintLoaded, IsTransactionsLoaded, IsInventoryLoaded;
        private _TransactionParent[] _transactions;

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Backing store for Contract, which must be set before the window loads because
        /// Window_Loaded reads it to fill every editor and control.
        /// </summary>
        public static DependencyProperty ContractProperty = DependencyProperty.Register("Contract", typeof(_Contract), typeof(ContractDetailWindow));

        public _Contract Contract {
            get { return (_Contract)GetValue(ContractProperty); }
            set { SetValue(ContractProperty, value); }
        }

        /// <summary>
        /// Location supplies the LocationId for gate commands and inventory images and the
        /// AdditionalLogins flags checked before a save; Window_Loaded hands it to several child
        /// controls.
        /// </summary>
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(ContractDetailWindow));

        public _Location Location {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Only sets up state; all contract data is bound in Window_Loaded, once Contract and
        /// Location have been assigned.
        /// </summary>
        public ContractDetailWindow() {
            try {
                InitializeComponent();

                // All four tabs start unloaded, so each tab's first view triggers its fetch.
                IsFingerprintLoaded = IsPhotoLoaded = IsTransactionsLoaded = IsInventoryLoaded = false;

                _worker = new BackgroundWorker();
                _worker.DoWork += _worker_DoWork;
                _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

                // Saved before any load changes the cursor, so completion handlers have a value to
                // restore.
                _oldCursor = Cursor;
                aiw = new ApplicationInsightWindow("Contract Details");
            }
            catch (Exception ex) {
                // Construction errors are logged only, so the window can still open with whatever
                // part was built.
                App.LogError(ex);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fetches the contract again by id and rebinds every editor to the fresh objects;
        /// transCtrl_ContractChanged calls it when the transactions control reports a change.
        /// </summary>
        public void ReloadContract() {
            try {
                var contracts = App.estClient.GetContracts(Contract.ContractId, true, false, App.RegistrationAuthorization);
                if (contracts != null) {
                    // On a null result the previous Contract stays and is rebound below with the
                    // same objects.
                    insurCtrl.contract = Contract = contracts[0];
                }

                // The vehicle editor is given Contract.Vehicle, so an empty vehicle is created
                // here as Window_Loaded does.
                if (Contract.Vehicle == null)
                    Contract.Vehicle = new _VehicleInfo();

                // DataContext is reset so XAML bindings follow the reloaded object instead of the
                // old one.
                DataContext = Contract;
                customerEdit.Entity = Contract.Entity;
                unitEdit.Space = Contract.Unit;
                vehicleEdit.Vehicle = Contract.Vehicle;
                contractDetailControl.ContractToEdit = Contract;

                // Pointing the editors at the reloaded objects can mark them dirty, as in Loaded.
                vehicleEdit.IsDirty = false;
                customerEdit.IsDirty = false;
            }
            catch (Exception ex) {
                // A failed reload is logged and the window keeps its previous bindings.
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Returns true only when the contract and every related update succeeded; every early
        /// false return first re-enables Finish and, past the first two checks, clears the override
        /// cursor, so the user can correct input and press Finish again.
        /// </summary>
        public bool SaveContract() {
            try {
                // Finish is disabled and DoEvents pumps the UI so the disabled state shows before
                // the blocking service calls start.
                buttons.EnableFinish = false;
                App.DoEvents();

                try {
                    // An empty email is accepted; a non-empty one must pass App.IsEmailValid or
                    // the save stops with focus on the email box.
                    if (!string.IsNullOrEmpty(customerEdit.textboxEmail.Text) &&
                        !App.IsEmailValid(customerEdit.textboxEmail.Text)) {
                        App.MessageBoxShow("Please input a valid email address.", FindResource("ApplicationTitle").ToString());
                        buttons.EnableFinish = true;
                        customerEdit.textboxEmail.Focus();
                        return false;
                    }
                    // When the location requires an extra login for contract updates, the owner
                    // window (which must be a MainWindow) runs it; a refusal aborts before
                    // anything is sent.
                    if ((Location.AdditionalLogins & EnumAdditionalLogins.UpdateContract) == EnumAdditionalLogins.UpdateContract &&
                        !((MainWindow)Owner).AdditionalEmployeeLogin()) {
                        buttons.EnableFinish = true;
                        Mouse.OverrideCursor = null;
                        App.DoEvents();
                        return false;
                    }

                    // AppStarting cursor stays over the whole window for the series of service
                    // calls below.
                    Mouse.OverrideCursor = Cursors.AppStarting;

                    // The employer editor edits a single entity, so it is wrapped back into a
                    // one-element array, matching Window_Loaded, which edits Employer[0].
                    Contract.Entity.Employer = new[] { employeeEdit.Entity };
                    Contract.Alternates = alternateList.EntityList;
                    Contract.AuthorizedAccess = authorizedList.EntityList;

                    // Enforces a single text-enabled phone: texting tells whether any phone has
                    // CanText, textingcount counts them, and correctcount counts those whose
                    // number equals TextAddress. Example: A (CanText, equal to TextAddress) and B
                    // (CanText, different) give textingcount 2; if the user agrees to move texting
                    // to B, A is unchecked, textingcount falls to 1 and TextAddress becomes B.
                    var texting = false;
                    var textingcount = 0;
                    var correctcount = 0;
                    if (Contract.Entity.Phones != null && Contract.Entity.Phones.Length > 0) {
                        foreach (var phone in Contract.Entity.Phones) {
                            if (phone.CanText) {
                                texting = true;
                                textingcount++;
                                if (phone.Number == Contract.Entity.TextAddress)
                                    correctcount++;
                                else {
                                    try {
                                        // With an empty TextAddress the first text-enabled phone
                                        // becomes it without asking; otherwise the user is asked
                                        // whether to move texting to this phone.
                                        if (Contract.Entity.TextAddress != string.Empty) {
                                            var oldString = string.Format("{0:###-###-####}", Contract.Entity.TextAddress);
                                            var newString = string.Format("{0:###-###-####}", phone.Number);
                                            if (App.MessageBoxShow(
                                                    string.Format(
                                                        "Only one phone number can have \"Can Text\" enabled. \nWould you like to change this from the phone number {0} to {1}?",
                                                        oldString, newString), "Change Number", MessageBoxButton.YesNo,
                                                    MessageBoxImage.Question) == MessageBoxResult.Yes) {
                                                // Every phone matching the old TextAddress loses
                                                // CanText and is taken off textingcount, so the
                                                // count check after the loop can pass.
                                                foreach (var otherPhone in Contract.Entity.Phones) {
                                                    if (otherPhone.Number == Contract.Entity.TextAddress) {
                                                        otherPhone.CanText = false;
                                                        textingcount--;
                                                    }
                                                }
                                                Contract.Entity.TextAddress = phone.Number;
                                            }
                                        }
                                        else
                                            Contract.Entity.TextAddress = phone.Number;
                                    }
                                    catch (Exception ex) {
                                        // A failure while handling one phone is logged and
                                        // reported, but the loop and the save carry on.
                                        App.LogError(ex);
                                        buttons.EnableFinish = true;
                                        Mouse.OverrideCursor = null;
                                        App.DoEvents();
                                        App.MessageBoxShow("Error formatting text phone number");
                                    }
                                }
                            }
                        }
                        // With no text-enabled phone at all, the contract's text address is
                        // cleared.
                        if (!texting)
                            Contract.Entity.TextAddress = string.Empty;
                        else {
                            // More than one text-enabled phone remains when the user declined a
                            // move or when the number was not changed, and the save is refused.
                            if (textingcount > 1) {
                                buttons.EnableFinish = true;
                                Mouse.OverrideCursor = null;
                                App.DoEvents();
                                App.MessageBoxShow(
                                    "Only one texting number per contract is allowed. Please remove texting from all phone numbers except one",
                                    "Text Numbers", MessageBoxButton.OK, MessageBoxImage.Hand);
                                tabitemCustomer.Focus();
                                return false;
                            }
                            // Two or more text-enabled phones with the same number as TextAddress
                            // count as duplicates and also block the save.
                            if (correctcount > 1) {
                                buttons.EnableFinish = true;
                                Mouse.OverrideCursor = null;
                                App.DoEvents();
                                App.MessageBoxShow(
                                    "There are duplicate phone numbers associated with this contract. Please remove any duplicates",
                                    "Text Numbers", MessageBoxButton.OK, MessageBoxImage.Hand);
                                tabitemCustomer.Focus();
                                return false;
                            }
                        }
                    }

                    // A vehicle entered for the first time gets a new id on both contract and
                    // vehicle; after a successful update both are overwritten with the VehicleID
                    // the service returns.
                    if (vehicleEdit.IsDirty && Contract.VehicleID == Guid.Empty) {
                        Contract.VehicleID = Guid.NewGuid();
                        Contract.Vehicle.VehicleId = Contract.VehicleID;
                    }

                    // Without an autopay type any stored autopay id is cleared, so no stale id is
                    // saved.
                    if (Contract.AutoPayType == EnumAutoPayTypes.NotSet)
                        Contract.AutoPayId = Guid.Empty;

                    // The self-insurance fields are copied from the insurance control's contract
                    // into Contract one at a time, each only when the two values differ.
                    if (insurCtrl.contract.SelfInsuredCompany != Contract.SelfInsuredCompany)
                        Contract.SelfInsuredCompany = insurCtrl.contract.SelfInsuredCompany;
                    if (Contract.SelfInsuredCoverage != insurCtrl.contract.SelfInsuredCoverage)
                        Contract.SelfInsuredCoverage = insurCtrl.contract.SelfInsuredCoverage;
                    if (Contract.SelfInsuredEffective != insurCtrl.contract.SelfInsuredEffective)
                        Contract.SelfInsuredEffective = insurCtrl.contract.SelfInsuredEffective;
                    if (Contract.SelfInsuredExpiration != insurCtrl.contract.SelfInsuredExpiration)
                        Contract.SelfInsuredExpiration = insurCtrl.contract.SelfInsuredExpiration;
                    if (Contract.SelfInsuredOtherType != insurCtrl.contract.SelfInsuredOtherType)
                        Contract.SelfInsuredOtherType = insurCtrl.contract.SelfInsuredOtherType;
                    if (Contract.SelfInsuredPolicy != insurCtrl.contract.SelfInsuredPolicy)
                        Contract.SelfInsuredPolicy = insurCtrl.contract.SelfInsuredPolicy;
                    if (Contract.SelfInsuredType != insurCtrl.contract.SelfInsuredType)
                        Contract.SelfInsuredType = insurCtrl.contract.SelfInsuredType;
                    if (Contract.IsSelfInsured != insurCtrl.contract.IsSelfInsured)
                        Contract.IsSelfInsured = insurCtrl.contract.IsSelfInsured;

                    // The server copy is read right before the update; an ActiveEnd that no longer
                    // matches the one loaded means its active status changed since the window
                    // opened, and the save is refused.
                    var lockedContract = App.estClient.GetContracts(Contract.ContractId, true, false, App.RegistrationAuthorization)[0];
                    if (lockedContract != null) {
                        if (lockedContract.ActiveEnd == Contract.ActiveEnd) {
                            // The contract itself is updated first; unit, gate, notes, photos,
                            // fingerprints and inventory are sent only after this succeeds.
                            var responseContract = App.estClient.UpdateContract(Contract, App.RegistrationAuthorization);
                            if (responseContract.Success) {
                                Contract.Vehicle.VehicleId = Contract.VehicleID = responseContract.VehicleID;
                                // These editors' changes went out with UpdateContract, so their
                                // dirty flags are cleared.
                                customerEdit.IsDirty = false;
                                employeeEdit.IsDirty = false;
                                alternateList.IsDirty = false;
                                authorizedList.IsDirty = false;
                                vehicleEdit.IsDirty = false;

                                // Unit and gate changes are pushed only while the contract is
                                // still active, that is when ActiveEnd is later than now.
                                if (unitEdit.IsDirty && Contract.ActiveEnd > DateTime.Now) {
                                    var responseSpace = App.estClient.UpdateUnit(Contract.Unit, App.RegistrationAuthorization);
                                    if (!responseSpace.Success) {
                                        App.MessageBoxShow(responseSpace.ErrorDescription[0]);
                                        buttons.EnableFinish = true;
                                        Mouse.OverrideCursor = null;
                                        App.DoEvents();
                                        return false;
                                    }
                                    unitEdit.IsDirty = false;
                                }
                                // The gate update is queued with AddCommand, applied with
                                // App.ProcessGateCommand, mirrored to a secondary gate system when
                                // one is configured, and only then marked complete; if processing
                                // returns false the command is left uncompleted. None of these
                                // outcomes stops the save.
                                if (contractDetailControl.bGateWasModified && Contract.ActiveEnd > DateTime.Now) {
                                    var cmd = new _Command {
                                        CommandType = EnumCommandTypes.Gate,
                                        LocationID = Location.LocationId
                                    };
                                    // The command reads "Update,ContractId=<id>", with
                                    // ",PreviousCode=<code>" added when an earlier access code was
                                    // captured on load.
                                    if (string.IsNullOrEmpty(_previousAccessCode))
                                        cmd.Command = string.Format("Update,ContractId={0}", Contract.ContractId);
                                    else
                                        cmd.Command = string.Format("Update,ContractId={0},PreviousCode={1}", Contract.ContractId, _previousAccessCode);
                                    var responseCmd = App.estClient.AddCommand(cmd, App.RegistrationAuthorization);
                                    if (responseCmd.Success) {
                                        cmd.CommandId = responseCmd.CommandId;
                                        if (App.ProcessGateCommand(Contract.Unit.LocationId, Contract.ContractId, cmd.Command)) {
                                            var gateInfo = App.estClient.GetGateInfoFor(Contract.ContractId, App.RegistrationAuthorization);
                                            if (gateInfo.GateType != ESTServices.GateSystem.None)
                                                if (!App.SendGateCommandToSecondaryGate(gateInfo, cmd.Command, cmd.LocationID))
                                                    App.MessageBoxShow("Unable to send gate update to secondary security system: " + gateInfo.GateType.ToString() + "\nPlease contact Technical Support");
                                            App.estClient.CompleteCommands(new[] { cmd.CommandId }, App.RegistrationAuthorization);
                                        }
                                    }
                                }

                                // Only comments without a CommentId, the ones added in this
                                // window, are sent; existing comments are not sent again.
                                if (notesCtrl.Comments != null && notesCtrl.Comments.Length > 0 && notesCtrl.IsDirty) {
                                    var newComments = new List<_Comment>();
                                    foreach (var comment in notesCtrl.Comments)
                                        if (comment.CommentId == Guid.Empty)
                                            newComments.Add(comment);
                                    if (newComments.Count > 0) {
                                        var responseComment = App.estClient.UpdateComments(newComments.ToArray(), App.RegistrationAuthorization);
                                        if (!responseComment.Success) {
                                            buttons.EnableFinish = true;
                                            Mouse.OverrideCursor = null;
                                            App.DoEvents();
                                            App.MessageBoxShow(responseComment.ErrorDescription[0]);
                                            return false;
                                        }
                                    }
                                }
                                // Cleared even when nothing was sent, so the closing prompt does
                                // not fire for notes alone.
                                notesCtrl.IsDirty = false;

                                // Every photo is stamped with this contract as owner and the
                                // unit's location before the full set is sent in one
                                // UpdateBinaryObjectsFor call.
                                if (photoCtrl.Photos != null && photoCtrl.IsDirty) {
                                    foreach (var photo in photoCtrl.Photos) {
                                        photo.OwnerId = Contract.ContractId;
                                        photo.LocationId = Contract.Unit.LocationId;
                                    }
                                    var responseBin = App.estClient.UpdateBinaryObjectsFor(Contract.ContractId, photoCtrl.Photos,
                                                                                           EnumBinaryObjectTypes.Images,
                                                                                           App.RegistrationAuthorization);
                                    if (!responseBin.Success) {
                                        buttons.EnableFinish = true;
                                        Mouse.OverrideCursor = null;
                                        App.DoEvents();
                                        App.MessageBoxShow(responseBin.ErrorDescription[0]);
                                        return false;
                                    }
                                    photoCtrl.IsDirty = false;
                                }
                                // Fingerprints are sent one call each; the first failure stops the
                                // rest and leaves the control dirty.
                                if (fingerprint.Fingerprints != null && fingerprint.IsDirty) {
                                    foreach (var finger in fingerprint.Fingerprints) {
                                        var response = App.estClient.UpdateFingerprint(finger, App.RegistrationAuthorization);
                                        if (!response.Success) {
                                            buttons.EnableFinish = true;
                                            Mouse.OverrideCursor = null;
                                            App.DoEvents();
                                            App.MessageBoxShow(response.ErrorDescription[0]);
                                            return false;
                                        }
                                    }
                                    fingerprint.IsDirty = false;
                                }
                                // Every inventory item is sent whenever the list is non-empty,
                                // whatever unitInventoryCtrl.IsDirty says; the boolean passed is
                                // true only for items that carry images, and those images first
                                // get this window's location if they have none.
                                if (unitInventoryCtrl.InventoryItems != null && unitInventoryCtrl.InventoryItems.Length > 0) {
                                    foreach (var item in unitInventoryCtrl.InventoryItems) {
                                        if (item.Images != null && item.Images.Length > 0) {
                                            foreach (var image in item.Images) {
                                                if (image.LocationId == Guid.Empty)
                                                    image.LocationId = Location.LocationId;
                                            }
                                            var response = App.estClient.UpdateInventoryItem(item, true, App.RegistrationAuthorization);
                                            if (!response.Success) {
                                                buttons.EnableFinish = true;
                                                Mouse.OverrideCursor = null;
                                                App.DoEvents();
                                                App.MessageBoxShow(response.ErrorDescription[0]);
                                                return false;
                                            }
                                        }
                                        else {
                                            var response = App.estClient.UpdateInventoryItem(item, false, App.RegistrationAuthorization);
                                            if (!response.Success) {
                                                buttons.EnableFinish = true;
                                                Mouse.OverrideCursor = null;
                                                App.DoEvents();
                                                App.MessageBoxShow(response.ErrorDescription[0]);
                                                return false;
                                            }
                                        }
                                    }
                                    unitInventoryCtrl.IsDirty = false;
                                }
                                // Reached after all related updates succeeded; the cursor is
                                // cleared here and Finish is re-enabled just after.
                                Mouse.OverrideCursor = null;
                            }
                            else {
                                // The contract update failed, so none of the related updates ran
                                // and the first error description is shown.
                                buttons.EnableFinish = true;
                                Mouse.OverrideCursor = null;
                                App.DoEvents();
                                App.MessageBoxShow("Updating Contract: " + responseContract.ErrorDescription[0]);
                                return false;
                            }
                            // Success path: the UI is restored and true lets FinishButton_Clicked
                            // refresh the unit list and close.
                            buttons.EnableFinish = true;
                            Mouse.OverrideCursor = null;
                            App.DoEvents();
                            return true;
                        }
                        // ActiveEnd on the server differs from the loaded one; nothing was sent.
                        buttons.EnableFinish = true;
                        Mouse.OverrideCursor = null;
                        App.DoEvents();
                        App.MessageBoxShow("Contract's active status has changed since opening this window. The contract will not update to prevent unit status conflicts. Please close this window and try again.\n\nAny changes that have been made will not be saved");
                        return false;
                    }
                    // Reached when the service returned no contract for this id.
                    buttons.EnableFinish = true;
                    Mouse.OverrideCursor = null;
                    App.DoEvents();
                    App.MessageBoxShow("Unable to retrieve current contract information");
                    return false;
                }
                catch (Exception ex) {
                    // Any exception in the save restores the Finish button and cursor so the user
                    // can retry, and is logged rather than shown.
                    buttons.EnableFinish = true;
                    Mouse.OverrideCursor = null;
                    App.DoEvents();
                    App.LogError(ex);
                    return false;
                }
            }
            catch (Exception ex) {
                // Only logs; this outer catch covers the first two statements.
                App.LogError(ex);
                return false;
            }
        }

        #endregion

        #region Extraneous background workers

        /// <summary>
        /// Runs on a worker thread and reads only _contractId and the showAllComments setting,
        /// which chooses GetCommentsFor (with its extra true argument) over GetComments.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e) {
            try {
                if (!Properties.Settings.Default.showAllComments)
                    _comments = App.estClient.GetComments(_contractId, true, false, App.RegistrationAuthorization);
                else
                    _comments = App.estClient.GetCommentsFor(_contractId, true, false, true, App.RegistrationAuthorization);
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread: comments go to the notes control and the late steps captured in
        /// Window_Loaded go to contractDetailControl, each field then set to null.
        /// WaitCursorChange(true) pairs with the WaitCursorChange() call made before the worker
        /// started.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            try {
                Cursor = _oldCursor;
                notesCtrl.Comments = _comments;
                _comments = null;
                contractDetailControl.LateSteps = _lateSteps;
                _lateSteps = null;
                App.WaitCursorChange(true);
                Focus();
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on a worker thread; the result is held in _fingerprints until the completion
        /// handler moves it to the fingerprint control.
        /// </summary>
        private void _workerFinger_DoWork(object sender, DoWorkEventArgs e) {
            try {
                _fingerprints = App.estClient.GetFingerprintsFor(_contractId, App.RegistrationAuthorization);
                // Set only after the fetch returns, so a failed fetch is retried on the next tab
                // view.
                IsFingerprintLoaded = true;
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread; restores the cursor set when the fingerprints tab started the
        /// load.
        /// </summary>
        private void _workerFinger_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            try {
                Cursor = _oldCursor;
                fingerprint.Fingerprints = _fingerprints;
                _fingerprints = null;
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on a worker thread and fetches this contract's inventory items with the flag set to
        /// true.
        /// </summary>
        private void _workerInv_DoWork(object sender, DoWorkEventArgs e) {
            try {
                _inventoryitems = App.estClient.GetInventoryItemsFor(_contractId, true, App.RegistrationAuthorization);
                // The worker sleeps one second after the fetch, so the completion handler and the
                // cursor reset come that much later.
                System.Threading.Thread.Sleep(1000);
                IsInventoryLoaded = true;
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// The inventory tab set Mouse.OverrideCursor rather than the window Cursor, so this
        /// handler clears the override instead of restoring _oldCursor.
        /// </summary>
        private void _workerInv_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            try {
                unitInventoryCtrl.InventoryItems = _inventoryitems;
                _inventoryitems = null;
                Mouse.OverrideCursor = null;
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on a worker thread and fetches the contract's image objects; the result waits in
        /// _photos for the completion handler.
        /// </summary>
        private void _workerPhotos_DoWork(object sender, DoWorkEventArgs e) {
            try {
                _photos = App.estClient.GetBinaryObjectsFor(_contractId, EnumBinaryObjectTypes.Images, true, false, App.RegistrationAuthorization);
                IsPhotoLoaded = true;
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread; puts the photos into photoCtrl and restores the window cursor.
        /// </summary>
        private void _workerPhotos_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            try {
                Cursor = _oldCursor;
                photoCtrl.Photos = _photos;
                _photos = null;
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on a worker thread and fetches the contract's transactions with false, the same
        /// call radioContract_Click makes.
        /// </summary>
        private void _workerTrans_DoWork(object sender, DoWorkEventArgs e) {
            try {
                _transactions = App.estClient.GetTransactionsFor(_contractId, false, App.RegistrationAuthorization);
                IsTransactionsLoaded = true;
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread; fills the ledger and then scrolls to its last row.
        /// </summary>
        private void _workerTrans_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            try {
                Cursor = _oldCursor;
                transCtrl.Transactions = _transactions;
                _transactions = null;

                // Scrolls to the last item, so the newest transaction is visible when the list is
                // in date order.
                if (transCtrl.listTrans.Items != null && transCtrl.listTrans.Items.Count > 0)
                    transCtrl.listTrans.ScrollIntoView(transCtrl.listTrans.Items[transCtrl.listTrans.Items.Count - 1]);
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Adds a photo to the selected inventory item: NewPhoto opens modally and on OK the image,
        /// stamped with this window's location, is appended to a copy of the item's Images. Nothing
        /// reaches the service until SaveContract sends the inventory items.
        /// </summary>
        private void buttonAddInvImage_Click(object sender, RoutedEventArgs e) {
            try {
                if (unitInventoryCtrl.listItems.Items != null && unitInventoryCtrl.listItems.Items.Count > 0 &&
                    unitInventoryCtrl.listItems.SelectedItem != null) {
                    var win = new NewPhoto { Owner = this };
                    Application.Current.Dispatcher.Invoke(() => win.ShowDialog());
                    // Convert.ToBoolean maps a null DialogResult, a dialog closed without a
                    // result, to false, so nothing is added.
                    if (Convert.ToBoolean(win.DialogResult)) {
                        var images = new List<_BinaryObject>();
                        if (((_InventoryItem)unitInventoryCtrl.listItems.SelectedItem).Images != null &&
                            ((_InventoryItem)unitInventoryCtrl.listItems.SelectedItem).Images.Length > 0)
                            images.AddRange(((_InventoryItem)unitInventoryCtrl.listItems.SelectedItem).Images);
                        win.imageObject.LocationId = Location.LocationId;
                        images.Add(win.imageObject);
                        ((_InventoryItem)unitInventoryCtrl.listItems.SelectedItem).Images = images.ToArray();
                        unitInventoryCtrl.IsDirty = true;
                    }
                }
                else {
                    App.MessageBoxShow("Please select an inventory item before adding a photo", "Add Image", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Removes the image the button's carousel (taken from its Tag) is showing from the
        /// selected item, and, unlike adding, sends the item to the service at once with
        /// UpdateInventoryItem.
        /// </summary>
        private void buttonRemoveInvItem_Click(object sender, RoutedEventArgs e) {
            try {
                var btn = sender as Button;
                if (btn != null && unitInventoryCtrl.listItems.Items != null && unitInventoryCtrl.listItems.Items.Count > 0
                    && unitInventoryCtrl.listItems.SelectedItem != null
                    && ((_InventoryItem)unitInventoryCtrl.listItems.SelectedItem).Images != null
                    && ((_InventoryItem)unitInventoryCtrl.listItems.SelectedItem).Images.Length > 0) {
                    var imgCarousel = btn.Tag as ImageCarouselControl;
                    // The carousel's ActiveIndex picks the image to remove from the selected
                    // item's Images array.
                    var image = ((_InventoryItem)unitInventoryCtrl.listItems.SelectedItem).Images[imgCarousel.ActiveIndex];
                    if (image != null) {
                        var returndel = App.MessageBoxShow("Remove the selected image?", Application.Current.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);
                        // The user's answer to the confirmation is logged before it is acted on.
                        App.Log(returndel);
                        if (returndel == MessageBoxResult.Yes) {
                            var images = new List<_BinaryObject>();
                            if (((_InventoryItem)unitInventoryCtrl.listItems.SelectedItem).Images != null &&
                                ((_InventoryItem)unitInventoryCtrl.listItems.SelectedItem).Images.Length > 0) {
                                images.AddRange(((_InventoryItem)unitInventoryCtrl.listItems.SelectedItem).Images);
                                // List.Remove takes out the first element equal to the chosen
                                // image; the shortened array then replaces the item's Images.
                                images.Remove(image);
                                ((_InventoryItem)unitInventoryCtrl.listItems.SelectedItem).Images = images.ToArray();
                                App.estClient.UpdateInventoryItem(((_InventoryItem)unitInventoryCtrl.listItems.SelectedItem), true, App.RegistrationAuthorization);
                                unitInventoryCtrl.IsDirty = true;
                            }
                            else {
                                App.MessageBoxShow("There are no pictures to remove", "Error", MessageBoxButton.OK, MessageBoxImage.Warning);
                                return;
                            }
                        }
                    }
                }
                else
                    App.MessageBoxShow("There are not any images to remove from the inventory item", "Remove Image", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Closes the window only after SaveContract returns true and the unit list has been
        /// refreshed for this contract.
        /// </summary>
        private void FinishButton_Clicked(object sender, RoutedEventArgs e) {
            try {
                if (!SaveContract()) {
                    // Marks the click handled and leaves the window open with the user's edits
                    // when the save fails.
                    e.Handled = true;
                    return;
                }
                // Refreshes the owner's unit list for this contract before the window closes.
                App.RefreshUnitList(new[] { Contract.ContractId });
                Close();
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        private void insurCtrl_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) { }

        /// <summary>
        /// Switches the ledger to this contract's transactions, fetched synchronously on the UI
        /// thread; the second argument is false for the contract id here and true for the entity id
        /// in radioEntity_Click.
        /// </summary>
        private void radioContract_Click(object sender, RoutedEventArgs e) {
            try {
                transCtrl.ShowEntityTransaction = false;
                transCtrl.Transactions = App.estClient.GetTransactionsFor(Contract.ContractId, false, App.RegistrationAuthorization);
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Switches the ledger to every transaction of the contract's entity, fetched on the UI
        /// thread with the flag set to true.
        /// </summary>
        private void radioEntity_Click(object sender, RoutedEventArgs e) {
            try {
                transCtrl.ShowEntityTransaction = true;
                transCtrl.Transactions = App.estClient.GetTransactionsFor(Contract.EntityId, true, App.RegistrationAuthorization);
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Shows or hides the vehicle tab as the unit's IsVehicle changes while editing; the
        /// removed tab is kept in _tempVehicleTabItem so it can come back.
        /// </summary>
        private void tabitem_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) {
            try {
                if (Contract.Unit.IsVehicle == false) {
                    _tempVehicleTabItem = tabitemVehicle;
                    if (tabMain.Items.Contains(tabitemVehicle))
                        tabMain.Items.Remove(tabitemVehicle);
                }
                else {
                    if (_tempVehicleTabItem == null)
                        _tempVehicleTabItem = tabitemVehicle;

                    // The vehicle tab is reinserted directly after the customer tab, its place in
                    // the tab order.
                    if (!tabMain.Items.Contains(_tempVehicleTabItem))
                        tabMain.Items.Insert(tabMain.Items.IndexOf(tabitemCustomer) + 1, _tempVehicleTabItem);
                }

                // A vehicle unit always needs a vehicle object for the vehicle editor to edit.
                if (Contract.Unit.IsVehicle && Contract.Vehicle == null)
                    Contract.Vehicle = new _VehicleInfo();
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Loads fingerprints the first time the tab is shown; the IsBusy check stops a second view
        /// during the load from starting the worker again.
        /// </summary>
        private void tabitemFingerprints_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e) {
            try {
                if (!IsFingerprintLoaded) {
                    if (_workerFinger == null) {
                        _workerFinger = new BackgroundWorker();
                        _workerFinger.DoWork += _workerFinger_DoWork;
                        _workerFinger.RunWorkerCompleted += _workerFinger_RunWorkerCompleted;
                    }

                    if (!_workerFinger.IsBusy) {
                        Cursor = Cursors.AppStarting;
                        _workerFinger.RunWorkerAsync();
                    }
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        private void tabitemInsurance_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) { }

        /// <summary>
        /// Same lazy pattern as the other tabs, except that the cursor is set with
        /// Mouse.OverrideCursor, which the inventory completion handler clears.
        /// </summary>
        private void tabitemInventory_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e) {
            try {
                if (!IsInventoryLoaded) {
                    if (_workerInv == null) {
                        _workerInv = new BackgroundWorker();
                        _workerInv.DoWork += _workerInv_DoWork;
                        _workerInv.RunWorkerCompleted += _workerInv_RunWorkerCompleted;
                    }

                    if (!_workerInv.IsBusy && !IsInventoryLoaded) {
                        Mouse.OverrideCursor = Cursors.AppStarting;
                        _workerInv.RunWorkerAsync();
                    }
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Loads the ledger the first time its tab is brought into view, using the same lazy
        /// pattern.
        /// </summary>
        private void tabitemLedger_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e) {
            try {
                if (!IsTransactionsLoaded) {
                    if (_workerTrans == null) {
                        _workerTrans = new BackgroundWorker();
                        _workerTrans.DoWork += _workerTrans_DoWork;
                        _workerTrans.RunWorkerCompleted += _workerTrans_RunWorkerCompleted;
                    }

                    if (!_workerTrans.IsBusy) {
                        Cursor = Cursors.AppStarting;
                        _workerTrans.RunWorkerAsync();
                    }
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Loads photos the first time their tab is brought into view, using the same lazy pattern.
        /// </summary>
        private void tabitemPhotos_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e) {
            try {
                if (!IsPhotoLoaded) {
                    if (_workerPhotos == null) {
                        _workerPhotos = new BackgroundWorker();
                        _workerPhotos.DoWork += _workerPhotos_DoWork;
                        _workerPhotos.RunWorkerCompleted += _workerPhotos_RunWorkerCompleted;
                    }

                    if (!_workerPhotos.IsBusy) {
                        Cursor = Cursors.AppStarting;
                        _workerPhotos.RunWorkerAsync();
                    }
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Any change reported by the transactions control causes a full reload of the contract
        /// from the service.
        /// </summary>
        private void transCtrl_ContractChanged(object sender, RoutedEventArgs e) {
            ReloadContract();
        }

        /// <summary>
        /// Each worker is checked in turn; a busy one cancels the close, while idle ones passed
        /// before it are already unhooked, disposed and set to null, so a later close attempt skips
        /// them.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e) {
            try {
                if (_worker != null) {
                    if (_worker.IsBusy) {
                        e.Cancel = true;
                        return;
                    }
                    _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                    _worker.DoWork -= _worker_DoWork;
                    _worker.Dispose();
                    _worker = null;
                }

                if (_workerPhotos != null) {
                    if (_workerPhotos.IsBusy) {
                        e.Cancel = true;
                        return;
                    }
                    _workerPhotos.RunWorkerCompleted -= _workerPhotos_RunWorkerCompleted;
                    _workerPhotos.DoWork -= _workerPhotos_DoWork;
                    _workerPhotos.Dispose();
                    _workerPhotos = null;
                }

                if (_workerInv != null) {
                    if (_workerInv.IsBusy) {
                        e.Cancel = true;
                        return;
                    }
                    _workerInv.RunWorkerCompleted -= _workerInv_RunWorkerCompleted;
                    _workerInv.DoWork -= _workerInv_DoWork;
                    _workerInv.Dispose();
                    _workerInv = null;
                }

                if (_workerFinger != null) {
                    if (_workerFinger.IsBusy) {
                        e.Cancel = true;
                        return;
                    }
                    _workerFinger.RunWorkerCompleted -= _workerFinger_RunWorkerCompleted;
                    _workerFinger.DoWork -= _workerFinger_DoWork;
                    _workerFinger.Dispose();
                    _workerFinger = null;
                }

                if (_workerTrans != null) {
                    if (_workerTrans.IsBusy) {
                        e.Cancel = true;
                        return;
                    }
                    _workerTrans.RunWorkerCompleted -= _workerTrans_RunWorkerCompleted;
                    _workerTrans.DoWork -= _workerTrans_DoWork;
                    _workerTrans.Dispose();
                    _workerTrans = null;
                }

                // Any of these dirty editors triggers a Yes/No prompt naming the customer; Yes
                // runs SaveContract and a failed save keeps the window open, No closes without
                // saving.
                if (vehicleEdit.IsDirty || customerEdit.IsDirty || employeeEdit.IsDirty || unitEdit.IsDirty || notesCtrl.IsDirty || alternateList.IsDirty ||
                    authorizedList.IsDirty || fingerprint.IsDirty || photoCtrl.IsDirty) {
                    var result =
                        App.MessageBoxShow(
                            string.Format("The contract for {0} has changed.  Save Changes?",
                                          Contract.Entity.IsBusiness
                                              ? Contract.Entity.BusinessName
                                              : string.Format("{0} {1}", Contract.Entity.FirstName, Contract.Entity.LastName)),
                            Application.Current.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo,
                            MessageBoxImage.Question, MessageBoxResult.Yes);
                    if (result == MessageBoxResult.Cancel) {
                        e.Cancel = true;
                        return;
                    }
                    if (result == MessageBoxResult.Yes && !SaveContract()) {
                        e.Cancel = true;
                        return;
                    }
                }

                // Runs only once the close is going ahead: editors are released, the page view is
                // posted and focus returns to the main window.
                customerEdit.UnInit();
                employeeEdit.UnInit();
                aiw.PostPageView();
                Application.Current.MainWindow.Focus();
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Binds every editor and control to Contract and Location, starts the comments worker, and
        /// sets button visibility by contract state; errors in either part are logged and loading
        /// stops there.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            try {
                Icon = Owner.Icon;
                insurCtrl.contract = Contract;
                buttons.EnableFinish = true;
                // Spanish menu text is longer, so the unit number and location use a smaller
                // 8-point font instead of 12.
                if (((MainWindow)Application.Current.MainWindow).menuItemLangSpanish.IsChecked) {
                    unitItemCtrl.textItemNumber.FontSize = 8;
                    unitItemCtrl.textItemLocation.FontSize = 8;
                }
                else {
                    unitItemCtrl.textItemNumber.FontSize = 12;
                    unitItemCtrl.textItemLocation.FontSize = 12;
                }
                try {
                    // Nothing is bound in the designer, where no contract is available.
                    if (DesignerProperties.GetIsInDesignMode(this))
                        return;

                    // The access code is captured only once, so a later load cannot overwrite the
                    // code the gate update must report as previous.
                    if (_previousAccessCode == null || _previousAccessCode == string.Empty)
                        _previousAccessCode = Contract.AccessCode;

                    DataContext = Contract;

                    if (Contract == null)
                        return;

                    var convertEntityNameConverter = new EntityNameConverter();
                    // The two ledger radio buttons are labelled with the entity's display name and
                    // the unit name.
                    radioEntity.Content = string.Format("History For {0}", convertEntityNameConverter.Convert(Contract.Entity, typeof(string), null, System.Globalization.CultureInfo.CurrentCulture));
                    radioContract.Content = string.Format("History For Unit {0}", Contract.Unit.Name);

                    // Late steps are read here on the UI thread and handed to
                    // contractDetailControl by the comments worker's completion handler.
                    _lateSteps = Contract.BillingPlan.LateGroup.LateSteps;

                    if (Contract.Vehicle == null)
                        Contract.Vehicle = new _VehicleInfo();

                    // Non-vehicle units lose the vehicle tab; it is kept so
                    // tabitem_LostKeyboardFocus can reinsert it.
                    if (Contract.Unit.IsVehicle == false) {
                        _tempVehicleTabItem = tabitemVehicle;
                        tabMain.Items.Remove(tabitemVehicle);
                    }

                    customerEdit.Entity = Contract.Entity;
                    unitEdit.Space = Contract.Unit;
                    vehicleEdit.Vehicle = Contract.Vehicle;

                    contractDetailControl.ContractToEdit = Contract;
                    contractDetailControl.Location = Location;

                    if (Location != null)
                        authorizedList.Location = Location;

                    // The employer editor needs an entity, so an empty one is created when the
                    // customer has no employer.
                    if (Contract.Entity.Employer == null || Contract.Entity.Employer.Length == 0)
                        Contract.Entity.Employer = new[] { new _Entity() };

                    employeeEdit.Entity = Contract.Entity.Employer[0];

                    alternateList.EntityList = Contract.Alternates;
                    authorizedList.EntityList = Contract.AuthorizedAccess;

                    // The decline-alternate checkbox of the authorized list is hidden in this
                    // window.
                    authorizedList.checkDeclineAlt.Visibility = Visibility.Hidden;

                    notesCtrl.Entity = Contract.Entity;
                    notesCtrl.ContractId = Contract.ContractId;

                    transCtrl.Contract = Contract;
                    transCtrl.Location = Location;
                    transCtrl.ShowEntityTransaction = false;

                    // _contractId must be set before RunWorkerAsync, because the worker reads it
                    // instead of Contract.
                    _contractId = Contract.ContractId;
                    // WaitCursorChange() here is undone by WaitCursorChange(true) in
                    // _worker_RunWorkerCompleted.
                    App.WaitCursorChange();
                    Cursor = Cursors.AppStarting;
                    _worker.RunWorkerAsync();

                    contractActivities.Contract = Contract;
                    alternateList.Contract = Contract;
                    // A contract whose move-out date and active end have both passed, or whose
                    // unit is reserved, hides move-out and transfer, and hides payment too when
                    // the balance is zero or a credit.
                    if (Contract.MovedOut < DateTime.Now && Contract.ActiveEnd < DateTime.Now) {
                        contractActivities.buttonMoveOut.Visibility = Visibility.Hidden;

                        if (Contract.Balance <= 0)
                            contractActivities.buttonPayment.Visibility = Visibility.Hidden;

                        contractActivities.buttonTransfer.Visibility = Visibility.Hidden;
                    }
                    else if (Contract.Unit.Status == EnumUnitStatus.Reserved) {
                        contractActivities.buttonMoveOut.Visibility = Visibility.Hidden;

                        if (Contract.Balance <= 0)
                            contractActivities.buttonPayment.Visibility = Visibility.Hidden;

                        contractActivities.buttonTransfer.Visibility = Visibility.Hidden;
                    }
                    fingerprint.ContractId = Contract.ContractId;
                    // The customer's business name, or "Last, First", is appended to the window
                    // title.
                    Title += Contract.Entity.IsBusiness
                                ? Contract.Entity.BusinessName
                                : string.Format("{0}, {1}", Contract.Entity.LastName, Contract.Entity.FirstName);

                    // Assigning entities to the editors can mark them dirty, so the flags are
                    // cleared here; otherwise closing an untouched window would prompt to save.
                    vehicleEdit.IsDirty = false;
                    customerEdit.IsDirty = false;
                    notesCtrl.IsDirty = false;
                    contractDetailControl.bGateWasModified = false;

                    // A customer alert is shown modally while loading, so the user sees it before
                    // working on the contract.
                    if (!string.IsNullOrEmpty(Contract.Entity.Alerts)) {
                        AlertWindow win = new AlertWindow { Owner = this, AlertText = Contract.Entity.Alerts };
                        Application.Current.Dispatcher.Invoke(() => win.ShowDialog());
                    }

                    customerEdit.Location = Location;

                    // Insurance products for the current facility are fetched synchronously on the
                    // UI thread for the insurance control.
                    insurCtrl.InsuranceItems = App.estClient.GetProductsForByType(Properties.Settings.Default.CurrentFacility, Guid.Empty, EnumProductTypes.Insurance, true, false, App.RegistrationAuthorization);

                    //make sure that controls applicable only to certain selections are hidden
                    insurCtrl.listInsuranceOptions.IsEnabled = insurCtrl.textBlockSelfInsuredInsertDocStatus.IsEnabled = insurCtrl.buttonSelfInsuredInsertDoc.IsEnabled = insurCtrl.buttonSignOnCustomerScreen.IsEnabled = insurCtrl.buttonCancelSignature.IsEnabled = false;
                    insurCtrl.textBlockSelfInsuredInsertDocStatus.Visibility = insurCtrl.buttonSelfInsuredInsertDoc.Visibility = Visibility.Hidden;
                }
                catch (Exception ex) {
                    App.LogError(ex);
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        #endregion
    }
}
