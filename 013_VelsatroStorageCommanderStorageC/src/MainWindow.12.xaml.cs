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
        /// them to become enabled.
        /// </summary>
        public static RoutedCommand AboutCommand = new RoutedCommand();
        public static RoutedCommand AddCommentCommand = new RoutedCommand();
        public static RoutedCommand AdjustmentCommand = new RoutedCommand();
        public static RoutedCommand AdjustmentListCommand = new RoutedCommand();
        public static RoutedCommand AdjustMerchandiseCommand = new RoutedCommand();
        public static RoutedCommand AdvancedSearchCommand = new RoutedCommand();
        public static RoutedCommand AuctionsCommand = new RoutedCommand();
        public static RoutedCommand BackupDatabaseCommand = new RoutedCommand();
        public static RoutedCommand CalendarCommand = new RoutedCommand();
        public static RoutedCommand ChargeAFeeCommand = new RoutedCommand();
        public static RoutedCommand ChargeAFeeListCommand = new RoutedCommand();
        public static RoutedCommand ContactsCommand = new RoutedCommand();
        public static RoutedCommand LinkContractsCommand = new RoutedCommand();
        public static RoutedCommand EndOfDayCommand = new RoutedCommand();
        public static RoutedCommand ExitCommand = new RoutedCommand();
        public static RoutedCommand GenerateNoticesCommand = new RoutedCommand();
        public static RoutedCommand LogInCommand = new RoutedCommand();
        public static RoutedCommand MerchandiseCommand = new RoutedCommand();
        public static RoutedCommand MerchandiseTransactionsCommand = new RoutedCommand();
        public static RoutedCommand MoveInCommand = new RoutedCommand();
        /// <summary>
        /// Each command is a distinct RoutedCommand instance, so two commands never share handlers
        /// even when their names look related, such as MoveOutCommand and MoveOutListCommand.
        /// </summary>
        public static RoutedCommand MoveMouseToImageCommand = new RoutedCommand();
        public static RoutedCommand MoveOutCommand = new RoutedCommand();
        public static RoutedCommand MoveOutListCommand = new RoutedCommand();
        public static RoutedCommand OtherIncomeCommand = new RoutedCommand();
        public static RoutedCommand PaymentCommand = new RoutedCommand();
        public static RoutedCommand PaymentListCommand = new RoutedCommand();
        public static RoutedCommand PendingDocsCommand = new RoutedCommand();
        public static RoutedCommand ProrateCalculatorCommand = new RoutedCommand();
        public static RoutedCommand RateChangesCommand = new RoutedCommand();
        public static RoutedCommand ReceiveMerchandiseCommand = new RoutedCommand();
        public static RoutedCommand ReportsCommand = new RoutedCommand();
        public static RoutedCommand ReservationCommand = new RoutedCommand();
        public static RoutedCommand ResetGateCommand = new RoutedCommand();
        public static RoutedCommand RestoreDatabaseCommand = new RoutedCommand();
        public static RoutedCommand ReturnedCheckCommand = new RoutedCommand();
        public static RoutedCommand ScheduleMoveOutCommand = new RoutedCommand();
        public static RoutedCommand SCPayCommand = new RoutedCommand();
        public static RoutedCommand ScPaySsoCommand = new RoutedCommand();
        public static RoutedCommand SendPodiumReviewCommand = new RoutedCommand();
        public static RoutedCommand SendTextMessageCommand = new RoutedCommand();
        public static RoutedCommand SetupExistingContractCommand = new RoutedCommand();
        public static RoutedCommand SupportCommand = new RoutedCommand();
        public static RoutedCommand TransferCommand = new RoutedCommand();
        public static RoutedCommand TransferListCommand = new RoutedCommand();
        public static RoutedCommand UnLinkContractsCommand = new RoutedCommand();
        public static RoutedCommand ViewAnnouncementsCommand = new RoutedCommand();
        public static RoutedCommand ViewPendingAutoChargesCommand = new RoutedCommand();
        public static RoutedCommand ViewPendingLockChangesCommand = new RoutedCommand();
        /// <summary>
        /// Delegate for clearing temp files through a dispatcher or asynchronous invoke, where a
        /// concrete delegate type is required.
        /// </summary>
        private delegate void ClearTempfilesDelegate();

        /// <summary>
        /// Each registration name must match the CLR wrapper property name exactly, or bindings by
        /// that name will not find the value.
        /// </summary>
        public static DependencyProperty CompanyProperty = DependencyProperty.Register("Company", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Location), typeof(MainWindow));

        public static DependencyProperty ContactsListProperty = DependencyProperty.Register("ContactsList", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contact[]), typeof(MainWindow));

        public static DependencyProperty ContractsProperty = DependencyProperty.Register("Contracts", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._ContractListItem[]), typeof(MainWindow));

        /// <summary>
        /// Company and CurrentFacility share the _Location type but are separate properties, so
        /// setting one never changes the other.
        /// </summary>
        public static DependencyProperty CurrentFacilityProperty = DependencyProperty.Register("CurrentFacility", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Location), typeof(MainWindow));

        public static DependencyProperty GaugeDataProperty = DependencyProperty.Register("GaugeData", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._GaugeData), typeof(MainWindow));

        /// <summary>
        /// LateCount and UnitCount are registered as short, so any value assigned to them must be a
        /// short; an int is rejected at runtime by SetValue.
        /// </summary>
        public static DependencyProperty LateCountProperty = DependencyProperty.Register("LateCount", typeof(short), typeof(MainWindow));

        public static DependencyProperty QuickListDataProperty = DependencyProperty.Register("QuickListData", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._QuickListData), typeof(MainWindow));

        public static DependencyProperty ReceiptsByAccountProperty = DependencyProperty.Register("ReceiptsByAccount", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._AccountSummaryListItem[]), typeof(MainWindow));

        public static DependencyProperty ReceiptsByCategoryProperty = DependencyProperty.Register("ReceiptsByCategory", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._AccountSummaryListItem[]), typeof(MainWindow));

        /// <summary>
        /// With no metadata given, ShowInactive defaults to false, and the array-typed properties
        /// default to null rather than to empty arrays.
        /// </summary>
        public static DependencyProperty ShowInactiveProperty = DependencyProperty.Register("ShowInactive", typeof(bool), typeof(MainWindow));

        public static DependencyProperty ToDoListProperty = DependencyProperty.Register("ToDoList", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._CalendarEvent[]), typeof(MainWindow));

        public static DependencyProperty UnitCountProperty = DependencyProperty.Register("UnitCount", typeof(short), typeof(MainWindow));

        public static DependencyProperty UnitTypesProperty = DependencyProperty.Register("UnitTypes", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[]), typeof(MainWindow));
    }
}
