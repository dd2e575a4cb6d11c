/*
 * Lets a clerk build a merchandise-only sale, take payment and submit it in one call. InitData
 * builds an empty cart container. Window_Loaded stamps the location id onto it.
 * tabMain_SelectionChanged copies the shopping cart, payment and totals from the child controls
 * into Cart on each tab switch. FinishButton_Clicked checks that the tenders add up to the total
 * and reserves a transaction id per tender. It then calls ProcessMerchandiseOnlySale: on failure
 * the transaction cart is rebuilt and the window stays open, and on success receipts are shown,
 * the owner MainWindow reloads facility data and the window closes.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using System.Media;
using Proc=Velsatro.Financial.Processing;
using System.Windows.Threading;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for MerchandiseWindow.xaml
    /// </summary>
    public partial class MerchandiseWindow : Window
    {
        /// <summary>
        /// Created in Window_Loaded and used in Window_Closing to post a page view, so closing
        /// relies on Loaded having reached that step.
        /// </summary>
        ApplicationInsightWindow aiw = null;

        /// <summary>
        /// Dependency property backing Cart so XAML bindings can observe the cart container, which
        /// InitData replaces as a whole.
        /// </summary>
        public static DependencyProperty CartProperty =
            DependencyProperty.Register("Cart", typeof(_CartContainer),
            typeof(MerchandiseWindow));
        public _CartContainer Cart
        {
            get { return (_CartContainer) GetValue(CartProperty); }
            set { SetValue(CartProperty, value); }
        }
        /// <summary>
        /// Location is set by the caller before the window loads; Window_Loaded copies its
        /// LocationId into the cart, and a null Location leaves those ids unset.
        /// </summary>
        public static DependencyProperty LocationProperty =
            DependencyProperty.Register("Location", typeof(_Location),
            typeof(MerchandiseWindow));
        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }
        /// <summary>
        /// InitData must run after InitializeComponent because it hands the shopping cart to
        /// merchandiseControl, which exists only once the XAML is built.
        /// </summary>
        public MerchandiseWindow()
        {
            InitializeComponent();
            InitData();
        }

        #region buttons
        /// <summary>
        /// Finish is disabled first to block a second click during service calls, and each early
        /// return re-enables it so the clerk can correct input and retry.
        /// </summary>
        private void FinishButton_Clicked(object sender, RoutedEventArgs e)
        {
            bool bSaleProcessed = false;
            try
            {
                this.buttons.EnableFinish = false;
                // DoEvents lets the disabled button state render before the blocking calls that
                // follow.
                App.DoEvents();
                // When the location demands an extra login for merchandise sales, the owner
                // MainWindow prompts for it; a refusal aborts before the cart is touched.
                if ((Location.AdditionalLogins & EnumAdditionalLogins.MerchandiseSale)== EnumAdditionalLogins.MerchandiseSale)
                {
                    if(!((MainWindow)this.Owner).AdditionalEmployeeLogin())
                    {
                        this.buttons.EnableFinish = true;
                        App.DoEvents();
                        return;
                    }
                }
                Cart.Payment.EmployeeId = App.CurrentEmployee.EmployeeId;
                Response_PayTran r;
                Cursor prevCursor = Cursor;
                Cursor = Cursors.AppStarting;
                // The four tender balances must sum exactly to TotalDue; e.g. cash 10 plus card
                // 15.50 against a total of 25.50 passes, while a total of 25.00 stops here.
                if ((Cart.Payment.CashBalance + Cart.Payment.CheckBalance + Cart.Payment.CreditCardBalance + Cart.Payment.DebitCardBalance) != Cart.TransactionCart.TotalDue)
                {
                    Cursor = prevCursor;
                    App.MessageBoxShow("The amount paid does not match the amount due.", this.FindResource("ApplicationTitle").ToString());
                    this.buttons.EnableFinish = true;
                    return;
                }
                // Card charged by phone: an approval code is already present, so only a
                // transaction id is fetched and the card is marked processed; at least four
                // characters of the card number are required.
                if (moneyControl.creditcardControl.checkTermPhoneCharge.IsChecked==true && !string.IsNullOrEmpty(Cart.Payment.CreditCardApproval))
                {
                    if(string.IsNullOrEmpty(moneyControl.creditcardControl.textCreditCardNumber.Text) || moneyControl.creditcardControl.textCreditCardNumber.Text.Length<4)
                    {
                        Cursor = prevCursor;
                        App.MessageBoxShow("Please enter at least the last four digits of the credit card.");
                        this.moneyControl.creditcardControl.textCreditCardNumber.Focus();
                        this.buttons.EnableFinish = true;
                        return;
                    }
                    // Card and check transactions are requested against the contract id, which
                    // Window_Loaded sets to the location id.
                    r=App.estClient.GetPaymentTransaction(Cart.TransactionCart.Contract.ContractId, EnumTransactionTypes.PaymentCreditCard, App.RegistrationAuthorization);
                    if (!r.Success)
                    {
                        Cursor = prevCursor;
                        App.MessageBoxShow(r.ErrorDescription[0]);
                        this.buttons.EnableFinish = true;
                        return;
                    }
                    Cart.Payment.CreditCardTransaction = r.TransactionId;
                    Cart.Payment.CreditCardProcessed = true;
                    // Empty strings are passed as the status arguments for the card transaction.
                    App.estClient.UpdatePaymentStatus(r.TransactionId, "", "", App.RegistrationAuthorization);
                }
                else if ((Cart.Payment.CreditCardBalance>0) && !Cart.Payment.CreditCardProcessed)
                {
                    Cursor = prevCursor;
                    if (App.MessageBoxShow("An amount has been entered for a credit card, yet it has not been processed.\n\nClick the \"Charge Card\" button to process the card.",
                        this.FindResource("ApplicationTitle").ToString()+" - Payment Error",
                        MessageBoxButton.OK, MessageBoxImage.Error ) != MessageBoxResult.No)
                    {
                        // For an unprocessed card amount the credit tab gets focus and the sale
                        // stops with Finish re-enabled.
                        moneyControl.tabitemCredit.Focus();
                        this.buttons.EnableFinish = true;
                        return;
                    }
                }
                // A debit amount must already have been processed by the debit control; there is
                // no further step for it here.
                if ((Cart.Payment.DebitCardBalance > 0) && !Cart.Payment.DebitCardProcessed)
                {
                    Cursor = prevCursor;
                    App.MessageBoxShow("An amount has been entered for a debit card, but the transaction has not been processed.",
                        this.FindResource("ApplicationTitle").ToString() + " - Payment Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    moneyControl.tabitemDebit.Focus();
                    this.buttons.EnableFinish = true;
                    return;
                }
                // A card amount still unprocessed at this point gets a transaction id reserved,
                // while its processed flag is left false.
                if ((Cart.Payment.CreditCardBalance > 0) && !Cart.Payment.CreditCardProcessed)
                {
                    r=App.estClient.GetPaymentTransaction(Cart.TransactionCart.Contract.ContractId, EnumTransactionTypes.PaymentCreditCard, App.RegistrationAuthorization);
                    if (!r.Success)
                    {
                        Cursor = prevCursor;
                        App.MessageBoxShow(r.ErrorDescription[0]);
                        this.buttons.EnableFinish = true;
                        return;
                    }
                    Cart.Payment.CreditCardTransaction = r.TransactionId;
                    Cart.Payment.CreditCardProcessed = false;
                    App.estClient.UpdatePaymentStatus(r.TransactionId, "", "", App.RegistrationAuthorization);
                }
                // Cash transactions are keyed on the location id rather than the contract, and no
                // status update follows.
                if (Cart.Payment.CashBalance > 0)
                {
                    r=App.estClient.GetPaymentTransaction(Location.LocationId, EnumTransactionTypes.PaymentCash, App.RegistrationAuthorization);
                    if (!r.Success)
                    {
                        Cursor = prevCursor;
                        App.MessageBoxShow(r.ErrorDescription[0]);
                        this.buttons.EnableFinish = true;
                        return;
                    }
                    Cart.Payment.CashTransaction = r.TransactionId;                    
                }
                // A check number is required before a check transaction is requested; the status
                // is then recorded as "Non-ACH".
                if (Cart.Payment.CheckBalance > 0 && !Cart.Payment.CheckProcessed)
                {
                    if (string.IsNullOrEmpty(this.Cart.Payment.CheckPayment.m_CheckNumber))
                    {
                        Cursor = prevCursor;
                        App.MessageBoxShow("Check number is required.",
                            "Payment Error", MessageBoxButton.OK, MessageBoxImage.Error);
                        this.moneyControl.checkControl.textboxCheckNumber.Focus();
                        this.buttons.EnableFinish = true;
                        return;
                    }
                    r=App.estClient.GetPaymentTransaction(Cart.TransactionCart.Contract.ContractId, EnumTransactionTypes.PaymentCheck, App.RegistrationAuthorization);
                    if (!r.Success)
                    {
                        Cursor = prevCursor;
                        App.MessageBoxShow(r.ErrorDescription[0]);
                        this.buttons.EnableFinish = true;
                        return;
                    }
                    Cart.Payment.CheckTransaction = r.TransactionId;
                    Cart.Payment.CheckProcessed = true;
                    App.estClient.UpdatePaymentStatus(r.TransactionId, "Non-ACH", "", App.RegistrationAuthorization);
                }
                // The signature captured by the card control is attached only when a card amount
                // exists.
                if (Cart.Payment.CreditCardBalance > 0)
                {
                    Cart.Payment.CreditCardPayment.Signature = this.moneyControl.creditcardControl.signature_data;
                }
                Response_Process p;
                if (Cart.Payment.CheckBalance > 0)
                {
                    // When a front check image is present it is converted through
                    // App.CreateObjectFromImage and its Content stored; a missing image is
                    // skipped.
                    if (moneyControl.checkControl.imageCheckFront.Source != null)
                    {
                        BitmapImage b = this.moneyControl.checkControl.imageCheckFront.Source as BitmapImage;
                        Cart.Payment.CheckImageFront = App.CreateObjectFromImage(b, "Front").Content;
                    }
                }
                // Submits shopping cart, transaction cart and payment together; the transaction
                // ids gathered above travel inside Cart.Payment.
                p=App.estClient.ProcessMerchandiseOnlySale(Cart,App.RegistrationAuthorization);
                Cursor = prevCursor;
                if (!p.Success)
                {
                    App.MessageBoxShow(p.ErrorDescription[0]);
                    // On failure the transaction cart is rebuilt in the same shape as InitData,
                    // and location ids and totals are reapplied so a retry sends consistent data;
                    // ids already stored in Cart.Payment remain.
                    Cart.TransactionCart = new _TransactionCart()
                    {
                        EngineMode = EnumTransactionEngineMode.Payment,
                        IsCalculated = false,
                        Contract= new _Contract()
                        {
                            Entity = new _Entity()
                            {
                                Employer = new _Entity[1]
                            }
                        }
                    };
                    // Employer and Alternates each get one empty entity, matching InitData.
                    Cart.TransactionCart.Contract.Entity.Employer[0] = new _Entity();
                    Cart.TransactionCart.Contract.Alternates = new _Entity[1];
                    Cart.TransactionCart.Contract.Alternates[0] = new _Entity();
                    if (this.Location != null)
                    {
                        Cart.TransactionCart.Location = this.Location;
                        Cart.TransactionCart.LocationId = Location.LocationId;
                        Cart.TransactionCart.ContractId = Location.LocationId;
                        Cart.TransactionCart.Contract.ContractId = Location.LocationId;
                    }

                    // Totals are copied from the shopping cart again, as tabMain_SelectionChanged
                    // does.
                    if (Cart.ShoppingCart != null)
                    {
                        Cart.TransactionCart.TaxDue = Cart.ShoppingCart.TaxDue;
                        Cart.TransactionCart.TotalDue = Cart.ShoppingCart.TotalDue;
                        Cart.TransactionCart.MerchandiseDue = Cart.ShoppingCart.AmountDue;
                    }
                    this.buttons.EnableFinish = true;
                    return;
                }
                else
                {
                    // Set before the receipt dialog so that an exception from it no longer
                    // re-enables Finish.
                    bSaleProcessed = true;
                    if (p.RecieptNoticeID != null)
                    {
                        ReceiptWindow rw = new ReceiptWindow() { DocList = new List<_DescriptionListItem>() };
                        _DescriptionListItem i;
                        // One "Receipt" list entry is added per returned id.
                        foreach (Guid g in p.RecieptNoticeID)
                        {
                            i = new _DescriptionListItem() { Description = "Receipt", Identifier = g };
                            rw.DocList.Add(i);
                        }
                        rw.Location = this.Location;
                        rw.Entity = null;
                        rw.Owner = this;
                        // ShowDialog blocks until the receipt window closes, so the owner refresh
                        // and Close run only afterwards.
                        System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            rw.ShowDialog();
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception before the sale was recorded the error is shown and the window
                // stays open so Finish can be clicked again. Once the sale is recorded (for example
                // the receipt window failed) the refresh still runs and the window still closes.
                App.LogError(ex);
                if (!bSaleProcessed)
                {
                    // A null Cursor returns the window to the default cursor.
                    Cursor = null;
                    App.MessageBoxShow(ex.Message, this.FindResource("ApplicationTitle").ToString());
                    this.buttons.EnableFinish = true;
                    return;
                }
            }
            ((MainWindow)Owner).StopRefreshTimer();
            ((MainWindow)Owner).LoadFacilityUnits(false);
            ((MainWindow)Owner).LoadFacilityBasic(false);
            ((MainWindow)Owner).StartRefreshTimer();
            // Reached only after a recorded sale, once the owner has stopped its refresh timer,
            // reloaded units and basic facility data and restarted the timer.
            Close();
        }
        /// <summary>
        /// Builds the graph the service expects: a Payment-mode, uncalculated transaction cart
        /// whose contract entity has a one-element Employer array and one Alternates entry, plus
        /// empty payment instruments with checks defaulting to a checking account.
        /// </summary>
        private void InitData()
        {
            this.Cart = new _CartContainer();
            this.Cart.TransactionCart = new _TransactionCart()
            {
                Cart = new _ShoppingCart(),
                EngineMode = EnumTransactionEngineMode.Payment,
                IsCalculated = false,
                Contract= new _Contract()
                {
                    Entity = new _Entity()
                    {
                        Employer = new _Entity[1]
                    },
    
                }
            };
            this.Cart.TransactionCart.Contract.Entity.Employer[0] = new _Entity();
            this.Cart.TransactionCart.Contract.Alternates = new _Entity[1];
            this.Cart.TransactionCart.Contract.Alternates[0] = new _Entity();
            // The same ShoppingCart instance is shared with merchandiseControl below, so items
            // added there are visible through Cart.
            this.Cart.ShoppingCart = new _ShoppingCart();
            Cart.Payment = new _PaymentBucket()
            {
                CheckPayment = new Check() { m_AccountType = AccountType.Checking },
                CreditCardPayment = new CreditCard(),
                DebitCardPayment = new DebitCard()
            };
            Cart.BlueMoon = new BlueMoonSettings();
            this.merchandiseControl.ShoppingCart = Cart.ShoppingCart;
        }
        /// <summary>
        /// Focus on the payment tab is what enables Finish; Window_Loaded starts with it disabled.
        /// </summary>
        private void tabitemPayment_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            this.buttons.EnableFinish = true;
        }
        /// <summary>
        /// Runs on every tab switch and syncs the child controls into Cart; e.g. an item added on
        /// the merchandise tab updates TotalDue before the payment tab is used.
        /// </summary>
        private void tabMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.Cart != null)
            {
                this.Cart.ShoppingCart = this.merchandiseControl.ShoppingCart;
                if (this.moneyControl.Cart != null)
                {
                    this.Cart.Payment = this.moneyControl.Cart.Payment;
                }
                if (this.Cart.ShoppingCart != null)
                {
                    Cart.TransactionCart.TaxDue = this.Cart.ShoppingCart.TaxDue;
                    Cart.TransactionCart.TotalDue = this.Cart.ShoppingCart.TotalDue;
                    Cart.TransactionCart.MerchandiseDue = this.Cart.ShoppingCart.AmountDue;
                }
            }
            // Leaving the payment tab clears the cash and check choices, and clears a card choice
            // only when its approval box is empty, so an approved card stays selected.
            if (e.RemovedItems != null && e.RemovedItems.Count > 0)
            {
                if (e.RemovedItems[0]==this.tabitemPayment)
                {
                    this.moneyControl.checkCash.IsChecked = false;
                    this.moneyControl.checkCheck.IsChecked = false;
                    if (this.moneyControl.checkDebitCard.IsChecked == true && string.IsNullOrEmpty(this.moneyControl.debitcardControl.textboxDebitApproval.Text))
                    {
                        this.moneyControl.checkDebitCard.IsChecked = false;
                    }
                    if (this.moneyControl.checkCreditCard.IsChecked == true && string.IsNullOrEmpty(this.moneyControl.creditcardControl.textboxCCApproval.Text))
                    {
                        this.moneyControl.checkCreditCard.IsChecked = false;
                    }
                }
            }
        }
        #endregion
        #region window
        /// <summary>
        /// Closing is refused while a card has been processed and Finish is still enabled, so an
        /// approved charge cannot be left without finalizing the sale.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(moneyControl.creditcardControl.IsCreditCardProcessed && buttons.EnableFinish)
            {
                App.MessageBoxShow("A credit card has been processed. You must click the 'Finish' button to finalize the payment.");
                e.Cancel = true;
                return;
            }
            // Child controls are uninitialised before the customer display and main window focus
            // are restored.
            this.moneyControl.UnInit();
            merchandiseControl.UnInit();
            aiw.PostPageView();
            // The customer-facing window returns to the image marquee only when both settings are
            // on and such a window is found.
            if(Properties.Settings.Default.CustomerWindowEnabled && Properties.Settings.Default.CustomerWindowTransactions)
            {
                CustomerWindow cw = (CustomerWindow)App.FindCustomerWindow();
                if (cw != null)
                {
                    cw.SwitchContent(CustomerWindow.ScreenContent.ImageMarquee);
                }
            }
            Application.Current.MainWindow.Focus();
        }
        /// <summary>
        /// Owner must already be set, since its icon is copied; any exception is logged and
        /// swallowed, leaving the window open with partial setup.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Icon = this.Owner.Icon;
                buttons.EnableFinish = false;
                aiw = new ApplicationInsightWindow("Merchandise");
                this.merchandiseControl.Focus();
                // Cash and card controls are both told this is a merchandise-only sale.
                moneyControl.cashControl.IsMerchandiseOnly = true;
                moneyControl.creditcardControl.IsMerchandiseOnly = true;
                this.tabMain.SelectedItem = this.tabitemMerchandise;
                if (this.Location != null)
                {
                    Cart.TransactionCart.Location = this.Location;
                    this.Cart.ShoppingCart.LocationId = Location.LocationId;
                    this.Cart.TransactionCart.LocationId = Location.LocationId;
                    // Every contract id field takes the location id, as there is no customer
                    // contract in this sale.
                    this.Cart.TransactionCart.ContractId = Location.LocationId;
                    this.Cart.TransactionCart.Contract.ContractId = Location.LocationId;
                    Cart.Payment.ContractId = Location.LocationId;
                    // If the location has no processor list but names a processor type, a
                    // one-element list is built from App.GetProcessorFromLocation.
                    if (this.Location.Processors == null || this.Location.Processors.Length == 0)
                    {
                        if (this.Location.ProcessorType != EnumProcessorTypes.None)
                        {
                            this.Location.Processors = new _Processor[] { App.GetProcessorFromLocation(Location) };
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        #endregion

    }
}
