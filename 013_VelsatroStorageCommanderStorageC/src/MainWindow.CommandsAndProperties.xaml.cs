/*
 * Declares the static routed commands and the dependency property identifiers of MainWindow. Each
 * command is created once, when the class is initialized, with display text, a name and MainWindow
 * as its owner type. Each DependencyProperty field registers per-instance storage on MainWindow.
 * Values are read and written through GetValue and SetValue with these identifiers, and bindings
 * in the window's XAML read those values and are notified when they change.
 */
using QuaneniaSoftware.Windows.Controls;
using Velsatro.Financial.Processing;
using Velsatro.Ingenico;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Microsoft.ApplicationInsights.DataContracts;
using System.Diagnostics.CodeAnalysis;
using System.IO.IsolatedStorage;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using WF = System.Windows.Forms;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window

    {
        /// <summary>
        /// Commands are static so the XAML can bind to them by type; this class only declares them,
        /// and their handlers must be wired through CommandBindings for any menu item or key using
        /// them to become enabled. Each carries as its text the culture string that names it, else
        /// its name, which a menu item shows as its header.
        /// </summary>
        public static RoutedCommand AboutCommand = new RoutedUICommand("About", "About", typeof(MainWindow));
        /// <summary>
        /// The second argument sets RoutedCommand.Name, which need not match the field name: this
        /// command is named AddAComment.
        /// </summary>
        public static RoutedCommand AddCommentCommand = new RoutedUICommand(Cultures.Resources.AddComment_Title, "AddAComment", typeof(MainWindow));
        public static RoutedCommand AdjustmentCommand = new RoutedUICommand(Cultures.Resources.Activities_Adjustment, "Adjustment", typeof(MainWindow));
        /// <summary>
        /// The List variants (AdjustmentList, ChargeAFeeList, MoveOutList, PaymentList,
        /// TransferList) are commands separate from their plain counterparts, so each one needs its
        /// own binding.
        /// </summary>
        public static RoutedCommand AdjustmentListCommand = new RoutedUICommand("AdjustmentList", "AdjustmentList", typeof(MainWindow));
        public static RoutedCommand AdjustMerchandiseCommand = new RoutedUICommand("AdjustMerchandise", "AdjustMerchandise", typeof(MainWindow));
        public static RoutedCommand AdvancedSearchCommand = new RoutedUICommand("AdvancedSearch", "AdvancedSearch", typeof(MainWindow));
        public static RoutedCommand AuctionsCommand = new RoutedUICommand("Auctions", "Auctions", typeof(MainWindow));
        public static RoutedCommand BackupDatabaseCommand = new RoutedUICommand("BackupDatabase", "BackupDatabase", typeof(MainWindow));
        public static RoutedCommand CalendarCommand = new RoutedUICommand("Calendar", "Calendar", typeof(MainWindow));
        /// <summary>
        /// The text comes from the Universal_ChargeAnAccount resource, so a menu header for this
        /// command differs from its name ChargeAFee.
        /// </summary>
        public static RoutedCommand ChargeAFeeCommand = new RoutedUICommand(Cultures.Resources.Universal_ChargeAnAccount, "ChargeAFee", typeof(MainWindow));
        public static RoutedCommand ChargeAFeeListCommand = new RoutedUICommand("ChargeAFeeList", "ChargeAFeeList", typeof(MainWindow));
        public static RoutedCommand ContactsCommand = new RoutedUICommand("Contacts", "Contacts", typeof(MainWindow));
        public static RoutedCommand LinkContractsCommand = new RoutedUICommand("LinkContracts", "LinkContracts", typeof(MainWindow));
        public static RoutedCommand EndOfDayCommand = new RoutedUICommand("EndOfDay", "EndOfDay", typeof(MainWindow));
        public static RoutedCommand ExitCommand = new RoutedUICommand("Exit", "Exit", typeof(MainWindow));
        public static RoutedCommand GenerateNoticesCommand = new RoutedUICommand("GenerateNotices", "GenerateNotices", typeof(MainWindow));
        public static RoutedCommand LogInCommand = new RoutedUICommand("LogIn", "LogIn", typeof(MainWindow));
        public static RoutedCommand MerchandiseCommand = new RoutedUICommand("Merchandise", "Merchandise", typeof(MainWindow));
        public static RoutedCommand MerchandiseTransactionsCommand = new RoutedUICommand("MerchandiseTransactions", "MerchandiseTransactions", typeof(MainWindow));
        public static RoutedCommand MoveInCommand = new RoutedUICommand(Cultures.Resources.Universal_MoveDashIn, "MoveIn", typeof(MainWindow));
        public static RoutedCommand MoveMouseToImageCommand = new RoutedUICommand("MoveMouseToImage", "MoveMouseToImage", typeof(MainWindow));
        public static RoutedCommand MoveOutCommand = new RoutedUICommand(Cultures.Resources.Universal_MoveDashOut, "MoveOut", typeof(MainWindow));
        public static RoutedCommand MoveOutListCommand = new RoutedUICommand("MoveOutList", "MoveOutList", typeof(MainWindow));
        public static RoutedCommand OtherIncomeCommand = new RoutedUICommand("OtherIncome", "OtherIncome", typeof(MainWindow));
        public static RoutedCommand PaymentCommand = new RoutedUICommand(Cultures.Resources.MainWindowButton_Payment, "Payment", typeof(MainWindow));
        public static RoutedCommand PaymentListCommand = new RoutedUICommand("PaymentList", "PaymentList", typeof(MainWindow));
        /// <summary>
        /// The name is PendingDocuments, although the field says PendingDocs.
        /// </summary>
        public static RoutedCommand PendingDocsCommand = new RoutedUICommand("PendingDocuments", "PendingDocuments", typeof(MainWindow));
        public static RoutedCommand ProrateCalculatorCommand = new RoutedUICommand("ProrateCalculator", "ProrateCalculator", typeof(MainWindow));
        public static RoutedCommand RateChangesCommand = new RoutedUICommand("RateChanges", "RateChanges", typeof(MainWindow));
        public static RoutedCommand ReceiveMerchandiseCommand = new RoutedUICommand("ReceiveMerchandise", "ReceiveMerchandise", typeof(MainWindow));
        public static RoutedCommand ReportsCommand = new RoutedUICommand("Reports", "Reports", typeof(MainWindow));
        public static RoutedCommand ReservationCommand = new RoutedUICommand(Cultures.Resources.MainWindowButton_Reservation, "Reservation", typeof(MainWindow));
        public static RoutedCommand ResetGateCommand = new RoutedUICommand("ResetGate", "ResetGate", typeof(MainWindow));
        public static RoutedCommand RestoreDatabaseCommand = new RoutedUICommand("RestoreDatabase", "RestoreDatabase", typeof(MainWindow));
        public static RoutedCommand ReturnedCheckCommand = new RoutedUICommand("ReturnedCheck", "ReturnedCheck", typeof(MainWindow));
        public static RoutedCommand ScheduleMoveOutCommand = new RoutedUICommand("ScheduleMoveOut", "ScheduleMoveOut", typeof(MainWindow));
        public static RoutedCommand SCPayCommand = new RoutedUICommand("SCPay", "SCPay", typeof(MainWindow));
        /// <summary>
        /// Text and name are both ScPaySsoLink, which differs from the field name.
        /// </summary>
        public static RoutedCommand ScPaySsoCommand = new RoutedUICommand("ScPaySsoLink", "ScPaySsoLink", typeof(MainWindow));
        public static RoutedCommand SendPodiumReviewCommand = new RoutedUICommand("SendPodiumReview", "SendPodiumReview", typeof(MainWindow));
        public static RoutedCommand SendTextMessageCommand = new RoutedUICommand("SendTextMessage", "SendTextMessage", typeof(MainWindow));
        public static RoutedCommand SetupExistingContractCommand = new RoutedUICommand("SetupExistingContract", "SetupExistingContract", typeof(MainWindow));
        public static RoutedCommand SupportCommand = new RoutedUICommand("Support", "Support", typeof(MainWindow));
        public static RoutedCommand TransferCommand = new RoutedUICommand(Cultures.Resources.MainWindowButton_Transfer, "Transfer", typeof(MainWindow));
        public static RoutedCommand TransferListCommand = new RoutedUICommand("TransferList", "TransferList", typeof(MainWindow));
        public static RoutedCommand UnLinkContractsCommand = new RoutedUICommand("UnLinkContracts", "UnLinkContracts", typeof(MainWindow));
        public static RoutedCommand ViewAnnouncementsCommand = new RoutedUICommand("ViewAnnouncements", "ViewAnnouncements", typeof(MainWindow));
        public static RoutedCommand ViewPendingAutoChargesCommand = new RoutedUICommand("ViewPendingAutoCharges", "ViewPendingAutoCharges", typeof(MainWindow));
        public static RoutedCommand ViewPendingLockChangesCommand = new RoutedUICommand("ViewPendingLockChanges", "ViewPendingLockChanges", typeof(MainWindow));
        /// <summary>
        /// Delegate type with no parameters and no return value; any method of that shape can be
        /// wrapped in it, for example for a dispatcher call.
        /// </summary>
        private delegate void ClearTempfilesDelegate();

        /// <summary>
        /// Registered without metadata, like every property below, so each one starts at the
        /// default of its type: null for the object and array types, 0 for the two shorts, false
        /// for ShowInactive.
        /// </summary>
        public static DependencyProperty CompanyProperty = DependencyProperty.Register("Company", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Location), typeof(MainWindow));

        public static DependencyProperty ContactsListProperty = DependencyProperty.Register("ContactsList", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contact[]), typeof(MainWindow));

        /// <summary>
        /// A name can be registered only once per owner type, and a second Register with the same
        /// name throws. These identifiers therefore have to keep the values assigned at type
        /// initialization.
        /// </summary>
        public static DependencyProperty ContractsProperty = DependencyProperty.Register("Contracts", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._ContractListItem[]), typeof(MainWindow));

        /// <summary>
        /// Shares the _Location type with Company but holds a separate value.
        /// </summary>
        public static DependencyProperty CurrentFacilityProperty = DependencyProperty.Register("CurrentFacility", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Location), typeof(MainWindow));

        public static DependencyProperty GaugeDataProperty = DependencyProperty.Register("GaugeData", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._GaugeData), typeof(MainWindow));

        /// <summary>
        /// Typed short, so SetValue must be given a short; an int such as 5 is rejected with an
        /// ArgumentException, not converted.
        /// </summary>
        public static DependencyProperty LateCountProperty = DependencyProperty.Register("LateCount", typeof(short), typeof(MainWindow));

        public static DependencyProperty QuickListDataProperty = DependencyProperty.Register("QuickListData", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._QuickListData), typeof(MainWindow));

        public static DependencyProperty ReceiptsByAccountProperty = DependencyProperty.Register("ReceiptsByAccount", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._AccountSummaryListItem[]), typeof(MainWindow));

        public static DependencyProperty ReceiptsByCategoryProperty = DependencyProperty.Register("ReceiptsByCategory", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._AccountSummaryListItem[]), typeof(MainWindow));

        /// <summary>
        /// Plain bool flag; any binding on it is updated through the dependency property system
        /// when it changes.
        /// </summary>
        public static DependencyProperty ShowInactiveProperty = DependencyProperty.Register("ShowInactive", typeof(bool), typeof(MainWindow));

        public static DependencyProperty ToDoListProperty = DependencyProperty.Register("ToDoList", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._CalendarEvent[]), typeof(MainWindow));

        /// <summary>
        /// Follows the same short-typing rule as LateCount.
        /// </summary>
        public static DependencyProperty UnitCountProperty = DependencyProperty.Register("UnitCount", typeof(short), typeof(MainWindow));

        /// <summary>
        /// Array values are held by reference: changing an element inside the stored array raises
        /// no property change, and only assigning a different array does.
        /// </summary>
        public static DependencyProperty UnitTypesProperty = DependencyProperty.Register("UnitTypes", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[]), typeof(MainWindow));
    }
}
