/*
 * Charges selected products or fees to a contract at one location. On load the window builds an
 * empty cart for Location, chooses a starting contract and starts a BackgroundWorker that fetches
 * the location's products from App.estClient. When the fetch completes, the products appear in
 * chargeFeeControl as unselected entries. Leaving the contract tab loads the full contract into
 * chargeFeeControl. Finish checks the contract and the selected items, copies them into
 * Cart.TransactionCart, sends the cart through ProcessChargeMisc and, on success, refreshes the
 * owning MainWindow's unit data and closes. Location and Owner must be set before the window
 * loads, and Finish casts Owner to MainWindow.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for ChargeAFeeWindow.xaml
    /// </summary>
    public partial class ChargeAFeeWindow : Window
    {
        #region Variables and Properties

        public _Contract RequestedContract;
        private Guid _locationId;
        /// <summary>
        /// Written by the worker thread and read and cleared on the UI thread once the worker
        /// completes; it stays null if the fetch throws.
        /// </summary>
        private _Products[] _products;
        /// <summary>
        /// Created in Window_Loaded. While it is busy, closing the window is refused.
        /// </summary>
        private BackgroundWorker _worker;
        /// <summary>
        /// Created in Window_Loaded and used when the window closes.
        /// </summary>
        private ApplicationInsightWindow aiw;

        #region Cart Property

        /// <summary>
        /// Replaced with a fresh cart every time the window loads, so nothing carries over between
        /// uses.
        /// </summary>
        public _CartContainer Cart
        {
            get { return (_CartContainer)GetValue(CartProperty); }
            set { SetValue(CartProperty, value); }
        }

        public static DependencyProperty CartProperty =
                DependencyProperty.Register("Cart", typeof(_CartContainer), typeof(ChargeAFeeWindow));

        #endregion

        #region ContractListItemsProperty

        /// <summary>
        /// Supplied by the caller and handed to contractList on load. If no contract is selected
        /// yet, the first item becomes the default.
        /// </summary>
        public _ContractListItem[] ContractListItems
        {
            get { return (_ContractListItem[])GetValue(ContractListItemsProperty); }
            set { SetValue(ContractListItemsProperty, value); }
        }

        public static DependencyProperty ContractListItemsProperty =
                DependencyProperty.Register("ContractListItems", typeof(_ContractListItem[]), typeof(ChargeAFeeWindow));

        #endregion

        #region Location Property

        /// <summary>
        /// Must be set before load. It supplies the LocationId for the product fetch and the
        /// location for the cart.
        /// </summary>
        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public static DependencyProperty LocationProperty =
                DependencyProperty.Register("Location", typeof(_Location), typeof(ChargeAFeeWindow));

        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// this function is called when this class instantiated.
        /// </summary>
        public ChargeAFeeWindow()
        {
            InitializeComponent();
        }
        #endregion
        #region Event Handlers

        #region Worker

        /// <summary>
        /// Runs on a thread-pool thread. A failure is logged and swallowed, which leaves _products
        /// null, so the completion handler shows an empty product list.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _products = App.estClient.GetProductsFor(_locationId, Guid.Empty, true, false, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread. Each fetched product is wrapped as unselected, so the user must
        /// pick what to charge.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var selectableProducts = new List<SelectableProduct>();
            if (_products != null)
            {
                foreach (var product in _products)
                {
                    selectableProducts.Add(new SelectableProduct(false, product));
                }
            }
            chargeFeeControl.Products = selectableProducts.ToArray();
            // The fetched array is no longer needed here, because the wrapped entries now hold the
            // products.
            _products = null;
            // Pairs with the WaitCursorChange() call made just before the worker started.
            App.WaitCursorChange(true);
        }
        #endregion Worker

        #region Button

        private void buttonFinish_clicked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Disabling Finish blocks a second submission. Every early exit below turns it
                // back on. DoEvents lets the disabled state take effect before the checks run.
                buttons.EnableFinish = false;
                App.DoEvents();

                //Additional login information
                if ((Location.AdditionalLogins & EnumAdditionalLogins.ChargeAnAccount) == EnumAdditionalLogins.ChargeAnAccount)
                    if (((MainWindow)Owner).AdditionalEmployeeLogin() == false)
                    {
                        // The required extra employee login was refused, so the window stays open
                        // and Finish can be pressed again.
                        buttons.EnableFinish = true;
                        App.DoEvents();
                        return;
                    }
                //End Additional login information
                Mouse.OverrideCursor = Cursors.AppStarting;
                // No contract has been taken from the contract tab yet, so the user is sent back
                // there to pick one.
                if (chargeFeeControl.Contract == null)
                {
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow("Please select a contract.");
                    tabMain.SelectedItem = tabitemContract;
                    contractList.Focus();
                    buttons.EnableFinish = true;
                    return;
                }
                Cart.TransactionCart.Contract = chargeFeeControl.Contract;
                Cart.TransactionCart.ContractId = chargeFeeControl.Contract.ContractId;
                Cart.TransactionCart.EngineMode = EnumTransactionEngineMode.Charges;
                var products = new List<_Products>();
                foreach (var product in chargeFeeControl.Products)
                {
                    if (product.IsSelected)
                    {
                        // A selected service with zero quantity aborts the whole charge. The
                        // exception goes to the catch below rather than to a message box here.
                        if (product.Product.Type == EnumProductTypes.Service && product.Product.Quantity == 0M)
                        {
                            Mouse.OverrideCursor = null;
                            throw new Exception("Selected service items must have a quantity greater than zero.");
                        }
                        // Insurance items are always sent as non-recurring, with zero quantity and
                        // CurrentMonth off, whatever the control held.
                        if (product.Product.Type == EnumProductTypes.Insurance)
                        {
                            product.Product.IsRecurring = false;
                            product.Product.Quantity = 0M;
                            product.Product.CurrentMonth = false;
                        }
                        products.Add(product.Product);
                    }
                }
                // Nothing was selected, so no request is sent.
                if (products.Count == 0)
                {
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow("Please select an item(s) to charge.");
                    chargeFeeControl.listboxProducts.Focus();
                    buttons.EnableFinish = true;
                    return;
                }
                // Only the selected products are attached, and they replace any products the
                // contract already listed.
                Cart.TransactionCart.Contract.AssociatedProducts = products.ToArray();
                var payment = App.estClient.ProcessChargeMisc(Cart, EnumTransactionTypes.Charge, App.RegistrationAuthorization);
                if (!payment.Success)
                {
                    Mouse.OverrideCursor = null;
                    // Only the first error description is shown.
                    App.MessageBoxShow(payment.ErrorDescription[0]);
                    buttons.EnableFinish = true;
                    return;
                }

                //Refresh Unit data
                ((MainWindow)Owner).StopRefreshTimer();
                ((MainWindow)Owner).LoadFacilityUnits(false);
                ((MainWindow)Owner).LoadFacilityBasic(false);
                ((MainWindow)Owner).StartRefreshTimer();
                //End - Refresh Unit Data

                Mouse.OverrideCursor = null;
                // Focus goes back to the owner before closing, so the refreshed main window is the
                // active one.
                this.Owner.Focus();
                this.Close();

            }
            catch (Exception ex)
            {
                // Any failure, including the zero-quantity service check, is logged. The window
                // stays open with Finish enabled again.
                App.LogError(ex);
                buttons.EnableFinish = true;
                Mouse.OverrideCursor = null;
            }
        }
        #endregion
        #region Window

        #region Tab

        /// <summary>
        /// Entering the charge tab re-enables Finish after a failed or cancelled attempt.
        /// </summary>
        private void tabitemChargeFee_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            buttons.EnableFinish = true;
        }

        /// <summary>
        /// Leaving the contract tab is what loads the full contract into chargeFeeControl. Finish
        /// depends on this value being set.
        /// </summary>
        private void tabitemContract_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            contractList.GetFullContract();
            chargeFeeControl.Contract = contractList.Contract;
        }
        #endregion Tab

        #region MainWindow

        /// <summary>
        /// Closing is cancelled while the fetch runs, so the completion handler never writes to a
        /// closed window. Otherwise the handlers are detached and the worker is disposed.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (_worker != null)
            {
                if (_worker.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
                _worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
                _worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                _worker.Dispose();
                _worker = null;
            }
            // Relies on Window_Loaded having created aiw.
            aiw.PostPageView();
            Application.Current.MainWindow.Focus();
        }

        /// <summary>
        /// The order matters here. The contract list is filled before its selection is checked, and
        /// _locationId is set before the worker starts, because DoWork reads it.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Icon = this.Owner.Icon;
            this.contractList.ContractListItems = ContractListItems;
            aiw = new ApplicationInsightWindow("Charge A Fee");
            // A preselected contract skips straight to the charge tab. Otherwise the first
            // contract becomes the default and focus goes to the search box.
            if (contractList.SelectedContractId != Guid.Empty)
                tabMain.SelectedItem = tabitemChargeFee;
            else
            {
                if (ContractListItems != null && ContractListItems.Length > 0)
                    contractList.SelectedContractId = ContractListItems[0].ContractId;
                contractList.textboxSearch.Focus();
            }
            _locationId = Location.LocationId;

            // Empty payment objects are created, with the check defaulting to a checking account,
            // because a charge carries no payment yet.
            Cart = new _CartContainer
            {
                TransactionCart = new _TransactionCart(),
                Payment = new _PaymentBucket
                {
                    CheckPayment = new Check { m_AccountType = AccountType.Checking },
                    CreditCardPayment =  new CreditCard(),
                    DebitCardPayment = new DebitCard()
                },
                ShoppingCart = new _ShoppingCart()
            };
            Cart.TransactionCart.Location = this.Location;
            Cart.TransactionCart.LocationId = this.Location.LocationId;
            Cart.TransactionCart.Cart = new _ShoppingCart();
            Cart.TransactionCart.EngineMode = EnumTransactionEngineMode.Charges;
            // The balance option None is set explicitly on the move-out options that go with the
            // charge.
            Cart.TransactionCart.MoveOutOptions = new _MoveOutOptions { BalanceOption = EnumMoveOutBalanceOptions.None };

            // The wait cursor is set before the worker starts. The completion handler restores it.
            App.WaitCursorChange();
            _worker = new BackgroundWorker();
            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            _worker.RunWorkerAsync();
        }
        #endregion MainWindow
        #endregion Window
        #endregion
    }
}
