/*
 * Shows the current facility's transactions. They are loaded on a BackgroundWorker so the window
 * appears before the service call returns. Window_Loaded sets the wait cursor, reads the location
 * id on the UI thread and starts the worker. DoWork fills _transactions, and RunWorkerCompleted
 * then hands them to the list control on the UI thread, restores the cursor and scrolls to the
 * last row.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for MerchandiseOnlyTransWindow.xaml
    /// </summary>
    public partial class MerchandiseOnlyTransWindow : Window
    {
        private Guid _locationId;
        private ESTServices._TransactionParent[] _transactions;
        private BackgroundWorker _worker;
        private ApplicationInsightWindow aiw;

        #region Constructor
        public MerchandiseOnlyTransWindow()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // If the call throws, the error is logged and _transactions keeps its previous
                // value, so the control receives null on a first load.
                _transactions = App.estClient.GetTransactionsFor(_locationId, false, App.RegistrationAuthorization);
            }
            catch (Exception ee)
            {
                App.LogError(ee);
            }
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            App.WaitCursorChange(true);

            transCtrl.Transactions = _transactions;
            _transactions = null;

            // Scrolls only when the list has rows, because Items[Count - 1] would throw on an
            // empty list.
            if (transCtrl.listTrans.Items != null && transCtrl.listTrans.Items.Count > 0)
            {
                transCtrl.listTrans.ScrollIntoView(transCtrl.listTrans.Items[transCtrl.listTrans.Items.Count - 1]);
            }
        }
        #endregion

        #region Events
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (_worker != null)
            {
                // Closing is refused while the load runs, so the user must close again after it
                // finishes; after that, the handlers are detached and the worker is disposed.
                if (_worker.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }

                _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                _worker.DoWork -= _worker_DoWork;
                _worker.Dispose();
                _worker = null;
            }

            aiw.PostPageView();
            ((MainWindow)Owner).Focus();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Icon = Owner.Icon;
            aiw = new ApplicationInsightWindow("Merchandise Sale");

            App.WaitCursorChange();
            if(_worker == null)
            {
                _worker = new BackgroundWorker();
                _worker.DoWork += _worker_DoWork;
                _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
            }

            // Read here on the UI thread because DoWork runs on a pool thread and must not touch
            // the main window.
            _locationId = ((MainWindow)Application.Current.MainWindow).CurrentFacility.LocationId;

            _worker.RunWorkerAsync();
        }
        #endregion
    }
}
