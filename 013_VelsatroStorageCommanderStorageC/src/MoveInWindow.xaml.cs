/*
 * Runs the move-in screen: the user picks units, fills in the customer, vehicle, alternate,
 * insurance, merchandise and billing tabs, then pays and finishes. Each selected unit gets a
 * MoveInBilling tab with its own _CartContainer. The window's MoveIn cart holds the shared data
 * and receives the tabs' summed transactions and totals after each recalculation. Background
 * workers started in Window_Loaded load lookups, lease settings and copied contract data, and a
 * do-not-rent search runs when the customer tab is left. FinishButton_Clicked checks input,
 * records payment transactions and submits the move-in, then ProcessMoveInResponse and
 * ShowReceipts handle gates, photos, notes and documents.
 */
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Editors.Primitives;
using Velsatro.Financial.Processing;
using Velsatro.Interact.Gates;
using Velsatro.Map.Wpf;
using Velsatro.StorageCommander.StorageCommanderV5.Activities;
using Velsatro.StorageCommander.StorageCommanderV5.Activities.Classes;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Check = Velsatro.StorageCommander.ConfigurationManager.ESTServices.Check;
using AccountType = Velsatro.StorageCommander.ConfigurationManager.ESTServices.AccountType;
using CreditCard = Velsatro.StorageCommander.ConfigurationManager.ESTServices.CreditCard;
using DebitCard = Velsatro.StorageCommander.ConfigurationManager.ESTServices.DebitCard;
using Velsatro.StorageCommander.StorageCommanderV5.Misc;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.NetworkInformation;
using System.Printing;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for MoveInWindow.xaml
    /// </summary>
    public partial class MoveInWindow : Window
    {
        /// <summary>
        /// Carries the inputs and the growing output of the do-not-rent search between the UI
        /// thread and _workerDNR. It holds the entity whose last name and phones are searched, the
        /// facility ids to search, and the list of matching contracts that _workerDNR_DoWork
        /// rebuilds after each search and finally returns as e.Result.
        /// </summary>
        public class SearchObject
        {
            /// <summary>
            /// Starts null when tabMain_SelectionChanged builds the object. The DoWork handler
            /// replaces it with a new array after each successful search, so it only ever holds
            /// contracts flagged DoNotRent.
            /// </summary>
            public _ContractListItem[] _contractListItems { get; set; }
            /// <summary>
            /// The same entity object the MoveIn contract references, assigned directly in
            /// tabMain_SelectionChanged. Its LastName and Phones drive the searches.
            /// </summary>
            public _Entity _entity { get; set; }
            /// <summary>
            /// Ids of every entry in Locations, so matches are searched across all facilities and
            /// not only the current one.
            /// </summary>
            public Guid[] _locationList { get; set; }
        }

        #region globals

        /// <summary>
        /// Copy flags read by CopyExistingContractInfo; each one set true asks _workerCopy to fetch
        /// that kind of data from gExistingContractId. InitData, called by both constructors,
        /// resets all four to false. A caller must therefore set them after construction and before
        /// Window_Loaded starts the copy.
        /// </summary>
        public bool CopyAutoPay;
        public bool CopyComments;
        public bool CopyFingerprints;
        public bool CopyPhotos;
        /// <summary>
        /// Source contract for the copy. Guid.Empty turns copying off even when flags are set. It
        /// is snapshotted into _gExistingContractId just before the worker starts.
        /// </summary>
        public Guid gExistingContractId;
        /// <summary>
        /// Reserved contract being converted. When it is not empty, CreateTabItem gives each new
        /// billing cart this id in place of the fresh Guid from CreateEmptyCart, on the contract,
        /// the transaction cart and the payment alike.
        /// </summary>
        public Guid gOriginalReservedContractId;
        /// <summary>
        /// Unit held by that reservation. When a submitted cart targets a different unit,
        /// FinishButton_Clicked fetches this unit and saves it back as Available before submitting.
        /// </summary>
        public Guid gOriginalReservedUnitId;
        /// <summary>
        /// Insurance product picked in insurCtrl, captured when the insurance tab loses focus. Null
        /// means none was picked, which the insurance checks in tabMain_SelectionChanged treat as
        /// missing unless the tenant is self-insured.
        /// </summary>
        public _Products selectedInsuranceItem;

        /// <summary>
        /// Dependency-property wrapper; the value is stored in AlternateProperty so that XAML
        /// bindings can read and observe it.
        /// </summary>
        public _Entity Alternate
        {
            get { return (_Entity)GetValue(AlternateProperty); }
            set { SetValue(AlternateProperty, value); }
        }

        /// <summary>
        /// Registered without metadata, so the value starts as null.
        /// </summary>
        public static DependencyProperty AlternateProperty = DependencyProperty.Register("Alternate",
            typeof(_Entity), typeof(MoveInWindow));
        /// <summary>
        /// Filled on the worker thread by _workerCopy_DoWork and moved into the master contract by
        /// _workerCopy_RunWorkerCompleted, which then clears it.
        /// </summary>
        private _TokenizedCreditCard _autoPayInfo;
        /// <summary>
        /// Hand-off slot for lease settings: Window_Loaded seeds it from MoveIn.BlueMoon,
        /// _workerBlueMoon_DoWork replaces it with the service's prepared settings, and the
        /// completed handler writes it back to MoveIn.BlueMoon and nulls it.
        /// </summary>
        private BlueMoonSettings _bluemoon;

        /// <summary>
        /// Billing plans set by the caller and handed to every billing tab in CreateTabItem.
        /// </summary>
        public _BillingPlan[] BillPlans
        {
            get { return (_BillingPlan[])GetValue(BillPlansProperty); }
            set { SetValue(BillPlansProperty, value); }
        }

        public static DependencyProperty BillPlansProperty = DependencyProperty.Register("BillPlans",
            typeof(_BillingPlan[]), typeof(MoveInWindow));
        /// <summary>
        /// Shared by two workers: _worker stores the prospect's comments here and _workerCopy
        /// stores the existing contract's comments here. Each completed handler pushes the array
        /// into notesCtrl and then nulls the field.
        /// </summary>
        private _Comment[] _comments;
        /// <summary>
        /// Set only by the constructor that takes an existing prospect. When it is non-null
        /// FinishButton_Clicked submits the first tab as EnumMoveInType.ExistingContact and marks
        /// the contact Converted on success; _worker_DoWork also loads its comments.
        /// </summary>
        private _Contact _contact;
        /// <summary>
        /// Fetched by _workerCopy_DoWork when the Fingerprints flag is set.
        /// </summary>
        private _Fingerprint[] _fingerprints;
        /// <summary>
        /// Worker-side copy of gExistingContractId, taken just before RunWorkerAsync so the
        /// background thread reads a value fixed for that run.
        /// </summary>
        private Guid _gExistingContractId;
        /// <summary>
        /// Facility id used for the source and reason lookups in _worker_DoWork. Window_Loaded sets
        /// it before starting _worker.
        /// </summary>
        private Guid _locationId;
        /// <summary>
        /// Photos copied from the existing contract. Their ObjectId is reset to Guid.Empty on the
        /// worker thread before they reach photoCtrl, and ProcessMoveInResponse later sets their
        /// OwnerId to the new contract.
        /// </summary>
        private _BinaryObject[] _photos;
        /// <summary>
        /// Marketing lists loaded by _worker. CreateTabItem copies whatever they hold at that
        /// moment, and _worker_RunWorkerCompleted copies them again into every existing tab, so
        /// tabs built before the lookups finished still receive them.
        /// </summary>
        private _DescriptionListItem[] _sources, _reasons, _categories;
        /// <summary>
        /// _worker loads lookups, _workerBlueMoon prepares lease settings, _workerCopy copies
        /// existing contract data, and _workerDNR runs the do-not-rent search. Window_Closing
        /// detaches and disposes each one, and cancels the close while any of the first three is
        /// still busy.
        /// </summary>
        private BackgroundWorker _worker, _workerBlueMoon, _workerCopy, _workerDNR;
        /// <summary>
        /// Created in Window_Loaded; Window_Closing posts its page view as the window closes.
        /// </summary>
        private ApplicationInsightWindow aiw;
        /// <summary>
        /// Do-not-rent matches found by _workerDNR. Its completed handler sets this and then loads
        /// each listed contract in full for DoNotRentWindow.
        /// </summary>
        public _ContractListItem[] ContractListItems
        {
            get { return (_ContractListItem[])GetValue(ContractListItemsProperty); }
            set { SetValue(ContractListItemsProperty, value); }
        }

        public static DependencyProperty ContractListItemsProperty = DependencyProperty.Register("ContractListItems",
            typeof(_ContractListItem[]), typeof(MoveInWindow));
        public _Products[] AssociatedProducts;

        /// <summary>
        /// Gets or sets an array of insurance items for sale at the current facility.
        /// </summary>
        private _Products[] insuranceItems;
        /// <summary>
        /// Window-level flag meaning the billing needs recalculating. Its metadata default is true,
        /// so the first timer tick on the billing tab triggers a recalculation. mb_IsDirtyChanged
        /// recomputes it from the tabs, the lost-focus handlers set it, and RecalculateAllContracts
        /// clears it.
        /// </summary>
        public bool IsDirty
        {
            get { return (bool)GetValue(IsDirtyProperty); }
            set { SetValue(IsDirtyProperty, value); }
        }

        /// <summary>
        /// PropertyMetadata(true) is what makes a new window start dirty.
        /// </summary>
        public static DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty",
            typeof(bool), typeof(MoveInWindow), new PropertyMetadata(true));
        /// <summary>
        /// Hides the inherited IsLoaded property. It becomes true only after VerifyCustomerInfo
        /// passes, and TimerRecalcTick uses it to stay quiet on the payment tab until the customer
        /// tab has been validated.
        /// </summary>
        private bool IsLoaded;
        /// <summary>
        /// Set by FinishButton_Clicked from the service response. When it is true, Window_Closing
        /// skips the discard prompt.
        /// </summary>
        private bool IsMoveInSuccessful;
        /// <summary>
        /// Facility for this move-in. Window_Loaded loads it from Settings.Default.CurrentFacility
        /// when the caller leaves it null. Many checks read its RequiredMoveInFields and
        /// AdditionalLogins flags, and the gate time zone and keypad defaults come from it.
        /// </summary>
        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location",
            typeof(_Location), typeof(MoveInWindow));
        /// <summary>
        /// All facilities, loaded in Window_Loaded. Every entry's id forms the do-not-rent search
        /// scope, and the array is passed to DoNotRentWindow.
        /// </summary>
        public _Location[] Locations
        {
            get { return (_Location[])GetValue(LocationsProperty); }
            set { SetValue(LocationsProperty, value); }
        }

        public static DependencyProperty LocationsProperty = DependencyProperty.Register("Locations",
            typeof(_Location[]), typeof(MoveInWindow));
        /// <summary>
        /// Master cart. It holds the entity, payment bucket, signatures, vehicle, alternates and
        /// lease settings, plus the combined transactions and totals of all billing tabs. The
        /// submitted carts are the tabs' own carts, with the shared parts copied in from here at
        /// finish time.
        /// </summary>
        public _CartContainer MoveIn
        {
            get { return (_CartContainer)GetValue(MoveInProperty); }
            set { SetValue(MoveInProperty, value); }
        }

        public static DependencyProperty MoveInProperty = DependencyProperty.Register("MoveIn",
            typeof(_CartContainer), typeof(MoveInWindow));
        /// <summary>
        /// Passed to each billing tab. Window_Loaded also counts its merchandise products and
        /// collapses the merchandise tab when there are none.
        /// </summary>
        public _Products[] Products
        {
            get { return (_Products[])GetValue(ProductsProperty); }
            set { SetValue(ProductsProperty, value); }
        }

        public static DependencyProperty ProductsProperty = DependencyProperty.Register("Products",
            typeof(_Products[]), typeof(MoveInWindow));
        /// <summary>
        /// Shared with unitSelector and with every billing tab.
        /// </summary>
        public _Size[] Sizes
        {
            get { return (_Size[])GetValue(SizesProperty); }
            set { SetValue(SizesProperty, value); }
        }

        public static DependencyProperty SizesProperty = DependencyProperty.Register("Sizes",
            typeof(_Size[]), typeof(MoveInWindow));
        /// <summary>
        /// Polls IsDirty every 250 ms on the UI thread; see TimerRecalcTick.
        /// </summary>
        private DispatcherTimer TimerRecalc;
        /// <summary>
        /// The Verify methods set this true while they run, and the branches of
        /// tabMain_SelectionChanged set it back to false. Several branches skip their checks while
        /// it is true, so a tab change made by a validator moving the selection back does not start
        /// another validation round.
        /// </summary>
        private bool IsVerifyingInput;

        /// <summary>
        /// Keeps the vehicle tab while it is out of tabMain, so it can be put back when a vehicle
        /// unit is selected again.
        /// </summary>
        private TabItem _tempVehicleTabItem;

        /// <summary>
        /// Units offered by unitSelector; set by the caller before the window loads.
        /// </summary>
        public _Space[] Units
        {
            get { return (_Space[])GetValue(UnitsProperty); }
            set { SetValue(UnitsProperty, value); }
        }

        public static DependencyProperty UnitsProperty = DependencyProperty.Register("Units",
            typeof(_Space[]), typeof(MoveInWindow));
        #endregion

        #region construction

        /// <summary>
        /// Defines a new move-in with an existing customer.
        /// </summary>
        /// <param name="contact"></param>
        /// <param name="contactEntity">The entity of the existing customer.</param>
        public MoveInWindow(_Contact contact, _Entity contactEntity)
        {
            // Errors in any step are logged and swallowed, so a failed constructor still yields a
            // window, possibly with only part of its state set.
            try
            {
                this.InitializeComponent();
                // The existing entity goes into customerEdit before InitData runs, because
                // CreateEmptyCart reads customerEdit.Entity; the new cart then shares this entity
                // instead of starting with a blank one.
                this.customerEdit.Entity = contactEntity;
                // Only the first employer is edited.
                if (contactEntity.Employer.Length > 0)
                    this.employeeEdit.Entity = contactEntity.Employer[0];
                this._contact = contact;
                // InitData replaces MoveIn with a fresh cart, so the contact-specific values below
                // must be written after it or they would land on a discarded cart.
                this.InitData();
                this.MoveIn.TransactionCart.Contract.ContactOrigin = this._contact.Type;
                this.MoveIn.TransactionCart.Contract.SourceId = this._contact.SourceId;
                this.MoveIn.TransactionCart.Contract.CategoryId = this._contact.CategoryId;
                // The contact's id is used as the contract id on the transaction cart, the
                // contract and the payment, keeping the three in step as CreateEmptyCart does with
                // its fresh Guid. CreateTabItem later looks up the stored contract by this id.
                this.MoveIn.TransactionCart.ContractId = contact.ContactId;
                this.MoveIn.TransactionCart.Contract.ContractId = contact.ContactId;
                this.MoveIn.Payment.ContractId = contact.ContactId;
                this.MoveIn.TransactionCart.Contract.Entity = contactEntity;
                this.MoveIn.TransactionCart.Contract.EntityId = contactEntity.EntityId;
                this.MoveIn.TransactionCart.Contract.Source = contact.Source;
                this.IsVerifyingInput = false;
                // The recalculation timer starts last, once the cart and controls are in place.
                TimerRecalcInit();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Defines a move-in with a new customer.
        /// </summary>
        public MoveInWindow()
        {
            // Same pattern as the other constructor: any exception is logged and the window is
            // still created.
            try
            {
                this.InitializeComponent();
                this.InitData();
                // A saved default contact type is applied to new customers. An unknown name makes
                // Enum.Parse throw, which the inner catch logs, leaving the default origin in
                // place.
                if (!string.IsNullOrEmpty(Properties.Settings.Default.ContactType))
                {
                    try
                    {
                        this.MoveIn.TransactionCart.Contract.ContactOrigin =
                            (EnumContactTypes)Enum.Parse(typeof(EnumContactTypes),
                                Properties.Settings.Default.ContactType);
                    }
                    catch (Exception ex)
                    {
                        App.LogError(ex);
                    }
                }
                // Every date on a new customer's entity and vehicle gets the same fixed early
                // placeholder through one chained assignment. This overrides the noon-today
                // vehicle dates that CreateEmptyCart set.
                this.MoveIn.TransactionCart.Contract.Entity.DriversLicenseExpiration =
                    this.MoveIn.TransactionCart.Contract.Vehicle.BoatInsuranceExpiration =
                    this.MoveIn.TransactionCart.Contract.Vehicle.BoatRegistrationExpiration =
                    this.MoveIn.TransactionCart.Contract.Vehicle.InsuranceExpiration =
                    this.MoveIn.TransactionCart.Contract.Vehicle.RegistrationExpiration =
                    this.MoveIn.TransactionCart.Contract.Vehicle.TrailerInsuranceExpiration =
                    this.MoveIn.TransactionCart.Contract.Vehicle.TrailerLicenseExpiration =
                    this.MoveIn.TransactionCart.Contract.Entity.Birthday =
                        new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Local);
                // Expiration becomes the start of the year 100 years ahead, overriding the
                // one-year expiration from CreateEmptyCart.
                this.MoveIn.TransactionCart.Contract.ExpirationDate =
                    new DateTime(DateTime.Now.Year + 100, 1, 1, 0, 0, 0, DateTimeKind.Local);
                this.IsVerifyingInput = false;
                TimerRecalcInit();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// When true, Window_Closing skips the discard prompt. The do-not-rent flow sets it before
        /// closing the window, and Window_Loaded resets it to false.
        /// </summary>
        public bool bCloseSilent { get; set; }

        #endregion
        #region methods

        /// <summary>
        /// Kicks off a worker thread to copy the existing contracts photo, fingerprint, comments, and autopay information.
        /// </summary>
        public void CopyExistingContractInfo()
        {
            // Nothing runs unless at least one copy flag is set and a source contract id is known.
            try
            {
                if (CopyPhotos == true || CopyFingerprints == true || CopyComments == true || CopyAutoPay == true)
                {
                    if (gExistingContractId != Guid.Empty)
                    {
                        // The worker and its handlers are created once and reused on later calls.
                        if (this._workerCopy == null)
                        {
                            this._workerCopy = new BackgroundWorker();
                            this._workerCopy.DoWork += _workerCopy_DoWork;
                            this._workerCopy.RunWorkerCompleted += _workerCopy_RunWorkerCompleted;
                        }
                        this._gExistingContractId = this.gExistingContractId;
                        // The flags travel to the worker as a name-keyed dictionary, so DoWork
                        // reads the values captured at this moment rather than the live public
                        // fields.
                        Dictionary<string, bool> uidicPassToDoWork = new Dictionary<string, bool>()
                        {
                            {"Comments", CopyComments },
                            {"Fingerprints", CopyFingerprints },
                            {"Photos", CopyPhotos },
                            {"AutoPay", CopyAutoPay }
                        };
                        this._workerCopy.RunWorkerAsync(uidicPassToDoWork);
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Recomputes every billing tab and refreshes the master cart. Only the first tab receives
        /// the merchandise cart, so merchandise is billed once however many units are selected.
        /// Afterwards the tabs' transactions and totals are pulled into MoveIn, the customer
        /// display is refreshed, and both dirty flags are cleared so TimerRecalcTick stops
        /// triggering recalculations.
        /// </summary>
        public void RecalculateAllContracts()
        {
            try
            {
                Cursor cursor = this.Cursor;
                // AppStarting shows while the tabs recalculate.
                this.Cursor = Cursors.AppStarting;
                int tabIndex = 0;
                foreach (TabItem tabItem in this.tabContracts.Items)
                {
                    // tabIndex++ == 0 is true only on the first pass: with three tabs, index 0
                    // gets the cart and indexes 1 and 2 do not.
                    if (tabIndex++ == 0)
                        ((MoveInBilling) tabItem.Content).MoveIn.TransactionCart.Cart =
                            this.merchCtrl.ShoppingCart;
                    ((MoveInBilling) tabItem.Content).ReCalculate();
                }
                // Order matters: transactions are gathered from the freshly recalculated tabs
                // before UpdateTotals sums their totals, and the customer display is refreshed
                // last with the final figures.
                this.UpdateCalulatedTransactions();
                this.UpdateTotals();
                this.UpdateCustomerWindow();
                // Clearing both flags here is what stops the 250 ms timer from recalculating again
                // on its next tick.
                if (this.merchCtrl.IsDirty)
                    this.merchCtrl.IsDirty = false;
                if (this.IsDirty)
                    this.IsDirty = false;
                this.Cursor = cursor;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on a worker thread and only writes fields; the UI controls are touched later in
        /// _worker_RunWorkerCompleted. Insurance products and categories are looked up by
        /// Settings.Default.CurrentFacility, sources and reasons by _locationId. Any failure is
        /// logged and leaves the fields that were not yet filled at their previous values.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                this.insuranceItems = App.estClient.GetProductsForByType(Settings.Default.CurrentFacility,
                    Guid.Empty, EnumProductTypes.Insurance, true, false, App.RegistrationAuthorization);
                this._sources = App.estClient.GetContractSourceListFor(new Guid[1]
                    {
                        this._locationId
                    }, EnumMarketType.Source, App.RegistrationAuthorization);
                this._reasons = App.estClient.GetContractSourceListFor(new Guid[1]
                    {
                        this._locationId
                    }, EnumMarketType.Reason, App.RegistrationAuthorization);
                this._categories = App.estClient.GetContractSourceListFor(new Guid[1]
                    {
                        Settings.Default.CurrentFacility
                    }, EnumMarketType.Category, App.RegistrationAuthorization);
                // Only an existing prospect with a real id has comments to bring over; the
                // new-customer constructor leaves _contact null.
                if (this._contact != null && this._contact.ContactId != Guid.Empty)
                    this._comments = App.estClient.GetComments(this._contact.ContactId, true, false, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread after the lookups. With no insurance products, null or empty, the
        /// insurance tab is removed; otherwise the control is given the products, no selection and
        /// the master cart. Then the marketing lists reach every billing tab, and any prospect
        /// comments reach notesCtrl.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (this.insuranceItems == null)
                    this.tabMain.Items.Remove(this.tabitemInsurance);
                else if (this.insuranceItems.Length == 0)
                {
                    this.tabMain.Items.Remove(this.tabitemInsurance);
                }
                else
                {
                    this.insurCtrl.InsuranceItems = this.insuranceItems;
                    // Index -1 leaves no premium chosen, so the insurance checks still demand a
                    // choice or self-insurance.
                    this.insurCtrl.listInsuranceOptions.SelectedIndex = -1;
                    this.insurCtrl.Cart = this.MoveIn;
                }
                // Tabs built before the lookups arrived received null lists from CreateTabItem;
                // this fills them in.
                if (this.tabContracts.Items.Count > 0)
                {
                    foreach (TabItem tabItem in this.tabContracts.Items)
                    {
                        ((MoveInBilling) tabItem.Content).Reasons = this._reasons;
                        ((MoveInBilling) tabItem.Content).Sources = this._sources;
                        ((MoveInBilling) tabItem.Content).Categories = this._categories;
                    }
                }
                // Clearing the shared field after the hand-off means
                // _workerCopy_RunWorkerCompleted, which reads the same field, only sees comments
                // it fetched itself.
                if (this._comments == null)
                    return;
                this.notesCtrl.Comments = this._comments;
                this._comments = null;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Sends the seeded lease settings to the service and stores what comes back in the same
        /// field. If the call throws, the seeded settings stay in the field and the completed
        /// handler still applies them.
        /// </summary>
        private void _workerBlueMoon_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                this._bluemoon = App.estClient.GetLeaseDocumentsPrep(this._bluemoon, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread once the lease settings are ready.
        /// </summary>
        private void _workerBlueMoon_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // RestoreBlueMoonSelection takes the field by ref, so it can adjust or replace the
                // settings before they are assigned to MoveIn.
                App.RestoreBlueMoonSelection(ref this._bluemoon);
                this.MoveIn.BlueMoon = this._bluemoon;
                // Nulled after the hand-off so the slot holds nothing between runs.
                this._bluemoon = (BlueMoonSettings)null;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Fetches each kind of data whose flag is true in the dictionary from
        /// CopyExistingContractInfo, all from _gExistingContractId. A missing key counts as false
        /// because TryGetValue fails. Results stay in fields for the completed handler; any
        /// exception is logged and stops the remaining fetches.
        /// </summary>
        private void _workerCopy_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (e.Argument is Dictionary<string, bool> dictionary)
                {
                    if (dictionary.TryGetValue("Comments", out bool copyComments) && copyComments)
                        this._comments = App.estClient.GetComments(this._gExistingContractId, true, false, App.RegistrationAuthorization);

                    if (dictionary.TryGetValue("Photos", out bool copyPhotos) && copyPhotos)
                    {
                        // Images only; the two boolean arguments are the same ones the other
                        // fetches in this file pass.
                        this._photos = App.estClient.GetBinaryObjectsFor(this._gExistingContractId, EnumBinaryObjectTypes.Images, true, false, App.RegistrationAuthorization);
                        if (this._photos != null && this._photos.Length != 0)
                        {
                            // Clearing ObjectId detaches each photo from its stored record on the
                            // old contract; ProcessMoveInResponse later sets OwnerId to the new
                            // contract before saving.
                            foreach (_BinaryObject photo in this._photos)
                                photo.ObjectId = Guid.Empty;
                        }
                    }
                    if (dictionary.TryGetValue("Fingerprints", out bool copyFingerprints) && copyFingerprints)
                        this._fingerprints = App.estClient.GetFingerprintsFor(this._gExistingContractId, App.RegistrationAuthorization);
                    if (dictionary.TryGetValue("AutoPay", out bool copyAutoPay) && copyAutoPay)
                        this._autoPayInfo = App.estClient.GetAutoPayInfoFor(this._gExistingContractId, App.RegistrationAuthorization);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Moves each non-empty result into its control and clears the field. The early return on
        /// null auto-pay info comes last, so it never skips the comments or photos above it.
        /// </summary>
        private void _workerCopy_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // An empty comment array is left in the field rather than replacing what notesCtrl
                // already shows.
                if (this._comments != null && this._comments.Length > 0)
                {
                    this.notesCtrl.Comments = this._comments;
                    this._comments = null;
                }
                if (this._photos != null && this._photos.Length > 0)
                {
                    this.photoCtrl.Photos = this._photos;
                    this._photos = null;
                }
                if (this._autoPayInfo == null)
                    return;
                // The copied card details go onto the master contract; FinishButton_Clicked
                // registers them under the new contract when CopyAutoPay is set and the auto-bill
                // box is not checked.
                this.MoveIn.TransactionCart.Contract.AutoPayInfo = this._autoPayInfo;
                this._autoPayInfo = (_TokenizedCreditCard)null;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Searches contracts across all facilities for do-not-rent matches to the new customer:
        /// first by last name, then by each phone number of a usable length. Each search adds only
        /// contracts flagged DoNotRent that are not already listed, keyed by ContractId. e.Result
        /// is set only when at least one match was found, so a null result tells the completed
        /// handler there is nothing to show.
        /// </summary>
        private void _workerDNR_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The argument is the SearchObject built in tabMain_SelectionChanged.
                SearchObject so = e.Argument as SearchObject;
                Response_Search search = null;
                try
                {
                    // A last name of "test", in any case and ignoring surrounding spaces, ends the
                    // whole search, phones included, and leaves e.Result null.
                    if (String.Compare(so._entity.LastName.Trim(), "test", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        return;
                    }
                    // Names shorter than four characters after trimming are not searched: "Lee"
                    // (3) skips the name search while "Lees" (4) runs it. The phone searches below
                    // still run either way.
                    if (so._entity.LastName.Trim().Length >= 4)
                    {
                        search = App.estClient.SearchOnContractInfo(so._locationList, so._entity.LastName,
                        App.RegistrationAuthorization);
                    }
                    else
                    {
                        search = null;
                    }
                }
                catch (Exception ex)
                {
                    App.LogError(ex);
                }
                // A failed, empty or skipped name search adds nothing and falls through to the
                // phone searches.
                if (search != null && search.Success && search.Contracts != null && search.Contracts.Length > 0)
                {
                    // Both branches apply the same merge; they differ only in whether the list
                    // starts from earlier matches or from empty.
                    if (so._contractListItems != null && so._contractListItems.Length > 0)
                    {
                        List<_ContractListItem> items = new List<_ContractListItem>(so._contractListItems);
                        foreach (_ContractListItem contract in search.Contracts)
                        {
                            bool itemFound = false;
                            foreach(_ContractListItem item in items)
                            {
                                if (item.ContractId == contract.ContractId)
                                {
                                    itemFound = true;
                                    break;
                                }
                            }
                            // A contract is skipped if its ContractId is already listed, if the
                            // list already contains it, or if it is not flagged DoNotRent. Only
                            // new do-not-rent contracts reach Add.
                            if (itemFound == true || (items.Contains(contract) || !contract.DoNotRent))
                                continue;
                            items.Add(contract);
                        }
                        // The list is turned back into an array on the shared object so the phone
                        // searches continue from these matches.
                        so._contractListItems = items.ToArray();
                        search = (Response_Search)null;
                    }
                    else
                    {
                        List<_ContractListItem> items = new List<_ContractListItem>();
                        foreach (_ContractListItem contract in search.Contracts)
                        {
                            bool itemFound = false;
                            foreach (_ContractListItem item in items)
                            {
                                if (item.ContractId == contract.ContractId)
                                {
                                    itemFound = true;
                                    break;
                                }
                            }
                            if (itemFound == true || (items.Contains(contract) || !contract.DoNotRent))
                                continue;
                            items.Add(contract);
                        }
                        so._contractListItems = items.ToArray();
                        search = (Response_Search)null;
                    }
                }
                // Each phone is searched on its own, and matches from all of them accumulate into
                // the same list.
                if (so._entity.Phones != null && so._entity.Phones.Length > 0)
                {
                    foreach (_PhoneNumber phone in so._entity.Phones)
                    {
                        try
                        {
                            // Only numbers of exactly 7, 10 or 11 characters are searched; a
                            // four-character extension is not. Length counts every character of
                            // the stored string, so separators in a formatted number count toward
                            // it.
                            if(phone != null && phone.Number != null &&
                                (phone.Number.Length == 7 || phone.Number.Length == 10 || phone.Number.Length == 11))
                            {
                                // No reason to search on all phone numbers. 10 digit numbers should be enough to find
                                // a match. 7 digit is just local. Any 1 digit should match with any phone number if we were to
                                // search on all phone numbers.
                                search = App.estClient.SearchOnContractInfo(so._locationList, phone.Number,
                            App.RegistrationAuthorization);
                            }
                            else
                            {
                                // Resetting to null keeps the previous phone's result from being
                                // merged again for this phone.
                                search = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            App.LogError(ex);
                        }
                        // A successful phone search is merged by the same rules as the name
                        // search.
                        if (search != null && search.Success)
                        {
                            if (so._contractListItems != null && so._contractListItems.Length > 0)
                            {
                                List<_ContractListItem> items = new List<_ContractListItem>(so._contractListItems);
                                foreach (_ContractListItem contract in search.Contracts)
                                {
                                    bool itemFound = false;
                                    foreach (_ContractListItem item in items)
                                    {
                                        if (item.ContractId == contract.ContractId)
                                        {
                                            itemFound = true;
                                            break;
                                        }
                                    }
                                    if (itemFound == true || (items.Contains(contract) || !contract.DoNotRent))
                                        continue;
                                    items.Add(contract);
                                }
                                so._contractListItems = items.ToArray();
                                search = null;
                            }
                            else
                            {
                                List<_ContractListItem> items = new List<_ContractListItem>();
                                foreach (_ContractListItem contract in search.Contracts)
                                {
                                    bool itemFound = false;
                                    foreach (_ContractListItem item in items)
                                    {
                                        if (item.ContractId == contract.ContractId)
                                        {
                                            itemFound = true;
                                            break;
                                        }
                                    }
                                    if (itemFound == true || (items.Contains(contract) || !contract.DoNotRent))
                                        continue;
                                    items.Add(contract);
                                }
                                so._contractListItems = items.ToArray();
                                search = null;
                            }
                        }
                    }
                }
                // Only a non-empty list becomes the result.
                if (so._contractListItems != null && so._contractListItems.Length > 0)
                    e.Result = so._contractListItems;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// On the UI thread, loads every matched contract in full and shows them in
        /// DoNotRentWindow. If the user confirms that window and then agrees to cancel, this window
        /// closes without the discard prompt.
        /// </summary>
        private void _workerDNR_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A null result means no do-not-rent match, so nothing is shown.
                if (e.Result == null)
                    return;
                // Blocks the UI thread for half a second before the results are shown.
                Thread.Sleep(500);
                this.ContractListItems = (_ContractListItem[])e.Result;
                if (this.ContractListItems?.Length > 0)
                {
                    List<_Contract> contractList = (List<_Contract>)null;
                    foreach (_ContractListItem contractListItem in this.ContractListItems)
                    {
                        // Items with an empty ContractId are not fetched.
                        if (!(contractListItem.ContractId == Guid.Empty))
                        {
                            try
                            {
                                // The first fetch seeds the list with the whole returned array;
                                // later fetches add only element 0 of theirs.
                                _Contract[] contracts = App.estClient.GetContracts(contractListItem.ContractId, true, true, App.RegistrationAuthorization);
                                if (contractList != null)
                                    contractList.Add(contracts[0]);
                                else
                                    contractList = contracts.ToList();
                                contracts = null;
                            }
                            catch (Exception ex)
                            {
                                App.LogError(ex);
                            }
                        }
                    }
                    if (this != null)
                    {
                        DoNotRentWindow dnrw = new DoNotRentWindow()
                        {
                            Owner = (Window)this,
                            Contracts = contractList.ToArray(),
                            Locations = this.Locations
                        };
                        // ShowDialog blocks until the user closes the do-not-rent window, after
                        // which DialogResult is read.
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            dnrw.ShowDialog();
                        });

                        // Both conditions are needed: the do-not-rent window must return true and
                        // the user must then answer Yes.
                        if (dnrw.DialogResult == true && App.MessageBoxShow("Would you like to cancel the current Move-In?", "Cancel", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {
                            // bCloseSilent makes Window_Closing skip its discard prompt.
                            this.bCloseSilent = true;
                            this.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void btnChangeUnitAttribute_Click(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Adds one photo to the selected inventory item by rebuilding its Images array with the
        /// new image appended. Nothing is saved to the service here; the control is only marked
        /// dirty, and SaveInventory stores the item after a successful move-in.
        /// </summary>
        private void buttonAddInvImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.unitInventoryCtrl.listItems.Items != null &&
                    this.unitInventoryCtrl.listItems.Items.Count > 0 &&
                    this.unitInventoryCtrl.listItems.SelectedItem != null)
                {
                    NewPhoto newPhoto = new NewPhoto();
                    newPhoto.Owner = (Window)this;
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        newPhoto.ShowDialog();
                    });

                    // Only a confirmed photo dialog adds anything.
                    if (newPhoto.DialogResult == true)
                    {
                        List<_BinaryObject> list = new List<_BinaryObject>();
                        if (((_InventoryItem)this.unitInventoryCtrl.listItems.SelectedItem).Images != null && ((_InventoryItem)this.unitInventoryCtrl.listItems.SelectedItem).Images.Length > 0)
                            list.AddRange(((_InventoryItem)this.unitInventoryCtrl.listItems.SelectedItem).Images);
                        // The image is stamped with the current facility before it is added.
                        newPhoto.imageObject.LocationId = this.Location.LocationId;
                        list.Add(newPhoto.imageObject);
                        ((_InventoryItem)this.unitInventoryCtrl.listItems.SelectedItem).Images = list.ToArray();
                        this.unitInventoryCtrl.IsDirty = true;
                    }
                }
                else
                    App.MessageBoxShow("Please select an inventory item before adding a photo", "Add Image", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Manual recalculation; the timer calls the same method when IsDirty is set on the billing
        /// tab.
        /// </summary>
        private void buttonCalculate_Click(object sender, RoutedEventArgs e)
        {
            this.RecalculateAllContracts();
        }

        /// <summary>
        /// Removes the image shown in the carousel from the selected inventory item after a Yes
        /// confirmation. The carousel comes from the button's Tag and its ActiveIndex picks the
        /// image. Unlike adding, this saves the inventory item to the service at once.
        /// </summary>
        private void buttonRemoveInvItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is Button button &&
                    this.unitInventoryCtrl.listItems.Items.Count > 0 &&
                    this.unitInventoryCtrl.listItems.Items != null && 
                    ((_InventoryItem)this.unitInventoryCtrl.listItems.SelectedItem).Images.Length > 0)
                {
                    ImageCarouselControl carousel = button.Tag as ImageCarouselControl;
                    // ActiveIndex indexes straight into the item's Images array, so it must match
                    // the order the carousel shows.
                    _BinaryObject binaryObject = ((_InventoryItem)this.unitInventoryCtrl.listItems.SelectedItem).Images[carousel.ActiveIndex];
                    if (binaryObject != null && App.MessageBoxShow("Remove the selected image?", Application.Current.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                    {
                        List<_BinaryObject> list = new List<_BinaryObject>();
                        if (((_InventoryItem)this.unitInventoryCtrl.listItems.SelectedItem).Images != null && ((_InventoryItem)this.unitInventoryCtrl.listItems.SelectedItem).Images.Length > 0)
                        {
                            list.AddRange(((_InventoryItem)this.unitInventoryCtrl.listItems.SelectedItem).Images);
                            // List.Remove drops the first entry equal to the shown image.
                            list.Remove(binaryObject);
                            ((_InventoryItem)this.unitInventoryCtrl.listItems.SelectedItem).Images = list.ToArray();
                            App.estClient.UpdateInventoryItem((_InventoryItem)this.unitInventoryCtrl.listItems.SelectedItem, true, App.RegistrationAuthorization);
                            this.unitInventoryCtrl.IsDirty = true;
                        }
                        else
                        {
                            App.MessageBoxShow("There are no pictures to remove", "Error", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    }
                }
                else
                    App.MessageBoxShow("There are not any images to remove from the inventory item", "Remove Image", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Builds a blank cart with every nested object the controls bind to, so none of them
        /// starts null. Defaults are pay on day 1, the main window's facility billing plan, a
        /// prorated first charge, moved in now, expiring in one year, one blank employer and empty
        /// alternate and authorized lists. Returns null if anything throws.
        /// </summary>
        private _CartContainer CreateEmptyCart()
        {
            try
            {
                _CartContainer nc = new _CartContainer
                {
                    ShoppingCart = new _ShoppingCart(),
                    TransactionCart = new _TransactionCart
                    {
                        Contract = new _Contract()
                    }
                };

                // The vehicle's id and the contract's VehicleID are both set to Guid.Empty in one
                // chained assignment.
                nc.TransactionCart.Contract.Vehicle = new _VehicleInfo { VehicleId = nc.TransactionCart.Contract.VehicleID = Guid.Empty };
                // When customerEdit already has an entity, as for an existing customer, the cart
                // shares it instead of starting blank.
                if (this.customerEdit.Entity == null)
                    nc.TransactionCart.Contract.Entity = new _Entity();
                else
                    nc.TransactionCart.Contract.Entity = this.customerEdit.Entity;

                // Set defaults.
                nc.TransactionCart.Contract.PayOnDay = 1;
                // Reads the facility from the application's main window, which must be a
                // MainWindow for the cast to succeed.
                nc.TransactionCart.Contract.BillingPlanId = ((MainWindow)Application.Current.MainWindow).CurrentFacility.BillingPlanId;
                nc.TransactionCart.Contract.BillingPlan = new _BillingPlan();
                nc.TransactionCart.Contract.CurrentLateStep = new _LateStep();
                nc.TransactionCart.Contract.Unit = new _Space();
                nc.TransactionCart.ChargeProrate = true;
                nc.TransactionCart.Contract.MovedIn =
                    DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local);
                nc.TransactionCart.Contract.ExpirationDate = DateTime.SpecifyKind(DateTime.Now.AddYears(1), DateTimeKind.Local);
                nc.TransactionCart.Contract.Entity.Employer = new _Entity[1];
                nc.TransactionCart.Contract.Entity.Employer[0] = new _Entity();
                nc.TransactionCart.Contract.Alternates = new _Entity[0];
                nc.TransactionCart.Contract.AuthorizedAccess = new _Entity[0];

                // The three vehicle dates start at noon today; the new-customer constructor later
                // overwrites them with its placeholder.
                nc.TransactionCart.Contract.Vehicle.InsuranceExpiration = DateTime.SpecifyKind(DateTime.Today.AddHours(12), DateTimeKind.Local);
                nc.TransactionCart.Contract.Vehicle.RegistrationExpiration = DateTime.SpecifyKind(DateTime.Today.AddHours(12), DateTimeKind.Local);
                nc.TransactionCart.Contract.Vehicle.TrailerLicenseExpiration = DateTime.SpecifyKind(DateTime.Today.AddHours(12), DateTimeKind.Local);

                // Each tender gets an empty object, and a check defaults to a checking account.
                nc.Payment = new _PaymentBucket
                {
                    CheckPayment = new Check()
                    {
                        m_AccountType = AccountType.Checking
                    },
                    CreditCardPayment = new CreditCard(),
                    DebitCardPayment = new DebitCard()
                };

                // Assign these guids to be the same so we can associated this move-in with any reserved contract.
                nc.TransactionCart.Contract.ContractId = nc.TransactionCart.ContractId = nc.Payment.ContractId = Guid.NewGuid();

                return nc;
            }
            catch (Exception ex)
            {
                App.LogError(ex); return null;
            }
        }

        /// <summary>
        /// Adds one billing tab for unitId with its own cart. The cart takes the contract stored
        /// under MoveIn's contract id, the reserved contract id when set, the facility's gate
        /// defaults, the unit and the lookup lists. Standard rates come from the unit's size unless
        /// MoveIn's unit is Reserved. The tab is wired to mb_IsDirtyChanged and
        /// MoveinBillingCtrl_Calculated, which LoadContracts unhooks before clearing.
        /// </summary>
        private void CreateTabItem(Guid unitId)
        {
            try
            {
                TabItem tabItem = new TabItem();
                MoveInBilling billing = new MoveInBilling();
                billing.MoveIn = new _CartContainer();
                billing.MoveIn =this.CreateEmptyCart();
                // The contract stored under MoveIn's id replaces the fresh one, so data already on
                // file for that id fills the tab's contract.
                if (this.MoveIn != null && this.MoveIn.TransactionCart != null && this.MoveIn.TransactionCart.Contract != null)
                {
                    _Contract[] contracts = App.estClient.GetContracts(this.MoveIn.TransactionCart.Contract.ContractId, true, false, App.RegistrationAuthorization);
                    billing.MoveIn.TransactionCart.Contract.ContactOrigin = contracts[0].ContactOrigin;
                    billing.MoveIn.TransactionCart.Contract = contracts[0];
                }
                // A reservation's contract id overrides all three ids so the move-in lands on the
                // reserved contract.
                if (this.gOriginalReservedContractId != Guid.Empty)
                {
                    billing.MoveIn.TransactionCart.Contract.ContractId = this.gOriginalReservedContractId;
                    billing.MoveIn.TransactionCart.ContractId = this.gOriginalReservedContractId;
                    billing.MoveIn.Payment.ContractId = this.gOriginalReservedContractId;
                }
                billing.IsDirtyChanged += new MoveInBilling.IsDirtyChanged_EventHandler(this.mb_IsDirtyChanged);
                billing.Calculated += new MoveInBilling.Calculated_EventHandler(this.MoveinBillingCtrl_Calculated);
                billing.Location = this.Location;
                // Gate time zone and keypad zone default to the facility's settings.
                if (this.Location != null)
                {
                    billing.MoveIn.TransactionCart.Contract.TimeZone = this.Location.DefaultGateTimeZone;
                    billing.MoveIn.TransactionCart.Contract.KeypadZone = this.Location.DefaultGateKeyPad;
                }
                // The unit is fetched fresh from the service rather than taken from the selector's
                // item.
                _Space unit = App.estClient.GetUnit(unitId, App.RegistrationAuthorization);
                billing.MoveIn.TransactionCart.Contract.Unit = unit;
                billing.MoveIn.TransactionCart.Contract.UnitId = unit.UnitId;
                billing.BillPlans = this.BillPlans;
                billing.Sizes = this.Sizes;
                billing.Products = this.Products;
                // The facility billing plan is the default; for a non-reserved unit it may be
                // replaced below by the plan set for the unit type.
                billing.MoveIn.TransactionCart.Contract.BillingPlanId = this.Location.BillingPlanId;
                billing.Reasons = this._reasons;
                billing.Categories = this._categories;
                billing.Sources = this._sources;
                if (this.MoveIn.TransactionCart.Contract != null)
                {
                    // This test reads MoveIn's own unit, not this tab's unit. For a Reserved unit
                    // the contract's stored rates are kept; otherwise the four standard rates come
                    // from the tab unit's size.
                    if (this.MoveIn.TransactionCart.Contract.Unit.Status != EnumUnitStatus.Reserved)
                    {
                        // Update the default rates based on the selected unit.
                        billing.MoveIn.TransactionCart.Contract.MonthlyRate = unit.Size.StandardMonthlyRate;
                        billing.MoveIn.TransactionCart.Contract.DailyRate = unit.Size.StandardDailyRate;
                        billing.MoveIn.TransactionCart.Contract.HourlyRate = unit.Size.StandardHourlyRate;
                        billing.MoveIn.TransactionCart.Contract.WeeklyRate = unit.Size.StandardWeeklyRate;
                        // A unit-type plan replaces the facility default only when the lookup
                        // returns a non-empty id.
                        _DescriptionListItem description = App.estClient.GetBillingPlanForUnitTypeByLocation(this.Location.LocationId, unit.UnitTypeId, App.RegistrationAuthorization);
                        if (description != null && description.Identifier != Guid.Empty)
                            billing.MoveIn.TransactionCart.Contract.BillingPlanId = description.Identifier;
                    }
                    else
                    {
                        _BillingPlan[] billingPlans = App.estClient.GetBillingPlans(billing.MoveIn.TransactionCart.Contract.BillingPlanId, Guid.Empty, true, false, App.RegistrationAuthorization);
                    }
                }
                // Lease settings are shared with the master cart.
                billing.MoveIn.BlueMoon = this.MoveIn.BlueMoon;
                // The header template is a resource looked up from the billing control, and the
                // control itself is the header's data.
                tabItem.HeaderTemplate = (DataTemplate)billing.FindResource("headerTemplate");
                tabItem.Content = billing;
                tabItem.Header = billing;
                // Items.Add returns the new index, which becomes the selected tab.
                this.tabContracts.SelectedIndex = this.tabContracts.Items.Add(tabItem);
                tabItem.Focus();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Fetches each listed document as a PDF, attaches it under its description plus ".pdf",
        /// and sends them all in one message to the customer. Only when sending reports success are
        /// the notices written back as emailed.
        /// </summary>
        private void EmailOnly(List<_DescriptionListItem> DocList, App.EmailMethod eType)
        {
            try
            {
                Cursor cursor = this.Cursor;
                this.Cursor = Cursors.AppStarting;
                // No email address means no attempt; the finally block still resets the cursor.
                if (string.IsNullOrEmpty(this.MoveIn.TransactionCart.Contract.Entity.Email))
                {
                    App.MessageBoxShow("Unable to automatically email rental documents: email address is empty");
                    return;
                }
                List<string> fileNames = new List<string>();
                List<byte[]> data = new List<byte[]>();
                List<_QueueListItem> queueListItemList = new List<_QueueListItem>();
                foreach (_DescriptionListItem listItem in DocList)
                {
                    _QueueItem pendingNotice =
                        App.estClient.GetPendingNotice(listItem.Identifier, EnumPopulatedDocumentFormat.AdobePDF_pdf,
                            App.RegistrationAuthorization);
                    // Documents that return no notice are left out of the email and the
                    // write-back.
                    if (pendingNotice != null)
                    {
                        // IsEmailed is set true before sending; these records are written back
                        // only if the send succeeds.
                        _QueueListItem queueListItem = new _QueueListItem()
                        {
                            DateActual = pendingNotice.DateActual,
                            IsEmailed = true,
                            IsPrinted = pendingNotice.IsPrinted,
                            PendingID = pendingNotice.PendingId,
                            IsCleared = pendingNotice.IsCleared
                        };
                        queueListItemList.Add(queueListItem);
                        // Trimmed description plus ".pdf": "Receipt" becomes "Receipt.pdf".
                        fileNames.Add(listItem.Description.Trim() + ".pdf");
                        data.Add(pendingNotice.ItemToPrint);
                    }
                }
                if (App.EmailToCustomer(this.Location, this.MoveIn.TransactionCart.Contract.Entity.Email, "Rental Documents",
                    "Please view the attached document(s)", data.ToArray(), fileNames.ToArray()))
                    App.estClient.UpdatePendingNotices(queueListItemList.ToArray(), App.RegistrationAuthorization);
                fileNames.Clear();
                data.Clear();
                queueListItemList.Clear();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
            finally
            {
                // The cursor always ends as Arrow, not the one saved at the start.
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Completes the move-in in stages: copy self-insurance details, optional second login,
        /// required alternates, a paid-versus-due check, payment transactions per tender, auto-pay
        /// setup, and finally submission. There are three submission paths: an existing prospect,
        /// several new units in one call, or one new unit. Each early return re-enables Finish so
        /// the user can correct and retry.
        /// </summary>
        private void FinishButton_Clicked(object sender, RoutedEventArgs e)
        {
            try
            {
                Response_PayTran responsePayTran;
                Cursor cursor = this.Cursor;
                // Self-insurance is copied from insurCtrl onto the master contract; the same block
                // is repeated for the submitted cart below, which is a different object.
                this.MoveIn.TransactionCart.Contract.IsSelfInsured = this.insurCtrl.contract.IsSelfInsured;

                #region Self Insurance

                if (this.insurCtrl.contract.IsSelfInsured == true)
                {
                    this.MoveIn.TransactionCart.Contract.SelfInsuredCompany = this.insurCtrl.contract.SelfInsuredCompany;
                    this.MoveIn.TransactionCart.Contract.SelfInsuredPolicy = this.insurCtrl.contract.SelfInsuredPolicy;
                    this.MoveIn.TransactionCart.Contract.SelfInsuredEffective = this.insurCtrl.contract.SelfInsuredEffective;
                    this.MoveIn.TransactionCart.Contract.SelfInsuredExpiration = this.insurCtrl.contract.SelfInsuredExpiration;
                    this.MoveIn.TransactionCart.Contract.SelfInsuredOtherType = this.insurCtrl.contract.SelfInsuredOtherType;
                    this.MoveIn.TransactionCart.Contract.SelfInsuredType = this.insurCtrl.contract.SelfInsuredType;
                    this.MoveIn.TransactionCart.Contract.SelfInsuredCoverage = this.insurCtrl.contract.SelfInsuredCoverage;
                }
                else
                {
                    // Without self-insurance the fields are reset to empty strings, type None and
                    // zero coverage, with Effective at MinValue and Expiration at MaxValue.
                    this.MoveIn.TransactionCart.Contract.SelfInsuredCompany = string.Empty;
                    this.MoveIn.TransactionCart.Contract.SelfInsuredPolicy = string.Empty;
                    this.MoveIn.TransactionCart.Contract.SelfInsuredEffective = DateTime.MinValue;
                    this.MoveIn.TransactionCart.Contract.SelfInsuredExpiration = DateTime.MaxValue;
                    this.MoveIn.TransactionCart.Contract.SelfInsuredOtherType = string.Empty;
                    this.MoveIn.TransactionCart.Contract.SelfInsuredType = EnumSelfInsuredTypes.None;
                    this.MoveIn.TransactionCart.Contract.SelfInsuredCoverage = 0;
                }
                #endregion
                // When the facility requires an extra login for move-ins, a failed or cancelled
                // login stops here before Finish is disabled.
                if ((this.Location.AdditionalLogins & EnumAdditionalLogins.MoveIn) == EnumAdditionalLogins.MoveIn &&
                    !((MainWindow)this.Owner).AdditionalEmployeeLogin())
                    return;
                // Finish is disabled and pending UI work is pumped so the disabled state shows
                // before the slow service calls.
                this.buttons.EnableFinish = false;
                App.DoEvents();
                // Any one of the four alternate flags makes at least one alternate contact
                // required; the same rule guards leaving the alternate tab.
                if ((this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.AlternateAddress) ==
                    EnumRequiredMoveInFields.AlternateAddress ||
                    (this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.AlternateLastName) ==
                    EnumRequiredMoveInFields.AlternateLastName ||
                    (this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.AlternatePhoneNumber) ==
                    EnumRequiredMoveInFields.AlternatePhoneNumber ||
                    (this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.AlternateFirstName) ==
                    EnumRequiredMoveInFields.AlternateFirstName)
                {
                    if (this.MoveIn.TransactionCart.Contract.Alternates == null ||
                        this.MoveIn.TransactionCart.Contract.Alternates.Length == 0)
                    {
                        App.MessageBoxShow("Alternate contact information is required",
                            this.FindResource("ApplicationTitle").ToString());
                        this.tabMain.SelectedItem = this.tabitemAlternate;
                        this.buttons.EnableFinish = true;
                        return;
                    }
                }

                // The four tenders are summed and compared with TotalDue: cash 100 plus card 50
                // against 160 due prompts, and answering No stops here. Any difference, over or
                // under, prompts.
                if (this.MoveIn.Payment.CashBalance + this.MoveIn.Payment.CheckBalance + this.MoveIn.Payment.CreditCardBalance + this.MoveIn.Payment.DebitCardBalance != this.MoveIn.TransactionCart.TotalDue &&
                    App.MessageBoxShow("The amount paid does not match the amount due for the move-in.\n\nContinue?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.No)
                {
                    this.buttons.EnableFinish = true;
                    return;
                }

                #region Credit Card Processing
                // Phone or terminal charge: an approval code is already present, so only a card
                // number of at least four characters is required before the charge is recorded and
                // the card is marked processed.
                if (this.moneyControl.creditcardControl.checkTermPhoneCharge.IsChecked == true &&
                    !string.IsNullOrEmpty(this.MoveIn.Payment.CreditCardApproval))
                {
                    if (string.IsNullOrEmpty(this.moneyControl.creditcardControl.textCreditCardNumber.Text) ||
                        this.moneyControl.creditcardControl.textCreditCardNumber.Text.Length < 4)
                    {
                        this.Cursor = cursor;
                        App.MessageBoxShow("Please enter at least the last four digits of the credit card.");
                        this.moneyControl.creditcardControl.textCreditCardNumber.Focus();
                        this.buttons.EnableFinish = true;
                        return;
                    }
                    // Records the charge as a payment transaction under the contract id.
                    responsePayTran = App.estClient.GetPaymentTransaction(this.MoveIn.TransactionCart.Contract.ContractId,
                        EnumTransactionTypes.PaymentCreditCard, App.RegistrationAuthorization);
                    if (responsePayTran != null && !responsePayTran.Success)
                    {
                        this.Cursor = cursor;
                        App.MessageBoxShow(responsePayTran.ErrorDescription[0]);
                        this.buttons.EnableFinish = true;
                        return;
                    }
                    // The transaction id is kept on the payment and its status is updated with
                    // empty detail fields.
                    this.MoveIn.Payment.CreditCardTransaction = responsePayTran.TransactionId;
                    this.MoveIn.Payment.CreditCardProcessed = true;
                    App.estClient.UpdatePaymentStatus(responsePayTran.TransactionId, string.Empty, string.Empty, App.RegistrationAuthorization);
                }
                else if (this.MoveIn.Payment.CreditCardBalance > 0M && !this.MoveIn.Payment.CreditCardProcessed &&
                    App.MessageBoxShow("An amount has been entered for a credit card, yet it has not been processed.\n\nClick the \"Charge Card\" button to process the card.", this.FindResource("ApplicationTitle").ToString() + " - Payment Error", MessageBoxButton.OK, MessageBoxImage.Hand) != MessageBoxResult.No)
                {
                    // Reached when a card amount was entered but not processed. With an OK-only
                    // box the result is never No, so this branch always sends the user back to the
                    // credit tab.
                    this.moneyControl.tabitemCredit.Focus();
                    this.buttons.EnableFinish = true;
                    return;
                }
                // AppStarting shows while the remaining tenders are recorded and the move-in is
                // submitted.
                this.Cursor = Cursors.AppStarting;
                if (this.MoveIn.Payment.CreditCardBalance > 0M && !this.MoveIn.Payment.CreditCardProcessed)
                {
                    responsePayTran = App.estClient.GetPaymentTransaction(this.MoveIn.TransactionCart.Contract.ContractId,
                        EnumTransactionTypes.PaymentCreditCard, App.RegistrationAuthorization);
                    if (responsePayTran != null && !responsePayTran.Success)
                    {
                        this.Cursor = cursor;
                        App.MessageBoxShow(responsePayTran.ErrorDescription[0]);
                        this.buttons.EnableFinish = true;
                        return;
                    }
                    this.MoveIn.Payment.CreditCardTransaction = responsePayTran.TransactionId;
                    this.MoveIn.Payment.CreditCardProcessed = false;
                    App.estClient.UpdatePaymentStatus(responsePayTran.TransactionId, string.Empty, string.Empty, App.RegistrationAuthorization);
                }
                #endregion
                #region Check Payment
                // Check path: a check number is required, then a check payment transaction is
                // recorded and its status marked "Non-ACH".
                if (this.MoveIn.Payment.CheckBalance > 0M && !this.MoveIn.Payment.CheckProcessed)
                {
                    if (String.IsNullOrEmpty(this.MoveIn.Payment.CheckPayment.m_CheckNumber))
                    {
                        this.Cursor = cursor;
                        App.MessageBoxShow("Check number is required.", "Payment Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                        this.buttons.EnableFinish = true;
                        this.moneyControl.checkControl.textboxCheckNumber.Focus();
                        return;
                    }
                    responsePayTran = App.estClient.GetPaymentTransaction(this.MoveIn.TransactionCart.Contract.ContractId,
                            EnumTransactionTypes.PaymentCheck, App.RegistrationAuthorization);
                    if (responsePayTran != null && !responsePayTran.Success)
                    {
                        this.Cursor = cursor;
                        App.MessageBoxShow(responsePayTran.ErrorDescription[0]);
                        this.buttons.EnableFinish = true;
                        return;
                    }
                    this.MoveIn.Payment.CheckTransaction = responsePayTran.TransactionId;
                    this.MoveIn.Payment.CheckProcessed = true;
                    App.estClient.UpdatePaymentStatus(responsePayTran.TransactionId, "Non-ACH", string.Empty, App.RegistrationAuthorization);
                }
                #endregion
                #region Debit
                // Debit must already be processed by the payment control; an unprocessed debit
                // amount stops the finish and focuses the debit tab.
                if (this.MoveIn.Payment.DebitCardBalance > 0M && !this.MoveIn.Payment.DebitCardProcessed)
                {
                    this.Cursor = cursor;
                    App.MessageBoxShow("An amount has been entered for a debit card, but the transaction has not been processed.", this.FindResource("ApplicationTitle").ToString() + " - Payment Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                    this.buttons.EnableFinish = true;
                    this.moneyControl.tabitemDebit.Focus();
                    return;
                }
                // Cash needs no processing step; a cash transaction is recorded whenever there is
                // a cash amount.
                if (this.MoveIn.Payment.CashBalance > 0M)
                {
                    responsePayTran = App.estClient.GetPaymentTransaction(this.MoveIn.TransactionCart.Contract.ContractId,
                        EnumTransactionTypes.PaymentCash, App.RegistrationAuthorization);
                    if (responsePayTran != null && !responsePayTran.Success)
                    {
                        this.Cursor = cursor;
                        App.MessageBoxShow(responsePayTran.ErrorDescription[0]);
                        this.buttons.EnableFinish = true;
                        return;
                    }
                    this.MoveIn.Payment.CashTransaction = responsePayTran.TransactionId;
                }
                #endregion
                Response_MoveIn response_MoveIn;
                // The front check image is attached only when there is a check amount and the
                // image control holds a picture.
                if (this.MoveIn.Payment.CheckBalance > 0M && this.moneyControl.checkControl.imageCheckFront.Source != null)
                {
                    BitmapImage bitmapImage = this.moneyControl.checkControl.imageCheckFront.Source as BitmapImage;
                    this.MoveIn.Payment.CheckImageFront = App.CreateObjectFromImage(bitmapImage, "Front").Content;
                }
                // The card signature is attached only when a card amount exists; the insurance
                // signature is always copied.
                if (this.MoveIn.Payment.CreditCardBalance > 0M)
                    this.MoveIn.Payment.CreditCardPayment.Signature = this.moneyControl.creditcardControl.signature_data;
                this.MoveIn.InsuranceSignature = this.insurCtrl.signature_data;
                if (Properties.Settings.Default.CustomerWindowContract &&
                    Properties.Settings.Default.CustomerWindowEnabled)
                    this.MoveIn.ImagesAsText = true;
                // Auto-bill: a tokenized card is built from the card payment details and
                // registered under the contract. On success the auto-pay id and type are stored
                // and a comment naming the card's last four digits is added under the current
                // employee.
                if (this.moneyControl.creditcardControl.checkAutoBill.IsChecked == true)
                {
                    _TokenizedCreditCard tokenizedCreditCard = new _TokenizedCreditCard();
                    if (tokenizedCreditCard != null)
                    {
                        tokenizedCreditCard.BillingAddress = this.moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.Address;
                        tokenizedCreditCard.BillingZip = this.moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.Zip;
                        tokenizedCreditCard.Expiration = this.moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.ExpDate;
                        tokenizedCreditCard.FirstFour = this.moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.FirstFour;
                        tokenizedCreditCard.LastFour = this.moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.LastFour;

                        // Billing name falls back to first plus last name when the card has no
                        // name: first "A" and last "B" give "A B".
                        if (String.IsNullOrEmpty(this.moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.Name))
                            tokenizedCreditCard.BillingName = this.moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.FirstName + " " + this.moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.LastName;
                        else
                            tokenizedCreditCard.BillingName = this.moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.Name;

                        tokenizedCreditCard.Token = this.moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.PayerIdentifierToken;

                        Response_AutoPay responseAutoPay = App.estClient.UpdateAutoPayInfo(this.MoveIn.TransactionCart.Contract.ContractId, tokenizedCreditCard, EnumAutoPayTypes.CreditCard, App.RegistrationAuthorization);
                        if (responseAutoPay.Success)
                        {
                            this.MoveIn.TransactionCart.Contract.AutoPayId = responseAutoPay.AutoPayId;
                            this.MoveIn.TransactionCart.Contract.AutoPayType = EnumAutoPayTypes.CreditCard;
                            _Comment comment = new _Comment { Comment = "New credit card autopay added: " + tokenizedCreditCard.LastFour, ContractId = this.MoveIn.TransactionCart.Contract.ContractId, User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName, UserId = App.CurrentEmployee.EmployeeId };
                            App.estClient.UpdateComments(new _Comment[1] { comment }, App.RegistrationAuthorization);
                        }
                    }
                }
                else if (this.CopyAutoPay == true)
                {
                    // Without auto-bill checked, auto-pay info copied from the existing contract
                    // is registered under the new contract; on success only the id is stored.
                    Response_AutoPay responseAutoPay = App.estClient.UpdateAutoPayInfo(this.MoveIn.TransactionCart.Contract.ContractId, this.MoveIn.TransactionCart.Contract.AutoPayInfo, EnumAutoPayTypes.CreditCard, App.RegistrationAuthorization);
                    if (responseAutoPay.Success)
                        this.MoveIn.TransactionCart.Contract.AutoPayId = responseAutoPay.AutoPayId;
                }

                // Alternate and authorized lists are read from their controls now, so edits made
                // after the last tab change are included.
                this.MoveIn.TransactionCart.Contract.Alternates = this.alternateList.EntityList;
                this.MoveIn.TransactionCart.Contract.AuthorizedAccess = this.authorizedList.EntityList;
                this.IsMoveInSuccessful = false;

                string errorMessage = string.Empty;
                // Existing-prospect path: the first tab's cart is submitted with the shared data
                // copied in from MoveIn; other tabs are not submitted on this path.
                if (this._contact != null)
                {
                    TabItem tabItem = this.tabContracts.Items[0] as TabItem;
                    _CartContainer movein = ((MoveInBilling)tabItem.Content).MoveIn;
                    movein.ContractSignature = this.MoveIn.ContractSignature;
                    movein.ContractInitials = this.MoveIn.ContractInitials;
                    movein.InsuranceSignature = this.MoveIn.InsuranceSignature;
                    movein.Payment = this.MoveIn.Payment;
                    // The tab's own lease settings win; MoveIn's are used only when the tab has
                    // none.
                    if (movein.BlueMoon == null && this.MoveIn.BlueMoon != null)
                        movein.BlueMoon = this.MoveIn.BlueMoon;
                    movein.ImagesAsText = this.MoveIn.ImagesAsText;
                    movein.ShoppingCart = this.MoveIn.ShoppingCart;
                    movein.TransactionCart.Contract.Alternates = this.MoveIn.TransactionCart.Contract.Alternates;
                    movein.TransactionCart.Contract.AuthorizedAccess = this.MoveIn.TransactionCart.Contract.AuthorizedAccess;
                    movein.TransactionCart.Contract.AutoPayId = this.MoveIn.TransactionCart.Contract.AutoPayId;
                    movein.TransactionCart.Contract.AutoPayInfo = this.MoveIn.TransactionCart.Contract.AutoPayInfo;
                    movein.TransactionCart.Contract.AutoPayType = this.MoveIn.TransactionCart.Contract.AutoPayType;
                    movein.TransactionCart.Contract.Vehicle = this.MoveIn.TransactionCart.Contract.Vehicle;
                    // A new contract starts not overlocked and current on payments.
                    movein.TransactionCart.Contract.Overlocked = EnumOverlockStatus.NotOverlocked;
                    movein.TransactionCart.Contract.DelinquencyStatus = EnumDelinquencyTypes.Current;

                    // HACK: Ensures the entity we are updating is set to the value the user has possibly changed it to.
                    movein.TransactionCart.Contract.Entity = this.MoveIn.TransactionCart.Contract.Entity;

                    // If the contract is 2nd locked or create hold, we need to make sure the unit size is allowed
                    if (((MoveInBilling)tabItem.Content).IsUnitUpdated)
                    {
                        try
                        {
                            // A failed unit update is reported but does not stop the move-in.
                            App.estClient.UpdateUnit(movein.TransactionCart.Contract.Unit, App.RegistrationAuthorization);
                        }
                        catch (Exception uUnitEx)
                        {
                            App.MessageBoxShow(string.Format("Error new size not associated with unit. Please contact support or adjust the size through the Configuration Manager. \n{0}", uUnitEx.Message));
                        }
                    }
                    
                    movein.TransactionCart.Contract.WebAvailable = true;

                    #region Self Insurance
                    movein.TransactionCart.Contract.IsSelfInsured = this.insurCtrl.contract.IsSelfInsured;

                    if (this.insurCtrl.contract.IsSelfInsured == true)
                    {
                        movein.TransactionCart.Contract.SelfInsuredCompany = this.insurCtrl.contract.SelfInsuredCompany;
                        movein.TransactionCart.Contract.SelfInsuredPolicy = this.insurCtrl.contract.SelfInsuredPolicy;
                        movein.TransactionCart.Contract.SelfInsuredEffective = this.insurCtrl.contract.SelfInsuredEffective;
                        movein.TransactionCart.Contract.SelfInsuredExpiration = this.insurCtrl.contract.SelfInsuredExpiration;
                        movein.TransactionCart.Contract.SelfInsuredOtherType = this.insurCtrl.contract.SelfInsuredOtherType;
                        movein.TransactionCart.Contract.SelfInsuredType = this.insurCtrl.contract.SelfInsuredType;
                        movein.TransactionCart.Contract.SelfInsuredCoverage = this.insurCtrl.contract.SelfInsuredCoverage;
                    }
                    else
                    {
                        movein.TransactionCart.Contract.SelfInsuredCompany = string.Empty;
                        movein.TransactionCart.Contract.SelfInsuredPolicy = string.Empty;
                        movein.TransactionCart.Contract.SelfInsuredEffective = DateTime.MinValue;
                        movein.TransactionCart.Contract.SelfInsuredExpiration = DateTime.MaxValue;
                        movein.TransactionCart.Contract.SelfInsuredOtherType = string.Empty;
                        movein.TransactionCart.Contract.SelfInsuredType = EnumSelfInsuredTypes.None;
                        movein.TransactionCart.Contract.SelfInsuredCoverage = 0;
                    }
                    #endregion

                    // Submitted as ExistingContact, with the prospect's id as the contract id set
                    // in the constructor.
                    response_MoveIn = App.estClient.ProcessMoveIn(movein, EnumMoveInType.ExistingContact, App.RegistrationAuthorization);
                    if (response_MoveIn != null && response_MoveIn.Success)
                    {
                        // On success the prospect is marked Converted and saved along with the
                        // entity before gates, photos, notes and receipts are handled.
                        this._contact.Status = EnumContactStatus.Converted;
                        App.estClient.UpdateContact(this._contact, true, App.RegistrationAuthorization);
                        App.estClient.UpdateEntity(movein.TransactionCart.Contract.Entity, App.RegistrationAuthorization);
                        this.ProcessMoveInResponse(cursor, response_MoveIn);
                        this.ShowReceipts(new Response_MoveIn[1] { response_MoveIn });
                    }
                    else
                        errorMessage = response_MoveIn.ErrorDescription[0];
                    // This flag decides below whether the window closes or shows the error.
                    this.IsMoveInSuccessful = response_MoveIn.Success;
                }
                else
                {
                    // We are creating a new contact at this time.
                    if (this.tabContracts.Items.Count > 1)
                    {
                        // Multi-unit path: signatures, payment and merchandise go once on the
                        // container, and each tab contributes its own transaction cart.
                        _MultiUnitPaymentContainer unitPaymentContainer = new _MultiUnitPaymentContainer();
                        unitPaymentContainer.ContractSignature = this.MoveIn.ContractSignature;
                        unitPaymentContainer.ContractInitials = this.MoveIn.ContractInitials;
                        unitPaymentContainer.InsuranceSignature = this.MoveIn.InsuranceSignature;
                        unitPaymentContainer.Payment = this.MoveIn.Payment;
                        unitPaymentContainer.ImagesAsText = this.MoveIn.ImagesAsText;
                        unitPaymentContainer.ShoppingCart = this.MoveIn.ShoppingCart;
                        int cartNumber = 0;
                        List<_TransactionCart> transactionCartList = new List<_TransactionCart>();
                        foreach (TabItem tabItem in this.tabContracts.Items)
                        {
                            _CartContainer cc = ((MoveInBilling)tabItem.Content).MoveIn;
                            ++cartNumber;
                            // Tabs after the first get empty shopping carts, so merchandise is
                            // charged once; only the first gets the alternates, auto-pay and
                            // vehicle. With three units, carts 2 and 3 carry no merchandise.
                            if (cartNumber > 1)
                            {
                                cc.ShoppingCart = new _ShoppingCart();
                                cc.TransactionCart.Cart = new _ShoppingCart();
                            }
                            else
                            {
                                cc.TransactionCart.Contract.Alternates = this.MoveIn.TransactionCart.Contract.Alternates;
                                cc.TransactionCart.Contract.AuthorizedAccess = this.MoveIn.TransactionCart.Contract.AuthorizedAccess;
                                cc.TransactionCart.Contract.AutoPayId = this.MoveIn.TransactionCart.Contract.AutoPayId;
                                cc.TransactionCart.Contract.AutoPayInfo = this.MoveIn.TransactionCart.Contract.AutoPayInfo;
                                cc.TransactionCart.Contract.AutoPayType = this.MoveIn.TransactionCart.Contract.AutoPayType;
                                cc.TransactionCart.Contract.Vehicle = this.MoveIn.TransactionCart.Contract.Vehicle;
                            }

                            if (((MoveInBilling)tabItem.Content).IsUnitUpdated)
                            {
                                try
                                {
                                    App.estClient.UpdateUnit(cc.TransactionCart.Contract.Unit, App.RegistrationAuthorization);
                                }
                                catch (Exception uUnitEx)
                                {
                                    App.MessageBoxShow(string.Format("Error new size not associated with unit. Please contact support or adjust the size through the Configuration Manager. \n{0}", uUnitEx.Message));
                                }
                            }
                            // If the reservation's unit differs from this tab's unit, it is set
                            // back to Available. The check repeats for each tab, so it runs for
                            // every tab whose unit differs.
                            if (this.gOriginalReservedUnitId != Guid.Empty && this.gOriginalReservedUnitId != cc.TransactionCart.Contract.UnitId)
                            {
                                try
                                {
                                    _Space unitToClear = App.estClient.GetUnit(this.gOriginalReservedUnitId, App.RegistrationAuthorization);
                                    unitToClear.Status = EnumUnitStatus.Available;
                                    App.estClient.UpdateUnit(unitToClear, App.RegistrationAuthorization);
                                }
                                catch(Exception clearUnitEx)
                                {
                                    App.MessageBoxShow(string.Format("Error reserved unit not cleared. Please contact support.({0})", clearUnitEx.Message));
                                }
                            }

                            // Each submitted contract is made available on the web.
                            cc.TransactionCart.Contract.WebAvailable = true;
                            transactionCartList.Add(cc.TransactionCart);
                        }

                        unitPaymentContainer.TransactionCarts = transactionCartList.ToArray();
                        transactionCartList.Clear();

                        // Every submitted contract is also set current and not overlocked before
                        // the single service call.
                        foreach (_TransactionCart transactionCart in unitPaymentContainer.TransactionCarts)
                        {
                            transactionCart.Contract.WebAvailable = true;
                            transactionCart.Contract.DelinquencyStatus = EnumDelinquencyTypes.Current;
                            transactionCart.Contract.Overlocked = EnumOverlockStatus.NotOverlocked;
                        }

                        // One call creates all contracts and returns one response per contract.
                        Response_MoveIn[] responseList = App.estClient.ProcessMultiUnitMoveIns(unitPaymentContainer, EnumMoveInType.NoContact, App.RegistrationAuthorization);

                        if (responseList != null && responseList.Length != 0)
                        {
                            // A non-empty response list counts as success even if some units
                            // failed. The failed units' errors are joined with " - " into errorMessage.
                            this.IsMoveInSuccessful = true;
                            foreach (Response_MoveIn res in responseList)
                            {
                                // Follow-up runs only for the contracts that succeeded.
                                if (res.Success)
                                    this.ProcessMoveInResponse(cursor, res);
                                else
                                {
                                    if (!string.IsNullOrEmpty(errorMessage))
                                        errorMessage += " - ";
                                    errorMessage += res.ErrorDescription[0];
                                }
                            }
                            // Receipts are shown for the whole response list, and the main
                            // window's unit list is reloaded.
                            this.ShowReceipts(responseList);
                            ((MainWindow)this.Owner).LoadFacilityUnits(true);
                        }
                    }
                    else
                    {
                        // Single new-unit path: mirrors the prospect path, and also releases a
                        // changed reserved unit and copies DeclinedAlternate.
                        TabItem tabItem = this.tabContracts.Items[0] as TabItem;
                        _CartContainer cartC = ((MoveInBilling)tabItem.Content).MoveIn;

                        if (this.gOriginalReservedUnitId != Guid.Empty && this.gOriginalReservedUnitId != cartC.TransactionCart.Contract.UnitId)
                        {
                            try
                            {
                                _Space unitToClear = App.estClient.GetUnit(this.gOriginalReservedUnitId, App.RegistrationAuthorization);
                                unitToClear.Status = EnumUnitStatus.Available;
                                App.estClient.UpdateUnit(unitToClear, App.RegistrationAuthorization);
                            }
                            catch (Exception clearUnitEx)
                            {
                                App.MessageBoxShow(string.Format("Error reserved unit not cleared. Please contact support.({0})", clearUnitEx.Message));
                            }
                        }

                        cartC.ContractSignature = this.MoveIn.ContractSignature;
                        cartC.ContractInitials = this.MoveIn.ContractInitials;
                        cartC.InsuranceSignature = this.MoveIn.InsuranceSignature;
                        cartC.Payment = this.MoveIn.Payment;
                        if (cartC.BlueMoon == null && this.MoveIn.BlueMoon != null)
                            cartC.BlueMoon = this.MoveIn.BlueMoon;
                        cartC.ImagesAsText = this.MoveIn.ImagesAsText;
                        cartC.ShoppingCart = this.MoveIn.ShoppingCart;
                        cartC.TransactionCart.Contract.Vehicle = this.MoveIn.TransactionCart.Contract.Vehicle;
                        cartC.TransactionCart.Contract.Alternates = this.MoveIn.TransactionCart.Contract.Alternates;
                        cartC.TransactionCart.Contract.AuthorizedAccess = this.MoveIn.TransactionCart.Contract.AuthorizedAccess;
                        cartC.TransactionCart.Contract.AutoPayId = this.MoveIn.TransactionCart.Contract.AutoPayId;
                        cartC.TransactionCart.Contract.AutoPayInfo = this.MoveIn.TransactionCart.Contract.AutoPayInfo;
                        cartC.TransactionCart.Contract.AutoPayType = this.MoveIn.TransactionCart.Contract.AutoPayType;
                        cartC.TransactionCart.Contract.DeclinedAlternate = this.MoveIn.TransactionCart.Contract.DeclinedAlternate;
                        cartC.TransactionCart.Contract.DelinquencyStatus = EnumDelinquencyTypes.Current;
                        cartC.TransactionCart.Contract.Overlocked = EnumOverlockStatus.NotOverlocked;

                        // HACK: Ensures the entity we are updating is set to the value the user has possibly changed it to.
                        cartC.TransactionCart.Contract.Entity = this.MoveIn.TransactionCart.Contract.Entity;

                        // If the contract is 2nd locked or create hold, we need to make sure the unit size is allowed
                        if (((MoveInBilling)tabItem.Content).IsUnitUpdated)
                        {
                            try
                            {
                                App.estClient.UpdateUnit(cartC.TransactionCart.Contract.Unit, App.RegistrationAuthorization);
                            }
                            catch (Exception uUnitEx)
                            {
                                App.MessageBoxShow(string.Format("Error new size not associated with unit. Please contact support or adjust the size through the Configuration Manager. \n{0}", uUnitEx.Message));
                            }
                        }

                        cartC.TransactionCart.Contract.WebAvailable = true;

                        #region Self Insurance
                        cartC.TransactionCart.Contract.IsSelfInsured = this.insurCtrl.contract.IsSelfInsured;

                        if (this.insurCtrl.contract.IsSelfInsured == true)
                        {
                            cartC.TransactionCart.Contract.SelfInsuredCompany = this.insurCtrl.contract.SelfInsuredCompany;
                            cartC.TransactionCart.Contract.SelfInsuredPolicy = this.insurCtrl.contract.SelfInsuredPolicy;
                            cartC.TransactionCart.Contract.SelfInsuredEffective = this.insurCtrl.contract.SelfInsuredEffective;
                            cartC.TransactionCart.Contract.SelfInsuredExpiration = this.insurCtrl.contract.SelfInsuredExpiration;
                            cartC.TransactionCart.Contract.SelfInsuredOtherType = this.insurCtrl.contract.SelfInsuredOtherType;
                            cartC.TransactionCart.Contract.SelfInsuredType = this.insurCtrl.contract.SelfInsuredType;
                            cartC.TransactionCart.Contract.SelfInsuredCoverage = this.insurCtrl.contract.SelfInsuredCoverage;
                        }
                        else
                        {
                            cartC.TransactionCart.Contract.SelfInsuredCompany = string.Empty;
                            cartC.TransactionCart.Contract.SelfInsuredPolicy = string.Empty;
                            cartC.TransactionCart.Contract.SelfInsuredEffective = DateTime.MinValue;
                            cartC.TransactionCart.Contract.SelfInsuredExpiration = DateTime.MaxValue;
                            cartC.TransactionCart.Contract.SelfInsuredOtherType = string.Empty;
                            cartC.TransactionCart.Contract.SelfInsuredType = EnumSelfInsuredTypes.None;
                            cartC.TransactionCart.Contract.SelfInsuredCoverage = 0;
                        }
                        #endregion

                        // Submitted as NoContact.
                        response_MoveIn = App.estClient.ProcessMoveIn(cartC, EnumMoveInType.NoContact, App.RegistrationAuthorization);
                        if (response_MoveIn != null && response_MoveIn.Success)
                        {
                            if (this._contact != null)
                            {
                                this._contact.Status = EnumContactStatus.Converted;
                                App.estClient.UpdateContact(this._contact, true, App.RegistrationAuthorization);
                                App.estClient.UpdateEntity(cartC.TransactionCart.Contract.Entity, App.RegistrationAuthorization);
                            }
                            // Follow-up, receipts and inventory are handled before the provider
                            // integrations.
                            this.ProcessMoveInResponse(cursor, response_MoveIn);
                            this.ShowReceipts(new Response_MoveIn[1] { response_MoveIn });

                            #region Inventory

                            // Save the current inventory, if the user has entered or changed anything.
                            this.SaveInventory(response_MoveIn.ContractId);

                            #endregion

                            // Send commands to various integration targets.
                            switch (Location.TextMessageProvider)
                            {
                                // With the Podium provider a review request is sent: automatically
                                // when the facility enables it, otherwise after the user picks
                                // Text or Email in PodiumReviewWindow. With auto-send, a textable
                                // phone is used first, then the email; with neither, a comment
                                // records that nothing was sent.
                                case EnumTextMessageProviders.Podium:
                                    {
                                        PodiumReviewWindow prw = new PodiumReviewWindow
                                        {
                                            Contract = cartC.TransactionCart.Contract
                                        };
                                        _PhoneNumber number = null;
                                        // number is the first textable Primary or Cell phone; it
                                        // only decides whether auto-send tries a text.
                                        if (cartC.TransactionCart.Contract.Entity.Phones != null)
                                            number = cartC.TransactionCart.Contract.Entity.Phones.FirstOrDefault(p => p.CanText && (p.Type == EnumPhoneTypes.Primary || p.Type == EnumPhoneTypes.Cell));

                                        if (this.Location.AutoSendPodiumMoveInReview)
                                        {
                                            if (number != null)
                                                SendPodiumReview(cartC.TransactionCart.Contract.Entity.Phones.FirstOrDefault(p => p.CanText && (p.Type == EnumPhoneTypes.Other || p.Type == EnumPhoneTypes.Primary)), string.Empty,
                                                    cartC.TransactionCart.Contract.Entity.FirstName, cartC.TransactionCart.Contract.Entity.LastName, this.Location.TextMessageAccountSID, this.Location.TextMessageAccountToken, cartC.TransactionCart.ContractId);
                                            else if (!string.IsNullOrEmpty(cartC.TransactionCart.Contract.Entity.Email))
                                                SendPodiumReview(null, cartC.TransactionCart.Contract.Entity.Email, cartC.TransactionCart.Contract.Entity.FirstName, cartC.TransactionCart.Contract.Entity.LastName, this.Location.TextMessageAccountSID, this.Location.TextMessageAccountToken, cartC.TransactionCart.ContractId);
                                            else
                                            {
                                                // The comment's ContractId falls back to the
                                                // contract's own id when the cart's id is empty.
                                                _Comment comment = new _Comment()
                                                {
                                                    Comment = string.Format("Unable to send Podium review automatically after move-in. No email or text-enabled phone number was available"),
                                                    ContractId = cartC.TransactionCart.ContractId == Guid.Empty ? cartC.TransactionCart.Contract.ContractId : cartC.TransactionCart.ContractId,
                                                    User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName,
                                                    UserId = App.CurrentEmployee.EmployeeId
                                                };
                                                App.estClient.UpdateComments(new _Comment[1] { comment }, App.RegistrationAuthorization);
                                            }
                                        }
                                        else
                                        {
                                            // Modal; the window's DialogResult and Result are read
                                            // after it closes.
                                            Application.Current.Dispatcher.Invoke(() =>
                                            {
                                                prw.ShowDialog();
                                            });

                                            if (prw.DialogResult == true)
                                            {
                                                // Any result other than "Text" or "Email" sends
                                                // nothing.
                                                switch (prw.Result)
                                                {
                                                    case "Text":
                                                        SendPodiumReview(cartC.TransactionCart.Contract.Entity.Phones.FirstOrDefault(p => p.CanText && (p.Type == EnumPhoneTypes.Other || p.Type == EnumPhoneTypes.Primary)), string.Empty,
                                                            cartC.TransactionCart.Contract.Entity.FirstName, cartC.TransactionCart.Contract.Entity.LastName, this.Location.TextMessageAccountSID, this.Location.TextMessageAccountToken, cartC.TransactionCart.ContractId);
                                                        break;
                                                    case "Email":
                                                        SendPodiumReview(null, cartC.TransactionCart.Contract.Entity.Email, cartC.TransactionCart.Contract.Entity.FirstName, cartC.TransactionCart.Contract.Entity.LastName, this.Location.TextMessageAccountSID, this.Location.TextMessageAccountToken, cartC.TransactionCart.ContractId);
                                                        break;
                                                }
                                            }
                                        }
                                        break;

                                    }
                                // With the OneLocal provider a customer_move_in event is posted
                                // carrying the contract id as customer id, the full name, the
                                // email or an empty string, and the unit's id and name.
                                case EnumTextMessageProviders.OneLocal:
                                    {
                                        OneLocalRequest request = new OneLocalRequest
                                        {
                                            event_type = "customer_move_in",
                                            customer = new OneLocalCustomer()
                                            {

                                            },
                                            unit = new OneLocalUnit()
                                            {

                                            }
                                        };

                                        request.customer.id = cartC.TransactionCart.Contract.ContractId.ToString();
                                        request.customer.name = cartC.TransactionCart.Contract.Entity.FirstName + " " + cartC.TransactionCart.Contract.Entity.LastName;
                                        request.customer.email = !String.IsNullOrEmpty(cartC.TransactionCart.Contract.Entity.Email) ? cartC.TransactionCart.Contract.Entity.Email : String.Empty;
                                        // Unit id falls back to the unit object's id when the
                                        // contract's UnitId is empty.
                                        request.unit.Id = cartC.TransactionCart.Contract.UnitId == Guid.Empty ? cartC.TransactionCart.Contract.Unit.UnitId : cartC.TransactionCart.Contract.UnitId;
                                        request.unit.name = cartC.TransactionCart.Contract.Unit.Name;
                                        if (cartC.TransactionCart.Contract.Entity.Phones != null && cartC.TransactionCart.Contract.Entity.Phones.Length > 0)
                                        {
                                            // Phone preference: a textable Cell number first, then
                                            // a textable Primary. If neither exists the preferred
                                            // contact becomes email.
                                            _PhoneNumber number = cartC.TransactionCart.Contract.Entity.Phones.FirstOrDefault(p => p.CanText && p.Type == EnumPhoneTypes.Cell);
                                            if (number != null)
                                            {
                                                request.customer.phone = number.Number;
                                                request.customer.preferred_contact_type = "phone";
                                            }
                                            else
                                            {
                                                number = cartC.TransactionCart.Contract.Entity.Phones.FirstOrDefault(p => p.Type == EnumPhoneTypes.Primary && p.CanText);
                                                if (number != null)
                                                {
                                                    request.customer.phone = number.Number;
                                                    request.customer.preferred_contact_type = "phone";
                                                }
                                                else
                                                {
                                                    number = cartC.TransactionCart.Contract.Entity.Phones.FirstOrDefault(p => p.Type == EnumPhoneTypes.Other || p.Type == EnumPhoneTypes.Primary);
                                                    request.customer.preferred_contact_type = "email";
                                                }
                                            }

                                        }
                                        else
                                        {
                                            // No phones at all: email preference and an empty
                                            // phone string.
                                            request.customer.preferred_contact_type = "email";
                                            request.customer.phone = string.Empty;
                                        }
                                        SendOneLocalNotification(request);
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            // The first error description is shown to the user below.
                            errorMessage = response_MoveIn.ErrorDescription[0];
                            App.Log(response_MoveIn.ErrorDescription.ToString());
                        }
                        this.IsMoveInSuccessful = response_MoveIn.Success;
                    }
                }
                // On success the main window's unit list is reloaded with its refresh timer
                // stopped around the reload, then this window closes.
                if (this.IsMoveInSuccessful)
                {
                    ((MainWindow)this.Owner).StopRefreshTimer();
                    ((MainWindow)this.Owner).LoadFacilityUnits(false);
                    ((MainWindow)this.Owner).StartRefreshTimer();
                    this.Close();
                }
                else
                {
                    // On failure the window stays open with the error and Finish enabled again.
                    this.Cursor = cursor;
                    App.MessageBoxShow("Unable to process Move-In: " + errorMessage);
                    this.buttons.EnableFinish = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception resets the cursor and re-enables Finish so the user can try again.
                this.Cursor = Cursors.Arrow;
                App.LogError(ex);
                this.buttons.EnableFinish = true;
            }
        }

        /// <summary>
        /// Initializes data during the constructor of the move-in window.
        /// </summary>
        private void InitData()
        {
            // Resets reservation ids and copy flags, builds a fresh cart, and binds its entity,
            // alternates, employer, merchandise cart, vehicle and authorized list into the
            // controls. Both constructors call it; the existing-customer constructor sets
            // customerEdit.Entity first so the fresh cart reuses that entity.
            try
            {
                this.gOriginalReservedUnitId = Guid.Empty;
                this.gOriginalReservedContractId = Guid.Empty;
                this.CopyComments = this.CopyFingerprints = this.CopyPhotos = this.CopyAutoPay = false;
                this.MoveIn = this.CreateEmptyCart();
                this.customerEdit.Entity = this.MoveIn.TransactionCart.Contract.Entity;
                this.notesCtrl.Entity = this.MoveIn.TransactionCart.Contract.Entity;
                this.alternateList.EntityList = this.MoveIn.TransactionCart.Contract.Alternates;
                this.alternateList.Contract = this.MoveIn.TransactionCart.Contract;
                // CreateEmptyCart gives the entity one blank employer, which employeeEdit then
                // edits.
                if (this.MoveIn.TransactionCart.Contract.Entity.Employer.Length > 0)
                    this.employeeEdit.Entity = this.MoveIn.TransactionCart.Contract.Entity.Employer[0];
                this.merchCtrl.ShoppingCart = this.MoveIn.ShoppingCart;
                this.vehicleEdit.Vehicle = this.MoveIn.TransactionCart.Contract.Vehicle;
                this.authorizedList.EntityList = this.MoveIn.TransactionCart.Contract.AuthorizedAccess;
                // The decline-alternate checkbox is hidden on the authorized-access list.
                this.authorizedList.checkDeclineAlt.Visibility = Visibility.Hidden;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Leaving the insurance control marks the window dirty, so the next timer tick on the
        /// billing tab recalculates.
        /// </summary>
        private void insurCtrl_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                this.IsDirty = true;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Rebuilds one billing tab per unit selected in unitSelector. Old tabs are unhooked from
        /// their event handlers first. The payment-count controls show only for two or more units,
        /// then transactions, totals and the customer display are refreshed.
        /// </summary>
        private void LoadContracts()
        {
            try
            {
                foreach (TabItem tabItem in this.tabContracts.Items)
                {
                    ((MoveInBilling)tabItem.Content).Calculated -= new MoveInBilling.Calculated_EventHandler(this.MoveinBillingCtrl_Calculated); 
                    ((MoveInBilling)tabItem.Content).IsDirtyChanged -= new MoveInBilling.IsDirtyChanged_EventHandler(this.mb_IsDirtyChanged);
                }
                // Clearing discards every tab's cart, so billing edits are rebuilt from scratch
                // each time the units tab is left.
                this.tabContracts.Items.Clear();
                foreach (_Space selectedUnit in this.unitSelector.listUnits.SelectedItems)
                    this.CreateTabItem(selectedUnit.UnitId);
                // One unit hides the payment-count controls; two or more show them.
                if (this.tabContracts.Items.Count > 1)
                {
                    this.labelnbrPayments.Visibility = Visibility.Visible;
                    this.nbrPayments.Visibility = Visibility.Visible;
                }
                else
                {
                    this.labelnbrPayments.Visibility = Visibility.Hidden;
                    this.nbrPayments.Visibility = Visibility.Hidden;
                }
                this.UpdateCalulatedTransactions();
                this.UpdateTotals();
                this.UpdateCustomerWindow();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Recomputes IsDirty as true when any tab is dirty: tabs false, true, false give true, and
        /// it turns false only when all are clean.
        /// </summary>
        private void mb_IsDirtyChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                bool anyDirty = false;
                foreach (object tabItem in this.tabContracts.Items)
                {
                    if (((MoveInBilling)((TabItem)tabItem).Content).IsDirty)
                        anyDirty = true;
                }
                this.IsDirty = anyDirty;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Links the merchandise cart into the master transaction cart and marks the window dirty
        /// so the timer recalculates.
        /// </summary>
        private void merchCtrl_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                this.MoveIn.TransactionCart.Cart = this.merchCtrl.ShoppingCart;
                this.IsDirty = true;
                this.UpdateCustomerWindow();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Raised by a billing tab after it calculates; refreshes the master cart in the same order
        /// as RecalculateAllContracts.
        /// </summary>
        private void MoveinBillingCtrl_Calculated(object sender, RoutedEventArgs e)
        {
            try
            {
                this.UpdateCalulatedTransactions();
                this.UpdateTotals();
                this.UpdateCustomerWindow();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Copies the payment count to every billing tab. The null checks return early when the tab
        /// control or its items are not yet available.
        /// </summary>
        private void nbrPayments_ValueChanged(object sender, PropertyChangedRoutedEventArgs<int?> e)
        {
            try
            {
                if (this.tabContracts == null || this.tabContracts.Items == null)
                    return;
                foreach (object tabItem in this.tabContracts.Items)
                    ((MoveInBilling)((TabItem)tabItem).Content).nbrPayments.Value = this.nbrPayments.Value;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Acts only on the billing tab. A dirty tab marks the event handled and warns the user to
        /// recalculate. When the facility uses lease documents and MoveIn has no lease settings,
        /// new ones are built from the facility serial number and the employee's credentials.
        /// </summary>
        private void NextButton_Clicked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.tabMain.SelectedItem != this.tabitemContract)
                    return;
                foreach (TabItem tabItem in this.tabContracts.Items)
                {
                    ((MoveInBilling)tabItem.Content).UpdateLayout();
                    if (((MoveInBilling)tabItem.Content).IsDirty)
                    {
                        e.Handled = true;
                        App.MessageBoxShow("Please re-calculate before proceeding to the payment screen.", this.FindResource("ApplicationTitle").ToString());
                        tabItem.Focus();
                        // The warning stops at the first dirty tab.
                        break;
                    }
                }
                if (!this.Location.UseBlueMoon)
                    return;
                bool noDocumentSelected = true;
                if (this.MoveIn.BlueMoon != null)
                {
                    bool anyDocumentSelected = false;
                    if (this.MoveIn.BlueMoon.DocumentList != null)
                    {
                        foreach (BlueMoonFormListItem document in this.MoveIn.BlueMoon.DocumentList)
                        {
                            if (document.IsSelected)
                            {
                                anyDocumentSelected = true;
                                break;
                            }
                        }
                    }
                    if (anyDocumentSelected)
                        noDocumentSelected = false;
                }
                // noDocumentSelected can only be false when settings exist, so this returns
                // whenever settings exist and creates them only when MoveIn.BlueMoon is null.
                if (!noDocumentSelected || this.MoveIn.BlueMoon != null)
                    return;
                this.MoveIn.BlueMoon = new BlueMoonSettings()
                {
                    SerialNumber = this.Location.BlueMoonSerialNumber,
                    UserId = App.CurrentEmployee.BlueMoonLogOn,
                    Password = App.CurrentEmployee.BlueMoonPassword
                };
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Prints each listed document: fetches the PDF notice, finds the printer and copy count
        /// for its notice type, lets the user override both in PrinterSelection, prints, and
        /// records the printed state. All records are written back in one UpdatePendingNotices call
        /// at the end.
        /// </summary>
        private void PrintOnly(List<_DescriptionListItem> DocList)
        {
            try
            {
                Cursor cursor = this.Cursor;
                this.Cursor = Cursors.AppStarting;
                List<_QueueListItem> queueListItemList = new List<_QueueListItem>();
                foreach (_DescriptionListItem docListItem in DocList)
                {
                    _QueueItem pendingNotice = App.estClient.GetPendingNotice(docListItem.Identifier, EnumPopulatedDocumentFormat.AdobePDF_pdf, App.RegistrationAuthorization);
                    if (pendingNotice != null)
                    {
                        _QueueListItem queueListItem = new _QueueListItem()
                        {
                            DateActual = pendingNotice.DateActual,
                            IsPrinted = pendingNotice.IsPrinted,
                            PendingID = pendingNotice.PendingId
                        };
                        // IsPrinted starts false and is set from the print result below.
                        queueListItem.IsPrinted = false;
                        queueListItem.IsEmailed = pendingNotice.IsEmailed;
                        queueListItem.IsCleared = pendingNotice.IsCleared;
                        queueListItem.Title = docListItem.Description;
                        if (pendingNotice.ItemToPrint != null)
                        {
                            PrintQueue printQueue;
                            int copies;
                            // Without default printer details the document is skipped and the loop
                            // continues.
                            if (!App.GetPrinterDetailsByNotice(out printQueue, out copies, pendingNotice.NoticeType))
                            {
                                App.LogError("Error getting the default printer settings for this document.", false);
                                continue;
                            }
                            // An empty document returns from the method, skipping the
                            // UpdatePendingNotices call below for every document.
                            if (pendingNotice.ItemToPrint == null || pendingNotice.ItemToPrint.Length == 0)
                            {
                                App.LogError("Error: The document to print does not exist or contains no data.", false);
                                return;
                            }
                            SelectedDocumentProperties documentProperties = new SelectedDocumentProperties()
                            {
                                DocumentName = docListItem.Description,
                                NoticeType = pendingNotice.NoticeType
                            };
                            PrinterSelection printerSelection = new PrinterSelection()
                            {
                                Owner = (Window)this,
                                PrinterSelectionDefaults = documentProperties
                            };
                            // If the user cancels, the defaults are used. A chosen printer that
                            // differs from the default opens a new queue on the local print
                            // server; copies change only if the text parses: "2" gives two copies,
                            // while "two" keeps the default.
                            if (printerSelection.ShowDialog().Value)
                            {
                                string printerName = printerSelection.PrinterComboBox.SelectedItem.ToString();
                                if (!string.IsNullOrEmpty(printerName))
                                {
                                    if (printerName != printQueue.FullName)
                                        printQueue = new PrintQueue(new PrintServer(), printerName);
                                    int result;
                                    if (int.TryParse(printerSelection.CopiesTextBox.Text, out result))
                                        copies = result;
                                }
                            }
                            queueListItem.IsPrinted = App.PrintDocument(pendingNotice.PendingId, pendingNotice.ItemToPrint,
                                printQueue.FullName, printQueue.QueueDriver.Name, printQueue.QueuePort.Name, copies);
                        }
                        else
                        {
                            // A null document shows an error and returns without writing any
                            // records back.
                            App.MessageBoxShow("Error - The document is empty.");
                            return;
                        }
                        queueListItemList.Add(queueListItem);
                    }
                }
                App.estClient.UpdatePendingNotices(queueListItemList.ToArray(), App.RegistrationAuthorization);
            }
            catch (PrintQueueException ex)
            {
                // Print queue errors show a message about the printer name and are also logged.
                App.MessageBoxShow("Error selecting the print server. Verify the default receipt printer in the File | Preferences menu is set to a vaild printer name.");
                App.LogError(ex.Message, true);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
            finally
            {
                // The cursor always ends as Arrow.
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Follow-up for one created contract, whose id comes from res. Queues a gate Add command
        /// and, when the gate PC accepts it, also sends it to a secondary gate system for
        /// non-memory gates and marks the command complete. Then saves photos, notes and any
        /// uploaded insurance document against the new contract. oldCursor is restored at the end
        /// and before photo errors.
        /// </summary>
        private void ProcessMoveInResponse(Cursor oldCursor, Response_MoveIn res)
        {
            try
            {
                // Send the new contract to the gate pc
                _Command gateCommand = new _Command()
                {
                    CommandType = EnumCommandTypes.Gate,
                    LocationID = this.MoveIn.TransactionCart.LocationId,
                    Command = string.Format("Add,ContractId={0}", res.ContractId)
                };
                Response_Command responseCommand = App.estClient.AddCommand(gateCommand, App.RegistrationAuthorization);
                // If the command cannot be queued, no gate processing happens but the saves below
                // still run.
                if (responseCommand.Success)
                {
                    gateCommand.CommandId = responseCommand.CommandId;
                    if (App.ProcessGateCommand(this.MoveIn.TransactionCart.LocationId, res.ContractId, gateCommand.Command))
                    {
                        _GateInfo gateInfo = App.estClient.GetGateInfoFor(res.ContractId, App.RegistrationAuthorization);
                        // Gates other than VelsatroMemory also get the command through the secondary
                        // gate path. A failure there is reported but the command is still
                        // completed.
                        if (gateInfo.GateType != GateSystem.VelsatroMemory && !App.SendGateCommandToSecondaryGate(gateInfo, gateCommand.Command, gateCommand.LocationID))
                        {
                            App.MessageBoxShow("Unable to send gate update to secondary security system: " + gateInfo.GateType + "\nPlease contract Technical Support");
                        }
                        // Mark the command as complete
                        App.estClient.CompleteCommands(new Guid[1] { gateCommand.CommandId }, App.RegistrationAuthorization);
                    }
                }

                // Save the photos, if any.
                if (this.photoCtrl.Photos != null)
                {
                    foreach (_BinaryObject photo in this.photoCtrl.Photos)
                    {
                        // Each photo is given the new contract as owner before it is saved; a
                        // failure shows the error and the loop continues.
                        photo.OwnerId = res.ContractId;
                        Response_BinaryObject responseBinaryObject = App.estClient.UpdateBinaryObject(photo, App.RegistrationAuthorization);
                        if (!responseBinaryObject.Success)
                        {
                            this.Cursor = oldCursor;
                            App.MessageBoxShow(responseBinaryObject.ErrorDescription[0]);
                        }
                    }
                }

                if (this.notesCtrl.Comments != null && this.notesCtrl.Comments.Length > 0)
                {
                    foreach (_Comment comment in this.notesCtrl.Comments)
                    {
                        // A comment belonging to another contract gets an empty CommentId before
                        // it is moved to this contract; comments with no contract or already on
                        // this one keep their ids.
                        if (comment.ContractId != Guid.Empty && comment.ContractId != res.ContractId)
                            comment.CommentId = Guid.Empty;
                        comment.ContractId = res.ContractId;
                    }
                    Response_Comment responseComment = App.estClient.UpdateComments(this.notesCtrl.Comments, App.RegistrationAuthorization);
                    if (!responseComment.Success)
                        App.MessageBoxShow(responseComment.ErrorDescription[0]);
                }
                // An insurance document is saved with history only when it has content.
                if (this.insurCtrl.UploadedDocument != null && this.insurCtrl.UploadedDocument.Content.Length > 0)
                {
                    this.insurCtrl.UploadedDocument.OwnerId = res.ContractId;
                    this.insurCtrl.UploadedDocument.LocationId = this.MoveIn.TransactionCart.LocationId;
                    Response_BinaryObject responseBinaryObject = App.estClient.UpdateBinaryObjectWithHistory(this.insurCtrl.UploadedDocument, App.RegistrationAuthorization);
                    if (!responseBinaryObject.Success)
                        App.MessageBoxShow(responseBinaryObject.ErrorDescription[0]);
                }
                this.Cursor = oldCursor;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Attaches every inventory item to contractId and saves it. Items with images are saved
        /// with the second argument true and have empty image location ids filled from the
        /// facility. A failure shows the first error and re-enables Finish, and the remaining items
        /// are still saved; the control is then marked clean.
        /// </summary>
        private void SaveInventory(Guid contractId)
        {
            try
            {
                if (this.unitInventoryCtrl.InventoryItems != null && this.unitInventoryCtrl.InventoryItems.Length > 0)
                {
                    foreach (_InventoryItem inventoryItem in this.unitInventoryCtrl.InventoryItems)
                    {
                        if (inventoryItem.Images != null && inventoryItem.Images.Length > 0)
                        {
                            // Ensure all the locationIds are set on the item.
                            foreach (_BinaryObject image in inventoryItem.Images)
                            {
                                if (image.LocationId == Guid.Empty)
                                    image.LocationId = this.Location.LocationId;
                            }
                            if (inventoryItem.ContractID != contractId)
                                inventoryItem.ContractID = contractId;
                            Response response = App.estClient.UpdateInventoryItem(inventoryItem, true, App.RegistrationAuthorization);
                            if (!response.Success)
                            {
                                Mouse.OverrideCursor = (Cursor)null;
                                App.MessageBoxShow(response.ErrorDescription[0]);
                                this.buttons.EnableFinish = true;
                            }
                        }
                        else
                        {
                            if (inventoryItem.ContractID != contractId)
                                inventoryItem.ContractID = contractId;
                            Response response = App.estClient.UpdateInventoryItem(inventoryItem, false, App.RegistrationAuthorization);
                            if (!response.Success)
                            {
                                Mouse.OverrideCursor = (Cursor)null;
                                App.MessageBoxShow(response.ErrorDescription[0]);
                                this.buttons.EnableFinish = true;
                            }
                        }
                    }
                    this.unitInventoryCtrl.IsDirty = false;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Posts the request as JSON with the facility's TextMessageAccountSID as the api_key query
        /// value. When the service answers with any text, a comment is added to the contract whose
        /// id is parsed back from request.customer.id, which FinishButton_Clicked filled with the
        /// contract id.
        /// </summary>
        private void SendOneLocalNotification(OneLocalRequest request)
        {
            try
            {
                if (request != null)
                {
                    string response = string.Empty;
                    using (var webClient = new WebClient())
                    {
                        webClient.Headers.Add(HttpRequestHeader.Accept, "application/json");
                        webClient.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                        string initEvent = JsonConvert.SerializeObject(request);
                        string requestUrl = string.Format("https://api.onelocal.com/storage-commander/events?api_key={0}", this.Location.TextMessageAccountSID);
                        response = webClient.UploadString(requestUrl, initEvent);
                    }

                    // Post the response as a comment.
                    if (!string.IsNullOrEmpty(response))
                    {
                        _Comment comment = new _Comment()
                        {
                            Comment = string.Format("OneLocal notification sent after move-in via {0}.", request.customer.phone == string.Empty ? "Email" : "Text"),
                            ContractId = Guid.Parse(request.customer.id),
                            User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName,
                            UserId = App.CurrentEmployee.EmployeeId
                        };

                        Response updateResponse = App.estClient.UpdateComments(new _Comment[1] {comment}, App.RegistrationAuthorization);
                        if (!updateResponse.Success)
                        {
                            App.MessageBoxShow("Unable to add OneLocal notification request to comments");
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Sends a review invitation by text when phoneNumber is given, otherwise by email, with
        /// podiumToken as the Authorization header. podiumLocationId must be a numeric string,
        /// since Convert.ToInt32 throws otherwise and the catch logs it. A non-empty reply is
        /// parsed for its id, which is recorded in a comment on contractId.
        /// </summary>
        private void SendPodiumReview(_PhoneNumber phoneNumber, string email, string first, string last, string podiumLocationId, string podiumToken, Guid contractId)
        {
            try
            {
                PodiumReviewRequest request = new PodiumReviewRequest
                {
                    firstName = first,
                    lastName = last,
                    locationId = Convert.ToInt32(podiumLocationId),
                    integrationName = "Storage Commander"
                };

                // Exactly one channel is filled; the other is sent as an empty string.
                if (phoneNumber != null)
                {
                    request.phoneNumber = phoneNumber.Number;
                    request.email = string.Empty;
                }
                else
                {
                    request.phoneNumber = string.Empty;
                    request.email = email;
                }

                string response = string.Empty;
                using (var webClient = new WebClient())
                {
                    webClient.Headers.Add(HttpRequestHeader.Accept, "application/json");
                    webClient.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                    webClient.Headers.Add("Authorization", podiumToken);
                    string initMoveInReview = JsonConvert.SerializeObject(request);
                    string requestUrl = string.Format("https://api.podium.com/api/v2/switchboard_invitations");
                    response = webClient.UploadString(requestUrl, initMoveInReview);
                }
                // Post the response as a comment.
                if(!string.IsNullOrEmpty(response))
                {
                    PodiumReviewResponse reviewResponse = JsonConvert.DeserializeObject<PodiumReviewResponse>(response);
                    _Comment comment = new _Comment()
                    {
                        Comment = string.Format("Podium review sent after move-in via {0}. Review ID: " + reviewResponse.id, phoneNumber == null ? "Email" : "Text"),
                        ContractId = contractId,
                        User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName,
                        UserId = App.CurrentEmployee.EmployeeId
                    };
                    Response estResponse = App.estClient.UpdateComments(new _Comment[1] { comment }, App.RegistrationAuthorization);
                    if(!estResponse.Success)
                    {
                        App.MessageBoxShow("Unable to add Podium Review Request to comments");
                    }
                }    
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Collects the receipt, insurance contract and rental contract notices of every response,
        /// in that order, then handles them by the receipt settings: print, email, both, or a
        /// ReceiptWindow prompt. MiNone turns all of them off. The settings are checked
        /// independently, so more than one can act on the same list.
        /// </summary>
        private void ShowReceipts(Response_MoveIn[] resList)
        {
            try
            {
                List<_DescriptionListItem> DocList = new List<_DescriptionListItem>();
                foreach (Response_MoveIn res in resList)
                {
                    // A response with none of the three notice ids adds nothing.
                    if (res.RecieptNoticeID != Guid.Empty || res.ContractNoticeID != Guid.Empty || res.InsuranceNoticeID != Guid.Empty)
                    {
                        if (res != null)
                        {
                            if (res.RecieptNoticeID != Guid.Empty)
                            {
                                _DescriptionListItem listItem = new _DescriptionListItem
                                {
                                    Description = "Receipt",
                                    Identifier = res.RecieptNoticeID
                                };
                                DocList.Add(listItem);
                            }
                            if (res.InsuranceNoticeID != Guid.Empty)
                            {
                                _DescriptionListItem listItem = new _DescriptionListItem
                                {
                                    Description = "Insurance Contract",
                                    Identifier = res.InsuranceNoticeID
                                };
                                DocList.Add(listItem);
                            }
                            if (res.ContractNoticeID != Guid.Empty)
                            {
                                _DescriptionListItem listItem = new _DescriptionListItem
                                {
                                    Description = "Rental Contract",
                                    Identifier = res.ContractNoticeID
                                };
                                DocList.Add(listItem);
                            }

                        }
                    }
                }
                
                if (Properties.Settings.Default.MiNone == false)
                {
                    if (Properties.Settings.Default.MiPrint)
                        this.PrintOnly(DocList);
                    if (Properties.Settings.Default.MiEmail)
                        this.EmailOnly(DocList, App.EmailMethod.Standard);
                    if (Properties.Settings.Default.MiBoth)
                    {
                        this.PrintOnly(DocList);
                        this.EmailOnly(DocList, App.EmailMethod.Standard);
                    }
                    // The prompt window loads the first response's contract. It opens modeless,
                    // owned by the main window, when the customer display shows contracts;
                    // otherwise it opens modal over this window.
                    if (Properties.Settings.Default.MiPrompt)
                    {
                        ReceiptWindow rw = new ReceiptWindow()
                        {
                            DocList = DocList,
                            Contract = App.estClient.GetContracts(resList[0].ContractId, true, false, App.RegistrationAuthorization)[0],
                            isMoveIn = true,
                            Location = this.Location
                        };

                        // The email box is prefilled from the master entity only when the master
                        // cart's contract id resolves to a stored contract and the entity has an
                        // email.
                        _Contract[] contracts = App.estClient.GetContracts(this.MoveIn.TransactionCart.ContractId, true, false, App.RegistrationAuthorization);
                        if (contracts != null && contracts.Length > 0)
                        {           
                            rw.Entity = this.MoveIn.TransactionCart.Contract.Entity;
                            if (rw.Entity.Email != null)
                            {
                                rw.textboxEmailAddress.Text = rw.Entity.Email;
                            }

                        }
                        if (Properties.Settings.Default.CustomerWindowContract && Properties.Settings.Default.CustomerWindowEnabled)
                        {
                            rw.Owner = (Window)Application.Current.MainWindow;
                            rw.Show();
                        }
                        else
                        {
                            rw.Owner = (Window)this;
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                rw.ShowDialog();
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Rebinds the vehicle editor to the master contract's vehicle when focus leaves a tab, as
        /// long as the cart, contract and vehicle all exist.
        /// </summary>
        private void TabItem_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                if (this.MoveIn.TransactionCart == null || this.MoveIn.TransactionCart.Contract == null ||
                    this.MoveIn.TransactionCart.Contract.Vehicle == null)
                    return;
                this.vehicleEdit.Vehicle = this.MoveIn.TransactionCart.Contract.Vehicle;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Pushes the edited customer and employer into the master contract and every billing tab,
        /// wrapping the employer in a new one-element array each time. Then retitles the window
        /// with the business name, or first and last name, and refreshes the customer display.
        /// </summary>
        private void tabitemCustomer_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                this.MoveIn.TransactionCart.Contract.Entity = this.customerEdit.Entity;
                this.MoveIn.TransactionCart.Contract.Entity.Employer = new _Entity[1] { this.employeeEdit.Entity };
                foreach (object tabItem in this.tabContracts.Items)
                {
                    if (((TabItem)tabItem).Content is MoveInBilling content)
                    {
                        content.MoveIn.TransactionCart.Contract.Entity = this.customerEdit.Entity;
                        content.MoveIn.TransactionCart.Contract.Entity.Employer = new _Entity[1]
                        {
                        this.employeeEdit.Entity
                        };
                    }
                }
                this.Title = "Move In: " + (this.MoveIn.TransactionCart.Contract.Entity.IsBusiness
                    ? this.MoveIn.TransactionCart.Contract.Entity.BusinessName
                    : this.MoveIn.TransactionCart.Contract.Entity.FirstName + " " + this.MoveIn.TransactionCart.Contract.Entity.LastName);
                this.UpdateCustomerWindow();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void tabitemInsurance_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                // Captured on focus loss, so the insurance checks see the latest choice made in
                // the control.
                this.selectedInsuranceItem = this.insurCtrl.SelectedInsurance;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void tabitemInventory_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
        }

        /// <summary>
        /// Finish is enabled whenever the payment tab gains focus; Window_Loaded starts it
        /// disabled.
        /// </summary>
        private void tabitemMoney_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                this.buttons.EnableFinish = true;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Central navigation guard. Leaving a tab runs its checks and may send the user back;
        /// entering billing or payment switches the customer display. Nested selectors also raise
        /// the bubbling SelectionChanged, so only events whose source is tabMain itself are
        /// handled.
        /// </summary>
        private void tabMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                Thread.Sleep(100); // Allow any other controls that are losing focus to update as needed first.
                if (e.OriginalSource != this.tabMain)
                    return;
                // Alternates and authorized access are synced from their controls on every main
                // tab change.
                this.MoveIn.TransactionCart.Contract.Alternates = this.alternateList.EntityList;
                this.MoveIn.TransactionCart.Contract.AuthorizedAccess = this.authorizedList.EntityList;

                #region Navigation Away Items

                if (e.RemovedItems != null && e.RemovedItems.Count > 0)
                {
                    // Leaving the customer tab: validate, copy tax-exempt status to the
                    // merchandise cart, start the do-not-rent search, then recalculate.
                    if (e.RemovedItems[0] == this.tabitemCustomer && !this.IsVerifyingInput)
                    {
                        if (!this.VerifyCustomerInfo())
                        {
                            e.Handled = true;
                            // Selecting the customer tab again raises this handler once more while
                            // IsVerifyingInput is still true.
                            this.tabMain.SelectedItem = this.tabitemCustomer;
                            this.IsVerifyingInput = false;
                            return;
                        }
                        this.IsVerifyingInput = false;
                        this.merchCtrl.ShoppingCart.IsTaxExempt = this.MoveIn.TransactionCart.Contract.Entity.IsTaxExempt;
                        this.merchCtrl.ShoppingCart.TaxExemptId = this.MoveIn.TransactionCart.Contract.Entity.TaxIdNumber;

                        #region DNR Worker

                        // Merchandise totals are recomputed so the tax-exempt change takes effect.
                        if (this.merchCtrl.listCart.HasItems)
                            this.merchCtrl.CalcTotals();
                        // The search needs a last name and an idle worker; a search still running
                        // is not restarted.
                        if (!string.IsNullOrEmpty(this.MoveIn.TransactionCart.Contract.Entity.LastName) && this._workerDNR != null && !this._workerDNR.IsBusy)
                        {
                            SearchObject uidicPassToDoWork = new SearchObject();
                            List<Guid> guidList = new List<Guid>();
                            // Every facility's id is included in the search scope.
                            foreach (var item in Locations)
                            {
                                guidList.Add(item.LocationId);
                            }
                            uidicPassToDoWork._locationList = guidList.ToArray();
                            uidicPassToDoWork._entity = this.MoveIn.TransactionCart.Contract.Entity;
                            this._workerDNR.RunWorkerAsync(uidicPassToDoWork);
                        }
                        #endregion

                        // A recalculation follows so billing reflects the customer data just
                        // entered.
                        this.RecalculateAllContracts();
                    }
                    else if (e.RemovedItems[0] == this.tabitemUnits)
                    {
                        // Leaving the units tab validates the selection, shows or hides the
                        // vehicle tab, and rebuilds the billing tabs.
                        if (!this.VerifyUnitSelection())
                        {
                            e.Handled = true;
                            this.tabMain.SelectedItem = this.tabitemUnits;
                            this.IsVerifyingInput = false;
                            return;
                        }
                        this.IsVerifyingInput = false;

                        #region Vechile support
                        // The vehicle tab stays only if at least one selected unit is a vehicle
                        // space; otherwise it is removed and remembered. When shown again it goes
                        // right after the customer tab: customer at index 1 puts it at index 2.
                        if (unitSelector.listUnits.SelectedItems != null && unitSelector.listUnits.SelectedItems.Count > 0)
                        {
                            bool selectedUnitStorageCanVehicleStored = false;
                            foreach (var unitFromSelectedItems in unitSelector.listUnits.SelectedItems)
                            {
                                if (((_Space)unitFromSelectedItems).IsVehicle)
                                {
                                    selectedUnitStorageCanVehicleStored = true;
                                    break;
                                }
                            }
                            if (!selectedUnitStorageCanVehicleStored)
                            {
                                _tempVehicleTabItem = tabitemVehicleInfo;
                                tabMain.Items.Remove(tabitemVehicleInfo);
                            }
                            else
                            {
                                if (_tempVehicleTabItem == null)
                                {
                                    _tempVehicleTabItem = tabitemVehicleInfo;
                                }
                                if (!tabMain.Items.Contains(_tempVehicleTabItem))
                                {
                                    tabMain.Items.Insert((tabMain.Items.IndexOf(tabitemCustomer) + 1), _tempVehicleTabItem);
                                }
                            }
                        }
                        #endregion
                        this.LoadContracts();
                    }
                    else if (e.RemovedItems[0] == this.tabitemContract && !this.IsVerifyingInput && e.AddedItems[0] != this.tabitemInsurance)
                    {
                        // Verify whether insurance has been selected or not.
                        if (App.IsFullsteamInsuranceEnabled && this.selectedInsuranceItem == null && !this.insurCtrl.contract.IsSelfInsured)
                        {  
                            // This redirect happens before VerifyBillingScreenInfo, so billing
                            // fields are not checked on this pass.
                            App.MessageBoxShow("Hi there! You forgot to select an insurance premium for this tenant. Any facility using Building on Great tenant insurance services will need to select an insurance plan for every tenant that moves in. Alternatively, the tenant will need to provide proof of insurance from a third-party insurance vendor.", "Message from Storage Commander");
                            if (this.tabMain.SelectedItem != this.tabitemInsurance)
                                this.tabMain.SelectedItem = this.tabitemInsurance;
                            return;
                        }
                        // Billing checks run only when not moving to the insurance tab. On failure
                        // VerifyBillingScreenInfo has already moved the selection back to the
                        // failing billing tab.
                        if (!this.VerifyBillingScreenInfo())
                        {
                            e.Handled = true;
                            this.IsVerifyingInput = false;
                        }
                        else
                            this.IsVerifyingInput = false;
                    }
                    else if (e.RemovedItems[0] == this.tabitemAlternate && !this.IsVerifyingInput)
                    {
                        // Same required-alternates rule as in FinishButton_Clicked; leaving
                        // without any alternate sends the user back.
                        if ((this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.AlternateAddress) ==
                            EnumRequiredMoveInFields.AlternateAddress ||
                            (this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.AlternateLastName) ==
                            EnumRequiredMoveInFields.AlternateLastName ||
                            (this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.AlternatePhoneNumber) ==
                            EnumRequiredMoveInFields.AlternatePhoneNumber ||
                            (this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.AlternateFirstName) ==
                            EnumRequiredMoveInFields.AlternateFirstName)
                        {
                            if (this.MoveIn.TransactionCart.Contract.Alternates == null ||
                                this.MoveIn.TransactionCart.Contract.Alternates.Length == 0)
                            {
                                App.MessageBoxShow("Alternate contact information is required",
                                    this.FindResource("ApplicationTitle").ToString());
                                this.tabMain.SelectedItem = this.tabitemAlternate;
                                return;
                            }
                        }
                        this.IsVerifyingInput = false;
                    }

                    #region Insurance Validation

                    else if (e.RemovedItems[0] == this.tabitemInsurance && !this.IsVerifyingInput)
                    {

                        // Self-insurance requires company, policy, nonzero coverage, both dates
                        // set, a type (with text when Other), and an uploaded document with
                        // content. The first missing item sends the user back to the insurance
                        // tab.
                        if (App.IsFullsteamInsuranceEnabled && this.insurCtrl.contract.IsSelfInsured == true)
                        {
                            if (String.IsNullOrWhiteSpace(this.insurCtrl.contract.SelfInsuredCompany))
                            {
                                App.MessageBoxShow("Hi there! You forgot to type in the Company Name for the tenant's insurance company.");
                                if (this.tabMain.SelectedItem != this.tabitemInsurance)
                                    this.tabMain.SelectedItem = this.tabitemInsurance;
                                e.Handled = true;
                                this.IsVerifyingInput = false;
                                return;
                            }
                            if (String.IsNullOrWhiteSpace(this.insurCtrl.contract.SelfInsuredPolicy))
                            {
                                App.MessageBoxShow("Hi there! You forgot to type in the Policy Number for the tenant's insurance policy.");
                                if (this.tabMain.SelectedItem != this.tabitemInsurance)
                                    this.tabMain.SelectedItem = this.tabitemInsurance;
                                e.Handled = true;
                                this.IsVerifyingInput = false;
                                return;
                            }
                            if (this.insurCtrl.contract.SelfInsuredCoverage == 0)
                            {
                                App.MessageBoxShow("Hi there! You forgot to type in the Coverage Amount for the tenant's insurance policy.");
                                if (this.tabMain.SelectedItem != this.tabitemInsurance)
                                    this.tabMain.SelectedItem = this.tabitemInsurance;
                                e.Handled = true;
                                this.IsVerifyingInput = false;
                                return;
                            }
                            if (this.insurCtrl.contract.SelfInsuredEffective == DateTime.MinValue)
                            {
                                App.MessageBoxShow("Hi there! You forgot to type in the Effective Date for the tenant's insurance policy.");
                                if (this.tabMain.SelectedItem != this.tabitemInsurance)
                                    this.tabMain.SelectedItem = this.tabitemInsurance;
                                e.Handled = true;
                                this.IsVerifyingInput = false;
                                return;
                            }
                            // The expiration is compared with MinValue, the same empty marker the
                            // effective date uses.
                            if (this.insurCtrl.contract.SelfInsuredExpiration == DateTime.MinValue)
                            {
                                App.MessageBoxShow("Hi there! You forgot to type in the Expiration Date for the tenant's insurance policy.");
                                if (this.tabMain.SelectedItem != this.tabitemInsurance)
                                    this.tabMain.SelectedItem = this.tabitemInsurance;
                                e.Handled = true;
                                this.IsVerifyingInput = false;
                                return;
                            }
                            if (this.insurCtrl.contract.SelfInsuredType == EnumSelfInsuredTypes.Other && String.IsNullOrWhiteSpace(this.insurCtrl.contract.SelfInsuredOtherType))
                            {
                                App.MessageBoxShow("Hi there! You forgot to type in the Other Type for the tenant's insurance policy.");
                                if (this.tabMain.SelectedItem != this.tabitemInsurance)
                                    this.tabMain.SelectedItem = this.tabitemInsurance;
                                e.Handled = true;
                                this.IsVerifyingInput = false;
                                return;
                            }
                            if (this.insurCtrl.contract.SelfInsuredType == EnumSelfInsuredTypes.None)
                            {
                                App.MessageBoxShow("Hi there! You forgot to select the Policy Type for the tenant's insurance policy.");
                                if (this.tabMain.SelectedItem != this.tabitemInsurance)
                                    this.tabMain.SelectedItem = this.tabitemInsurance;
                                e.Handled = true;
                                this.IsVerifyingInput = false;
                                return;
                            }
                            if (insurCtrl.UploadedDocument == null)
                            {
                                App.MessageBoxShow("Hi there! You forgot to add a copy of the tenant's insurance policy document for the tenant's insurance policy.");
                                if (this.tabMain.SelectedItem != this.tabitemInsurance)
                                    this.tabMain.SelectedItem = this.tabitemInsurance;
                                e.Handled = true;
                                this.IsVerifyingInput = false;
                                return;
                            }
                            // A document whose Content is null passes this check; only a present
                            // but empty array fails.
                            if (insurCtrl.UploadedDocument.Content != null && insurCtrl.UploadedDocument.Content.Length == 0)
                            {
                                App.MessageBoxShow("Hi there! You forgot to add a copy of the tenant's insurance policy document for the tenant's insurance policy.");
                                if (this.tabMain.SelectedItem != this.tabitemInsurance)
                                    this.tabMain.SelectedItem = this.tabitemInsurance;
                                e.Handled = true;
                                this.IsVerifyingInput = false;
                                return;
                            }

                        }
                    }

                    #endregion
                    else if (e.RemovedItems[0] == this.tabitemMoney)
                    {
                        // Leaving the payment tab unchecks cash and check, and unchecks debit or
                        // credit when no approval code was entered for it.
                        this.moneyControl.checkCash.IsChecked = false;
                        this.moneyControl.checkCheck.IsChecked = false;
                        if ((bool)this.moneyControl.checkDebitCard.IsChecked && string.IsNullOrEmpty(this.moneyControl.debitcardControl.textboxDebitApproval.Text))
                            this.moneyControl.checkDebitCard.IsChecked = false;
                        if ((bool)this.moneyControl.checkCreditCard.IsChecked && string.IsNullOrEmpty(this.moneyControl.creditcardControl.textboxCCApproval.Text))
                            this.moneyControl.checkCreditCard.IsChecked = false;
                    }
                }
                #endregion

                #region Navigation to items

                // Nothing more to do when no tab was entered.
                if (e.AddedItems == null || e.AddedItems.Count <= 0)
                    return;

                // Entering billing switches the customer display to transactions, starting the
                // display if needed, then refreshes transactions and totals.
                if (e.AddedItems[0] == this.tabitemContract)
                {
                    if (Properties.Settings.Default.CustomerWindowEnabled &&
                        Properties.Settings.Default.CustomerWindowTransactions)
                    {
                        CustomerWindow window = (CustomerWindow)App.FindCustomerWindow();
                        if (window != null)
                            window.SwitchContent(CustomerWindow.ScreenContent.Transactions);
                        else
                        {
                            App.StartCustomerWindow(CustomerWindow.ScreenContent.Transactions);
                            window = (CustomerWindow)App.FindCustomerWindow();
                        }
                        if (window != null)
                            ((CustomerTransactionControl)window.contentMain.Content).TransactionCart = this.MoveIn.TransactionCart;
                    }
                    this.UpdateCalulatedTransactions();
                    this.UpdateTotals();
                    this.UpdateCustomerWindow();
                }
                else if (e.AddedItems[0] == this.tabitemMoney)
                {
                    // Entering payment switches the customer display to the payment screen the
                    // same way.
                    if (Properties.Settings.Default.CustomerWindowEnabled &&
                        Properties.Settings.Default.CustomerWindowTransactions)
                    {
                        CustomerWindow window = (CustomerWindow)App.FindCustomerWindow();
                        if (window != null)
                            window.SwitchContent(CustomerWindow.ScreenContent.Payment);
                        else
                        {
                            App.StartCustomerWindow(CustomerWindow.ScreenContent.Payment);
                            window = (CustomerWindow)App.FindCustomerWindow();
                        }
                        if (window != null)
                            ((CustomerPaymentControl)window.contentMain.Content).TransactionCart = this.MoveIn.TransactionCart;
                    }

                    // The same insurance requirement guards entry to the payment tab.
                    if (App.IsFullsteamInsuranceEnabled && this.selectedInsuranceItem == null && !this.insurCtrl.contract.IsSelfInsured)
                    {
                        App.MessageBoxShow("Hi there! You forgot to select an insurance premium for this tenant. Any facility using Building on Great tenant insurance services will need to select an insurance plan for every tenant that moves in. Alternatively, the tenant will need to provide proof of insurance from a third-party insurance vendor.", "Message from Storage Commander");
                        if (this.tabMain.SelectedItem != this.tabitemInsurance)
                            this.tabMain.SelectedItem = this.tabitemInsurance;
                        return;
                    }
                }
                else if (e.AddedItems[0] == this.tabitemUnits)
                    Keyboard.Focus((IInputElement)this.unitSelector.listUnits);
                #endregion
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        /// <summary>
        /// Creates and starts the 250 ms dispatcher timer whose ticks run TimerRecalcTick on the UI
        /// thread.
        /// </summary>
        private void TimerRecalcInit()
        {
            try
            {
                this.TimerRecalc = new DispatcherTimer();
                this.TimerRecalc.Interval = new TimeSpan(0, 0, 0, 0, 250);
                this.TimerRecalc.Tick += TimerRecalcTick;
                this.TimerRecalc.Start();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Does nothing while IsDirty is false. On the billing tab it focuses the Calculate button
        /// and recalculates only if focus actually moved there, so the edited field's lost-focus
        /// handlers run first. On the payment tab, after the customer tab has been validated, it
        /// warns and sends the user back to billing.
        /// </summary>
        private void TimerRecalcTick(object sender, EventArgs e)
        {
            try
            {
                if (!this.IsDirty)
                    return;
                if (this.tabMain.SelectedItem == this.tabitemContract && this.tabitemContract.IsVisible &&
                    this.tabitemContract.IsSelected)
                {
                    this.buttonCalculate.Focus();
                    if (this.buttonCalculate.IsFocused)
                        this.RecalculateAllContracts();
                }
                else
                {
                    if (!this.IsLoaded || this.tabMain.SelectedItem != this.tabitemMoney)
                        return;
                    App.MessageBoxShow("You must go to the \"Billing Details\" tab before making a payment in order to recalculate the transaction items after making changes.", "Reminder", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    this.tabMain.SelectedItem = this.tabitemContract;
                    this.tabitemContract.BringIntoView();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Pulls all transactions that have been calculated into the transaction cart and updates them.
        /// </summary>
        private void UpdateCalulatedTransactions()
        {
            try
            {
                // The location is taken from the first tab only. Arrays are concatenated in tab
                // order, and with no tabs both become empty rather than null.
                List<_TransactionCartItem> currentTransactions = new List<_TransactionCartItem>();
                List<_TransactionCartItem> previousTransactions = new List<_TransactionCartItem>();
                if (this.tabContracts.Items.Count > 0)
                {
                    this.MoveIn.TransactionCart.LocationId = ((MoveInBilling)((TabItem) this.tabContracts.Items[0]).Content).MoveIn.TransactionCart.LocationId;
                    foreach (TabItem tabItem in this.tabContracts.Items)
                    {
                        if (((MoveInBilling)tabItem.Content).MoveIn.TransactionCart.Transactions != null)
                            currentTransactions.AddRange(((MoveInBilling)tabItem.Content).MoveIn.TransactionCart.Transactions);
                        if (((MoveInBilling)tabItem.Content).MoveIn.TransactionCart.PreviousTransactions != null)
                            previousTransactions.AddRange(((MoveInBilling)tabItem.Content).MoveIn.TransactionCart.PreviousTransactions);
                    }
                }
                this.MoveIn.TransactionCart.PreviousTransactions = previousTransactions.ToArray();
                this.MoveIn.TransactionCart.Transactions = currentTransactions.ToArray();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void UpdateCustomerWindow()
        {
            try
            {
                // Acts only when the customer display is enabled for transactions and is already
                // showing them.
                if (!Properties.Settings.Default.CustomerWindowEnabled || !Properties.Settings.Default.CustomerWindowTransactions)
                    return;
                CustomerWindow window = (CustomerWindow)App.FindCustomerWindow();
                if (window == null || window.CurrentContent != CustomerWindow.ScreenContent.Transactions)
                    return;
                ((CustomerTransactionControl)window.contentMain.Content).TransactionCart = this.MoveIn.TransactionCart;
                ((CustomerTransactionControl)window.contentMain.Content).textCustomerName.GetBindingExpression(TextBlock.TextProperty).UpdateTarget();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Totals all the recalculated tranasctions in their appropriate fields.
        /// </summary>
        private void UpdateTotals()
        {
            try
            {
                // All eight totals are zeroed and then each tab's values added: two tabs with
                // RentDue 50 and 75 give 125. With no tabs every total stays zero.
                this.MoveIn.TransactionCart.RentDue = 0M;
                this.MoveIn.TransactionCart.TaxDue = 0M;
                this.MoveIn.TransactionCart.TotalDue = 0M;
                this.MoveIn.TransactionCart.MerchandiseDue = 0M;
                this.MoveIn.TransactionCart.InsuranceDue = 0M;
                this.MoveIn.TransactionCart.FeesDue = 0M;
                this.MoveIn.TransactionCart.DepositsDue = 0M;
                this.MoveIn.TransactionCart.DiscountsApplied = 0M;
                foreach (TabItem tabItem in this.tabContracts.Items)
                {
                    this.MoveIn.TransactionCart.RentDue += ((MoveInBilling)tabItem.Content).MoveIn.TransactionCart.RentDue;
                    this.MoveIn.TransactionCart.TaxDue += ((MoveInBilling)tabItem.Content).MoveIn.TransactionCart.TaxDue;
                    this.MoveIn.TransactionCart.TotalDue += ((MoveInBilling)tabItem.Content).MoveIn.TransactionCart.TotalDue;
                    this.MoveIn.TransactionCart.MerchandiseDue += ((MoveInBilling)tabItem.Content).MoveIn.TransactionCart.MerchandiseDue;
                    this.MoveIn.TransactionCart.InsuranceDue += ((MoveInBilling)tabItem.Content).MoveIn.TransactionCart.InsuranceDue;
                    this.MoveIn.TransactionCart.FeesDue += ((MoveInBilling)tabItem.Content).MoveIn.TransactionCart.FeesDue;
                    this.MoveIn.TransactionCart.DepositsDue += ((MoveInBilling)tabItem.Content).MoveIn.TransactionCart.DepositsDue;
                    this.MoveIn.TransactionCart.DiscountsApplied += ((MoveInBilling)tabItem.Content).MoveIn.TransactionCart.DiscountsApplied;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Checks each tab in order for the facility's required category, source and reason, each
        /// only when its list has items, and the access code. The first gap selects that tab, opens
        /// the list or focuses the box, and returns false. Returns true with no facility or no
        /// tabs.
        /// </summary>
        private bool VerifyBillingScreenInfo()
        {
            try
            {
                this.IsVerifyingInput = true;
                if (this.Location != null && this.tabContracts.Items != null && this.tabContracts.Items.Count > 0)
                {
                    foreach (TabItem tabItem in this.tabContracts.Items)
                    {
                        if (tabItem.Content is MoveInBilling content)
                        {
                            if ((this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.MarketingCategory) == EnumRequiredMoveInFields.MarketingCategory &&
                                content.comboCategories.HasItems && content.MoveIn.TransactionCart.Contract.CategoryId == Guid.Empty)
                            {
                                App.MessageBoxShow("An contact category is required", this.FindResource("ApplicationTitle").ToString());
                                this.tabMain.SelectedItem = this.tabitemContract;
                                this.tabContracts.SelectedItem = tabItem;
                                content.comboCategories.IsDropDownOpen = true;
                                return false;
                            }
                            if ((this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.MarketingSource) == EnumRequiredMoveInFields.MarketingSource &&
                                content.comboSources.HasItems && content.MoveIn.TransactionCart.Contract.SourceId == Guid.Empty)
                            {
                                App.MessageBoxShow("The contact source is required.", this.FindResource("ApplicationTitle").ToString());
                                this.tabMain.SelectedItem = this.tabitemContract;
                                this.tabContracts.SelectedItem = tabItem;
                                content.comboSources.IsDropDownOpen = true;
                                return false;
                            }
                            if ((this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.MarketingReason) == EnumRequiredMoveInFields.MarketingReason &&
                                content.comboReasons.HasItems && content.MoveIn.TransactionCart.Contract.ReasonId == Guid.Empty)
                            {
                                App.MessageBoxShow("Please select the reason for renting", this.FindResource("ApplicationTitle").ToString());
                                this.tabMain.SelectedItem = this.tabitemContract;
                                this.tabContracts.SelectedItem = tabItem;
                                content.comboReasons.IsDropDownOpen = true;
                                return false;
                            }
                            if ((this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.PrimaryGateAccessCode) == EnumRequiredMoveInFields.PrimaryGateAccessCode && string.IsNullOrEmpty(content.textboxAccessCode.Text))
                            {
                                App.MessageBoxShow("The customer's access code is required", this.FindResource("ApplicationTitle").ToString());
                                this.tabMain.SelectedItem = this.tabitemContract;
                                this.tabContracts.SelectedItem = tabItem;
                                Keyboard.Focus((IInputElement)content.textboxAccessCode);
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Validates the customer tab in a fixed order and stops at the first failure, focusing the
        /// field or opening the add dialog. A non-empty email must be valid; businesses need a
        /// business name, others a last name. Facility flags can require address, birthday, license
        /// fields, email, first name, phone and SSN. Success also sets IsLoaded.
        /// </summary>
        private bool VerifyCustomerInfo()
        {
            try
            {
                this.IsVerifyingInput = true;
                if (!string.IsNullOrEmpty(this.customerEdit.textboxEmail.Text) && !App.IsEmailValid(this.customerEdit.textboxEmail.Text))
                {
                    App.MessageBoxShow("Please input a valid email address.", this.FindResource("ApplicationTitle").ToString());
                    this.customerEdit.textboxEmail.Focus();
                    return false;
                }
                if (this.customerEdit.Entity.IsBusiness)
                {
                    if (string.IsNullOrEmpty(this.customerEdit.Entity.BusinessName))
                    {
                        App.MessageBoxShow("Business customers must have a business name.", this.FindResource("ApplicationTitle").ToString());
                        this.customerEdit.textboxBusiness.Focus();
                        return false;
                    }
                }
                else
                {
                    // The last-name binding is pushed to the entity first, so a name typed but not
                    // yet committed is the one checked.
                    this.customerEdit.textLast.GetBindingExpression(TextBox.TextProperty).UpdateSource();
                    if (string.IsNullOrEmpty(this.customerEdit.Entity.LastName))
                    {
                        App.MessageBoxShow("Last name is required for non-business customers.", this.FindResource("ApplicationTitle").ToString());
                        this.customerEdit.textLast.Focus();
                        return false;
                    }
                }
                if (this.Location != null)
                {
                    if ((this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.PrimaryAddress) == EnumRequiredMoveInFields.PrimaryAddress && (this.customerEdit.listAddress == null || this.customerEdit.listAddress.Items.Count == 0))
                    {
                        App.MessageBoxShow("An address for the customer is required", this.FindResource("ApplicationTitle").ToString());
                        this.customerEdit.buttonAddAddress.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
                        return false;
                    }
                    // Birthday fails only when set and either more than 125 years ago or in the
                    // future; an empty birthday passes even when required.
                    if ((this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.PrimaryBirthday) == EnumRequiredMoveInFields.PrimaryBirthday &&
                        (((TypeSpecificEditBoxBase<DateTime?>)this.customerEdit.dateBirthday).Value.HasValue &&
                        ((TypeSpecificEditBoxBase<DateTime?>)this.customerEdit.dateBirthday).Value.GetValueOrDefault() < DateTime.Now.AddYears(-125) ||
                        ((TypeSpecificEditBoxBase<DateTime?>)this.customerEdit.dateBirthday).Value.HasValue &&
                        ((TypeSpecificEditBoxBase<DateTime?>)this.customerEdit.dateBirthday).Value.GetValueOrDefault() > DateTime.Now))
                    {
                        App.MessageBoxShow("A valid birthdate is required", this.FindResource("ApplicationTitle").ToString());
                        ((UIElement)this.customerEdit.dateBirthday).Focus();
                        return false;
                    }
                    if ((this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.PrimaryDLNumber) == EnumRequiredMoveInFields.PrimaryDLNumber && string.IsNullOrEmpty(this.customerEdit.textboxDL.Text))
                    {
                        App.MessageBoxShow("The customer's Drivers License is required", this.FindResource("ApplicationTitle").ToString());
                        this.customerEdit.textboxDL.Focus();
                        return false;
                    }
                    if ((this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.PrimaryDLState) == EnumRequiredMoveInFields.PrimaryDLState && string.IsNullOrEmpty(this.customerEdit.textboxDlState.Text))
                    {
                        App.MessageBoxShow("The customer's Drivers License State is required", this.FindResource("ApplicationTitle").ToString());
                        this.customerEdit.textboxDlState.Focus();
                        return false;
                    }
                    // License expiration fails when set and more than ten years past, or when it
                    // is today: yesterday passes but today fails. An empty date passes.
                    if ((this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.PrimaryDLExpiration) == EnumRequiredMoveInFields.PrimaryDLExpiration &&
                        (((TypeSpecificEditBoxBase<DateTime?>)this.customerEdit.dateDlExp).Value.HasValue &&
                        ((TypeSpecificEditBoxBase<DateTime?>)this.customerEdit.dateDlExp).Value.GetValueOrDefault() < DateTime.Now.AddYears(-10) ||
                        ((TypeSpecificEditBoxBase<DateTime?>)this.customerEdit.dateDlExp).Value.HasValue && ((TypeSpecificEditBoxBase<DateTime?>)this.customerEdit.dateDlExp).Value.Value.Date == DateTime.Today))
                    {
                        App.MessageBoxShow("A valid customer's Drivers License expiration date is required.  It cannot be today's date.", this.FindResource("ApplicationTitle").ToString());
                        ((UIElement)this.customerEdit.dateDlExp).Focus();
                        return false;
                    }
                    if ((this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.PrimaryEmail) == EnumRequiredMoveInFields.PrimaryEmail && string.IsNullOrEmpty(this.customerEdit.textboxEmail.Text))
                    {
                        App.MessageBoxShow("The E-Mail address is required", this.FindResource("ApplicationTitle").ToString());
                        this.customerEdit.textboxEmail.Focus();
                        return false;
                    }
                    if ((this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.PrimaryFirstName) == EnumRequiredMoveInFields.PrimaryFirstName && string.IsNullOrEmpty(this.customerEdit.textFirst.Text))
                    {
                        App.MessageBoxShow("The customer's first name is required", this.FindResource("ApplicationTitle").ToString());
                        this.customerEdit.textFirst.Focus();
                        return false;
                    }
                    if ((this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.PrimaryPhoneNumber) == EnumRequiredMoveInFields.PrimaryPhoneNumber && (this.customerEdit.listPhone == null || this.customerEdit.listPhone.Items.Count == 0))
                    {
                        App.MessageBoxShow("An phone number for the customer is required", this.FindResource("ApplicationTitle").ToString());
                        this.customerEdit.buttonAddPhone.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
                        return false;
                    }
                    if ((this.Location.RequiredMoveInFields & EnumRequiredMoveInFields.PrimarySSN) == EnumRequiredMoveInFields.PrimarySSN && string.IsNullOrEmpty(this.customerEdit.textboxSSN.Text))
                    {
                        App.MessageBoxShow("The customer's Social Security Number is required", this.FindResource("ApplicationTitle").ToString());
                        this.customerEdit.textboxSSN.Focus();
                        return false;
                    }
                }
                this.IsLoaded = true;
                return true;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Requires at least one unit. The first dirty unit found shows a prompt whose answer
        /// decides the result, so later units are not checked.
        /// </summary>
        private bool VerifyUnitSelection()
        {
            try
            {
                this.IsVerifyingInput = true;
                if (this.unitSelector.listUnits.SelectedItems == null || this.unitSelector.listUnits.SelectedItems.Count == 0)
                {
                    App.MessageBoxShow("Please select a unit.", this.FindResource("ApplicationTitle").ToString());
                    return false;
                }
                foreach (var selectedUnit in this.unitSelector.listUnits.SelectedItems)
                {
                    if (((_Space)selectedUnit).Condition == EnumUnitConditions.Dirty)
                        return App.MessageBoxShow("The unit you have selected is dirty. Continue?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes;
                }
                return true;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Guards and tears down on close. A processed card with Finish still enabled blocks
        /// closing. Otherwise a dirty customer without a successful move-in asks before discarding,
        /// unless closing silently. Then it resets the customer display, cancels any pending
        /// request on a Cayan device, and detaches and disposes the workers, cancelling the close
        /// while a lookup worker is busy.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                if (this.moneyControl.creditcardControl.IsCreditCardProcessed && buttons.EnableFinish == true)
                {
                    App.MessageBoxShow("A credit card has been processed. You must click the 'Finish' button to finalize the payment.");
                    e.Cancel = true;
                    return;
                }

                // Answering No keeps the window open; any other path proceeds to teardown.
                if (!this.IsMoveInSuccessful && this.customerEdit.IsDirty && !this.bCloseSilent && App.MessageBoxShow("Cancel the move-in and discard input?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.No)
                    e.Cancel = true;
                else
                {
                    if (Properties.Settings.Default.CustomerWindowEnabled)
                    {
                        CustomerWindow window = (CustomerWindow)App.FindCustomerWindow();
                        if (window != null)
                            window.SwitchContent(CustomerWindow.ScreenContent.ImageMarquee);
                    }
                    // Cayan cancel needs all four processor settings, a successful ping with a 120
                    // ms timeout, and an Online status check. Any failure logs and returns, which
                    // ends the teardown there without cancelling the close.
                    if (this.MoveIn.TransactionCart.Location != null &&
                        this.MoveIn.TransactionCart.Location.ProcessorType == EnumProcessorTypes.Cayan &&
                        Properties.Settings.Default.HasCayan)
                    {
                        if (string.IsNullOrEmpty(this.MoveIn.TransactionCart.Location.ProcessorCustomerId) ||
                            string.IsNullOrEmpty(this.MoveIn.TransactionCart.Location.PPIToken) ||
                            string.IsNullOrEmpty(this.MoveIn.TransactionCart.Location.ProcessorPassword) ||
                            string.IsNullOrEmpty(this.MoveIn.TransactionCart.Location.ProcessorDeviceID))
                        {
                            App.LogError("Device setup not complete for Cayan. Check facility options.", true);
                            return;
                        }
                        Cayan cayan = new Cayan();
                        cayan.SetAuthenticationData(this.MoveIn.TransactionCart.Location.ProcessorCustomerId,
                            this.MoveIn.TransactionCart.Location.PPIToken,
                            this.MoveIn.TransactionCart.Location.ProcessorPassword);
                        cayan.DeviceIpAddress = this.MoveIn.TransactionCart.Location.ProcessorDeviceID;
                        Ping ping = new Ping();
                        PingOptions options = new PingOptions()
                        {
                            DontFragment = true
                        };
                        byte[] bytes = Encoding.ASCII.GetBytes("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");
                        int timeout = 120;
                        if (ping.Send(this.MoveIn.TransactionCart.Location.ProcessorDeviceID, timeout, bytes, options).Status != IPStatus.Success)
                        {
                            App.LogError("The Cayan device IP address is not correct or active. Please check the device or contact Technical Support.", true);
                            return;
                        }
                        cayan.SendStatusCheck();
                        if (cayan.ResponseStatusCheck != Cayan.Enum_ResponseStatusCheck.Online)
                        {
                            App.LogError("The Cayan device is not online or active. Please check the device or contact Technical Support.", true);
                            return;
                        }
                        cayan.SendCancelRequest();
                    }
                    // A busy lease worker cancels the close; otherwise its handlers are detached
                    // and it is disposed and dropped.
                    if (this._workerBlueMoon != null)
                    {
                        if (this._workerBlueMoon.IsBusy)
                        {
                            e.Cancel = true;
                            App.MessageBoxShow("The Blue Moon contract is still being retrieved; please wait a few moments and try again.", "Please wait...", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                        this._workerBlueMoon.DoWork -= new DoWorkEventHandler(this._workerBlueMoon_DoWork);
                        this._workerBlueMoon.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this._workerBlueMoon_RunWorkerCompleted);
                        this._workerBlueMoon.Dispose();
                        this._workerBlueMoon = (BackgroundWorker)null;
                    }
                    if (this._worker != null)
                    {
                        if (this._worker.IsBusy)
                        {
                            e.Cancel = true;
                            App.MessageBoxShow("Basic move-in data is still being loaded; please wait a few moments and try again.", "Please wait...", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                        this._worker.DoWork -= new DoWorkEventHandler(this._worker_DoWork);
                        this._worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);
                        this._worker.Dispose();
                        this._worker = (BackgroundWorker)null;
                    }
                    if (this._workerCopy != null)
                    {
                        if (this._workerCopy.IsBusy)
                        {
                            e.Cancel = true;
                            App.MessageBoxShow("The existing customer's data is still being loaded; please wait a few moments and try again.", "Please wait...", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                        this._workerCopy.DoWork -= new DoWorkEventHandler(this._workerCopy_DoWork);
                        this._workerCopy.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this._workerCopy_RunWorkerCompleted);
                        this._workerCopy.Dispose();
                        this._workerCopy = (BackgroundWorker)null;
                    }
                    // The DNR worker is detached and disposed without checking whether it is busy.
                    if (this._workerDNR != null)
                    {
                        this._workerDNR.DoWork -= new DoWorkEventHandler(this._workerDNR_DoWork);
                        this._workerDNR.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this._workerDNR_RunWorkerCompleted);
                        this._workerDNR.Dispose();
                        this._workerDNR = (BackgroundWorker)null;
                    }
                    // Only the Calculated handler is removed from the tabs here.
                    foreach (TabItem tabItem in this.tabContracts.Items)
                        ((MoveInBilling)tabItem.Content).Calculated -= new MoveInBilling.Calculated_EventHandler(this.MoveinBillingCtrl_Calculated);
                    this.customerEdit.UnInit();
                    this.employeeEdit.UnInit();
                    this.insurCtrl.UnInit();
                    this.moneyControl.UnInit();
                    this.merchCtrl.UnInit();
                    this.aiw.PostPageView();
                    Application.Current.MainWindow.Focus();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Set-up after the window appears: fills the unit selector, preselects a unit already on
        /// the cart, opens the customer tab with billing tabs built or the units tab, loads the
        /// facility when not given, and applies it to the cart and lists. Then it starts the copy,
        /// lease and lookup workers, creates the DNR worker, loads all facilities and hides
        /// merchandise when none is for sale.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Icon = this.Owner.Icon;
                this.buttons.EnableFinish = false;
                this.unitSelector.bFilterUnitStatus = true;
                this.unitSelector.Spaces = this.Units;
                this.unitSelector.Sizes = this.Sizes;
                this.aiw = new ApplicationInsightWindow("Move-In");
                // The selector's SelectedItem binding is cleared so selection is driven from code;
                // the list then allows extended multi-select.
                BindingOperations.ClearBinding(this.unitSelector.listUnits, Selector.SelectedItemProperty);
                if (this.MoveIn.TransactionCart.Contract.Unit != null && this.MoveIn.TransactionCart.Contract.Unit.UnitId != Guid.Empty)
                {
                    for (int index = 0; index < this.unitSelector.listUnits.Items.Count; ++index)
                    {
                        if (((_Space)this.unitSelector.listUnits.Items[index]).UnitId == this.MoveIn.TransactionCart.Contract.Unit.UnitId)
                        {
                            this.unitSelector.listUnits.SelectedIndex = index;
                            break;
                        }
                    }
                }
                this.unitSelector.listUnits.SelectionMode = SelectionMode.Extended;
                this.unitSelector.textMultiSelect.Visibility = Visibility.Visible;
                this.unitSelector.listUnits.Focus();
                try
                {
                    if (this.MoveIn.TransactionCart.Contract.Unit != null && this.MoveIn.TransactionCart.Contract.Unit.UnitId != Guid.Empty)
                    {
                        // Billing tabs are built straight away when the cart already names a unit;
                        // any failure falls back to the units tab.
                        this.LoadContracts();
                        this.tabMain.SelectedItem = this.tabitemCustomer;
                    }
                    else
                        this.tabMain.SelectedItem = this.tabitemUnits;
                }
                catch
                {
                    this.tabMain.SelectedItem = this.tabitemUnits;
                }
                if (this.Location == null)
                {
                    _Location[] locations = App.estClient.GetLocations(new Guid[1] { Settings.Default.CurrentFacility }, true, false, EnumLocationTypes.Facility, App.RegistrationAuthorization);
                    if (locations != null)
                    {
                        if (locations.Length > 0)
                        {
                            this.Location = locations[0];
                            this._locationId = this.Location.LocationId;
                        }
                        locations = (_Location[]) null;
                    }
                    if (this.Location != null)
                    {
                        // Processor list and type are made consistent: a missing list is built
                        // from the type unless it is None, and an existing list sets the type from
                        // its first entry.
                        if (this.Location.Processors == null || this.Location.Processors.Length == 0)
                        {
                            if (this.Location.ProcessorType != EnumProcessorTypes.None)
                                this.Location.Processors = new _Processor[1] { App.GetProcessorFromLocation(this.Location) };
                        }
                        else
                            this.Location.ProcessorType = this.Location.Processors[0].ProcessorType;
                    }
                }
                else
                    this._locationId = this.Location.LocationId;
                if (this.Location != null)
                {
                    this.MoveIn.TransactionCart.Location = this.Location;
                    this.authorizedList.Location = this.Location;
                    this.alternateList.Location = this.Location;
                    this.MoveIn.TransactionCart.Contract.TimeZone = this.Location.DefaultGateTimeZone;
                    this.MoveIn.TransactionCart.Contract.KeypadZone = this.Location.DefaultGateKeyPad;
                }
                // Uses the copy flags and source id the caller set after construction.
                this.CopyExistingContractInfo();
                if (this.MoveIn.BlueMoon == null)
                {
                    this.MoveIn.BlueMoon = new BlueMoonSettings
                    {
                        SerialNumber = this.Location.BlueMoonSerialNumber,
                        UserId = App.CurrentEmployee.BlueMoonLogOn,
                        Password = App.CurrentEmployee.BlueMoonPassword
                    };
                    // Lease settings are prepared in the background only when a saved document
                    // selection exists.
                    if (!string.IsNullOrEmpty(Settings.Default.SelectedBlueMoonDocs))
                    {
                        this._workerBlueMoon = new BackgroundWorker();
                        this._workerBlueMoon.DoWork += new DoWorkEventHandler(this._workerBlueMoon_DoWork);
                        this._workerBlueMoon.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._workerBlueMoon_RunWorkerCompleted);
                        this._bluemoon = this.MoveIn.BlueMoon;
                        this._workerBlueMoon.RunWorkerAsync();
                    }
                }
                this._worker = new BackgroundWorker();
                this._worker.DoWork += new DoWorkEventHandler(this._worker_DoWork);
                this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);
                this._worker.RunWorkerAsync();
                // The DNR worker is created but not started; tabMain_SelectionChanged runs it when
                // the customer tab is left.
                this._workerDNR = new BackgroundWorker();
                this._workerDNR.DoWork += new DoWorkEventHandler(this._workerDNR_DoWork);
                this._workerDNR.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._workerDNR_RunWorkerCompleted);
                this.Locations = App.estClient.GetLocations(new Guid[1] { Guid.Empty }, true, false, EnumLocationTypes.Facility, App.RegistrationAuthorization);
                bCloseSilent = false;
                // Products with two insurance items and no merchandise give a count of 0, which
                // collapses the merchandise tab.
                int merchandiseCount = 0;
                if (Products != null)
                {
                    foreach (var product in Products)
                    {
                        if (product.Type == EnumProductTypes.Merchandise)
                        {
                            merchandiseCount++;
                        }
                    }
                }
                if (merchandiseCount == 0)
                {
                    tabitemMerchandise.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        
        #endregion
    }
}
