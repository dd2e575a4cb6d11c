/*
 * Lets an employee choose or enter the tokenized credit card that pays a contract automatically.
 * On load it prepares the embedded credit card control's cart from Contract and Location, then a
 * background worker fetches the contract's current autopay card and its prior cards, and the
 * completion handler copies them into the control and the prior-card combo. OK either saves the
 * selected prior card or checks and saves the card authorized in the control through
 * UpdateAutoPayInfo, then writes the result's AutoPayType and AutoPayId back onto Contract. Owner,
 * Contract and Location must be set before the window loads, because Window_Loaded reads all
 * three. The window cannot close while the worker is still running.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net.Mime;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Velsatro.Interact.Gates;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for AutoPaymentSetupWindow.xaml
    /// </summary>
    public partial class AutoPaymentSetupWindow : Window
    {
        /// <summary>
        /// Prior cards filled on the worker thread; they reach the Cards property only in the
        /// completion handler, on the UI thread.
        /// </summary>
        private _TokenizedCreditCard[] _cards;
        private Guid _contractId;
        /// <summary>
        /// Current autopay card from the worker; OK reuses it as the card to save, or creates a new
        /// one if the fetch returned null.
        /// </summary>
        private _TokenizedCreditCard _tk;
        /// <summary>
        /// Created in Window_Loaded and disposed and set to null in Window_Closing.
        /// </summary>
        private BackgroundWorker _worker;
        /// <summary>
        /// Created in Window_Loaded; its page view is posted when the window closes.
        /// </summary>
        private ApplicationInsightWindow aiw;

        /// <summary>
        /// Assigned only when the fetch returns at least one prior card, so it stays null when
        /// there are none.
        /// </summary>
        public _TokenizedCreditCard[] Cards
        {
            get { return (_TokenizedCreditCard[])GetValue(CardsProperty); }
            set { SetValue(CardsProperty, value); }
        }
        public static DependencyProperty CardsProperty =
            DependencyProperty.Register("Cards", typeof(_TokenizedCreditCard[]), typeof(AutoPaymentSetupWindow));
        public _Contract Contract
        {
            get { return (_Contract)GetValue(ContractProperty); }
            set { SetValue(ContractProperty, value); }
        }
        public static DependencyProperty ContractProperty =
            DependencyProperty.Register("Contract", typeof(_Contract), typeof(AutoPaymentSetupWindow));
        /// <summary>
        /// Set to true on every selection change in the prior-card combo, including the reset to -1
        /// after loading; nothing here sets it back to false.
        /// </summary>
        public bool IsDirty
        {
            get { return (bool)GetValue(IsDirtyProperty); }
            set { SetValue(IsDirtyProperty, value); }
        }
        public static DependencyProperty IsDirtyProperty =
            DependencyProperty.Register("IsDirty", typeof(bool), typeof(AutoPaymentSetupWindow));
        /// <summary>
        /// Read in Window_Loaded for its processor type, so it must not be null by then.
        /// </summary>
        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }
        public static DependencyProperty LocationProperty =
            DependencyProperty.Register("Location", typeof(_Location), typeof(AutoPaymentSetupWindow));

        /// <summary>Constructor</summary>
        public AutoPaymentSetupWindow()
        {
            this.InitializeComponent();
        }
       
        #region Basic Window Functionality
        /// <summary>Loaded</summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Throws if the window is shown without an Owner.
            this.Icon = this.Owner.Icon;
            aiw = new ApplicationInsightWindow("Auto CC Setup");

            _worker = new BackgroundWorker();
            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);

            // Paired with the WaitCursorChange(true) call at the start of the completion handler.
            App.WaitCursorChange();
            if (creditcardControl.Cart == null)
                creditcardControl.Cart = new _CartContainer();
            // Replaced on every load so the cart is tied to this contract and its unit's location.
            creditcardControl.Cart.TransactionCart = new _TransactionCart()
            {
                ContractId = Contract.ContractId,
                LocationId = Contract.Unit.LocationId
            };
            // Starts with an empty CreditCard that the completion handler fills when an autopay
            // card exists.
            creditcardControl.Cart.Payment = new _PaymentBucket()
            {
                CreditCardPayment = new CreditCard()
            };
            creditcardControl.Cart.TransactionCart.Location = Location;
            // ELTEREL locations cannot authorize a new card from this dialog; only prior cards can be
            // chosen.
            if (Location.ProcessorType == EnumProcessorTypes.ELTEREL) 
                creditcardControl.buttonAuthorizeCard.IsEnabled = false;
            // Copied to a plain field because the worker thread cannot read the Contract
            // dependency property: WPF dependency objects may only be read on the thread that
            // created them.
            _contractId = Contract.ContractId;

            // Returns at once; the label setup below runs before the fetched data arrives.
            _worker.RunWorkerAsync();

            if (Location.ProcessorType == EnumProcessorTypes.StorageCommanderPay)
            {
                labelWarning.Visibility = Visibility.Visible;
            }
            else
                labelWarning.Visibility = Visibility.Hidden;
        }
        
        /// <summary>Do Work</summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Both calls run one after the other, so if the first throws, the second is skipped
            // and the exception reaches the completion handler as e.Error.
            _tk = App.estClient.GetAutoPayInfoFor(_contractId, App.RegistrationAuthorization);
            _cards = App.estClient.GetLastCardsUsed(_contractId, App.RegistrationAuthorization);
        }
        /// <summary>Do Work Complete</summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs before the error check, so the cursor is restored on both the failure path and
            // the success path.
            App.WaitCursorChange(true);
            if (e.Error != null)
            {
                App.LogError(e.Error);
                App.MessageBoxShow("Unable to load the autopay and prior card information.");
                return;
            }
            // A CreditCardId of Guid.Empty is treated as no autopay card. Otherwise its details
            // fill the control, and Account shows the first four and last four digits joined by
            // "...".
            if (_tk != null && _tk.CreditCardId != Guid.Empty)
            {
                creditcardControl.Cart.Payment.CreditCardPayment.Address = _tk.BillingAddress;
                creditcardControl.Cart.Payment.CreditCardPayment.ExpDate = _tk.Expiration;
                creditcardControl.Cart.Payment.CreditCardPayment.FirstFour = _tk.FirstFour;
                creditcardControl.Cart.Payment.CreditCardPayment.LastFour = _tk.LastFour;
                creditcardControl.Cart.Payment.CreditCardPayment.Account = String.Format("{0}...{1}", _tk.FirstFour, _tk.LastFour);
                creditcardControl.Cart.Payment.CreditCardPayment.PayerIdentifierToken = _tk.Token;
                creditcardControl.Cart.Payment.CreditCardPayment.Zip = _tk.BillingZip;
                creditcardControl.Cart.Payment.CreditCardPayment.Name = _tk.BillingName;
                // A stored token means the card is already authorized, so authorizing again is
                // disabled.
                if (_tk.Token != null)
                    creditcardControl.buttonAuthorizeCard.IsEnabled = false;
            }

            if (_cards != null && _cards.Length != 0)
            {
                Cards = _cards;

                // unselect the default selection going on see comments for 'Clear' button
                comboPriorCreditcards.SelectedIndex = -1;
            }
        }
        #endregion

        /// <summary>
        /// Only logs a contract comment and clears the combo selection. The server's autopay is not
        /// changed until OK, which then takes the entered-card path.
        /// </summary>
        private void buttonClearPriorCard_Click(object sender, RoutedEventArgs e)
        {
            // Writes the comment with a synchronous service call on the UI thread.
            if (comboPriorCreditcards.SelectedItem != null)
                CreateComment("Credit card removed as the current autopay: " + ((_TokenizedCreditCard)comboPriorCreditcards.SelectedItem).LastFour);

            comboPriorCreditcards.SelectedIndex = -1;

            // This button used to also clear the text in all text boxes and open up the 'Authorize Card' button
            // and set the payment type back to none for the contract, but that's not ideal anymore since with
            // the 'remove' button on the prior cards combo having clear text boxes and showing the ability to
            // authorize and add a card seems redundant, and in the case this was opened from renting, this would
            // allow the employee to pay and not have an autopay setup - which isn't a desired affect.  We just
            // want to select none, which just clears the combo and resets a 'selecteditem'
        }
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // The original cursor is put back on every exit path, including the catch.
            Cursor cursor = Cursor;
            try
            {
                // A selected prior card takes precedence; anything typed into the card control is
                // then ignored.
                if (comboPriorCreditcards.SelectedItem != null)
                {
                    Response_AutoPay rap = App.estClient.UpdateAutoPayInfo(_contractId, (_TokenizedCreditCard)comboPriorCreditcards.SelectedItem, EnumAutoPayTypes.CreditCard, App.RegistrationAuthorization);
                    if (!rap.Success)
                    {
                        Cursor = cursor;
                        // Only the first error description is shown, and the dialog stays open.
                        App.MessageBoxShow(rap.ErrorDescription[0]);
                        return;
                    }
                    else
                    {
                        this.Contract.AutoPayType = EnumAutoPayTypes.CreditCard;
                        this.Contract.AutoPayId = rap.AutoPayId;
                        Cursor = cursor;
                        this.DialogResult = true;
                        this.Close();
                    }
                }
                else
                {
                    // Expiration is required unless the selected processor is Cayan; the check is
                    // skipped when the processor list is empty. The checks run in order and only
                    // the first failure is reported.
                    if (creditcardControl.comboProcessor.Items.Count > 0 && ((_Processor)creditcardControl.comboProcessor.SelectedItem).ProcessorType != EnumProcessorTypes.Cayan && creditcardControl.textboxExpDate.Text.Trim().Length == 0)
                    {
                        App.MessageBoxShow("Expiration Date Is Required.", this.FindResource("ApplicationTitle").ToString());
                        creditcardControl.textboxExpDate.Focus();
                        // Marks the routed click as handled after focus moves to the missing
                        // field.
                        e.Handled = true;
                    }
                    else if (creditcardControl.textboxCCBilingAddress.Text.Trim().Length == 0)
                    {
                        App.MessageBoxShow("Billing Address Is Required.", this.FindResource("ApplicationTitle").ToString());
                        creditcardControl.textboxCCBilingAddress.Focus();
                        e.Handled = true;
                    }
                    else if (creditcardControl.textboxCCBillZip.Text.Trim().Length == 0)
                    {
                        App.MessageBoxShow("Billing Zip Code Is Required.", this.FindResource("ApplicationTitle").ToString());
                        creditcardControl.textboxCCBillZip.Focus();
                        e.Handled = true;
                    }
                    else if (String.IsNullOrEmpty(creditcardControl.Cart.Payment.CreditCardPayment.PayerIdentifierToken))
                    {
                        App.MessageBoxShow("The card must be authorized before storing for future payments.", this.FindResource("ApplicationTitle").ToString());
                    }
                    else
                    {
                        this.Cursor = Cursors.AppStarting;

                        // Reusing the loaded autopay card keeps any fields not overwritten below,
                        // such as its CreditCardId.
                        if (_tk == null)
                            _tk = new _TokenizedCreditCard();
                        if (_tk != null)
                        {
                            _tk.BillingAddress = creditcardControl.Cart.Payment.CreditCardPayment.Address;
                            _tk.BillingZip = creditcardControl.Cart.Payment.CreditCardPayment.Zip;
                            _tk.BillingName = creditcardControl.Cart.Payment.CreditCardPayment.Name;
                            _tk.Expiration = creditcardControl.Cart.Payment.CreditCardPayment.ExpDate;
                            _tk.FirstFour = creditcardControl.Cart.Payment.CreditCardPayment.FirstFour;
                            _tk.LastFour = creditcardControl.Cart.Payment.CreditCardPayment.LastFour;
                            _tk.Token = creditcardControl.Cart.Payment.CreditCardPayment.PayerIdentifierToken;
                            // The device-reported card type is stored by its enum name.
                            _tk.TypeOfCard = creditcardControl.Cart.Payment.CreditCardPayment.CardTypeFromDevice.ToString();
                            _tk.ProcessorId = creditcardControl.Cart.Payment.ProcessorId;
                            if (!string.IsNullOrEmpty(_tk.Token))
                            {
                                // Same save call as the prior-card path, now with the card built
                                // from the control's payment.
                                Response_AutoPay rap = App.estClient.UpdateAutoPayInfo(_contractId, _tk, EnumAutoPayTypes.CreditCard, App.RegistrationAuthorization);
                                if (!rap.Success)
                                {
                                    this.Cursor = cursor;
                                    App.MessageBoxShow(rap.ErrorDescription[0]);
                                    return;
                                }
                                else
                                {
                                    this.Contract.AutoPayType = EnumAutoPayTypes.CreditCard;
                                    this.Contract.AutoPayId = rap.AutoPayId;
                                    this.Cursor = cursor;
                                    this.DialogResult = true;
                                }
                            }
                            else
                            {
                                this.Contract.AutoPayType = EnumAutoPayTypes.None;
                                this.Contract.AutoPayId = Guid.Empty;
                                this.Cursor = cursor;
                                this.DialogResult = false;
                            }
                            // Closes after either branch has set DialogResult and the contract's
                            // autopay fields.
                            this.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; no message is shown and the dialog stays open.
                this.Cursor = cursor;
                App.LogError(ex);
            }
        }
        private void buttonRemoveCard_Click(object sender, RoutedEventArgs e)
        {
            // Each remove button carries its card in Tag; a missing or different Tag does nothing.
            var btn = sender as Button;
            var card = btn.Tag as _TokenizedCreditCard;
            if (card != null)
            {
                try
                {
                    // The comment is written before the removal call, so it is recorded even if
                    // removal fails.
                    CreateComment("Credit card removed from account: " + card.LastFour);
                    Mouse.OverrideCursor = Cursors.AppStarting;
                    // The override cursor is cleared after the call returns, and again in the
                    // catch if the call throws.
                    Response r = App.estClient.RemoveCreditCard(card.CreditCardId, App.RegistrationAuthorization);
                    Mouse.OverrideCursor = null;
                    if (!r.Success)
                        App.MessageBoxShow(r.ErrorDescription[0]);
                    else
                        this.comboPriorCreditcards.IsDropDownOpen = false;
                }
                catch (Exception ex)
                {
                    Mouse.OverrideCursor = null;
                    App.LogError(ex);
                }
            }
        }

        /// <summary>
        /// Also fires for the programmatic reset to -1 in the completion handler.
        /// </summary>
        private void ComboPriorCreditcards_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            IsDirty = true;
        }

        /// <summary>
        /// The comment is credited to the current employee, with the name built as first name, a
        /// space, then last name. It is sent as a one-element array in a synchronous call.
        /// </summary>
        private void CreateComment(string commentText)
        {
            _Comment comment = new _Comment()
            {
                Comment = commentText,
                ContractId = Contract.ContractId,
                User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName,
                UserId = App.CurrentEmployee.EmployeeId
            };

            App.estClient.UpdateComments(new _Comment[] { comment }, App.RegistrationAuthorization);
        }

        /// <summary>
        /// Closing is cancelled while the fetch is still running, so the handlers never run against
        /// a closed window. After that the handlers are unhooked and the worker is disposed before
        /// the page view is posted.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_worker.IsBusy)
            {
                e.Cancel = true;
                return;
            }
            else
            {
                _worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                _worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
                _worker.Dispose();
                _worker = null;
                aiw.PostPageView();
            }
        }
    }
}
