/*
 * Lets the user pick an action for the bound contract: each button handler casts the application's
 * main window to MainWindow and passes Contract to the matching method. Every handler except the
 * insert-document one then closes the top-level window that holds this control, found through
 * App.GetTopParent. The close runs only after the MainWindow call returns, so an exception from
 * that call leaves the window open.
 */
using System.Windows;
using System.Windows.Controls;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for ContractActivitiesControl.xaml
    /// </summary>
    public partial class ContractActivitiesControl
    {
        /// <summary>
        /// Registered without metadata, so Contract is null until it is set or bound, and the
        /// handlers pass it on without checking it.
        /// </summary>
        public static DependencyProperty ContractProperty = DependencyProperty.Register("Contract",
                   typeof(_Contract), typeof(ContractActivitiesControl)
               );

        public _Contract Contract
        {
            get { return (_Contract)GetValue(ContractProperty); }
            set { SetValue(ContractProperty, value); }
        }

        public ContractActivitiesControl()
        {
            InitializeComponent();
        }

        private void buttonAdjustment_Click(object sender, RoutedEventArgs e)
        {
            ((MainWindow)(Application.Current.MainWindow)).AdjustContract(Contract);
            App.GetTopParent(this).Close();
        }

        private void buttonCharge_Click(object sender, RoutedEventArgs e)
        {
            ((MainWindow)(Application.Current.MainWindow)).ChargeAFee(Contract);
            App.GetTopParent(this).Close();
        }

        /// <summary>
        /// This is the only handler that does not close the surrounding window afterward.
        /// </summary>
        private void buttonInsertDocument_Click(object sender, RoutedEventArgs e)
        {
            ((MainWindow)(Application.Current.MainWindow)).InsertDocumentToHistory(Contract);
        }

        private void buttonMoveIn_Click(object sender, RoutedEventArgs e)
        {
            ((MainWindow)(Application.Current.MainWindow)).MoveInFromExistingContract(Contract);
            App.GetTopParent(this).Close();
        }

        private void buttonMoveOut_Click(object sender, RoutedEventArgs e)
        {
            // Stamps the move-out time with the current local time before MoveOutAContract
            // receives the contract; a null Contract fails here with a NullReferenceException.
            Contract.MovedOut = System.DateTime.Now;

            ((MainWindow)(Application.Current.MainWindow)).MoveOutAContract(Contract);
            App.GetTopParent(this).Close();
        }

        private void buttonPayment_Click(object sender, RoutedEventArgs e)
        {
            ((MainWindow)(Application.Current.MainWindow)).MakeAPayment(Contract);
            App.GetTopParent(this).Close();
        }

        private void buttonReservation_Click(object sender, RoutedEventArgs e)
        {
            ((MainWindow)(Application.Current.MainWindow)).ReserveAUnit(Contract);
            App.GetTopParent(this).Close();
        }

        private void buttonTransfer_Click(object sender, RoutedEventArgs e)
        {
            ((MainWindow)(Application.Current.MainWindow)).TransferOut(Contract);
            App.GetTopParent(this).Close();
        }
    }
}
