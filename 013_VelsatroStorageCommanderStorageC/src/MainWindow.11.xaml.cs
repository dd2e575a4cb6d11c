using Velsatro.Interact.Gates;
using Velsatro.StorageCommander.UserControls;
using Velsatro.StorageCommanderAPI.Logic;
using Velsatro.StorageCommanderAPI.Util;
using Velsatro.Web.Security;
using Microsoft.ApplicationInsights;
using StorageCollectionsLib;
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
        private System.Windows.Controls.MenuItem menuItemLangSpanish;
        private System.Windows.Controls.MenuItem menuItemLangFrenchCA;
        private System.Windows.Controls.MenuItem menuHelp;
        private System.Windows.Controls.TextBlock textUser;
        private System.Windows.Controls.ToolBar toolbarMain;
        private System.Windows.Controls.Button buttonTransfer;
        private System.Windows.Controls.Button buttonAdjustment;
        private System.Windows.Controls.Button buttonReservation;
        private System.Windows.Controls.Button buttonEndOfDay;
        private System.Windows.Controls.Button butonCalendar;
        private System.Windows.Controls.Button buttonSCPay;
        private System.Windows.Controls.ComboBox comboCurrentFacility;
        private System.Windows.Controls.Button buttonRefresh;
        private System.Windows.Controls.Button buttonPrint;
        private System.Windows.Controls.TabControl tabMain;
        private System.Windows.Controls.TabItem tabitemMap;
        private System.Windows.Controls.Grid gridMap;
        private ContractInfo contractInfo;
        private ImageCarouselControl imageCarousel;
        private Velsatro.Map.Wpf.VelsatroMap velsatroMap;
        private System.Windows.Controls.TabItem tabitemQuickView;
        private System.Windows.Controls.Grid gridQuickView;
        private System.Windows.Controls.Button buttonPrintResv;
        private System.Windows.Controls.Image imagePrintResv;
        private System.Windows.Controls.RadioButton radioSortResvUnit;
        private System.Windows.Controls.RadioButton radioSortResvName;
        private System.Windows.Controls.RadioButton radioSortResvMIDate;
        private System.Windows.Controls.ListBox listReservations;
        private System.Windows.Controls.Button buttonPrintPastDue;
        private System.Windows.Controls.Image imagePrintPastDue;
        private System.Windows.Controls.RadioButton radioSortUnit;
        private System.Windows.Controls.RadioButton radioSortPT;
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
        private System.Windows.Controls.ListBox listWaiting;
        private System.Windows.Controls.ListBox listReceiptsByCategory;
        private System.Windows.Controls.ListBox listReceiptsByAccount;
        private System.Windows.Controls.TabItem tabitemCustUnit;
        private System.Windows.Controls.Grid gridLists;
        private UnitSelectionControl unitSelectionCtrl;
        private System.Windows.Controls.CheckBox checkShowInactiveCustomers;
        private System.Windows.Controls.CheckBox checkSearchPhones;
        private System.Windows.Controls.RadioButton radioSortContractName;
        private System.Windows.Controls.RadioButton radioSortContractUnit;
        private System.Windows.Controls.TextBox textboxSearchContract;
        private System.Windows.Controls.Button buttonClear;
        private System.Windows.Controls.ListBox listCustomers;
        private System.Windows.Controls.TabItem tabitemGauges;
        private System.Windows.Controls.Grid gridGauges;
        private Velsatro.StorageCommander.UserControls.Gauges.OccupancyGauge gaugeOccupancy;
        private Velsatro.StorageCommander.UserControls.Gauges.AgingVSPrepaidGauge gaugeAgingPrepaid;
        private System.Windows.Controls.RadioButton radioNetMTD;
        private Velsatro.StorageCommander.UserControls.Gauges.InsuranceSaturation gaugeInsurance;
        private Velsatro.StorageCommander.UserControls.Gauges.AutoPayGauge gauageAutoPay;
        private System.Windows.Controls.RadioButton radioContactClosureMTD;
        private System.Windows.Controls.RadioButton radioContactsMTD;
        private Velsatro.StorageCommander.UserControls.Gauges.LateGauge gaugeLate;
        private System.Windows.Controls.TabItem tabitemCalendar;
        private CalendarControl calendarMain;
        private System.Windows.Controls.TabItem tabitemNewCustomer;
        private FacilityLocatorControl facilityLocationCtrl;
        private ContactDetailsControl contactCtrl;
        private UnitsBySizeControl unitsbysizeCtrl;
        private System.Windows.Controls.Button buttonNewCall;
        private System.Windows.Controls.Button buttonCancelCall;
        private System.Windows.Controls.Button buttonMove;
        private System.Windows.Controls.Button buttonReserver;
        private System.Windows.Controls.Button buttonSaveAsContact;
        private System.Windows.Controls.TabItem tabitemWorkOrders;
        private WorkOrderViewControl workOrderViewControl;
        private StatusBar statusbarMain;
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
        /// Builds the whole window in code rather than markup. The order of the Add calls is the
        /// visual order: menu, toolbar and status bar dock before the tab control, so the tabs fill
        /// the space that is left.
        /// </summary>
        private void InitializeComponent()
        {
            Closing += Window_Closing;
            Loaded += Window_Loaded;
            KeyUp += Window_KeyUp;

            CollectionViewSource mainViewSource = new CollectionViewSource();
            mainViewSource.Filter += CollectionViewSource_MainFilter;
            Resources.Add("mainViewSource", mainViewSource);

            RoutedUICommand endOfDayCommand = AddCommandBinding(CommandBindings, "EndOfDay", EndOfDay, true);
            AddCommandBinding(CommandBindings, "Exit", Exit, false);
            AddCommandBinding(CommandBindings, "Payment", Payment, true);
            AddCommandBinding(CommandBindings, "PaymentList", PaymentList, true);
            AddCommandBinding(CommandBindings, "MoveIn", MoveIn, true);
            RoutedUICommand calendarCommand = AddCommandBinding(CommandBindings, "Calendar", Calendar, true);
            RoutedUICommand transferCommand = AddCommandBinding(CommandBindings, "Transfer", Transfer, true);
            AddCommandBinding(CommandBindings, "TransferList", TransferList, true);
            AddCommandBinding(CommandBindings, "MoveOut", MoveOut, true);
            AddCommandBinding(CommandBindings, "MoveOutList", MoveOutList, true);
            AddCommandBinding(CommandBindings, "ReturnedCheck", ReturnedCheck, true);
            AddCommandBinding(CommandBindings, "Merchandise", Merchandise, true);
            AddCommandBinding(CommandBindings, "ReceiveMerchandise", ReceiveMerchandise, true);
            AddCommandBinding(CommandBindings, "AdjustMerchandise", AdjustMerchandise, true);
            AddCommandBinding(CommandBindings, "Contacts", Contacts, true);
            AddCommandBinding(CommandBindings, "Reports", Reports, true);
            AddCommandBinding(CommandBindings, "Auctions", Auctions, true);
            AddCommandBinding(CommandBindings, "RateChanges", this.RateChanges, true);
            AddCommandBinding(CommandBindings, "About", this.About, false);
            RoutedUICommand adjustmentCommand = AddCommandBinding(CommandBindings, "Adjustment", Adjustment, true);
            AddCommandBinding(CommandBindings, "AdjustmentList", AdjustmentList, true);
            RoutedUICommand reservationCommand = AddCommandBinding(CommandBindings, "Reservation", Reservation, true);
            AddCommandBinding(CommandBindings, "Support", Support, true);
            AddCommandBinding(CommandBindings, "ProrateCalculator", ProrateCalculator, true);
            AddCommandBinding(CommandBindings, "ScheduleMoveOut", ScheduleMoveOut, true);
            AddCommandBinding(CommandBindings, "LogIn", LogIn, false);
            AddCommandBinding(CommandBindings, "PendingDocuments", PendingDocuments, true);
            AddCommandBinding(CommandBindings, "AdvancedSearch", AdvancedSearch, true);
            AddCommandBinding(CommandBindings, "OtherIncome", OtherIncome, true);
            AddCommandBinding(CommandBindings, "ChargeAFee", ChargeAFee, true);
            AddCommandBinding(CommandBindings, "ChargeAFeeList", ChargeAFeeList, true);
            AddCommandBinding(CommandBindings, "AddAComment", AddAComment, false);
            AddCommandBinding(CommandBindings, "SendTextMessage", SendTextMessage, false);
            RoutedUICommand existingContractCommand = AddCommandBinding(CommandBindings, "SetupExistingContract", SetupExistingContract, true);
            AddCommandBinding(CommandBindings, "ViewPendingAutoCharges", ViewPendingAutoCharges, true);
            AddCommandBinding(CommandBindings, "ViewPendingLockChanges", ViewPendingLockChanges, false);
            RoutedUICommand resetGateCommand = AddCommandBinding(CommandBindings, "ResetGate", ResetGate, true);
            RoutedUICommand backupCommand = AddCommandBinding(CommandBindings, "BackupDatabase", BackupDatabase, true);
            RoutedUICommand restoreCommand = AddCommandBinding(CommandBindings, "RestoreDatabase", RestoreDatabase, true);
            AddCommandBinding(CommandBindings, "MerchandiseTransactions", MerchandiseTransactions, true);
            AddCommandBinding(CommandBindings, "GenerateNotices", GenerateNotices, true);
            AddCommandBinding(CommandBindings, "LinkContracts", LinkContracts, true);
            AddCommandBinding(CommandBindings, "UnLinkContracts", UnLinkContracts, true);

            buttonSCPay = new System.Windows.Controls.Button();
            RoutedUICommand scPayCommand = AddCommandBinding(buttonSCPay.CommandBindings, "SCPay", SCPayButtonClicked, false);
            AddCommandBinding(CommandBindings, "ScPaySsoLink", GetScPaySsoLink, false);
            AddCommandBinding(CommandBindings, "ViewAnnouncements", ViewAnnouncementsWindow, false);

            // Menu
            menuMain = new System.Windows.Controls.Menu();

            menuitemDefaults = new System.Windows.Controls.MenuItem();
            menuitemDefaults.Click += menuitemDefaults_Click;
            menuMain.Items.Add(menuitemDefaults);

            menuitemPreferences = new System.Windows.Controls.MenuItem();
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

            menuLanguages = new System.Windows.Controls.MenuItem();
            menuItemLangEnglish = new System.Windows.Controls.MenuItem { IsCheckable = true };
            menuItemLangEnglish.Checked += menuItemEnglish_Checked;
            menuLanguages.Items.Add(menuItemLangEnglish);
            menuItemLangSpanish = new System.Windows.Controls.MenuItem { IsCheckable = true };
            menuItemLangSpanish.Checked += menuItemSpanish_Checked;
            menuLanguages.Items.Add(menuItemLangSpanish);
            menuItemLangFrenchCA = new System.Windows.Controls.MenuItem { IsCheckable = true };
            menuItemLangFrenchCA.Checked += MenuItemLangFrenchCA_Checked;
            menuItemLangFrenchCA.Unchecked += MenuItemLangFrenchCA_Unchecked;
            menuLanguages.Items.Add(menuItemLangFrenchCA);
            menuMain.Items.Add(menuLanguages);

            menuHelp = new System.Windows.Controls.MenuItem();
            menuHelp.SubmenuOpened += menuHelp_SubmenuOpened;
            System.Windows.Controls.MenuItem menuitemFacilityPhotos = new System.Windows.Controls.MenuItem { Header = Properties.Resources.StringFacilityPhotos };
            menuitemFacilityPhotos.Click += MenuItem_Click;
            menuHelp.Items.Add(menuitemFacilityPhotos);
            menuMain.Items.Add(menuHelp);

            textUser = new System.Windows.Controls.TextBlock();
            menuMain.Items.Add(textUser);

            // Toolbar
            toolbarMain = new System.Windows.Controls.ToolBar();
            buttonTransfer = new System.Windows.Controls.Button { Command = transferCommand };
            toolbarMain.Items.Add(buttonTransfer);
            buttonAdjustment = new System.Windows.Controls.Button { Command = adjustmentCommand };
            toolbarMain.Items.Add(buttonAdjustment);
            buttonReservation = new System.Windows.Controls.Button { Command = reservationCommand };
            toolbarMain.Items.Add(buttonReservation);
            buttonEndOfDay = new System.Windows.Controls.Button { Command = endOfDayCommand };
            toolbarMain.Items.Add(buttonEndOfDay);
            butonCalendar = new System.Windows.Controls.Button { Command = calendarCommand };
            toolbarMain.Items.Add(butonCalendar);
            buttonSCPay.Command = scPayCommand;
            toolbarMain.Items.Add(buttonSCPay);

            comboCurrentFacility = new System.Windows.Controls.ComboBox();
            comboCurrentFacility.SelectionChanged += comboCurrentFacility_SelectionChanged;
            toolbarMain.Items.Add(comboCurrentFacility);

            buttonRefresh = new System.Windows.Controls.Button();
            buttonRefresh.Click += buttonRefresh_Click;
            toolbarMain.Items.Add(buttonRefresh);

            buttonPrint = new System.Windows.Controls.Button();
            buttonPrint.Click += buttonPrint_Click;
            toolbarMain.Items.Add(buttonPrint);

            // Tabs
            tabMain = new System.Windows.Controls.TabControl();
            tabMain.SelectionChanged += tabMain_SelectionChanged;

            // Map
            tabitemMap = new System.Windows.Controls.TabItem();
            gridMap = new System.Windows.Controls.Grid();
            contractInfo = new ContractInfo();
            gridMap.Children.Add(contractInfo);
            imageCarousel = new ImageCarouselControl();
            gridMap.Children.Add(imageCarousel);
            velsatroMap = new Velsatro.Map.Wpf.VelsatroMap();
            velsatroMap.MapSaved += velsatroMap_MapSaved;
            velsatroMap.MouseDoubleClicksUnit += velsatroMap_MouseDoubleClicksUnit;
            velsatroMap.MouseEntersUnit += velsatroMap_MouseEntersUnit;
            velsatroMap.MouseRightClicksUnit += velsatroMap_MouseRightClicksUnit;
            gridMap.Children.Add(velsatroMap);
            tabitemMap.Content = gridMap;
            tabMain.Items.Add(tabitemMap);

            // Quick view
            tabitemQuickView = new System.Windows.Controls.TabItem();
            gridQuickView = new System.Windows.Controls.Grid();

            imagePrintResv = new System.Windows.Controls.Image();
            buttonPrintResv = new System.Windows.Controls.Button { Content = imagePrintResv };
            buttonPrintResv.Click += buttonPrintResv_Click;
            gridQuickView.Children.Add(buttonPrintResv);
            radioSortResvUnit = new System.Windows.Controls.RadioButton();
            radioSortResvUnit.Checked += radioSortResvUnit_Checked;
            gridQuickView.Children.Add(radioSortResvUnit);
            radioSortResvName = new System.Windows.Controls.RadioButton();
            radioSortResvName.Checked += radioSortResvUnit_Checked;
            gridQuickView.Children.Add(radioSortResvName);
            radioSortResvMIDate = new System.Windows.Controls.RadioButton();
            radioSortResvMIDate.Checked += radioSortResvUnit_Checked;
            gridQuickView.Children.Add(radioSortResvMIDate);
            listReservations = new System.Windows.Controls.ListBox();
            listReservations.MouseDoubleClick += listReservations_MouseDoubleClick;
            gridQuickView.Children.Add(listReservations);

            imagePrintPastDue = new System.Windows.Controls.Image();
            buttonPrintPastDue = new System.Windows.Controls.Button { Content = imagePrintPastDue };
            buttonPrintPastDue.Click += buttonPrintPastDue_Click;
            gridQuickView.Children.Add(buttonPrintPastDue);
            radioSortUnit = new System.Windows.Controls.RadioButton();
            radioSortUnit.Checked += radioSortUnit_Checked;
            gridQuickView.Children.Add(radioSortUnit);
            radioSortPT = new System.Windows.Controls.RadioButton();
            radioSortPT.Checked += radioSortUnit_Checked;
            gridQuickView.Children.Add(radioSortPT);
            listLate = new System.Windows.Controls.ListBox();
            listLate.MouseDoubleClick += listLate_MouseDoubleClick;
            System.Windows.Controls.MenuItem menuitemLateDetails = new System.Windows.Controls.MenuItem { Header = "Details" };
            menuitemLateDetails.Click += MenuItem_LastList_Click_Details;
            listLate.ContextMenu = new System.Windows.Controls.ContextMenu();
            listLate.ContextMenu.Items.Add(menuitemLateDetails);
            gridQuickView.Children.Add(listLate);

            imagePrintSMO = new System.Windows.Controls.Image();
            buttonPrintSMO = new System.Windows.Controls.Button { Content = imagePrintSMO };
            buttonPrintSMO.Click += buttonPrintSMO_Click;
            gridQuickView.Children.Add(buttonPrintSMO);
            radioSortMOUnit = new System.Windows.Controls.RadioButton();
            radioSortMOUnit.Checked += radioSortMOUnit_Checked;
            gridQuickView.Children.Add(radioSortMOUnit);
            radioSortMODate = new System.Windows.Controls.RadioButton();
            radioSortMODate.Checked += radioSortMOUnit_Checked;
            gridQuickView.Children.Add(radioSortMODate);
            listSchedMoveOut = new System.Windows.Controls.ListBox();
            System.Windows.Controls.MenuItem menuitemSchedMoveOutDetails = new System.Windows.Controls.MenuItem { Header = "Details" };
            menuitemSchedMoveOutDetails.Click += MenuItem_listSchedMoveOut_Click_Details;
            listSchedMoveOut.ContextMenu = new System.Windows.Controls.ContextMenu();
            listSchedMoveOut.ContextMenu.Items.Add(menuitemSchedMoveOutDetails);
            gridQuickView.Children.Add(listSchedMoveOut);

            buttonPrintToDo = new System.Windows.Controls.Button();
            buttonPrintToDo.Click += buttonPrintToDo_Click;
            gridQuickView.Children.Add(buttonPrintToDo);
            textLoadingData = new System.Windows.Controls.TextBlock();
            gridQuickView.Children.Add(textLoadingData);
            listToDo = new System.Windows.Controls.ListBox();
            listToDo.MouseDoubleClick += listToDo_MouseDoubleClick;
            gridQuickView.Children.Add(listToDo);

            buttonPrintContacts = new System.Windows.Controls.Button();
            buttonPrintContacts.Click += buttonPrintContacts_Click;
            gridQuickView.Children.Add(buttonPrintContacts);
            radioSortCName = new System.Windows.Controls.RadioButton();
            radioSortCName.Checked += radioSortCName_Checked;
            gridQuickView.Children.Add(radioSortCName);
            radioSortCDate = new System.Windows.Controls.RadioButton();
            radioSortCDate.Checked += radioSortCName_Checked;
            gridQuickView.Children.Add(radioSortCDate);
            listWaiting = new System.Windows.Controls.ListBox();
            listWaiting.MouseDoubleClick += listWaiting_MouseDoubleClick;
            listWaiting.SelectionChanged += listWaiting_SelectionChanged;
            gridQuickView.Children.Add(listWaiting);

            listReceiptsByCategory = new System.Windows.Controls.ListBox();
            gridQuickView.Children.Add(listReceiptsByCategory);
            listReceiptsByAccount = new System.Windows.Controls.ListBox();
            gridQuickView.Children.Add(listReceiptsByAccount);

            tabitemQuickView.Content = gridQuickView;
            tabMain.Items.Add(tabitemQuickView);

            // Customers and units
            tabitemCustUnit = new System.Windows.Controls.TabItem();
            gridLists = new System.Windows.Controls.Grid();
            unitSelectionCtrl = new UnitSelectionControl();
            gridLists.Children.Add(unitSelectionCtrl);
            checkShowInactiveCustomers = new System.Windows.Controls.CheckBox();
            checkShowInactiveCustomers.Click += checkShowInactiveCustomers_Click;
            gridLists.Children.Add(checkShowInactiveCustomers);
            checkSearchPhones = new System.Windows.Controls.CheckBox();
            checkSearchPhones.Click += checkSearchPhones_Click;
            gridLists.Children.Add(checkSearchPhones);
            radioSortContractName = new System.Windows.Controls.RadioButton();
            radioSortContractName.Checked += radioSortContractName_Checked;
            gridLists.Children.Add(radioSortContractName);
            radioSortContractUnit = new System.Windows.Controls.RadioButton();
            radioSortContractUnit.Checked += radioSortContractName_Checked;
            gridLists.Children.Add(radioSortContractUnit);
            textboxSearchContract = new System.Windows.Controls.TextBox();
            textboxSearchContract.TextChanged += textboxSearchContract_TextChanged;
            gridLists.Children.Add(textboxSearchContract);
            buttonClear = new System.Windows.Controls.Button();
            buttonClear.Click += buttonClear_Click;
            gridLists.Children.Add(buttonClear);
            listCustomers = new System.Windows.Controls.ListBox();
            listCustomers.MouseDoubleClick += listCustomers_MouseDoubleClick;
            listCustomers.SelectionChanged += listCustomers_SelectionChanged;
            listCustomers.MouseRightButtonUp += listCustomers_MouseRightButtonUp;
            gridLists.Children.Add(listCustomers);
            tabitemCustUnit.Content = gridLists;
            tabMain.Items.Add(tabitemCustUnit);

            // Gauges
            tabitemGauges = new System.Windows.Controls.TabItem();
            gridGauges = new System.Windows.Controls.Grid();
            gaugeOccupancy = new Velsatro.StorageCommander.UserControls.Gauges.OccupancyGauge();
            gridGauges.Children.Add(gaugeOccupancy);
            gaugeAgingPrepaid = new Velsatro.StorageCommander.UserControls.Gauges.AgingVSPrepaidGauge();
            gridGauges.Children.Add(gaugeAgingPrepaid);
            radioNetMTD = new System.Windows.Controls.RadioButton();
            gridGauges.Children.Add(radioNetMTD);
            gaugeInsurance = new Velsatro.StorageCommander.UserControls.Gauges.InsuranceSaturation();
            gridGauges.Children.Add(gaugeInsurance);
            gauageAutoPay = new Velsatro.StorageCommander.UserControls.Gauges.AutoPayGauge();
            gridGauges.Children.Add(gauageAutoPay);
            radioContactClosureMTD = new System.Windows.Controls.RadioButton();
            gridGauges.Children.Add(radioContactClosureMTD);
            radioContactsMTD = new System.Windows.Controls.RadioButton();
            gridGauges.Children.Add(radioContactsMTD);
            gaugeLate = new Velsatro.StorageCommander.UserControls.Gauges.LateGauge();
            gridGauges.Children.Add(gaugeLate);
            tabitemGauges.Content = gridGauges;
            tabMain.Items.Add(tabitemGauges);

            // Calendar
            tabitemCalendar = new System.Windows.Controls.TabItem();
            calendarMain = new CalendarControl();
            tabitemCalendar.Content = calendarMain;
            tabMain.Items.Add(tabitemCalendar);

            // New customer
            tabitemNewCustomer = new System.Windows.Controls.TabItem();
            System.Windows.Controls.Grid gridNewCustomer = new System.Windows.Controls.Grid();
            facilityLocationCtrl = new FacilityLocatorControl();
            gridNewCustomer.Children.Add(facilityLocationCtrl);
            contactCtrl = new ContactDetailsControl();
            gridNewCustomer.Children.Add(contactCtrl);
            unitsbysizeCtrl = new UnitsBySizeControl();
            gridNewCustomer.Children.Add(unitsbysizeCtrl);
            buttonNewCall = new System.Windows.Controls.Button();
            buttonNewCall.Click += buttonNewCall_Click;
            gridNewCustomer.Children.Add(buttonNewCall);
            buttonCancelCall = new System.Windows.Controls.Button();
            buttonCancelCall.Click += buttonCancelCall_Click;
            gridNewCustomer.Children.Add(buttonCancelCall);
            buttonMove = new System.Windows.Controls.Button();
            buttonMove.Click += buttonMove_Click;
            gridNewCustomer.Children.Add(buttonMove);
            buttonReserver = new System.Windows.Controls.Button();
            buttonReserver.Click += buttonReserver_Click;
            gridNewCustomer.Children.Add(buttonReserver);
            buttonSaveAsContact = new System.Windows.Controls.Button();
            buttonSaveAsContact.Click += buttonSaveAsContact_Click;
            gridNewCustomer.Children.Add(buttonSaveAsContact);
            tabitemNewCustomer.Content = gridNewCustomer;
            tabMain.Items.Add(tabitemNewCustomer);

            // Work orders
            tabitemWorkOrders = new System.Windows.Controls.TabItem();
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
            System.Windows.Controls.Border borderStatus = new System.Windows.Controls.Border();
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
        }

        /// <summary>
        /// Each call makes a new RoutedUICommand named after commandName and binds it to the given
        /// collection. Controls that use it must get the returned instance, because two commands
        /// with the same name are still different commands.
        /// </summary>
        private RoutedUICommand AddCommandBinding(CommandBindingCollection bindings, string commandName, ExecutedRoutedEventHandler executed, bool checkCanExecute)
        {
            RoutedUICommand command = new RoutedUICommand(commandName, commandName, typeof(MainWindow));
            CommandBinding binding = new CommandBinding(command);
            if (checkCanExecute)
            {
                // Commands bound with checkCanExecute stay disabled until _canContinue is true,
                // which happens only after the facility has loaded.
                binding.CanExecute += CommandBinding_CanUserExecute;
            }
            binding.Executed += executed;
            bindings.Add(binding);
            return command;
        }

        /// <summary>
        /// Items are appended in call order, so the order of AddStatusItem calls, and the Border
        /// added between them, sets their left-to-right order in the status bar.
        /// </summary>
        private StatusBarItem AddStatusItem(MouseButtonEventHandler mouseLeftButtonUp)
        {
            StatusBarItem item = new StatusBarItem();
            item.MouseLeftButtonUp += mouseLeftButtonUp;
            statusbarMain.Items.Add(item);
            return item;
        }

        #endregion

        #region HelperFunctions


        private void SetupToolbar()
        {

            // Large icons are 40 units square and normal icons are 24. Only toolbar buttons whose
            // Content is an Image are resized.
            if (_toolbarLargeIcons)
            {
                SetToolbarIconSize(40);
            }
            else
            {
                SetToolbarIconSize(24);
            }
            customersVisibleChanged();
            paymentsVisibleChanged();
            reportsVisibleChanged();
        }

        private void SetToolbarIconSize(double size)
        {
            foreach (System.Windows.Controls.Button button in toolbarMain.Items.OfType<System.Windows.Controls.Button>())
            {
                System.Windows.Controls.Image image = button.Content as System.Windows.Controls.Image;
                if (image != null)
                {
                    image.Width = size;
                    image.Height = size;
                }
            }
        }

        private void HookUpGauges()
        {
            this.DataContext = _facility;

            // Corporate view has no month-to-date figures, so the MTD options are turned off and
            // the gauges start in year-to-date mode.
            if (_isCorporate)
            {
                radioContactClosureMTD.IsEnabled = false;
                radioNetMTD.IsEnabled = false;    //MTD not calculated for corp
                radioContactsMTD.IsEnabled = false;
                _gaugesShowMTD = false;     //Default to YTD
            }

            // Despite the name, this is two months before now, and the gauge range is that single
            // day. If it is the 15th of March now, the range runs from midnight on the 15th of
            // January to midnight on the 16th.
            DateTime startOfYearDate = DateTime.Now.AddMonths(-2);    //two months
            occupancyGauge2 = new GaugeData(startOfYearDate.Date, startOfYearDate.Date.AddDays(1));

            SetGauges();
        }


        /// <summary>
        /// Sets the occupancy gauge scale and the period, then loads every gauge for the current
        /// facility. Call it again whenever _gaugesShowMTD changes.
        /// </summary>
        private void SetGauges()
        {
            DateTime startOfPeriodDate;
            DateTime endOfPeriodDate;

            if (_gaugesShowMTD)
            {
                if (_isCorporate == false)
                {
                    CalculationsNS calc = new CalculationsNS();
                    double mtdNet;
                    if (calc.GetYTDIncome(_server, out mtdNet) == true)
                    {
                        // A goal of zero or less would give an empty scale, so a fixed 0–500 scale
                        // with no goal label is used instead.
                        if (mtdNet > 0.0)
                        {
                            gaugeOccupancy.myGuage.MinValue = 0.0;
                            gaugeOccupancy.myGuage.MaxValue = mtdNet;
                            gaugeOccupancy.myGuage.SublabelText = "Goal: " + mtdNet.ToString("C0");
                        }
                        else
                        {
                            gaugeOccupancy.myGuage.MinValue = 0.0;
                            gaugeOccupancy.myGuage.MaxValue = 500.0;
                            gaugeOccupancy.myGuage.SublabelText = "";
                        }
                    }
                }
                // The period is the current calendar month, with an exclusive end. On the 15th of
                // March it runs from the 1st of March to the 1st of April. In December the end
                // rolls over to the 1st of January of the next year.
                startOfPeriodDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                endOfPeriodDate = new DateTime(startOfPeriodDate.AddMonths(1).Year, startOfPeriodDate.AddMonths(1).Month, 1);
            }
            else
            {
                if (_isCorporate == false)
                {
                    double mtdNet;

                    // The 0–500 scale is set first, so it stays in place when the month-to-date
                    // lookup fails.
                    gaugeOccupancy.myGuage.MinValue = 0;
                    gaugeOccupancy.myGuage.MaxValue = 500.0;

                    CalculationsNS calc = new CalculationsNS();
                    if (calc.GetMonthToDateIncome(_server, out mtdNet) == true)
                    {
                        if (mtdNet > 0.0)
                        {
                            gaugeOccupancy.myGuage.MaxValue = mtdNet;
                            gaugeOccupancy.myGuage.SublabelText = "Goal: " + mtdNet.ToString("C0");
                        }
                        else
                        {
                            gaugeOccupancy.myGuage.SublabelText = "";
                        }
                    }
                }
                else
                {
                    gaugeOccupancy.myGuage.MinValue = 0.0;
                    gaugeOccupancy.myGuage.MaxValue = 500.0;
                }



                // The period is the current calendar year, from the 1st of January to the 1st of
                // January of the next year, with an exclusive end.
                startOfPeriodDate = new DateTime(DateTime.Now.Year, 1, 1);
                endOfPeriodDate = new DateTime(DateTime.Now.AddYears(1).Year, 1, 1);
            }

            // Without a loaded facility no gauge is filled, and each keeps its earlier data.
            if (_facility is object) gaugeOccupancy.ShowData(_connectionString, _isCorporate, _facility.Number, _isAdmin, _facility.SquareFootCapacity, startOfPeriodDate, endOfPeriodDate);
            if (_facility is object) gaugeAgingPrepaid.ShowData(_connectionString, _isCorporate, _facility.Number);
            if (_facility is object) gaugeInsurance.ShowData(_connectionString, _isCorporate, _facility.Number);
            if (_facility is object) gauageAutoPay.ShowData(_connectionString, _isCorporate, _facility.Number, _isAdmin);
            if (_facility is object) gaugeLate.ShowData(_connectionString, _isCorporate, _facility.Number, _isAdmin);

        }







        #endregion


        #region Event Handlers

        /// <summary>
        /// Runs only when the window is not already closing. The worker started here loads station
        /// settings and the facility. The tasks created below are started right after it, not after
        /// it completes.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

            Telemetry.TrackWindow(this.GetType().Name);

            if (_closingByUser == false)
            {
                BackgroundWorker backgroundWorker = new BackgroundWorker();
                backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
                backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
                backgroundWorker.RunWorkerAsync();


                if (_tenant.UseIopSolution)
                {
                    menuItemIoTManageGates.IsEnabled = true;
                    menuItemIoTManageGatesRH.IsEnabled = true;
                    menuItemIoTDevices.IsEnabled = true;
                    menuItemAccessPlanLimits.IsEnabled = true;
                    menuItemAccessPlanRates.IsEnabled = true;
					menuItemIoTPolicies.IsEnabled = true;
					mnuOCRauctions.IsEnabled = true;

					menuitemExistingContract.IsEnabled = true;

					HideMenuItemsBecauseOfIop();
                }
                else          //NOT Using IOP Solution
                {
                    menuItemIoTManageGates.IsEnabled = false;
                    menuItemIoTManageGatesRH.IsEnabled = false;
                    menuItemIoTDevices.IsEnabled = false;
                    menuItemAccessPlanLimits.IsEnabled = false;
                    menuItemAccessPlanRates.IsEnabled = false;
					menuItemIoTPolicies.IsEnabled = false;
					mnuOCRauctions.IsEnabled = false;

					menuitemExistingContract.IsEnabled = false;
                }

                var validatePendingRenewals = new Task(() =>
                {
                    if (_stationSettings is object)
                    {
                        AccountMasterLogic acctMast = new AccountMasterLogic(_server);
                        AccountMasterImports accountImport = new AccountMasterImports();
                        acctMast.AccountMasterValidatePendingRenewals(_stationSettings.Default_Facility, accountImport, _isCorporate);
                    }
                });

                var RateIncreaseCalculateNewRent = new Task(() =>
                {
                    AccountMasterLogic acctMast = new AccountMasterLogic(_server);
                    acctMast.ValidateNewRentAmount(_stationSettings.Default_Facility, _isCorporate);
                });

                var RateIncrease = new Task(() =>
                {
                    AccountMasterLogic logic = new AccountMasterLogic(_server);
                    logic.RateIncreaseValidation(_isCorporate, _facility.Number, _user.UserID);
                });

                var AddCodeValidation = new Task(() =>
                {
                    AccountMasterLogic logic = new AccountMasterLogic(_server);
                    logic.AddCodeValidation(_isCorporate, _facility.Number, _user.UserID);
                });

                var UpdateAllWaitingList = new Task(() =>
                {
                    ContactManager contactManager = new ContactManager(_server);
                    contactManager.UpdateAllWaitingList();
                });

                validatePendingRenewals.Start();
                RateIncreaseCalculateNewRent.Start();

                //run these immediatly since they need to run together and there isn't much work here
                RateIncrease.RunSynchronously();
                AddCodeValidation.RunSynchronously();

                // The waiting-list update is started last but runs on the thread pool, so it can
                // finish before or after the tasks above.
                UpdateAllWaitingList.Start();
            }
        }


        /// <summary>
        /// Runs on a worker thread, so it only sets fields and never touches controls. e.Result is
        /// always true; success is reported through _canContinue.
        /// </summary>
        void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = true;

            _stationSettings = GetStationSettings();
            _canContinue = GetFacility();

            if (_canContinue == true)
            {
                _stationPayments = GetStationPayments();

                // A missing station payment record, or a default of Undefined, leaves _transType
                // at its previous value.
                if ((_stationPayments is object && _stationPayments.Pay_Method_Default != PaymentsNS.PaymentType.Undefined))
                {
                    _transType = _stationPayments.Pay_Method_Default;
                }


                // These loads run only when GetFacility succeeded, because they depend on the
                // current facility.
                GetCategories();
                GetComments();
                GetPaymentTypes();
            }
        }

        /// <summary>
        /// The worker was started from the UI thread, so this handler runs back on the UI thread.
        /// That is why it can build the gauges and show a dialog.
        /// </summary>
        void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_canContinue == true)
            {
                // When Backup is false, the current time is stored as the most recent backup.
                if (_stationSettings.Backup == false)
                {
                    _appLocalSettings.Save(SettingName.mostRecentBackup, DateTime.Now.ToString());
                }

                if (string.IsNullOrEmpty(_tenant.TimeZone_Name) == false)
                {
                    // An unknown or invalid time zone name is ignored, and _timezone keeps
                    // whatever value it had before.
                    try
                    {
                        _timezone = TimeZoneInfo.FindSystemTimeZoneById(_tenant.TimeZone_Name);
                    }
                    catch
                    { }
                }

                // HookUpGauges sets DataContext and reads _facility, so it has to run after the
                // worker has loaded the facility.
                HookUpGauges();

                GetSettings();

                //Perform these tasks on their own thread
                BackgroundWorker outerbackgroundWorker = new BackgroundWorker();
                //Background Worker 1
                outerbackgroundWorker.DoWork += delegate
                {
                    // This inner worker starts on a worker thread, so it does not run on the UI
                    // thread. SetupToolbar changes controls, so it is sent back to the UI thread
                    // through the Dispatcher.
                    BackgroundWorker backgroundWorker = new BackgroundWorker();
                    //Setup Toolbar
                    backgroundWorker.DoWork += delegate
                    {
                        System.Windows.Threading.DispatcherOperation dispatcherOp = this.Dispatcher.BeginInvoke((Action)(() =>
                        {
                            SetupToolbar();
                        }), System.Windows.Threading.DispatcherPriority.Normal);
                    };

                    backgroundWorker.RunWorkerAsync();

                    //Logs out old sessions


                    GateManager gateManager = new GateManager(_server);
                    // The steps from here on run one after another on the outer worker's thread.
                    // Each one starts only after the previous one returns.
                    gateManager.ResetOldSessions();

                    //Validate pending auctions
                    AuctionManager auctionManager = new AuctionManager(_server);
                    auctionManager.ValidatePendingAuctions();

                    //Apply map configuration
                    AccountMasterLogic logic = new AccountMasterLogic(_server);
                    logic.ModifyInfoBasedOnMapConfigurtion(_facility.Number);

                    //Load credit card errors
                    PaymentsManager paymentsManager = new PaymentsManager(_server);
                    _unprocessedCreditCards = paymentsManager.LoadCreditCardErrors();

                    //Check credit cards in the process of being settled
                    paymentsManager.CheckPendingCreditCardsMT(_server, _user.UserID, _user.Name, _user.TransactionIntID);


                    // Balances are refreshed only when _bTabSelected is set at this point.
                    // Otherwise they are left for later.
                    if (_bTabSelected)
                    {
                        this.GetBalances();
                    }

                    // Re-apply archived policies
                    var iotPolicyManager = new VelsatroPolicyManager(_server);
                    var accounts = iotPolicyManager.GetAccountsWithArchivedPolicies();

                    // Reapplies the device policy once per account returned. An empty list does
                    // nothing.
                    foreach (var account in accounts)
                    {
                        iotPolicyManager.UpdateDevicesPolicyForAccount(account.uintSeqNumber);
                    }
                };

                outerbackgroundWorker.RunWorkerAsync();
            }
            else
            {
                // Shown modally when the facility could not be loaded. The commands gated by
                // _canContinue stay disabled.
                new TabNotAvailableWindow().ShowDialog();
            }
        }

        /// <summary>
        /// With the IoP solution on, these transaction menu items are disabled and the inventory,
        /// work-order and credit-check items are hidden entirely.
        /// </summary>
        private void HideMenuItemsBecauseOfIop()
        {
            menuitemAdjustment.IsEnabled = false;
            menuitemChargesAndFees.IsEnabled = false;
            menuitemReservations.IsEnabled = false;
            menuitemOtherIncome.IsEnabled = false;
            menuitemEndOfDay.IsEnabled = false;
            menuitemTransfers.IsEnabled = false;
            menuitemMoveOut.IsEnabled = false;
            menuitemUnlockUnit.IsEnabled = false;
            menuitemRateChange.IsEnabled = false;
            menuitemAdjustment.IsEnabled = false;
            menuitemReturnedCheck.IsEnabled = false;
            menuitemSupport.IsEnabled = false;
            menuitemInventoryAdjustment.Visibility = Visibility.Collapsed;
            menuitemWorkOrder.Visibility = Visibility.Collapsed;
            menuitemReceiveMerchandise.Visibility = Visibility.Collapsed;
            menuitemAdjustMerchandise.Visibility = Visibility.Collapsed;
            menuitemAdjustment.IsEnabled = false;
            menuitemPayment.IsEnabled = false;
            menuitemPaymentList.IsEnabled = false;
            menuitemMoveIn.IsEnabled = false;
            menuitemSendTextMessage.IsEnabled = false;
            menuitemAddAComment.IsEnabled = false;
            menuitemLinkedContracts.IsEnabled = false;
            menuitemLeaseManager.IsEnabled = false;
            menuitemExportToMdb.IsEnabled = false;
            menuitemMerchTrans.IsEnabled = false;
            menuitemCreditCheck.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Subscribes to unit changes on the first visible facility photos window found by its
        /// title. Nothing happens if no such window is open.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            foreach (System.Windows.Window item in System.Windows.Application.Current.Windows)
            {
                if (item.Title == Properties.Resources.StringFacilityPhotos)
                {
                    if (item.IsVisible)
                    {
                        ((FacilityPhotosWindow)item).UnitSelectionControl1.SelectedUnitChanged += UnitSelectionControl1_SelectedUnitChanged;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// One flag gates every command bound with checkCanExecute. If facility loading fails, all
        /// of them stay disabled for the whole session.
        /// </summary>
        private void CommandBinding_CanUserExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = _canContinue;
        }

        /// <summary>
        /// Unsubscribes on the first change, so the subscription made in MenuItem_Click handles
        /// exactly one unit selection.
        /// </summary>
        private void UnitSelectionControl1_SelectedUnitChanged(object sender, SelectedUnitChangedEventArgs e)
        {
            foreach (System.Windows.Window item in System.Windows.Application.Current.Windows)
            {
                if (item.Title == Properties.Resources.StringFacilityPhotos)
                {
                    if (item.IsVisible)
                    {
                        ((FacilityPhotosWindow)item).UnitSelectionControl1.SelectedUnitChanged -= UnitSelectionControl1_SelectedUnitChanged;
                        break;
                    }
                }
            }

            // Photos are loaded only when the window's Tag is null.
            if (((FacilityPhotosWindow)sender).Tag == null)
            {
                ((FacilityPhotosWindow)sender).imageCarousel.LoadPhotos(_connectionString, _isCorporate, _facility.Number, e.UnitID);
            }
        }

        /// <summary>
        /// Does nothing unless invoked from a Button. An open, visible pay window is reused and
        /// brought to the front instead of opening a second one.
        /// </summary>
        private void SCPayButtonClicked(object sender, ExecutedRoutedEventArgs e)
        {
            System.Windows.Controls.Button button = sender as System.Windows.Controls.Button;
            if (button == null)
            {
                return;
            }

            foreach (System.Windows.Window window in System.Windows.Application.Current.Windows)
            {
                if (window.Title == Properties.Resources.StringScPay)
                {
                    if (window.IsVisible)
                    {
                        ((ScPayWindow)window).txtSCUserID.Visibility = Visibility.Visible;
                        ((ScPayWindow)window).txtSCPassword.Visibility = Visibility.Visible;
                        ((ScPayWindow)window).lblSCUserID.Visibility = Visibility.Visible;
                        ((ScPayWindow)window).lblSCPassword.Visibility = Visibility.Visible;
                        window.Activate();
                        return;
                    }
                }
            }

            // A new pay window is created only after _settings has loaded. Before that the click
            // does nothing.
            if (_settings is object)
            {
                ScPayWindow scPay = new ScPayWindow(false, _isAdmin, _connectionString, "https://www.perpay.com/app/auth/login/", _user.UserID, _user.Password, _settings.Mode, _facility.ShortName, _enableIoT, _appLocalSettings, _credentialZee);
                scPay.Owner = Owner;
                scPay.Show();
                scPay.txtSCUserID.Visibility = Visibility.Visible;
                scPay.txtSCPassword.Visibility = Visibility.Visible;
                scPay.lblSCUserID.Visibility = Visibility.Visible;
                scPay.lblSCPassword.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Returns early when the sender is not a Button and again when a pay window is already
        /// visible.
        /// </summary>
        private void GetScPaySsoLink(object sender, ExecutedRoutedEventArgs e)
        {
            System.Windows.Controls.Button button = sender as System.Windows.Controls.Button;
            if (button == null)
            {
                return;
            }

            foreach (System.Windows.Window window in System.Windows.Application.Current.Windows)
            {
                if (window.Title == Properties.Resources.StringScPay)
                {
                    if (window.IsVisible)
                    {
                        return;
                    }
                }
            }
        }

        #endregion
    }
}
