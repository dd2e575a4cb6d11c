/*
 * A WPF window that records a contract for a customer who already occupies a unit. The constructor
 * builds an empty cart whose contract, entity and payment objects are shared with the child editor
 * controls. Window_Loaded fixes the location and starts a background load of insurance products,
 * taxes and marketing lists, which the completion handler hands to the billing and insurance
 * controls. Picking a unit places a server hold on it, recorded in _heldUnitId, and closing
 * releases that hold unless a contract save has already succeeded. Finish then saves contract,
 * comments, photos, unit status, initial balances, a gate command and an insurance document in
 * that order.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Input;


namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for SetupExistingContractWindow.xaml
    /// </summary>
    public partial class SetupExistingContractWindow : Window
    {
        /// <summary>
        /// Holds the cart that InitData creates; every tab writes into its
        /// TransactionCart.Contract, and Finish reads the saved ContractId back from it.
        /// </summary>
        public static DependencyProperty CartProperty = DependencyProperty.Register("Cart", typeof(ESTServices._CartContainer), typeof(SetupExistingContractWindow));
        public ESTServices._CartContainer Cart
        {
            get { return (ESTServices._CartContainer)GetValue(CartProperty); }
            set { SetValue(CartProperty, value); }
        }

        public static DependencyProperty EmployerProperty = DependencyProperty.Register("Employer", typeof(ESTServices._Entity), typeof(SetupExistingContractWindow));
        public ESTServices._Entity Employer
        {
            get { return (ESTServices._Entity)GetValue(EmployerProperty); }
            set { SetValue(EmployerProperty, value); }
        }

        /// <summary>
        /// If still null when the window loads, Window_Loaded fetches the facility's locations and
        /// takes the first; its gate time zone and keypad defaults seed the contract.
        /// </summary>
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(ESTServices._Location), typeof(SetupExistingContractWindow));
        public ESTServices._Location Location
        {
            get { return (ESTServices._Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        /// <summary>
        /// Handed to unitSelector in Window_Loaded, so it must be set before the window is shown.
        /// </summary>
        public static DependencyProperty SizesProperty = DependencyProperty.Register("Sizes", typeof(ESTServices._Size[]), typeof(SetupExistingContractWindow));
        public ESTServices._Size[] Sizes
        {
            get { return (ESTServices._Size[])GetValue(SizesProperty); }
            set { SetValue(SizesProperty, value); }
        }

        /// <summary>
        /// Handed to unitSelector in Window_Loaded, which filters them by status.
        /// </summary>
        public static DependencyProperty UnitsProperty = DependencyProperty.Register("Units", typeof(ESTServices._Space[]), typeof(SetupExistingContractWindow));
        public ESTServices._Space[] Units
        {
            get { return (ESTServices._Space[])GetValue(UnitsProperty); }
            set { SetValue(UnitsProperty, value); }
        }

        public ESTServices._Products selectedInsuranceItem;
        /// <summary>
        /// Set in Window_Loaded before the worker starts, because _worker_DoWork reads it for the
        /// source and reason lists.
        /// </summary>
        private Guid _locationId;
        /// <summary>
        /// These four lookup arrays are filled on the worker thread and read only in
        /// _worker_RunWorkerCompleted; any of them stays null if its fetch, or an earlier one,
        /// throws.
        /// </summary>
        private ESTServices._DescriptionListItem[] _sources;
        private ESTServices._DescriptionListItem[] _reasons;
        private ESTServices._DescriptionListItem[] _categories;
        private ESTServices._Tax[] _taxes;
        /// <summary>
        /// Keeps the vehicle tab after it is removed from tabMain so it can be reinserted when a
        /// vehicle unit is chosen.
        /// </summary>
        private TabItem _tempVehicleTabItem;
        private BackgroundWorker _worker;
        /// <summary>
        /// Created in Window_Loaded and used in Window_Closing to post the page view.
        /// </summary>
        private ApplicationInsightWindow aiw;
        private ESTServices._Products[] insuranceItems;
        /// <summary>
        /// Unit currently held on the server for this window; Guid.Empty means no hold.
        /// Window_Closing releases any non-empty value.
        /// </summary>
        private Guid _heldUnitId;

        public SetupExistingContractWindow()
        {
            // InitData must follow InitializeComponent because it assigns to the named child
            // controls that InitializeComponent creates.
            InitializeComponent();

            this.InitData();
        }

        /// <summary>
        /// Runs on a thread-pool thread and only fills fields, never touching controls. The calls
        /// run in sequence inside a single try, so one failure skips the rest, leaves those fields
        /// null and is logged; RunWorkerCompleted still runs afterwards with no error set.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                insuranceItems = App.estClient.GetProductsForByType(Properties.Settings.Default.CurrentFacility, Guid.Empty, ESTServices.EnumProductTypes.Insurance, true, false, App.RegistrationAuthorization);
                _taxes = App.estClient.GetTaxes(Guid.Empty, Properties.Settings.Default.CurrentFacility, true, false, App.RegistrationAuthorization);
                // Sources and reasons are requested for the location id, while categories below
                // are requested for the facility id from settings.
                _sources = App.estClient.GetContractSourceListFor(new Guid[] {_locationId}, ESTServices.EnumMarketType.Source, App.RegistrationAuthorization);
                _reasons = App.estClient.GetContractSourceListFor(new Guid[] {_locationId}, ESTServices.EnumMarketType.Reason, App.RegistrationAuthorization);
                _categories = App.estClient.GetContractSourceListFor(new Guid[] {Properties.Settings.Default.CurrentFacility}, ESTServices.EnumMarketType.Category, App.RegistrationAuthorization);


            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs back on the UI thread once the fetch ends. The insurance tab is dropped when there
        /// are no products, whether the fetch returned nothing or failed.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (insuranceItems == null)
            {
                tabMain.Items.Remove(tabitemInsurance);
            }
            else if (insuranceItems.Length == 0)
            {
                tabMain.Items.Remove(tabitemInsurance);
            }
            else
            {
                insurCtrl.InsuranceItems = insuranceItems;
                insurCtrl.Cart = Cart;
            }

            // These may be null if the fetch failed; the billing control receives them as they
            // are.
            existingBillingCtrl.Sources = _sources;
            existingBillingCtrl.Reasons = _reasons;
            existingBillingCtrl.Categories = _categories;
            existingBillingCtrl.TaxItems = _taxes;

            // The ContactType setting must hold an EnumContactTypes member name; Enum.Parse throws
            // on anything else, and the empty catch then leaves ContactOrigin at its current
            // value.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.ContactType))
            {
                try
                {
                    this.Cart.TransactionCart.Contract.ContactOrigin = (ESTServices.EnumContactTypes)Enum.Parse(typeof(ESTServices.EnumContactTypes), Properties.Settings.Default.ContactType);
                }
                catch
                {

                }
            }

            // Pairs with the App.WaitCursorChange() call made in Window_Loaded just before the
            // worker started.
            App.WaitCursorChange(true);
        }

        /// <summary>
        /// Saves the contract and its related records in a fixed order. Problems before
        /// UpdateContract return with nothing saved; once the contract is saved, the unit status or
        /// balance steps can still stop the flow, while comment, photo, gate and document problems
        /// only show a message. Any exception is logged and leaves the window open.
        /// </summary>
        private void buttons_FinishButton_Click(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = System.Windows.Input.Cursors.AppStarting;
            try
            {
                // With no balance entries the user can go back and add some; declining creates a
                // single zero-amount item dated on the most recent past pay-on day.
                if(existingBillingCtrl.BalanceItems == null)
                {
                    Mouse.OverrideCursor = null;
                    if (App.MessageBoxShow("No balance entries exist.  Would you like to enter amounts for existing balances?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                    {
                        existingBillingCtrl.buttonAddBalanceItem.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, existingBillingCtrl.buttonAddBalanceItem));
                        existingBillingCtrl.listBalances.Focus();
                        return;
                    }
                    Mouse.OverrideCursor = System.Windows.Input.Cursors.AppStarting;
                    ESTServices.InitialBalanceItem idk = new ESTServices.InitialBalanceItem();
                    idk.Amount = 0.00M;
                    // The date chosen is the last pay-on day strictly before today. Example: on
                    // the 20th with pay-on day 5, it is the 5th of this month; with pay-on day 25
                    // in March, it is 25 February; with pay-on day 31 in March, it is clamped to
                    // 28 or 29 February. A pay-on day equal to today also falls to the previous
                    // month.
                    int? payOnDay = existingBillingCtrl.editPayOnDay.Value;
                    int dayNum = DateTime.Today.Day;
                    if (payOnDay < dayNum)
                    {
                        // No clamping is needed here because the pay-on day is below today's day,
                        // so it exists in the current month.
                        idk.DatePost = DateTime.SpecifyKind(new DateTime(DateTime.Today.Year, DateTime.Today.Month, existingBillingCtrl.editPayOnDay.Value.Value), DateTimeKind.Local);
                    }
                    else
                    {
                        idk.DatePost = DateTime.SpecifyKind(new DateTime(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month, Math.Min(existingBillingCtrl.editPayOnDay.Value.Value, DateTime.DaysInMonth(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month))), DateTimeKind.Local);
                    }
                    // The zero balance item is charged against the contract's billing plan.
                    idk.ChargeItemID = Cart.TransactionCart.Contract.BillingPlanId;
                    ESTServices.InitialBalanceItem balanceItem = idk;                    
                    existingBillingCtrl.BalanceItems = new ESTServices.InitialBalanceItem[] {balanceItem};
                    existingBillingCtrl.listBalances.SelectedIndex = -1;
                }
                // InitData sets MovedIn to today, so an unchanged today value is treated as never
                // entered; a real move-in today is turned away and sent to the Move-In feature.
                if (this.Cart.TransactionCart.Contract.MovedIn == DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Local))
                {
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow("Warning. The Move-In date has not been set. Set the correct date or use the Move-In feature to move the customer in today.", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.OK, MessageBoxImage.Warning);
                    this.existingBillingCtrl.dateMoveIn.Focus();
                    this.existingBillingCtrl.dateMoveIn.IsDropDownOpen = true;
                    return;
                }

                // Only the rate matching the plan's billing period takes the billing control's
                // rate; the other three keep the unit's standard rates set when the unit was
                // picked.
                switch (this.Cart.TransactionCart.Contract.BillingPlan.BillingPeriod)
                {
                    case ESTServices.EnumBillingPeriodTypes.Daily:
                        this.Cart.TransactionCart.Contract.DailyRate = this.existingBillingCtrl.Rate;
                        break;
                    case ESTServices.EnumBillingPeriodTypes.Hourly:
                        this.Cart.TransactionCart.Contract.HourlyRate = this.existingBillingCtrl.Rate;
                        break;
                    case ESTServices.EnumBillingPeriodTypes.Monthly:
                        this.Cart.TransactionCart.Contract.MonthlyRate = this.existingBillingCtrl.Rate;
                        break;
                    case ESTServices.EnumBillingPeriodTypes.Weekly:
                        this.Cart.TransactionCart.Contract.WeeklyRate = this.existingBillingCtrl.Rate;
                        break;
                }

                this.Cart.TransactionCart.Contract.Alternates = this.alternateList.EntityList;
                // NextCharge is the first pay-on day on or after today, clamped to the month's
                // length. Example: on 20 April with pay-on day 10, 10 April is past, so it moves
                // to 10 May; with pay-on day 31 in April, it is 30 April.
                DateTime firstSatisfactionCharge = new DateTime(DateTime.Today.Year, DateTime.Today.Month, Math.Min(this.Cart.TransactionCart.Contract.PayOnDay, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month)));

                while (firstSatisfactionCharge < DateTime.Today)
                {
                    firstSatisfactionCharge = firstSatisfactionCharge.AddMonths(1);
                }

                // Raises the day one at a time toward PayOnDay but stops at the month's last day,
                // so a short month keeps its final day.
                while (this.Cart.TransactionCart.Contract.PayOnDay > firstSatisfactionCharge.Day && firstSatisfactionCharge.Day < DateTime.DaysInMonth(firstSatisfactionCharge.Year, firstSatisfactionCharge.Month))
                {
                    firstSatisfactionCharge = firstSatisfactionCharge.AddDays(1);
                }

                this.Cart.TransactionCart.Contract.NextCharge = firstSatisfactionCharge;
                // Self-insurance details are copied from the insurance control, or reset to empty
                // values and a None type so stale details are not saved.
                this.Cart.TransactionCart.Contract.IsSelfInsured = this.insurCtrl.contract.IsSelfInsured;
                if (this.insurCtrl.contract.IsSelfInsured)
                {
                    this.Cart.TransactionCart.Contract.SelfInsuredCompany = this.insurCtrl.contract.SelfInsuredCompany;
                    this.Cart.TransactionCart.Contract.SelfInsuredPolicy = this.insurCtrl.contract.SelfInsuredPolicy;
                    this.Cart.TransactionCart.Contract.SelfInsuredEffective = this.insurCtrl.contract.SelfInsuredEffective;
                    this.Cart.TransactionCart.Contract.SelfInsuredExpiration = this.insurCtrl.contract.SelfInsuredExpiration;
                    this.Cart.TransactionCart.Contract.SelfInsuredOtherType = this.insurCtrl.contract.SelfInsuredOtherType;
                    this.Cart.TransactionCart.Contract.SelfInsuredType = this.insurCtrl.contract.SelfInsuredType;
                    this.Cart.TransactionCart.Contract.SelfInsuredCoverage = this.insurCtrl.contract.SelfInsuredCoverage;
                }
                else
                {
                    this.Cart.TransactionCart.Contract.SelfInsuredCompany = string.Empty;
                    this.Cart.TransactionCart.Contract.SelfInsuredPolicy = string.Empty;
                    this.Cart.TransactionCart.Contract.SelfInsuredEffective = DateTime.MinValue;
                    this.Cart.TransactionCart.Contract.SelfInsuredExpiration = DateTime.MaxValue;
                    this.Cart.TransactionCart.Contract.SelfInsuredOtherType = string.Empty;
                    this.Cart.TransactionCart.Contract.SelfInsuredType = ESTServices.EnumSelfInsuredTypes.None;
                    this.Cart.TransactionCart.Contract.SelfInsuredCoverage = 0.00M;
                }

                // On failure only the first error text is shown; _heldUnitId is still set, so
                // closing the window releases the unit hold.
                ESTServices.Response_Contract contractResult = App.estClient.UpdateContract(this.Cart.TransactionCart.Contract, App.RegistrationAuthorization);

                if (!contractResult.Success)
                {
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow("Contract creation error: " + contractResult.ErrorDescription[0]);
                    return;
                }
                // The saved contract now owns the unit, so closing no longer releases its hold.
                _heldUnitId = Guid.Empty;

                // The chained assignment stores the new id both on the transaction cart and on the
                // contract; the gate and balance steps below read it from these.
                this.Cart.TransactionCart.ContractId = this.Cart.TransactionCart.Contract.ContractId = contractResult.ContractId;

                // Each comment is stamped with the new contract id before saving; a failed save
                // only warns and the flow continues.
                if (notesCtrl.Comments != null)
                {
                    if (notesCtrl.Comments.Length > 0)
                    {
                        foreach (ESTServices._Comment comment in notesCtrl.Comments)
                        {
                            comment.ContractId = contractResult.ContractId;
                        }

                        ESTServices.Response commentResult = App.estClient.UpdateComments(notesCtrl.Comments, App.RegistrationAuthorization);
                        if (!commentResult.Success)
                        {
                            App.MessageBoxShow("Unable to save comments for contract");
                        }
                    }
                }

                // Photos are re-owned by the new contract and saved as images; a failure only
                // warns.
                if (this.photoCtrl.Photos != null)
                {
                    if (this.photoCtrl.Photos.Length > 0)
                    {
                        foreach (ESTServices._BinaryObject photo in this.photoCtrl.Photos)
                        {
                            photo.OwnerId = contractResult.ContractId;
                        }

                        ESTServices.Response photoResult = App.estClient.UpdateBinaryObjectsFor(contractResult.ContractId, photoCtrl.Photos, ESTServices.EnumBinaryObjectTypes.Images, App.RegistrationAuthorization);
                        if (!photoResult.Success)
                        {
                            App.MessageBoxShow("Unable to save photos for new contract");
                        }
                    }
                }

                // If marking the unit rented fails, the flow stops after the contract, comments
                // and photos are already saved, and balances and the gate step are skipped.
                this.Cart.TransactionCart.Contract.Unit.Status = ESTServices.EnumUnitStatus.Rented;
                ESTServices.Response_Space spaceResult = App.estClient.UpdateUnit(this.Cart.TransactionCart.Contract.Unit, App.RegistrationAuthorization);

                if (!spaceResult.Success)
                {
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow(spaceResult.ErrorDescription[0]);
                    return;
                }
                
                // A balance failure closes the window; the hold was already cleared after the
                // contract save, so closing does not release the unit.
                if(this.existingBillingCtrl.BalanceItems != null)
                {                    
                    ESTServices.Response balanceResult = App.estClient.AssignInitialBalances(this.Cart.TransactionCart.ContractId, this.existingBillingCtrl.BalanceItems, App.RegistrationAuthorization);
                    if(!balanceResult.Success)
                    {
                        Mouse.OverrideCursor = null;
                        App.MessageBoxShow(balanceResult.ErrorDescription[0]);
                        this.Close();
                        return;
                    }
                }

                // Queues a gate "Add" command naming the contract. The command is marked complete
                // only when App.ProcessGateCommand returns true; otherwise it stays open on the
                // server.
                ESTServices._Command gateCommand = new ESTServices._Command();
                gateCommand.CommandType = ESTServices.EnumCommandTypes.Gate;
                gateCommand.LocationID = this.Location.LocationId;
                gateCommand.Command = string.Format("Add,ContractId={0}", this.Cart.TransactionCart.ContractId);

                ESTServices.Response_Command commandResult = App.estClient.AddCommand(gateCommand, App.RegistrationAuthorization);

                if (commandResult.Success)
                {
                    gateCommand.CommandId = commandResult.CommandId;
                    if (App.ProcessGateCommand(this.Cart.TransactionCart.Contract.Unit.LocationId, this.Cart.TransactionCart.Contract.ContractId, gateCommand.Command))
                    {
                        ESTServices._GateInfo gateInfo = App.estClient.GetGateInfoFor(this.Cart.TransactionCart.Contract.ContractId, App.RegistrationAuthorization);
                        // A secondary gate system is contacted only when one is configured;
                        // failing to reach it warns but still completes the command.
                        if (gateInfo.GateType != ESTServices.GateSystem.None)
                        {
                            if (!App.SendGateCommandToSecondaryGate(gateInfo, gateCommand.Command, gateCommand.LocationID))
                            {
                                App.MessageBoxShow("Unable to send gate update to secondary security system: " + gateInfo.GateType.ToString() + "\nPlease contract Technical Support");
                            }
                        }

                        App.estClient.CompleteCommands(new Guid[] {gateCommand.CommandId}, App.RegistrationAuthorization);
                    }
                }

                // The insurance document is uploaded only if one exists and has content, owned by
                // the contract and tagged with the cart's location; failure only warns.
                if (insurCtrl.UploadedDocument != null && insurCtrl.UploadedDocument.Content.Length > 0)
                {
                    insurCtrl.UploadedDocument.OwnerId = contractResult.ContractId;
                    insurCtrl.UploadedDocument.LocationId = Cart.TransactionCart.LocationId;
                    ESTServices.Response uploadInsuranceResult = App.estClient.UpdateBinaryObjectWithHistory(insurCtrl.UploadedDocument, App.RegistrationAuthorization);
                    if (!uploadInsuranceResult.Success)
                    {
                        App.MessageBoxShow(uploadInsuranceResult.ErrorDescription[0]);
                    }
                }
                // Cleared so the balance items are not reused by anything that reads the control
                // after this save.
                existingBillingCtrl.BalanceItems = null;
                // Answering Yes runs the main window's setup command and closes this window; the
                // code below still runs afterwards for either answer, reloading the owner's units.
                if (App.MessageBoxShow("Success.  Create another contract?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    Mouse.OverrideCursor = null;
                    ICommand createContractCommand = MainWindow.SetupExistingContractCommand;
                    if (createContractCommand != null)
                    {                        
                        Application.Current.MainWindow.Focus();
                        createContractCommand.Execute("7355c7c6-8b84-4759-b87b-afb6a03fa834");
                        Close();
                    }
                }

                Mouse.OverrideCursor = null;
                ((MainWindow)Owner).LoadFacilityUnits(false);
                Close();
            }
            catch (Exception ex)
            {
                Mouse.OverrideCursor = null;
                App.LogError(ex);
            }
        }
        
        /// <summary>
        /// Builds the empty object graph that every tab edits. The defaults matter elsewhere:
        /// MovedIn of today is the unset marker checked by Finish, and the placeholder Unit makes
        /// Window_Loaded open the customer tab.
        /// </summary>
        private void InitData()
        {
            Cart = new ESTServices._CartContainer();
            Cart.ShoppingCart = new ESTServices._ShoppingCart();
            Cart.TransactionCart = new ESTServices._TransactionCart();
            Cart.TransactionCart.Contract = new ESTServices._Contract();

            // Reuses any entity the customer control already holds, else starts a new one.
            if (customerEdit.Entity == null)
            {
                Cart.TransactionCart.Contract.Entity = new ESTServices._Entity();
            }
            else
            {
                Cart.TransactionCart.Contract.Entity = customerEdit.Entity;
            }

            Cart.TransactionCart.Contract.PayOnDay = 1;
            // The casts require Application.Current.MainWindow to be a MainWindow with a current
            // facility.
            Cart.TransactionCart.Contract.BillingPlanId = ((MainWindow)Application.Current.MainWindow).CurrentFacility.BillingPlanId;
            Cart.TransactionCart.Contract.Unit = new ESTServices._Space();
            Cart.TransactionCart.ChargeProrate = true;
            Cart.TransactionCart.Contract.MovedIn = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Local);
            // A single placeholder employer is created so employeeEdit always has an entity to
            // edit.
            Cart.TransactionCart.Contract.Entity.Employer = new ESTServices._Entity[1];
            Cart.TransactionCart.Contract.Entity.Employer[0] = new ESTServices._Entity();
            Cart.TransactionCart.Contract.Alternates = new ESTServices._Entity[0];
            this.Cart.Payment = new ESTServices._PaymentBucket();
            this.Cart.Payment.CheckPayment = new ESTServices.Check();
            this.Cart.Payment.CheckPayment.m_AccountType = ESTServices.AccountType.Checking;
            this.Cart.Payment.CreditCardPayment = new ESTServices.CreditCard();
            this.Cart.Payment.DebitCardPayment = new ESTServices.DebitCard();

            // The controls get the same instances the contract holds, so their edits land directly
            // in the cart.
            customerEdit.Entity = this.Cart.TransactionCart.Contract.Entity;
            notesCtrl.Entity = this.Cart.TransactionCart.Contract.Entity;
            alternateList.EntityList = this.Cart.TransactionCart.Contract.Alternates;
            if (Cart.TransactionCart.Contract.Entity.Employer != null)
            {
                if (Cart.TransactionCart.Contract.Entity.Employer.Length > 0)
                {
                    employeeEdit.Entity = Cart.TransactionCart.Contract.Entity.Employer[0];
                }
            }
            
        }

        /// <summary>
        /// LostKeyboardFocus bubbles, so this runs whenever focus leaves anything inside the
        /// customer tab, re-reading the control's entity into the contract.
        /// </summary>
        private void tabitemCustomer_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            this.Cart.TransactionCart.Contract.Entity = customerEdit.Entity;
        }

        private void tabitemInsurance_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            selectedInsuranceItem = insurCtrl.SelectedInsurance;
        }

        /// <summary>
        /// Runs whenever focus leaves the units tab. It rechecks the selected unit's live status on
        /// the server, swaps the server hold to it, and copies its standard rates into the
        /// contract.
        /// </summary>
        private void tabitemUnits_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (unitSelector.SelectedUnit != null)
            {
                ESTServices._Space currSpace = App.estClient.GetUnit(unitSelector.SelectedUnit.UnitId, App.RegistrationAuthorization);
                // If the server returns no unit, the status check and hold are skipped but the
                // selection is still taken into the contract.
                if (currSpace != null)
                {
                    // A unit that is no longer Available is refused; focus returns to the list and
                    // the contract keeps its previous unit.
                    if (currSpace.Status != ESTServices.EnumUnitStatus.Available)
                    {
                        App.MessageBoxShow(string.Format("Unit {0} is not available to be rented. Current status: {1}", currSpace.Name, currSpace.Status.ToString()), "Unit Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                        this.unitSelector.listUnits.Focus();
                        e.Handled = true;
                        return;
                    }
                    // Going by the call in Window_Closing, the first argument is the unit to hold
                    // and the second the one to release; an empty held id means nothing is
                    // released on the first pick.
                    if (currSpace.UnitId != _heldUnitId)
                    {
                        App.estClient.HoldAndReleaseUnits(currSpace.UnitId, _heldUnitId, App.RegistrationAuthorization);
                        _heldUnitId = currSpace.UnitId;
                    }
                }

                // Each pass resets all four rates to the size's standard rates and marks the
                // billing control dirty.
                this.Cart.TransactionCart.Contract.Unit = this.unitSelector.SelectedUnit;
                this.Cart.TransactionCart.Contract.UnitId = this.unitSelector.SelectedUnit.UnitId;
                this.Cart.TransactionCart.Contract.MonthlyRate = this.Cart.TransactionCart.Contract.Unit.Size.StandardMonthlyRate;
                this.Cart.TransactionCart.Contract.DailyRate = this.Cart.TransactionCart.Contract.Unit.Size.StandardDailyRate;
                this.Cart.TransactionCart.Contract.HourlyRate = this.Cart.TransactionCart.Contract.Unit.Size.StandardHourlyRate;
                this.Cart.TransactionCart.Contract.WeeklyRate = this.Cart.TransactionCart.Contract.Unit.Size.StandardWeeklyRate;

                this.existingBillingCtrl.IsDirty = true;

                // A vehicle record is created once, with a fresh id, and reused if the unit
                // changes later.
                if (this.Cart.TransactionCart.Contract.Vehicle == null)
                {
                    this.Cart.TransactionCart.Contract.Vehicle = new ESTServices._VehicleInfo();
                    this.Cart.TransactionCart.Contract.Vehicle.VehicleId = Guid.NewGuid();
                }

                this.vehicleEdit.Vehicle = this.Cart.TransactionCart.Contract.Vehicle;

                // Non-vehicle units hide the vehicle tab; vehicle units restore it directly after
                // the customer tab if it is missing.
                if (!this.Cart.TransactionCart.Contract.Unit.IsVehicle)
                {
                    this._tempVehicleTabItem = tabitemVehicleInfo;
                    this.tabMain.Items.Remove(tabitemVehicleInfo);
                }
                else
                {
                    if (_tempVehicleTabItem == null)
                    {
                        this._tempVehicleTabItem = tabitemVehicleInfo;
                    }
                    
                    if (!this.tabMain.Items.Contains(this._tempVehicleTabItem))
                    {
                        this.tabMain.Items.Insert(tabMain.Items.IndexOf(tabitemCustomer) + 1, this._tempVehicleTabItem);
                    }
                }
            }
        }

        /// <summary>
        /// SelectionChanged also bubbles up from lists and combo boxes inside the tabs, so only
        /// changes raised by tabMain itself are handled.
        /// </summary>
        private void tabMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.OriginalSource == this.tabMain)
            {
                // The contract's unit follows the selector on every tab change, even when nothing
                // is selected; rates are reset only when the unit id actually changed.
                this.Cart.TransactionCart.Contract.Unit = this.unitSelector.SelectedUnit;
                if (this.unitSelector.SelectedUnit != null)
                {
                    if (this.Cart.TransactionCart.Contract.UnitId != this.Cart.TransactionCart.Contract.Unit.UnitId)
                    {
                        this.Cart.TransactionCart.Contract.UnitId = this.Cart.TransactionCart.Contract.Unit.UnitId;
                        this.Cart.TransactionCart.Contract.MonthlyRate = this.Cart.TransactionCart.Contract.Unit.Size.StandardMonthlyRate;
                        this.Cart.TransactionCart.Contract.DailyRate = this.Cart.TransactionCart.Contract.Unit.Size.StandardDailyRate;
                        this.Cart.TransactionCart.Contract.HourlyRate = this.Cart.TransactionCart.Contract.Unit.Size.StandardHourlyRate;
                        this.Cart.TransactionCart.Contract.WeeklyRate = this.Cart.TransactionCart.Contract.Unit.Size.StandardWeeklyRate;
                    }
                }

                // RemovedItems holds the tab being left; leaving the customer or units tab runs
                // its validation, which shows its own message.
                if (e.RemovedItems.Count > 0)
                {
                    if ((TabItem)e.RemovedItems[0] == this.tabitemCustomer)
                    {
                        if (!this.VerifyCustomerInfo())
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    else if ((TabItem)e.RemovedItems[0] == this.tabitemUnits)
                    {
                        if (!this.VerifyUnitSelection())
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closing is refused while the background load is running. Afterwards the worker is
        /// unhooked and disposed, any remaining unit hold is released with failures only logged,
        /// and the child controls are uninitialised.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (this._worker != null)
            {
                if (this._worker.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }

                this._worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
                this._worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                this._worker.Dispose();
                this._worker = null;
            }

            if (_heldUnitId != Guid.Empty)
            {
                try
                {
                    App.estClient.HoldAndReleaseUnits(Guid.Empty, _heldUnitId, App.RegistrationAuthorization);
                }
                catch (Exception ex)
                {
                    App.LogError(ex);
                }
                _heldUnitId = Guid.Empty;
            }

            customerEdit.UnInit();
            employeeEdit.UnInit();
            insurCtrl.UnInit();
            // aiw is created in Window_Loaded, so this expects the window to have loaded before it
            // closes.
            aiw.PostPageView();

            Application.Current.MainWindow.Focus();
        }

        /// <summary>
        /// Owner must be set before showing, since its icon is copied here and Finish casts it to
        /// MainWindow.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Icon = Owner.Icon;
            this.aiw = new ApplicationInsightWindow("Setup Existing");
            this.unitSelector.bFilterUnitStatus = true;
            this.unitSelector.Spaces = this.Units;
            this.unitSelector.Sizes = this.Sizes;
            this.unitSelector.listUnits.Focus();

            try
            {
                // InitData always sets a placeholder unit, so the customer tab opens unless the
                // Cart was replaced with one lacking a unit.
                if (this.Cart.TransactionCart.Contract.Unit != null)
                {
                    this.tabMain.SelectedItem = this.tabitemCustomer;
                }
                else
                {
                    this.tabMain.SelectedItem = this.tabitemUnits;
                }
            }
            catch
            {
                this.tabMain.SelectedItem = this.tabitemUnits;
            }

            // Without a supplied Location, the first facility location for the current facility is
            // used; if none comes back, Location stays null.
            if (Location == null)
            {
                ESTServices._Location[] locations = App.estClient.GetLocations(new Guid[] { Properties.Settings.Default.CurrentFacility }, true, false, ESTServices.EnumLocationTypes.Facility, App.RegistrationAuthorization);
                if (locations != null)
                {
                    if (locations.Length > 0)
                    {
                        this.Location = locations[0];
                        this._locationId = this.Location.LocationId;
                    }

                    locations = null;
                }
            }
            else
            {
                this._locationId = this.Location.LocationId;
            }
            this.existingBillingCtrl.Location = this.Location;
            this.Cart.TransactionCart.Location = this.Location;
            this.existingBillingCtrl.Cart = this.Cart;

            // These reads need Location to be set by this point.
            this.Cart.TransactionCart.Contract.TimeZone = this.Location.DefaultGateTimeZone;
            this.Cart.TransactionCart.Contract.KeypadZone = this.Location.DefaultGateKeyPad;
            App.WaitCursorChange();

            // Started last, after _locationId is set, because the worker reads it.
            this._worker = new System.ComponentModel.BackgroundWorker();
            this._worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            this._worker.RunWorkerAsync();
        }

        /// <summary>
        /// Checks the customer tab before leaving it, focusing the offending field and returning
        /// false on the first failure. Email is checked only if one was typed.
        /// </summary>
        private bool VerifyCustomerInfo()
        {
            if (!string.IsNullOrEmpty(this.customerEdit.textboxEmail.Text))
            {
                if (!App.IsEmailValid(this.customerEdit.textboxEmail.Text))
                {
                    App.MessageBoxShow("Please input a valid email address.", this.FindResource("ApplicationTitle").ToString());
                    this.customerEdit.textboxEmail.Focus();
                    return false;
                }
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
                // Pushes the text box into the entity first, since its binding may not have
                // written the typed value back yet while focus is still in the box.
                this.customerEdit.textLast.GetBindingExpression(TextBox.TextProperty).UpdateSource();
                if (string.IsNullOrEmpty(this.customerEdit.Entity.LastName))
                {
                    App.MessageBoxShow("Last name is required for non-business customers.", this.FindResource("ApplicationTitle").ToString());
                    this.customerEdit.textLast.Focus();
                    return false;
                }
            }

            return true;
        }

        private bool VerifyUnitSelection()
        {
            if (this.unitSelector.SelectedUnit == null)
            {
                App.MessageBoxShow("Please select a unit.", this.FindResource("ApplicationTitle").ToString());
                return false;
            }

            return true;
        }
    }
}
