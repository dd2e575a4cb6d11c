/*
 * Records received merchandise into stock at the current facility's location. On load, the window
 * creates an empty payment-mode cart, shows the wait cursor and starts a background worker that
 * fetches the facility location for Settings.Default.CurrentFacility. The completion handler takes
 * the first result as Location and clears the wait cursor. OK builds one quantity-on-hand entry
 * per cart item, with the cost looked up in merchandiseControl, and sends them all with
 * StockInventory. On success it reloads the main window's facility data with its refresh timer
 * stopped, then closes. Closing detaches the worker, releases the merchandise control, posts
 * telemetry and refocuses the main window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class ReceiveMerchandiseWindow : Window
    {
        /// <summary>
        /// Created in Window_Loaded; on close it is disposed and cleared only when it is idle.
        /// </summary>
        BackgroundWorker _worker;
        ApplicationInsightWindow aiw;
        /// <summary>
        /// Hands the result from DoWork, which runs on a worker thread, to the completion handler
        /// on the UI thread, where the Location dependency property may be set. It is cleared after
        /// use.
        /// </summary>
        _Location[] locations;

        public static DependencyProperty CartProperty = DependencyProperty.Register("Cart", typeof(_CartContainer), typeof(ReceiveMerchandiseWindow));
        public _CartContainer Cart
        {
            get => (_CartContainer)GetValue(CartProperty);
            set => SetValue(CartProperty, value);
        }

        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(ReceiveMerchandiseWindow));
        public _Location Location
        {
            get => (_Location)GetValue(LocationProperty);
            set => SetValue(LocationProperty, value);
        }

        /// <summary>
        /// Defaults to true unless set by the caller or the XAML.
        /// </summary>
        public static DependencyProperty SalesModeProperty = DependencyProperty.Register("SalesMode", typeof(bool), typeof(ReceiveMerchandiseWindow), new PropertyMetadata(true));
        public bool SalesMode
        {
            get => (bool)GetValue(SalesModeProperty);
            set => SetValue(SalesModeProperty, value);
        }

        public ReceiveMerchandiseWindow()
        {
            InitializeComponent();
        }

        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Exceptions are only logged, which leaves locations null. Location then stays
                // unset, and SaveInventory refuses to save.
                locations = App.estClient.GetLocations(new[] { Settings.Default.CurrentFacility }, true, false, EnumLocationTypes.Facility, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A null or empty result leaves Location null; otherwise the first location returned
            // is used.
            if (locations != null && locations.Length > 0)
            {
                Location = locations[0];
            }
            locations = null;
            // Paired with the no-argument WaitCursorChange call made before the worker started.
            App.WaitCursorChange(true);
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // The main window is refreshed and this window closed only when saving succeeds or
            // there was nothing to save; on failure the window stays open.
            if (SaveInventory())
            {
                ((MainWindow)Application.Current.MainWindow).StopRefreshTimer();
                ((MainWindow)Application.Current.MainWindow).LoadFacilityBasic(false);
                ((MainWindow)Application.Current.MainWindow).LoadFacilityUnits(false);
                ((MainWindow)Application.Current.MainWindow).StartRefreshTimer();
                Close();
            }
        }

        private bool SaveInventory()
        {
            try
            {
                // An empty or null cart sends nothing and returns true, so OK just refreshes the
                // main window and closes.
                if (merchandiseControl.ShoppingCart.MerchandiseItems != null && merchandiseControl.ShoppingCart.MerchandiseItems.Length > 0)
                {
                    if (this.Location == null)
                    {
                        App.MessageBoxShow("The facility location could not be loaded. Inventory was not received.");
                        return false;
                    }
                    _QOHListItem zQOHItem;
                    var zQOHList = new List<_QOHListItem>(merchandiseControl.ShoppingCart.MerchandiseItems.Length);
                    foreach (var zItem in merchandiseControl.ShoppingCart.MerchandiseItems)
                    {
                        zQOHItem = new _QOHListItem
                        {
                            LocationId = this.Location.LocationId,
                            ProductId = zItem.MerchandiseId,
                            Quantity = zItem.Quantity
                        };
                        // Linear search for the product's cost; the first match wins, and if none
                        // matches, Cost keeps its default. With 3 cart items and 50 products this
                        // makes up to 150 comparisons.
                        foreach (var item in merchandiseControl.Items)
                        {
                            if (item.product.ProductId == zItem.MerchandiseId)
                            {
                                zQOHItem.Cost = item.product.Cost;
                                break;
                            }
                        }
                        zQOHList.Add(zQOHItem);
                    }
                    // All items go to the server in one call.
                    var zReply = App.estClient.StockInventory(zQOHList.ToArray(), App.RegistrationAuthorization);
                    if (!zReply.Success)
                    {
                        App.MessageBoxShow(zReply.ErrorDescription[0]);
                        return false;
                    }
                    App.MessageBoxShow("Inventory received successfully.");
                    return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are logged without a message to the user, and the window stays open.
                App.LogError(ex);
                return false;
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (_worker != null)
            {
                _worker.DoWork -= _worker_DoWork;
                _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                // A worker that is still running keeps going with its handlers removed, so its
                // result never reaches this window; only an idle worker is disposed.
                if (!_worker.IsBusy)
                {
                    _worker.Dispose();
                    _worker = null;
                }
            }

            merchandiseControl.UnInit();

            aiw.PostPageView();

            // Returns keyboard focus to the main window after this window closes.
            Application.Current.MainWindow.Focus();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Icon = Owner.Icon;

            aiw = new ApplicationInsightWindow("Merchandise Receiving");

            // A fresh payment-mode cart with empty check, credit and debit payment objects, the
            // check set to a checking account.
            Cart = new _CartContainer
            {
                TransactionCart = new _TransactionCart
                {
                    EngineMode = EnumTransactionEngineMode.Payment
                },
                Payment = new _PaymentBucket
                {
                    CheckPayment = new Check { m_AccountType = AccountType.Checking },
                    CreditCardPayment = new CreditCard(),
                    DebitCardPayment = new DebitCard()
                },
                ShoppingCart = new _ShoppingCart()
            };
            App.WaitCursorChange();

            _worker = new BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
            // Both handlers are attached before the worker starts, so the completion handler
            // cannot be missed.
            _worker.RunWorkerAsync();
        }
    }
}
