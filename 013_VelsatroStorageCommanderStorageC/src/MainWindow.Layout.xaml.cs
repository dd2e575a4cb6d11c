/*
 * Builds the main window's whole interface in code and wires it to the window's commands, handlers
 * and data properties. InitializeComponent first binds every window command, with access ids sent
 * as command parameters and, for most, checked by CommandBinding_CanUserExecute. It then builds
 * the menu, toolbar, the seven tabs and the status bar, and docks them in one DockPanel that
 * becomes the window's Content. Lists read window properties such as Contracts, QuickListData and
 * GaugeData through bindings whose Source is the window; three of them go through filtered
 * CollectionViewSources. Rows are built from FrameworkElementFactory templates whose buttons carry
 * the row item in Tag for the click handlers.
 */
using Velsatro.Interact.Gates;
using Velsatro.StorageCommander.UserControls;
using Velsatro.Web.Security;
using Microsoft.ApplicationInsights;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;




namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class MainWindow : Window
    {
        #region Layout

        private System.Windows.Controls.Menu menuMain;
        private System.Windows.Controls.MenuItem menuitemDefaults;
        private System.Windows.Controls.MenuItem menuitemPreferences;
        private System.Windows.Controls.MenuItem menuitemBackupDatabase;
        private System.Windows.Controls.MenuItem menuitemRestoreDatabase;
        private System.Windows.Controls.MenuItem menuitemExistingContract;
        private System.Windows.Controls.MenuItem menuitemResetGate;
        private System.Windows.Controls.MenuItem menuLanguages;
        private System.Windows.Controls.MenuItem menuItemLangEnglish;
        /// <summary>
        /// Internal, unlike most controls here, so other classes in the assembly can reach it.
        /// </summary>
        internal System.Windows.Controls.MenuItem menuItemLangSpanish;
        private System.Windows.Controls.MenuItem menuItemLangFrenchCA;
        private System.Windows.Controls.MenuItem menuHelp;
        private System.Windows.Controls.TextBlock textUser;
        private System.Windows.Controls.ToolBar toolbarMain;
        private System.Windows.Controls.Button buttonTransfer;
        private System.Windows.Controls.Button buttonAdjustment;
        private System.Windows.Controls.Button buttonReservation;
        private System.Windows.Controls.Button buttonEndOfDay;
        private System.Windows.Controls.Button butonCalendar;
        /// <summary>
        /// Created before the menu because the SCPay command is bound on this button's own
        /// CommandBindings, not the window's, so routing finds that binding only when the command
        /// starts at this button.
        /// </summary>
        private System.Windows.Controls.Button buttonSCPay;
        /// <summary>
        /// Shows each facility's Description; comboCurrentFacility_SelectionChanged reacts to a new
        /// choice.
        /// </summary>
        internal System.Windows.Controls.ComboBox comboCurrentFacility;
        private System.Windows.Controls.Button buttonRefresh;
        private System.Windows.Controls.Button buttonPrint;
        private System.Windows.Controls.TabControl tabMain;
        private System.Windows.Controls.TabItem tabitemMap;
        private System.Windows.Controls.Grid gridMap;
        private ContractInfo contractInfo;
        private ImageCarouselControl imageCarousel;
        /// <summary>
        /// Placed in column 1 of gridMap, the three-star column, beside the contract panel.
        /// </summary>
        private Velsatro.Map.Wpf.VelsatroMap velsatroMap;
        private System.Windows.Controls.TabItem tabitemQuickView;
        private System.Windows.Controls.Grid gridQuickView;
        private System.Windows.Controls.Button buttonPrintResv;
        private System.Windows.Controls.Image imagePrintResv;
        private System.Windows.Controls.RadioButton radioSortResvUnit;
        private System.Windows.Controls.RadioButton radioSortResvName;
        private System.Windows.Controls.RadioButton radioSortResvMIDate;
        /// <summary>
        /// Rows show the unit as plain text, then the names, then Move-In and Cancel buttons.
        /// </summary>
        private System.Windows.Controls.ListBox listReservations;
        private System.Windows.Controls.Button buttonPrintPastDue;
        private System.Windows.Controls.Image imagePrintPastDue;
        private System.Windows.Controls.RadioButton radioSortUnit;
        private System.Windows.Controls.RadioButton radioSortPT;
        /// <summary>
        /// Fed through lateViewSource, so CollectionViewSource_LateFilter decides which past-due
        /// items appear.
        /// </summary>
        private System.Windows.Controls.ListBox listLate;
        private System.Windows.Controls.Button buttonPrintSMO;
        private System.Windows.Controls.Image imagePrintSMO;
        private System.Windows.Controls.RadioButton radioSortMOUnit;
        private System.Windows.Controls.RadioButton radioSortMODate;
        private System.Windows.Controls.ListBox listSchedMoveOut;
        private System.Windows.Controls.Button buttonPrintToDo;
        private System.Windows.Controls.TextBlock textLoadingData;
        private System.Windows.Controls.ListBox listToDo;
        private System.Windows.Controls.Button buttonPrintContacts;
        private System.Windows.Controls.RadioButton radioSortCName;
        private System.Windows.Controls.RadioButton radioSortCDate;
        /// <summary>
        /// Fed through contactViewSource, filtered by CollectionViewSource_ContactFilter; rows show
        /// last and then first name.
        /// </summary>
        private System.Windows.Controls.ListBox listWaiting;
        /// <summary>
        /// Bound straight to ReceiptsByCategory with no view source, so nothing filters or sorts it
        /// here.
        /// </summary>
        private System.Windows.Controls.ListBox listReceiptsByCategory;
        private System.Windows.Controls.ListBox listReceiptsByAccount;
        private System.Windows.Controls.TabItem tabitemCustUnit;
        private System.Windows.Controls.Grid gridLists;
        private UnitSelectionControl unitSelectionCtrl;
        private System.Windows.Controls.CheckBox checkShowInactiveCustomers;
        private System.Windows.Controls.CheckBox checkSearchPhones;
        /// <summary>
        /// Has no GroupName, so WPF groups it by parent: it and radioSortContractUnit, both in
        /// panelSearch, exclude each other.
        /// </summary>
        private System.Windows.Controls.RadioButton radioSortContractName;
        private System.Windows.Controls.RadioButton radioSortContractUnit;
        private System.Windows.Controls.TextBox textboxSearchContract;
        private System.Windows.Controls.Button buttonClear;
        /// <summary>
        /// Items come from the mainViewSource resource, so CollectionViewSource_MainFilter decides
        /// which contracts appear.
        /// </summary>
        private System.Windows.Controls.ListBox listCustomers;
        private System.Windows.Controls.TabItem tabitemGauges;
        private System.Windows.Controls.Grid gridGauges;
        private Velsatro.StorageCommander.UserControls.Gauges.OccupancyGauge gaugeOccupancy;
        private Velsatro.StorageCommander.UserControls.Gauges.AgingVSPrepaidGauge gaugeAgingPrepaid;
        /// <summary>
        /// Has no GroupName, so it, radioContactClosureMTD and radioContactsMTD, all children of
        /// the same UniformGrid, form one group.
        /// </summary>
        private System.Windows.Controls.RadioButton radioNetMTD;
        private Velsatro.StorageCommander.UserControls.Gauges.InsuranceSaturation gaugeInsurance;
        private Velsatro.StorageCommander.UserControls.Gauges.AutoPayGauge gauageAutoPay;
        private System.Windows.Controls.RadioButton radioContactClosureMTD;
        private System.Windows.Controls.RadioButton radioContactsMTD;
        private Velsatro.StorageCommander.UserControls.Gauges.LateGauge gaugeLate;
        private System.Windows.Controls.TabItem tabitemCalendar;
        /// <summary>
        /// Its Location follows the window's CurrentFacility through a binding.
        /// </summary>
        private CalendarControl calendarMain;
        private System.Windows.Controls.TabItem tabitemNewCustomer;
        private FacilityLocatorControl facilityLocationCtrl;
        internal ContactDetailsControl contactCtrl;
        private UnitsBySizeControl unitsbysizeCtrl;
        private System.Windows.Controls.Button buttonNewCall;
        private System.Windows.Controls.Button buttonCancelCall;
        private System.Windows.Controls.Button buttonMove;
        private System.Windows.Controls.Button buttonReserver;
        private System.Windows.Controls.Button buttonSaveAsContact;
        private System.Windows.Controls.TabItem tabitemWorkOrders;
        private WorkOrderViewControl workOrderViewControl;
        private StatusBar statusbarMain;
        /// <summary>
        /// Status items appear in the order AddStatusItem is called: five unit-status items, the
        /// Unit List border, two more status items, then four items handled by
        /// Contract_MouseLeftButtonUp.
        /// </summary>
        private StatusBarItem barAvailable;
        private StatusBarItem barRented;
        private StatusBarItem barUnavailable;
        private StatusBarItem barCompany;
        private StatusBarItem barReserved;
        private StatusBarItem barDamaged;
        private StatusBarItem barDirty;
        private StatusBarItem barCurrent;
        private StatusBarItem barDenyAccess;
        private StatusBarItem barOverlocked;
        private StatusBarItem barAuction;

        /// <summary>
        /// Must run once per window: it adds fixed resource keys and registers the tab names, and
        /// RegisterName rejects a name already in the scope. Command bindings are added before the
        /// controls so the returned commands can be set on the menu items and toolbar buttons.
        /// </summary>
        private void InitializeComponent()
        {
            Closing += Window_Closing;
            Loaded += Window_Loaded;
            KeyUp += Window_KeyUp;

            CollectionViewSource mainViewSource = new CollectionViewSource();
            mainViewSource.Filter += CollectionViewSource_MainFilter;
            BindingOperations.SetBinding(mainViewSource, CollectionViewSource.SourceProperty, new Binding("Contracts") { Source = this });
            Resources.Add("mainViewSource", mainViewSource);
            // TemplateRequestedOnCustomerList picks one of these for each customer list row.
            Resources.Add("defaultContractTemplate", ContractRowTemplate(true));
            Resources.Add("reservedContractTemplate", ContractRowTemplate(true, (Cultures.Resources.Universal_MoveDashIn, buttonMoveInReservation_Click), (Cultures.Resources.Universal_Cancel, buttonCancelReservation_Click)));

            RoutedCommand endOfDayCommand = AddCommandBinding(CommandBindings, EndOfDayCommand, EndOfDay, true);
            AddCommandBinding(CommandBindings, ExitCommand, Exit, false);
            AddCommandBinding(CommandBindings, PaymentCommand, Payment, true);
            AddCommandBinding(CommandBindings, PaymentListCommand, PaymentList, true);
            AddCommandBinding(CommandBindings, MoveInCommand, MoveIn, true);
            RoutedCommand calendarCommand = AddCommandBinding(CommandBindings, CalendarCommand, Calendar, true);
            RoutedCommand transferCommand = AddCommandBinding(CommandBindings, TransferCommand, Transfer, true);
            AddCommandBinding(CommandBindings, TransferListCommand, TransferList, true);
            AddCommandBinding(CommandBindings, MoveOutCommand, MoveOut, true);
            AddCommandBinding(CommandBindings, MoveOutListCommand, MoveOutList, true);
            AddCommandBinding(CommandBindings, ReturnedCheckCommand, ReturnedCheck, true);
            AddCommandBinding(CommandBindings, MerchandiseCommand, Merchandise, true);
            AddCommandBinding(CommandBindings, ReceiveMerchandiseCommand, ReceiveMerchandise, true);
            AddCommandBinding(CommandBindings, AdjustMerchandiseCommand, AdjustMerchandise, true);
            AddCommandBinding(CommandBindings, ContactsCommand, Contacts, true);
            AddCommandBinding(CommandBindings, ReportsCommand, Reports, true);
            AddCommandBinding(CommandBindings, AuctionsCommand, Auctions, true);
            AddCommandBinding(CommandBindings, RateChangesCommand, this.RateChanges, true);
            AddCommandBinding(CommandBindings, AboutCommand, this.About, false);
            RoutedCommand adjustmentCommand = AddCommandBinding(CommandBindings, AdjustmentCommand, Adjustment, true);
            AddCommandBinding(CommandBindings, AdjustmentListCommand, AdjustmentList, true);
            RoutedCommand reservationCommand = AddCommandBinding(CommandBindings, ReservationCommand, Reservation, true);
            AddCommandBinding(CommandBindings, SupportCommand, Support, true);
            AddCommandBinding(CommandBindings, ProrateCalculatorCommand, ProrateCalculator, true);
            AddCommandBinding(CommandBindings, ScheduleMoveOutCommand, ScheduleMoveOut, true);
            AddCommandBinding(CommandBindings, LogInCommand, LogIn, false);
            AddCommandBinding(CommandBindings, PendingDocsCommand, PendingDocuments, true);
            AddCommandBinding(CommandBindings, AdvancedSearchCommand, AdvancedSearch, true);
            AddCommandBinding(CommandBindings, OtherIncomeCommand, OtherIncome, true);
            AddCommandBinding(CommandBindings, ChargeAFeeCommand, ChargeAFee, true);
            AddCommandBinding(CommandBindings, ChargeAFeeListCommand, ChargeAFeeList, true);
            AddCommandBinding(CommandBindings, AddCommentCommand, AddAComment, false);
            AddCommandBinding(CommandBindings, SendTextMessageCommand, SendTextMessage, false);
            RoutedCommand existingContractCommand = AddCommandBinding(CommandBindings, SetupExistingContractCommand, SetupExistingContract, true);
            AddCommandBinding(CommandBindings, ViewPendingAutoChargesCommand, ViewPendingAutoCharges, true);
            AddCommandBinding(CommandBindings, ViewPendingLockChangesCommand, ViewPendingLockChanges, false);
            RoutedCommand resetGateCommand = AddCommandBinding(CommandBindings, ResetGateCommand, ResetGate, true);
            RoutedCommand backupCommand = AddCommandBinding(CommandBindings, BackupDatabaseCommand, BackupDatabase, true);
            RoutedCommand restoreCommand = AddCommandBinding(CommandBindings, RestoreDatabaseCommand, RestoreDatabase, true);
            AddCommandBinding(CommandBindings, MerchandiseTransactionsCommand, MerchandiseTransactions, true);
            AddCommandBinding(CommandBindings, GenerateNoticesCommand, GenerateNotices, true);
            AddCommandBinding(CommandBindings, LinkContractsCommand, LinkContracts, true);
            AddCommandBinding(CommandBindings, UnLinkContractsCommand, UnLinkContracts, true);
            AddCommandBinding(CommandBindings, MoveMouseToImageCommand, MoveMouseToImage, true);
            AddCommandBinding(CommandBindings, SendPodiumReviewCommand, SendPodiumReview, false);

            buttonSCPay = new System.Windows.Controls.Button();
            RoutedCommand scPayCommand = AddCommandBinding(buttonSCPay.CommandBindings, SCPayCommand, SCPayButtonClicked, false);
            AddCommandBinding(CommandBindings, ScPaySsoCommand, GetScPaySsoLink, false);
            AddCommandBinding(CommandBindings, ViewAnnouncementsCommand, ViewAnnouncementsWindow, false);

            // Menu
            menuMain = new System.Windows.Controls.Menu();

            menuitemDefaults = new System.Windows.Controls.MenuItem { Header = "Defaults" };
            menuitemDefaults.Click += menuitemDefaults_Click;
            menuMain.Items.Add(menuitemDefaults);

            menuitemPreferences = new System.Windows.Controls.MenuItem { Header = "Preferences" };
            menuitemPreferences.Click += menuitemPreferences_Click;
            menuMain.Items.Add(menuitemPreferences);

            menuitemBackupDatabase = new System.Windows.Controls.MenuItem { Command = backupCommand };
            menuMain.Items.Add(menuitemBackupDatabase);

            menuitemRestoreDatabase = new System.Windows.Controls.MenuItem { Command = restoreCommand };
            menuMain.Items.Add(menuitemRestoreDatabase);

            menuitemExistingContract = new System.Windows.Controls.MenuItem { Command = existingContractCommand };
            menuMain.Items.Add(menuitemExistingContract);

            menuitemResetGate = new System.Windows.Controls.MenuItem { Command = resetGateCommand };
            menuMain.Items.Add(menuitemResetGate);

            // The commands that no toolbar button, named menu item or context menu starts get a
            // menu item each here. Those the map's menu starts too carry its access ids, which
            // CommandBinding_CanUserExecute checks. Add Comment, Send Text Message and Other Income
            // are left out: their handlers need a list row or a contract, or do nothing.
            System.Windows.Controls.MenuItem menuCommands = new System.Windows.Controls.MenuItem { Header = "Commands" };
            foreach ((RoutedCommand command, string accessId) in new[] { (PaymentCommand, "4251da0b-f8a2-4fd5-938b-9af86bb42a6f"), (MoveInCommand, "88142994-febc-4f3e-a245-36a85579b0b2"),
                (MoveOutCommand, "645abf98-062e-45cd-879a-3e6fe3491660"), (ChargeAFeeCommand, "2c9f9249-183c-4e13-91f1-027c407b4759") })
            {
                menuCommands.Items.Add(new System.Windows.Controls.MenuItem { Command = command, CommandParameter = accessId });
            }
            foreach (RoutedCommand command in new[] { ScheduleMoveOutCommand, ReturnedCheckCommand,
                MerchandiseCommand, ReceiveMerchandiseCommand, AdjustMerchandiseCommand, MerchandiseTransactionsCommand, ContactsCommand, AdvancedSearchCommand, LinkContractsCommand, UnLinkContractsCommand,
                GenerateNoticesCommand, PendingDocsCommand, ViewPendingAutoChargesCommand, ViewPendingLockChangesCommand, ReportsCommand, RateChangesCommand, AuctionsCommand, ProrateCalculatorCommand,
                ScPaySsoCommand, LogInCommand, ExitCommand, AboutCommand, SupportCommand, ViewAnnouncementsCommand })
            {
                menuCommands.Items.Add(new System.Windows.Controls.MenuItem { Command = command });
            }
            menuMain.Items.Add(menuCommands);

            menuLanguages = new System.Windows.Controls.MenuItem { Header = "Languages" };
            menuItemLangEnglish = new System.Windows.Controls.MenuItem { Header = "English", IsCheckable = true };
            menuItemLangEnglish.Checked += menuItemEnglish_Checked;
            menuLanguages.Items.Add(menuItemLangEnglish);
            menuItemLangSpanish = new System.Windows.Controls.MenuItem { Header = "Spanish", IsCheckable = true };
            menuItemLangSpanish.Checked += menuItemSpanish_Checked;
            menuLanguages.Items.Add(menuItemLangSpanish);
            menuItemLangFrenchCA = new System.Windows.Controls.MenuItem { Header = "French (Canada)", IsCheckable = true };
            menuItemLangFrenchCA.Checked += MenuItemLangFrenchCA_Checked;
            menuItemLangFrenchCA.Unchecked += MenuItemLangFrenchCA_Unchecked;
            menuLanguages.Items.Add(menuItemLangFrenchCA);
            menuMain.Items.Add(menuLanguages);

            menuHelp = new System.Windows.Controls.MenuItem { Header = "Help" };
            menuHelp.SubmenuOpened += menuHelp_SubmenuOpened;
            System.Windows.Controls.MenuItem menuitemManual = new System.Windows.Controls.MenuItem { Header = "Manual" };
            menuitemManual.Click += MenuItem_Click;
            menuHelp.Items.Add(menuitemManual);
            menuMain.Items.Add(menuHelp);

            textUser = new System.Windows.Controls.TextBlock();
            // LoginEmployee refreshes this binding after it sets App.CurrentEmployee.
            textUser.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("(0).Entity.FirstName", typeof(App).GetProperty("CurrentEmployee")) });
            menuMain.Items.Add(textUser);

            // Toolbar. A button, unlike a menu item, does not show its command's text by itself.
            toolbarMain = new System.Windows.Controls.ToolBar();
            buttonTransfer = new System.Windows.Controls.Button { Command = transferCommand, CommandParameter = "fb3cf470-1e05-4dec-a22a-bb26c6cf0827", Content = ((RoutedUICommand)transferCommand).Text };
            toolbarMain.Items.Add(buttonTransfer);
            buttonAdjustment = new System.Windows.Controls.Button { Command = adjustmentCommand, CommandParameter = "8fee9751-4c6e-4bf9-bcec-875d6532e2f3", Content = ((RoutedUICommand)adjustmentCommand).Text };
            toolbarMain.Items.Add(buttonAdjustment);
            buttonReservation = new System.Windows.Controls.Button { Command = reservationCommand, CommandParameter = "15938e30-242c-41b4-82d0-c35af6a62d44", Content = ((RoutedUICommand)reservationCommand).Text };
            toolbarMain.Items.Add(buttonReservation);
            buttonEndOfDay = new System.Windows.Controls.Button { Command = endOfDayCommand, CommandParameter = "92fef4c6-8eda-41e1-8f41-1dfcc61190eb", Content = ((RoutedUICommand)endOfDayCommand).Text };
            toolbarMain.Items.Add(buttonEndOfDay);
            butonCalendar = new System.Windows.Controls.Button { Command = calendarCommand, Content = ((RoutedUICommand)calendarCommand).Text };
            toolbarMain.Items.Add(butonCalendar);
            buttonSCPay.Command = scPayCommand;
            buttonSCPay.Content = ((RoutedUICommand)scPayCommand).Text;
            toolbarMain.Items.Add(buttonSCPay);

            comboCurrentFacility = new System.Windows.Controls.ComboBox { DisplayMemberPath = "Description" };
            comboCurrentFacility.SelectionChanged += comboCurrentFacility_SelectionChanged;
            toolbarMain.Items.Add(comboCurrentFacility);

            buttonRefresh = new System.Windows.Controls.Button { Content = "Refresh" };
            buttonRefresh.Click += buttonRefresh_Click;
            toolbarMain.Items.Add(buttonRefresh);

            buttonPrint = new System.Windows.Controls.Button { Content = "Print" };
            buttonPrint.Click += buttonPrint_Click;
            toolbarMain.Items.Add(buttonPrint);

            // Tabs
            tabMain = new System.Windows.Controls.TabControl();
            tabMain.SelectionChanged += tabMain_SelectionChanged;

            // Map
            tabitemMap = new System.Windows.Controls.TabItem { Name = "tabitemMap", Header = "Map" };
            gridMap = new System.Windows.Controls.Grid();
            // The contract info and, under it, the image carousel fill column 0; the map fills
            // column 1, where CloseFacilityMaps puts a reloaded map too.
            gridMap.ColumnDefinitions.Add(new ColumnDefinition());
            gridMap.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });
            DockPanel panelContract = new DockPanel();
            gridMap.Children.Add(panelContract);
            contractInfo = new ContractInfo();
            DockPanel.SetDock(contractInfo, Dock.Top);
            panelContract.Children.Add(contractInfo);
            imageCarousel = new ImageCarouselControl();
            panelContract.Children.Add(imageCarousel);
            velsatroMap = new Velsatro.Map.Wpf.VelsatroMap();
            velsatroMap.MapSaved += velsatroMap_MapSaved;
            velsatroMap.MouseDoubleClicksUnit += velsatroMap_MouseDoubleClicksUnit;
            velsatroMap.MouseEntersUnit += velsatroMap_MouseEntersUnit;
            velsatroMap.MouseRightClicksUnit += velsatroMap_MouseRightClicksUnit;
            Grid.SetColumn(velsatroMap, 1);
            gridMap.Children.Add(velsatroMap);
            tabitemMap.Content = gridMap;
            tabMain.Items.Add(tabitemMap);

            // Quick view
            tabitemQuickView = new System.Windows.Controls.TabItem { Name = "tabitemQuickView", Header = "Quick View" };
            gridQuickView = new System.Windows.Controls.Grid();
            // Each list fills a cell of its own, under a panel of its print and sort buttons.
            UniformGrid quickLists = new UniformGrid { Columns = 4 };
            gridQuickView.Children.Add(quickLists);

            WrapPanel panelResv = new WrapPanel();
            DockPanel.SetDock(panelResv, Dock.Top);
            imagePrintResv = new System.Windows.Controls.Image();
            buttonPrintResv = new System.Windows.Controls.Button { Content = "Print Reservations" };
            buttonPrintResv.Click += buttonPrintResv_Click;
            panelResv.Children.Add(buttonPrintResv);
            radioSortResvUnit = new System.Windows.Controls.RadioButton { Content = "Unit", GroupName = "Reservations" };
            radioSortResvUnit.Checked += radioSortResvUnit_Checked;
            panelResv.Children.Add(radioSortResvUnit);
            radioSortResvName = new System.Windows.Controls.RadioButton { Content = "Name", GroupName = "Reservations" };
            radioSortResvName.Checked += radioSortResvUnit_Checked;
            panelResv.Children.Add(radioSortResvName);
            radioSortResvMIDate = new System.Windows.Controls.RadioButton { Content = "Move-In Date", GroupName = "Reservations" };
            radioSortResvMIDate.Checked += radioSortResvUnit_Checked;
            panelResv.Children.Add(radioSortResvMIDate);
            listReservations = new System.Windows.Controls.ListBox { ItemTemplate = ContractRowTemplate(false, (Cultures.Resources.Universal_MoveDashIn, buttonResMoveIn_Click), (Cultures.Resources.Universal_Cancel, buttonResCancel_Click)) };
            listReservations.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("QuickListData.Reservations") { Source = this });
            listReservations.MouseDoubleClick += listReservations_MouseDoubleClick;
            quickLists.Children.Add(new DockPanel { Children = { panelResv, listReservations } });

            WrapPanel panelPastDue = new WrapPanel();
            DockPanel.SetDock(panelPastDue, Dock.Top);
            imagePrintPastDue = new System.Windows.Controls.Image();
            buttonPrintPastDue = new System.Windows.Controls.Button { Content = "Print Past Due" };
            buttonPrintPastDue.Click += buttonPrintPastDue_Click;
            panelPastDue.Children.Add(buttonPrintPastDue);
            System.Windows.Controls.Button buttonChangeLocks = new System.Windows.Controls.Button { Content = "Change Locks" };
            buttonChangeLocks.Click += buttonChangeLocks_Click;
            panelPastDue.Children.Add(buttonChangeLocks);
            radioSortUnit = new System.Windows.Controls.RadioButton { Content = "Unit", GroupName = "PastDue" };
            radioSortUnit.Checked += radioSortUnit_Checked;
            panelPastDue.Children.Add(radioSortUnit);
            radioSortPT = new System.Windows.Controls.RadioButton { Content = "Paid Through", GroupName = "PastDue" };
            radioSortPT.Checked += radioSortUnit_Checked;
            panelPastDue.Children.Add(radioSortPT);
            CollectionViewSource lateViewSource = new CollectionViewSource();
            lateViewSource.Filter += CollectionViewSource_LateFilter;
            BindingOperations.SetBinding(lateViewSource, CollectionViewSource.SourceProperty, new Binding("QuickListData.PastDue") { Source = this });
            listLate = new System.Windows.Controls.ListBox { ItemTemplate = ContractRowTemplate(false) };
            listLate.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Source = lateViewSource });
            listLate.MouseDoubleClick += listLate_MouseDoubleClick;
            System.Windows.Controls.MenuItem menuitemLateDetails = new System.Windows.Controls.MenuItem { Header = "Details" };
            menuitemLateDetails.Click += MenuItem_LastList_Click_Details;
            listLate.ContextMenu = new System.Windows.Controls.ContextMenu();
            listLate.ContextMenu.Items.Add(menuitemLateDetails);
            quickLists.Children.Add(new DockPanel { Children = { panelPastDue, listLate } });

            WrapPanel panelSchedMoveOut = new WrapPanel();
            DockPanel.SetDock(panelSchedMoveOut, Dock.Top);
            imagePrintSMO = new System.Windows.Controls.Image();
            buttonPrintSMO = new System.Windows.Controls.Button { Content = "Print Scheduled Move-Outs" };
            buttonPrintSMO.Click += buttonPrintSMO_Click;
            panelSchedMoveOut.Children.Add(buttonPrintSMO);
            radioSortMOUnit = new System.Windows.Controls.RadioButton { Content = "Unit", GroupName = "ScheduledMoveOuts" };
            radioSortMOUnit.Checked += radioSortMOUnit_Checked;
            panelSchedMoveOut.Children.Add(radioSortMOUnit);
            radioSortMODate = new System.Windows.Controls.RadioButton { Content = "Move-Out Date", GroupName = "ScheduledMoveOuts" };
            radioSortMODate.Checked += radioSortMOUnit_Checked;
            panelSchedMoveOut.Children.Add(radioSortMODate);
            listSchedMoveOut = new System.Windows.Controls.ListBox { ItemTemplate = ContractRowTemplate(false, (Cultures.Resources.Universal_Cancel, buttonCancelScheduledMO_Click)) };
            listSchedMoveOut.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("QuickListData.ScheduledMoveOuts") { Source = this });
            System.Windows.Controls.MenuItem menuitemSchedMoveOutDetails = new System.Windows.Controls.MenuItem { Header = "Details" };
            menuitemSchedMoveOutDetails.Click += MenuItem_listSchedMoveOut_Click_Details;
            listSchedMoveOut.ContextMenu = new System.Windows.Controls.ContextMenu();
            listSchedMoveOut.ContextMenu.Items.Add(menuitemSchedMoveOutDetails);
            quickLists.Children.Add(new DockPanel { Children = { panelSchedMoveOut, listSchedMoveOut } });

            WrapPanel panelToDo = new WrapPanel();
            DockPanel.SetDock(panelToDo, Dock.Top);
            buttonPrintToDo = new System.Windows.Controls.Button { Content = "Print To Do" };
            buttonPrintToDo.Click += buttonPrintToDo_Click;
            panelToDo.Children.Add(buttonPrintToDo);
            textLoadingData = new System.Windows.Controls.TextBlock { Text = "Loading Data" };
            panelToDo.Children.Add(textLoadingData);
            listToDo = new System.Windows.Controls.ListBox { DisplayMemberPath = "Title" };
            listToDo.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("QuickListData.ToDo") { Source = this });
            listToDo.MouseDoubleClick += listToDo_MouseDoubleClick;
            quickLists.Children.Add(new DockPanel { Children = { panelToDo, listToDo } });

            WrapPanel panelContacts = new WrapPanel();
            DockPanel.SetDock(panelContacts, Dock.Top);
            buttonPrintContacts = new System.Windows.Controls.Button { Content = "Print Contacts" };
            buttonPrintContacts.Click += buttonPrintContacts_Click;
            panelContacts.Children.Add(buttonPrintContacts);
            radioSortCName = new System.Windows.Controls.RadioButton { Content = "Name", GroupName = "Contacts" };
            radioSortCName.Checked += radioSortCName_Checked;
            panelContacts.Children.Add(radioSortCName);
            radioSortCDate = new System.Windows.Controls.RadioButton { Content = "Date", GroupName = "Contacts" };
            radioSortCDate.Checked += radioSortCName_Checked;
            panelContacts.Children.Add(radioSortCDate);
            CollectionViewSource contactViewSource = new CollectionViewSource();
            contactViewSource.Filter += CollectionViewSource_ContactFilter;
            BindingOperations.SetBinding(contactViewSource, CollectionViewSource.SourceProperty, new Binding("QuickListData.Contacts") { Source = this });
            listWaiting = new System.Windows.Controls.ListBox { ItemTemplate = TextRowTemplate(new Binding("Contact.LastName"), new Binding("Contact.FirstName")) };
            listWaiting.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Source = contactViewSource });
            listWaiting.MouseDoubleClick += listWaiting_MouseDoubleClick;
            listWaiting.SelectionChanged += listWaiting_SelectionChanged;
            quickLists.Children.Add(new DockPanel { Children = { panelContacts, listWaiting } });

            listReceiptsByCategory = new System.Windows.Controls.ListBox { ItemTemplate = TextRowTemplate(new Binding("Category"), new Binding("Amount") { StringFormat = "C" }) };
            listReceiptsByCategory.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ReceiptsByCategory") { Source = this });
            quickLists.Children.Add(listReceiptsByCategory);
            listReceiptsByAccount = new System.Windows.Controls.ListBox { ItemTemplate = TextRowTemplate(new Binding("Account"), new Binding("Amount") { StringFormat = "C" }) };
            listReceiptsByAccount.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ReceiptsByAccount") { Source = this });
            quickLists.Children.Add(listReceiptsByAccount);

            tabitemQuickView.Content = gridQuickView;
            tabMain.Items.Add(tabitemQuickView);

            // Customers and units
            tabitemCustUnit = new System.Windows.Controls.TabItem { Name = "tabitemCustUnit", Header = "Customers/Units" };
            gridLists = new System.Windows.Controls.Grid();
            // The search controls sit above the customer list in column 0; the unit list fills
            // column 1.
            gridLists.ColumnDefinitions.Add(new ColumnDefinition());
            gridLists.ColumnDefinitions.Add(new ColumnDefinition());
            StackPanel panelSearch = new StackPanel();
            DockPanel.SetDock(panelSearch, Dock.Top);
            unitSelectionCtrl = new UnitSelectionControl();
            Grid.SetColumn(unitSelectionCtrl, 1);
            unitSelectionCtrl.DataContextChanged += unitSelectionCtrl_DataContextChanged;
            unitSelectionCtrl.ManipulationStarted += unitSelectionCtrl_ManipulationStarted;
            unitSelectionCtrl.SourceUpdated += unitSelectionCtrl_SourceUpdated;
            gridLists.Children.Add(unitSelectionCtrl);
            checkShowInactiveCustomers = new System.Windows.Controls.CheckBox { Content = "Show Inactive Customers" };
            // checkShowInactiveCustomers_Click and the customer list filter read ShowInactive.
            checkShowInactiveCustomers.SetBinding(ToggleButton.IsCheckedProperty, new Binding("ShowInactive") { Source = this });
            checkShowInactiveCustomers.Click += checkShowInactiveCustomers_Click;
            panelSearch.Children.Add(checkShowInactiveCustomers);
            checkSearchPhones = new System.Windows.Controls.CheckBox { Content = "Search Phones" };
            checkSearchPhones.Click += checkSearchPhones_Click;
            panelSearch.Children.Add(checkSearchPhones);
            radioSortContractName = new System.Windows.Controls.RadioButton { Content = "Name" };
            radioSortContractName.Checked += radioSortContractName_Checked;
            panelSearch.Children.Add(radioSortContractName);
            radioSortContractUnit = new System.Windows.Controls.RadioButton { Content = "Unit" };
            radioSortContractUnit.Checked += radioSortContractName_Checked;
            panelSearch.Children.Add(radioSortContractUnit);
            textboxSearchContract = new System.Windows.Controls.TextBox();
            textboxSearchContract.TextChanged += textboxSearchContract_TextChanged;
            panelSearch.Children.Add(textboxSearchContract);
            buttonClear = new System.Windows.Controls.Button { Content = "Clear" };
            buttonClear.Click += buttonClear_Click;
            panelSearch.Children.Add(buttonClear);
            listCustomers = new System.Windows.Controls.ListBox { ItemTemplateSelector = new RoutedDataTemplateSelector() };
            listCustomers.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Source = mainViewSource });
            listCustomers.MouseDoubleClick += listCustomers_MouseDoubleClick;
            listCustomers.SelectionChanged += listCustomers_SelectionChanged;
            listCustomers.MouseRightButtonUp += listCustomers_MouseRightButtonUp;
            listCustomers.ContextMenuClosing += listCustomers_ContextMenuClosing;
            // The list's own commands act on the selected customer, under the access ids of the
            // map's menu items for the same jobs; the Podium review item is added to this menu and
            // removed again by the handlers above.
            listCustomers.ContextMenu = new System.Windows.Controls.ContextMenu();
            listCustomers.ContextMenu.Items.Add(new System.Windows.Controls.MenuItem { Header = Cultures.Resources.MainWindowButton_Payment, Command = PaymentListCommand, CommandParameter = "4251da0b-f8a2-4fd5-938b-9af86bb42a6f" });
            listCustomers.ContextMenu.Items.Add(new System.Windows.Controls.MenuItem { Header = Cultures.Resources.Universal_MoveDashOut, Command = MoveOutListCommand, CommandParameter = "645abf98-062e-45cd-879a-3e6fe3491660" });
            listCustomers.ContextMenu.Items.Add(new System.Windows.Controls.MenuItem { Header = Cultures.Resources.Activities_Adjustment, Command = AdjustmentListCommand, CommandParameter = "8fee9751-4c6e-4bf9-bcec-875d6532e2f3" });
            listCustomers.ContextMenu.Items.Add(new System.Windows.Controls.MenuItem { Header = Cultures.Resources.MainWindowButton_Transfer, Command = TransferListCommand, CommandParameter = "fb3cf470-1e05-4dec-a22a-bb26c6cf0827" });
            listCustomers.ContextMenu.Items.Add(new System.Windows.Controls.MenuItem { Header = Cultures.Resources.Universal_ChargeAnAccount, Command = ChargeAFeeListCommand, CommandParameter = "2c9f9249-183c-4e13-91f1-027c407b4759" });
            gridLists.Children.Add(new DockPanel { Children = { panelSearch, listCustomers } });
            tabitemCustUnit.Content = gridLists;
            tabMain.Items.Add(tabitemCustUnit);

            // Gauges
            tabitemGauges = new System.Windows.Controls.TabItem { Name = "tabitemGauges", Header = "Gauges" };
            gridGauges = new System.Windows.Controls.Grid();
            // Each gauge and button fills a cell of its own.
            UniformGrid gauges = new UniformGrid();
            gridGauges.Children.Add(gauges);
            gaugeOccupancy = new Velsatro.StorageCommander.UserControls.Gauges.OccupancyGauge();
            gauges.Children.Add(gaugeOccupancy);
            gaugeAgingPrepaid = new Velsatro.StorageCommander.UserControls.Gauges.AgingVSPrepaidGauge();
            gaugeAgingPrepaid.SetBinding(Velsatro.StorageCommander.UserControls.Gauges.AgingVSPrepaidGauge.AgingValueProperty, new Binding("GaugeData.AgingTotal") { Source = this });
            gaugeAgingPrepaid.SetBinding(Velsatro.StorageCommander.UserControls.Gauges.AgingVSPrepaidGauge.PrepaidValueProperty, new Binding("GaugeData.PrepaidTotal") { Source = this });
            gauges.Children.Add(gaugeAgingPrepaid);
            radioNetMTD = new System.Windows.Controls.RadioButton { Content = "Net MTD" };
            gauges.Children.Add(radioNetMTD);
            gaugeInsurance = new Velsatro.StorageCommander.UserControls.Gauges.InsuranceSaturation();
            gauges.Children.Add(gaugeInsurance);
            gauageAutoPay = new Velsatro.StorageCommander.UserControls.Gauges.AutoPayGauge();
            gauges.Children.Add(gauageAutoPay);
            radioContactClosureMTD = new System.Windows.Controls.RadioButton { Content = "Contact Closure MTD" };
            gauges.Children.Add(radioContactClosureMTD);
            radioContactsMTD = new System.Windows.Controls.RadioButton { Content = "Contacts MTD" };
            gauges.Children.Add(radioContactsMTD);
            gaugeLate = new Velsatro.StorageCommander.UserControls.Gauges.LateGauge();
            gaugeLate.SetBinding(Velsatro.StorageCommander.UserControls.Gauges.LateGauge.LateValueProperty, new Binding("LateCount") { Source = this });
            gauges.Children.Add(gaugeLate);
            tabitemGauges.Content = gridGauges;
            tabMain.Items.Add(tabitemGauges);

            // Calendar
            tabitemCalendar = new System.Windows.Controls.TabItem { Name = "tabitemCalendar", Header = "Calendar" };
            calendarMain = new CalendarControl();
            // The calendar asks for its events and adds reminders at its own Location.
            calendarMain.SetBinding(CalendarControl.LocationProperty, new Binding("CurrentFacility") { Source = this });
            tabitemCalendar.Content = calendarMain;
            tabMain.Items.Add(tabitemCalendar);

            // New customer
            tabitemNewCustomer = new System.Windows.Controls.TabItem { Name = "tabitemNewCustomer", Header = "New Customer" };
            System.Windows.Controls.Grid gridNewCustomer = new System.Windows.Controls.Grid();
            // The three controls side by side, the call buttons in a row under them.
            StackPanel panelCall = new StackPanel { Orientation = Orientation.Horizontal };
            DockPanel.SetDock(panelCall, Dock.Bottom);
            UniformGrid panelNewCustomer = new UniformGrid { Rows = 1 };
            gridNewCustomer.Children.Add(new DockPanel { Children = { panelCall, panelNewCustomer } });
            facilityLocationCtrl = new FacilityLocatorControl();
            facilityLocationCtrl.FacilityDirections_Click += FacilityDirectionClick;
            facilityLocationCtrl.FacilityList_Updated += FacilityListUpdated;
            panelNewCustomer.Children.Add(facilityLocationCtrl);
            contactCtrl = new ContactDetailsControl();
            panelNewCustomer.Children.Add(contactCtrl);
            unitsbysizeCtrl = new UnitsBySizeControl();
            panelNewCustomer.Children.Add(unitsbysizeCtrl);
            buttonNewCall = new System.Windows.Controls.Button { Content = "New Call" };
            buttonNewCall.Click += buttonNewCall_Click;
            panelCall.Children.Add(buttonNewCall);
            buttonCancelCall = new System.Windows.Controls.Button { Content = "Cancel Call" };
            buttonCancelCall.Click += buttonCancelCall_Click;
            panelCall.Children.Add(buttonCancelCall);
            buttonMove = new System.Windows.Controls.Button { Content = Cultures.Resources.ContractDetailCtrl_MoveIn };
            buttonMove.Click += buttonMove_Click;
            panelCall.Children.Add(buttonMove);
            buttonReserver = new System.Windows.Controls.Button { Content = Cultures.Resources.MainWindow_NewInquiry_ReserveUnit };
            buttonReserver.Click += buttonReserver_Click;
            panelCall.Children.Add(buttonReserver);
            buttonSaveAsContact = new System.Windows.Controls.Button { Content = "Save as Contact" };
            buttonSaveAsContact.Click += buttonSaveAsContact_Click;
            panelCall.Children.Add(buttonSaveAsContact);
            tabitemNewCustomer.Content = gridNewCustomer;
            tabMain.Items.Add(tabitemNewCustomer);

            // Work orders
            tabitemWorkOrders = new System.Windows.Controls.TabItem { Name = "tabitemWorkOrders", Header = "Work Orders" };
            workOrderViewControl = new WorkOrderViewControl();
            tabitemWorkOrders.Content = workOrderViewControl;
            tabMain.Items.Add(tabitemWorkOrders);

            // Status bar
            statusbarMain = new StatusBar();
            statusbarMain.DataContextChanged += StatusBar_DataContextChanged;
            barAvailable = AddStatusItem(Status_MouseLeftButtonUp);
            barRented = AddStatusItem(Status_MouseLeftButtonUp);
            barUnavailable = AddStatusItem(Status_MouseLeftButtonUp);
            barCompany = AddStatusItem(Status_MouseLeftButtonUp);
            barReserved = AddStatusItem(Status_MouseLeftButtonUp);
            System.Windows.Controls.Border borderStatus = new System.Windows.Controls.Border { Child = new TextBlock { Text = "Unit List" } };
            borderStatus.MouseLeftButtonUp += Border_MouseLeftButtonUp;
            statusbarMain.Items.Add(borderStatus);
            barDamaged = AddStatusItem(Status_MouseLeftButtonUp);
            barDirty = AddStatusItem(Status_MouseLeftButtonUp);
            barCurrent = AddStatusItem(Contract_MouseLeftButtonUp);
            barDenyAccess = AddStatusItem(Contract_MouseLeftButtonUp);
            barOverlocked = AddStatusItem(Contract_MouseLeftButtonUp);
            barAuction = AddStatusItem(Contract_MouseLeftButtonUp);

            DockPanel root = new DockPanel();
            DockPanel.SetDock(menuMain, Dock.Top);
            root.Children.Add(menuMain);
            DockPanel.SetDock(toolbarMain, Dock.Top);
            root.Children.Add(toolbarMain);
            DockPanel.SetDock(statusbarMain, Dock.Bottom);
            root.Children.Add(statusbarMain);
            root.Children.Add(tabMain);
            Content = root;

            // tabMain_SelectionChanged loads a tab's data by its Name, and RestoreSettings finds
            // the last tab with FindName, which searches the window's name scope.
            NameScope.SetNameScope(this, new NameScope());
            foreach (System.Windows.Controls.TabItem tab in tabMain.Items)
            {
                RegisterName(tab.Name, tab);
            }
        }

        /// <summary>
        /// Binds one of the window's static commands to the given collection and returns it, so
        /// the controls built here and the menus built elsewhere (map, customer list) use the
        /// same instance.
        /// </summary>
        private RoutedCommand AddCommandBinding(CommandBindingCollection bindings, RoutedCommand command, ExecutedRoutedEventHandler executed, bool checkCanExecute)
        {
            // A new binding is made per call, so binding the same command again adds a second
            // binding rather than replacing the first.
            CommandBinding binding = new CommandBinding(command);
            // Without a CanExecute handler, a binding that has an Executed handler reports the
            // command as always executable wherever the route reaches it.
            if (checkCanExecute)
            {
                // Commands bound with checkCanExecute stay disabled until a facility has loaded,
                // and then follow the user's access to the command's parameter.
                binding.CanExecute += CommandBinding_CanUserExecute;
            }
            // The Executed handler gets the sender's CommandParameter, such as the access id a
            // toolbar button carries.
            binding.Executed += executed;
            bindings.Add(binding);
            // Returning the argument lets callers keep it, e.g. transferCommand, which becomes
            // buttonTransfer's Command and the source of its caption.
            return command;
        }

        /// <summary>
        /// Must be called after statusbarMain exists, since the item is appended to it.
        /// </summary>
        private StatusBarItem AddStatusItem(MouseButtonEventHandler mouseLeftButtonUp)
        {
            StatusBarItem item = new StatusBarItem();
            // UpdateStausBarItems sets each item's BarItem, whose name the item shows.
            item.SetBinding(ContentControl.ContentProperty, new Binding("BarItemName"));
            item.MouseLeftButtonUp += mouseLeftButtonUp;
            statusbarMain.Items.Add(item);
            return item;
        }

        /// <summary>
        /// Builds a row for a _ContractListItem: its unit name, last and first names, then one
        /// button per caption and handler. Each button carries the row's item in its Tag, where the handlers
        /// read it. With unitOpensContract the unit name is itself the button that opens the
        /// contract.
        /// </summary>
        private DataTemplate ContractRowTemplate(bool unitOpensContract, params (string caption, RoutedEventHandler click)[] buttons)
        {
            // A horizontal StackPanel holds the row's parts left to right.
            FrameworkElementFactory row = new FrameworkElementFactory(typeof(StackPanel));
            row.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            // A Button shows its text through Content and a TextBlock through Text, hence the two
            // property choices below.
            FrameworkElementFactory unit = new FrameworkElementFactory(unitOpensContract ? typeof(System.Windows.Controls.Button) : typeof(TextBlock));
            unit.SetBinding(unitOpensContract ? ContentControl.ContentProperty : TextBlock.TextProperty, new Binding("UnitName"));
            if (unitOpensContract)
            {
                // A Binding with no path binds the whole row item, so buttonContract_Click can
                // read the contract from Tag.
                unit.SetBinding(TagProperty, new Binding());
                unit.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(buttonContract_Click));
                // The preview handler sees the press before the Button handles it and raises
                // Click.
                unit.AddHandler(PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(buttonContract_PreviewMouseLeftButtonDown));
            }
            row.AppendChild(unit);
            // Each name block sits 8 units right of the element before it.
            foreach (string path in new[] { "LastName", "FirstName" })
            {
                FrameworkElementFactory text = new FrameworkElementFactory(typeof(TextBlock));
                text.SetValue(MarginProperty, new Thickness(8, 0, 0, 0));
                text.SetBinding(TextBlock.TextProperty, new Binding(path));
                row.AppendChild(text);
            }
            // Buttons follow the given order; listSchedMoveOut passes only Cancel, so its rows
            // have four parts: unit text, last name, first name, Cancel.
            foreach ((string caption, RoutedEventHandler click) in buttons)
            {
                FrameworkElementFactory button = new FrameworkElementFactory(typeof(System.Windows.Controls.Button));
                button.SetValue(ContentControl.ContentProperty, caption);
                // Same whole-item binding as the unit button, so each click handler finds its
                // row's item in Tag.
                button.SetBinding(TagProperty, new Binding());
                button.AddHandler(ButtonBase.ClickEvent, click);
                row.AppendChild(button);
            }
            // The template is built once per call; the two contract templates in Resources and
            // each quick list get separate instances.
            return new DataTemplate { VisualTree = row };
        }

        /// <summary>
        /// Builds a row of text blocks, one per binding, for the quick-view lists whose items are
        /// not contracts: the contacts (last and first names) and the receipts (category or
        /// account, and amount).
        /// </summary>
        private DataTemplate TextRowTemplate(params BindingBase[] bindings)
        {
            // Same horizontal layout as ContractRowTemplate but with no buttons and no Tag.
            FrameworkElementFactory row = new FrameworkElementFactory(typeof(StackPanel));
            row.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            foreach (BindingBase binding in bindings)
            {
                FrameworkElementFactory text = new FrameworkElementFactory(typeof(TextBlock));
                // The gap sits on the right here, 8 units after each block, so the first block
                // starts flush left.
                text.SetValue(MarginProperty, new Thickness(0, 0, 8, 0));
                // Each binding is used as given, e.g. listReceiptsByCategory passes Category and
                // Amount with StringFormat C, giving two blocks: the category and its currency
                // amount.
                text.SetBinding(TextBlock.TextProperty, binding);
                row.AppendChild(text);
            }
            // An empty bindings array yields an empty StackPanel row.
            return new DataTemplate { VisualTree = row };
        }

        #endregion
    }
}
