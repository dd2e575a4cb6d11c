/*
 * Runs a tabbed transfer: choose the contract to leave, choose the new unit, price both sides,
 * then take payment and finish. The window creates two cart containers once and hands them to the
 * billing control, and later to the money control, so both controls work on the carts this window
 * submits. Moving onto the billing tab loads the chosen contract into CartOut, builds a fresh
 * contract for the chosen unit in CartIn, and recalculates. Next refuses to leave a tab whose
 * choice is missing. Finish checks that pricing is current, gets a server transaction id for each
 * tender and calls ProcessTransfer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Moves a customer from one unit to another: the contract left (CartOut) is priced as a
    /// transfer out and the new contract (CartIn) as a transfer in by the TransferBillingControl;
    /// Finish sends both to the service (ProcessTransfer) with the payment taken on CartIn.
    /// </summary>
    public partial class TransferWindow : Window
    {
        public static DependencyProperty ContractListItemsProperty = DependencyProperty.Register("ContractListItems", typeof(_ContractListItem[]), typeof(TransferWindow));
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(TransferWindow));
        public static DependencyProperty SizesProperty = DependencyProperty.Register("Sizes", typeof(_Size[]), typeof(TransferWindow));
        public static DependencyProperty UnitsProperty = DependencyProperty.Register("Units", typeof(_Space[]), typeof(TransferWindow));

        /// <summary>
        /// Both containers are set only in the constructor. Later steps swap their
        /// TransactionCart.Contract rather than the containers, so the references held by
        /// transferControl and moneyControl stay valid.
        /// </summary>
        public _CartContainer CartIn { get; private set; }
        public _CartContainer CartOut { get; private set; }

        public _ContractListItem[] ContractListItems
        {
            get { return (_ContractListItem[])GetValue(ContractListItemsProperty); }
            set { SetValue(ContractListItemsProperty, value); }
        }

        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public _Size[] Sizes
        {
            get { return (_Size[])GetValue(SizesProperty); }
            set { SetValue(SizesProperty, value); }
        }

        public _Space[] Units
        {
            get { return (_Space[])GetValue(UnitsProperty); }
            set { SetValue(UnitsProperty, value); }
        }

        /// <summary>
        /// Created in Window_Loaded and posted when the window closes. It is still null if the
        /// window closes before loading, hence the null-conditional call at close.
        /// </summary>
        private ApplicationInsightWindow aiw;

        public TransferWindow()
        {
            InitializeComponent();
            // CartOut starts with an empty contract whose ContractId is Guid.Empty. Window_Loaded,
            // the tab handler and the Next check all read that empty id as meaning no contract has
            // been chosen yet. Only this side carries MoveOutOptions.
            CartOut = new _CartContainer
            {
                TransactionCart = new _TransactionCart
                {
                    Contract = new _Contract(),
                    EngineMode = EnumTransactionEngineMode.TransferOut,
                    MoveOutOptions = new _MoveOutOptions(),
                    IsCalculated = false
                },
                ShoppingCart = new _ShoppingCart()
            };
            // Only CartIn gets a payment bucket, because the transfer's payment is taken on the
            // incoming side. The check tender defaults to a checking account, and the card tenders
            // start empty.
            CartIn = new _CartContainer
            {
                TransactionCart = new _TransactionCart
                {
                    Contract = new _Contract(),
                    EngineMode = EnumTransactionEngineMode.TransferIn,
                    IsCalculated = false
                },
                Payment = new _PaymentBucket { CheckPayment = new Check { m_AccountType = AccountType.Checking }, CreditCardPayment = new CreditCard(), DebitCardPayment = new DebitCard() },
                ShoppingCart = new _ShoppingCart()
            };
            // The billing control prices these same carts, so Finish can rely on their
            // IsCalculated flags.
            transferControl.CartOut = CartOut;
            transferControl.CartIn = CartIn;
        }

        /// <summary>
        /// The contract chosen on the first tab (or handed in by the main window) becomes the
        /// contract left; the unit chosen on the second tab carries the new contract.
        /// </summary>
        private void tabMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged bubbles up from selectors nested inside the tabs, such as the
            // contract and unit lists. Only a change raised by tabMain itself that adds a tab is
            // handled here.
            if (e.OriginalSource != tabMain || e.AddedItems.Count == 0)
                return;
            try
            {
                if (e.AddedItems[0] == tabitemTransferBilling)
                {
                    // The contract is fetched and the products reset only when the picked contract
                    // differs from the one CartOut already holds, so moving back and forth between
                    // tabs keeps earlier choices. A contract handed in by the main window survives
                    // when nothing is picked in the list, because SelectedContractId is then
                    // Guid.Empty.
                    if (contractList.SelectedContractId != Guid.Empty && contractList.SelectedContractId != CartOut.TransactionCart.Contract.ContractId)
                    {
                        contractList.GetFullContract();
                        CartOut.TransactionCart.Contract = contractList.Contract;
                        CartOut.TransactionCart.ContractId = contractList.Contract.ContractId;
                        transferControl.SelectedProducts = contractList.Contract.AssociatedProducts;
                    }
                    _Space unit = unitSelector.listUnits.SelectedItem as _Space;
                    // A fresh contract is built only when the unit changes. This discards any
                    // earlier pricing for the old unit and leaves CartIn.IsCalculated false until
                    // the next calculation.
                    if (unit != null && unit.UnitId != CartIn.TransactionCart.Contract.UnitId)
                    {
                        CartIn.TransactionCart.Contract = new _Contract { Unit = unit, UnitId = unit.UnitId };
                    }
                    // Setting IsDirty before ReCalculate forces pricing on every visit to this
                    // tab. The Next check and the payment tab both read IsDirty afterwards.
                    transferControl.IsDirty = true;
                    transferControl.ReCalculate();
                }
                else if (e.AddedItems[0] == tabitemPayment)
                {
                    // Payment is always taken against CartIn. Finish is enabled only when the
                    // billing control reports no pending recalculation.
                    moneyControl.Cart = CartIn;
                    buttons.EnableFinish = !transferControl.IsDirty;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Each step needs its choice: a contract, a different unit, and a calculated transfer.
        /// </summary>
        private void NextButton_Clicked(object sender, RoutedEventArgs e)
        {
            // The contract step passes if the list has a selection or CartOut already holds a
            // contract from the main window. Each refusal sets Handled before showing its message.
            if (tabMain.SelectedItem == tabitemContracts && contractList.SelectedContractId == Guid.Empty && CartOut.TransactionCart.Contract.ContractId == Guid.Empty)
            {
                e.Handled = true;
                App.MessageBoxShow("Please select the contract to transfer.", FindResource("ApplicationTitle").ToString());
            }
            else if (tabMain.SelectedItem == tabitemUnits && unitSelector.listUnits.SelectedItem == null)
            {
                e.Handled = true;
                App.MessageBoxShow("Please select the unit to transfer to.", FindResource("ApplicationTitle").ToString());
            }
            else if (tabMain.SelectedItem == tabitemTransferBilling && transferControl.IsDirty)
            {
                e.Handled = true;
                App.MessageBoxShow("Please re-calculate before proceeding to the payment screen.", FindResource("ApplicationTitle").ToString());
            }
        }

        private void FinishButton_Clicked(object sender, RoutedEventArgs e)
        {
            if (App.IsDemo)
            {
                App.MessageBoxShow("The Demo version does not allow a Transfer to be processed.");
                return;
            }
            // All three conditions must hold: a clean billing control and both carts calculated.
            // For example, CartIn rebuilt after a unit change keeps IsCalculated false until it is
            // priced again.
            if (transferControl.IsDirty || !CartIn.TransactionCart.IsCalculated || !CartOut.TransactionCart.IsCalculated)
            {
                App.MessageBoxShow("Please re-calculate before continuing.");
                return;
            }
            try
            {
                // Finish stays disabled while the server calls run. Every early return below, and
                // the catch, restores the wait cursor and re-enables Finish. The success path
                // leaves Finish disabled.
                buttons.EnableFinish = false;
                App.WaitCursorChange();

                // As in the move-out, each tender gets its own server transaction id before
                // ProcessTransfer; the payment is on CartIn (the money control's cart) and the ids
                // are taken against the contract being transferred out of, the one that exists.
                Guid contractId = CartOut.TransactionCart.Contract.ContractId;
                // payTran is reused for each tender. Each id is stored on CartIn.Payment as soon
                // as it is granted, and its status is updated on the server at once. A later
                // failure therefore leaves the earlier tenders recorded.
                Response_PayTran payTran;
                // When the phone-charge box is checked and an approval code is present, the card
                // counts as already charged. It needs only a server id and is then marked
                // processed. The typed card number must be at least four characters long: "1234"
                // passes and "123" is refused.
                if (moneyControl.creditcardControl.checkTermPhoneCharge.IsChecked.GetValueOrDefault() &&
                    !string.IsNullOrEmpty(CartIn.Payment.CreditCardApproval))
                {
                    if (string.IsNullOrEmpty(moneyControl.creditcardControl.textCreditCardNumber.Text) ||
                        moneyControl.creditcardControl.textCreditCardNumber.Text.Length < 4)
                    {
                        App.WaitCursorChange(true);
                        App.MessageBoxShow("Please enter at least the last four digits of the credit card.");
                        moneyControl.creditcardControl.textCreditCardNumber.Focus();
                        buttons.EnableFinish = true;
                        return;
                    }

                    payTran = App.estClient.GetPaymentTransaction(contractId, EnumTransactionTypes.PaymentCreditCard, App.RegistrationAuthorization);
                    if (!payTran.Success)
                    {
                        App.WaitCursorChange(true);
                        App.MessageBoxShow(payTran.ErrorDescription[0]);
                        buttons.EnableFinish = true;
                        return;
                    }
                    CartIn.Payment.CreditCardTransaction = payTran.TransactionId;
                    CartIn.Payment.CreditCardProcessed = true;
                    App.estClient.UpdatePaymentStatus(payTran.TransactionId, "", "", App.RegistrationAuthorization);
                }
                else if (CartIn.Payment.CreditCardBalance > 0 && !CartIn.Payment.CreditCardProcessed)
                {
                    App.WaitCursorChange(true);
                    App.MessageBoxShow("An amount has been entered for a credit card, yet it has not been processed.\n\nClick the \"Charge Card\" button to process the card.",
                        "Payment Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    moneyControl.tabitemCredit.Focus();
                    buttons.EnableFinish = true;
                    return;
                }

                // A check needs only its number before an id is requested, and it is recorded with
                // the status text "Non-ACH". Because CheckProcessed is then set, a retry after a
                // later failure skips this block.
                if (CartIn.Payment.CheckBalance > 0 && !CartIn.Payment.CheckProcessed)
                {
                    if (string.IsNullOrEmpty(CartIn.Payment.CheckPayment.m_CheckNumber))
                    {
                        App.WaitCursorChange(true);
                        App.MessageBoxShow("Check number is required.", "Payment Error", MessageBoxButton.OK, MessageBoxImage.Error);
                        moneyControl.checkControl.textboxCheckNumber.Focus();
                        buttons.EnableFinish = true;
                        return;
                    }

                    payTran = App.estClient.GetPaymentTransaction(contractId, EnumTransactionTypes.PaymentCheck, App.RegistrationAuthorization);
                    if (!payTran.Success)
                    {
                        App.WaitCursorChange(true);
                        App.MessageBoxShow(payTran.ErrorDescription[0]);
                        buttons.EnableFinish = true;
                        return;
                    }
                    CartIn.Payment.CheckTransaction = payTran.TransactionId;
                    CartIn.Payment.CheckProcessed = true;
                    App.estClient.UpdatePaymentStatus(payTran.TransactionId, "Non-ACH", "", App.RegistrationAuthorization);
                }

                // Debit cards get no id here. An unprocessed debit amount simply blocks Finish.
                if (CartIn.Payment.DebitCardBalance > 0 && !CartIn.Payment.DebitCardProcessed)
                {
                    App.WaitCursorChange(true);
                    App.MessageBoxShow("An amount has been entered for a debit card, but the transaction has not been processed.",
                        "Payment Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    moneyControl.tabitemDebit.Focus();
                    buttons.EnableFinish = true;
                    return;
                }

                // Cash has no processed flag, so a retry after a later failure requests another id
                // for any positive cash balance.
                if (CartIn.Payment.CashBalance > 0)
                {
                    payTran = App.estClient.GetPaymentTransaction(contractId, EnumTransactionTypes.PaymentCash, App.RegistrationAuthorization);
                    if (!payTran.Success)
                    {
                        App.WaitCursorChange(true);
                        App.MessageBoxShow(payTran.ErrorDescription[0]);
                        buttons.EnableFinish = true;
                        return;
                    }
                    CartIn.Payment.CashTransaction = payTran.TransactionId;
                }

                // Both carts are sent in one call. The wait cursor is restored before the result
                // is checked, so either outcome leaves the normal cursor.
                Response_Transfer response = App.estClient.ProcessTransfer(CartOut, CartIn, App.RegistrationAuthorization);
                App.WaitCursorChange(true);
                if (!response.Success)
                {
                    App.MessageBoxShow(response.ErrorDescription[0], FindResource("ApplicationTitle").ToString());
                    buttons.EnableFinish = true;
                    return;
                }
                // The unit list is re-read only when the owner is the main window, and this
                // happens before this window closes.
                if (Owner is MainWindow mainWindow)
                    mainWindow.LoadFacilityUnits(true);
                Close();
            }
            catch (Exception ex)
            {
                App.WaitCursorChange(true);
                buttons.EnableFinish = true;
                App.LogError(ex);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (Owner != null)
                Icon = Owner.Icon;
            aiw = new ApplicationInsightWindow("Transfer");
            transferControl.Location = Location;
            // Both carts share the window's Location, so Location has to be set before the window
            // is shown.
            CartOut.TransactionCart.Location = CartIn.TransactionCart.Location = Location;
            contractList.ContractListItems = ContractListItems;
            unitSelector.bFilterUnitStatus = true;
            unitSelector.Spaces = Units;
            unitSelector.Sizes = Sizes;
            // A contract handed in by the main window skips straight to the unit choice.
            if (CartOut.TransactionCart.Contract.ContractId != Guid.Empty)
                tabMain.SelectedItem = tabitemUnits;
            else
                tabMain.SelectedItem = tabitemContracts;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing is refused while a card shows as processed and Finish is still enabled. A
            // successful Finish leaves the button disabled, so its own Close passes this check.
            if (moneyControl.creditcardControl.IsCreditCardProcessed && buttons.EnableFinish)
            {
                App.MessageBoxShow("A credit card has been processed. You must click the 'Finish' button to finalize the payment.");
                e.Cancel = true;
                return;
            }
            // These steps run only when the close goes ahead: the page view is posted, the money
            // control is released, and focus returns to the application's main window.
            aiw?.PostPageView();
            moneyControl.UnInit();
            Application.Current.MainWindow.Focus();
        }
    }
}
