/*
 * Takes a debit card payment for the cart's balance, either through an attached Ingenico terminal
 * or through an OpenEdge hosted payment page shown in an embedded browser, and writes an approved
 * result onto the cart's payment bucket. With the PayPros processor, terminal events move a small
 * state machine from showing the charges, to the card swipe, to PIN entry, after which ChargeCard
 * sends the request and records the outcome with the EST service. With OpenEdge, ChargeOpenEdge
 * posts the request to the gateway page, and ProcessHostedPageEvent, run on page loads and by a
 * five-second timer, reads the page text until it can query and record the final result. Both
 * paths first get a transaction and order id from the EST service; the hosted-page path keeps them
 * in fields for the later query. Loading picks the processor, and unloading closes the terminal
 * and detaches its handlers.
 */
using Velsatro.Financial.Processing;
using Velsatro.Ingenico;
using Velsatro.Registration;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using DebitCard = Velsatro.Financial.Processing.DebitCard;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using System.Windows.Threading;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for DebitcardControl.xaml
    /// </summary>
    public partial class DebitcardControl : UserControl
    {
        #region "Fields"

        /// <summary>
        /// Registered with a default of 0 and AffectsRender, so a change to the balance makes WPF
        /// render the control again.
        /// </summary>
        public static DependencyProperty BalanceDueProperty = DependencyProperty.Register("BalanceDue", typeof(decimal),
 typeof(DebitcardControl), new FrameworkPropertyMetadata(0m, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// The shared cart that most methods read from (TransactionCart) and write to (Payment).
        /// The charge paths and terminal handlers dereference it without checks, so it must be set
        /// before any button or device event can fire.
        /// </summary>
        public static DependencyProperty CartProperty = DependencyProperty.Register("Cart", typeof(_CartContainer),
            typeof(DebitcardControl));

        /// <summary>
        /// Set to true by ChargeCard after the terminal path gets an approval. The constructor sets
        /// it to false before any charge runs.
        /// </summary>
        public static DependencyProperty IsDebitCardProcessedProperty = DependencyProperty.Register("IsDebitCardProcessed", typeof(bool),
    typeof(DebitcardControl));

        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location),
    typeof(DebitcardControl));

        /// <summary>
        /// This bucket is separate from Cart.Payment. GetPinNumber reads its DebitCardBalance to
        /// show the amount on the PIN prompt.
        /// </summary>
        public static DependencyProperty PaymentProperty = DependencyProperty.Register("Payment", typeof(_PaymentBucket),
typeof(DebitcardControl));

        /// <summary>
        /// A one-second timer that stops itself on its first tick and then resets the terminal. It
        /// is created once, in UserControl_Loaded, and only outside design mode.
        /// </summary>
        private DispatcherTimer _timer;

        /// <summary>
        /// True while the terminal devices are open and this control's handlers are attached.
        /// OpenIngenico uses it to attach the handlers just once, and Unloaded and ResetIngenico
        /// use it to decide whether there is anything to close.
        /// </summary>
        private bool bIngenico;

        /// <summary>
        /// The browser document from the most recent page check. It is read again on each load or
        /// timer tick, so it never holds an older page across events.
        /// </summary>
        private mshtml.HTMLDocument doc;

        /// <summary>
        /// Polls the hosted payment page every five seconds. It is created on the first OpenEdge
        /// charge and started again on each later one, and ProcessHostedPageEvent stops it once the
        /// page shows a final outcome.
        /// </summary>
        private DispatcherTimer hostedPageTimer;
        /// <summary>
        /// The EST transaction id from the latest OpenEdge charge. Later hosted-page checks use it
        /// to record the status and the processor transaction id against the right transaction.
        /// </summary>
        private Guid LastPaymentTransactionId;

        /// <summary>
        /// The order id sent to OpenEdge by ChargeOpenEdge. ProcessHostedPageEvent reuses it to
        /// query the gateway for that same order.
        /// </summary>
        private int orderId;

        /// <summary>
        /// The current terminal step. OpenIngenico resets it to ppDisplayAccountInfo, and the
        /// device handlers read and advance it.
        /// </summary>
        private PaymentProgress paymentProcessStep = PaymentProgress.ppDisplayAccountInfo;
        #endregion

        #region "Constructors"

        public DebitcardControl()
        {
            this.InitializeComponent();
            this.IsDebitCardProcessed = false;
        }

        #endregion

        #region "Enums"

        /// <summary>
        /// The steps of the terminal flow: show the charges, swipe the card, then take the PIN. The
        /// handlers advance the value they hold.
        /// </summary>
        private enum PaymentProgress
        {
            ppDisplayAccountInfo = 0,
            ppScanCard = 1,
            ppSignature = 2,
            ppGetPinNumber = 3
        }

        #endregion

        #region "Properties"

        public decimal BalanceDue
        {
            get
            {
                return (decimal)GetValue(BalanceDueProperty);
            }
            set
            {
                this.SetValue(BalanceDueProperty, value);
            }
        }

        public _CartContainer Cart
        {
            get
            {
                return (_CartContainer)GetValue(CartProperty);
            }
            set
            {
                SetValue(CartProperty, value);
            }
        }

        public bool IsDebitCardProcessed
        {
            get
            {
                return (bool)GetValue(IsDebitCardProcessedProperty);
            }
            set
            {
                SetValue(IsDebitCardProcessedProperty, value);
            }
        }

        public _Location Location
        {
            get
            {
                return (_Location)GetValue(LocationProperty);
            }
            set
            {
                this.SetValue(LocationProperty, value);
            }
        }

        public _PaymentBucket Payment
        {
            get
            {
                return (_PaymentBucket)GetValue(PaymentProperty);
            }
            set
            {
                this.SetValue(PaymentProperty, value);
            }
        }
        #endregion

        #region "Events"

        /// <summary>
        /// Stops first, so the reset runs once per start instead of every second.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            _timer.Stop();
            ResetIngenico();
        }
        /// <summary>
        /// Runs whenever the browser finishes a navigation. Any page whose URL contains about:blank
        /// is skipped, and every other page goes through the same checks as the polling timer.
        /// </summary>
        private void browserReceipt_LoadCompleted(object sender, NavigationEventArgs e)
        {
            try
            {
                doc = (mshtml.HTMLDocument)browserReceipt.Document;
                if (!doc.url.Contains("about:blank"))
                {
                    ProcessHostedPageEvent();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Sends PayPros locations to the terminal-driven flow and OpenEdge locations to the hosted
        /// page. For any other processor type the click does nothing.
        /// </summary>
        private void buttonDebitIngenico_Click(object sender, RoutedEventArgs e)
        {
            if (Cart.TransactionCart.Location.ProcessorType == EnumProcessorTypes.PayPros)
            {
                OpenIngenico();
            }
            else if (Cart.TransactionCart.Location.ProcessorType == EnumProcessorTypes.OpenEdge)
            {
                ChargeOpenEdge();
            }
        }

        private void ButtonDebitScanMove5000_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Builds a PayMoverII debit request from the swiped card data, the terminal's encrypted
        /// PIN and key serial number, and a new EST order id. It sends the request, records the
        /// response text with the EST service and shows it to the user. On approval it fills
        /// Cart.Payment. On a PayPros or no-processor error response it opens PayproErrorWindow.
        /// Both early returns leave the payment unchanged.
        /// </summary>
        private void ChargeCard()
        {
            UpdateStatus("Charging card...");
            PayMoverII pm = new PayMoverII();
            // The charged amount comes from the amount box, not from BalanceDue or the cart total,
            // so whatever the user typed there is what gets sent.
            pm.Amount = Convert.ToDecimal(doubleDBAmount.Value);
            pm.cardholderPresent = true;
            pm.m_debitCard = new DebitCard();
            // Track 2 is checked and parsed only when a swipe has stored one. With no track data
            // the request goes on with just the name and account fields below.
            if (!String.IsNullOrEmpty(Cart.Payment.DebitCardPayment.TrackII))
            {
                pm.m_debitCard.TrackII = Cart.Payment.DebitCardPayment.TrackII;
                if (App.VerifyTrackII(pm.m_debitCard))
                {
                    pm.m_debitCard.ParseTrackII();
                }
                else
                {
                    App.MessageBoxShow("Card read error, track 2 not complete.");
                    return;
                }
            }
            pm.m_debitCard.FirstName = Cart.Payment.DebitCardPayment.FirstName;
            pm.m_debitCard.LastName = Cart.Payment.DebitCardPayment.LastName;
            pm.m_debitCard.Name = Cart.Payment.DebitCardPayment.Name;
            // The chained assignment copies the terminal's account number into both the outgoing
            // request and the cart's debit card record.
            pm.m_debitCard.Account = Cart.Payment.DebitCardPayment.Account = App.Ing.AccountNumber;
            pm.m_debitCard.EncryptedPin = App.Ing.GetEncryptedPin();
            pm.m_debitCard.KeySerialNumber = App.Ing.GetKeySerialNumber();
            // A fresh EST transaction is needed for its OrderId, and its TransactionId is used
            // later to record the response text and, on approval, the payment.
            var paymentTransactionCallResult = App.estClient.GetPaymentTransaction(Cart.TransactionCart.ContractId, EnumTransactionTypes.PaymentDebitCard, App.RegistrationAuthorization);
            if (paymentTransactionCallResult.Success)
            {
                pm.OrderId = paymentTransactionCallResult.OrderId;
            }
            else
            {
                App.MessageBoxShow("Unable to obtain new transaction order id.");
                UpdateStatus(String.Empty);
                return;
            }
            // The facility record fetched here is used only by the PayPros error window below,
            // which reads its first element.
            var location = App.estClient.GetLocations(new Guid[] { Cart.TransactionCart.LocationId }, true, false, EnumLocationTypes.Facility, App.RegistrationAuthorization);
            pm.Merchant = (comboProcessor.SelectedItem as _Processor).RetailToken;
            Cart.Payment.ProcessorId = (comboProcessor.SelectedItem as _Processor).ProcessorId;
            // The flag passed to SendDebitRequest is true only for a refund. The combo text must
            // match "Purchase" or "Refund" exactly to take either branch.
            if (comboTransactionType.Text == "Purchase")
            {
                pm.SendDebitRequest(false);
            }
            else if (comboTransactionType.Text == "Refund")
            {
                pm.SendDebitRequest(true);
            }
            // The response text is stored against the EST transaction before the result is
            // checked, so declines and errors are recorded too.
            App.estClient.UpdatePaymentStatus(paymentTransactionCallResult.TransactionId, pm.m_sResponseText, string.Empty, App.RegistrationAuthorization);
            App.MessageBoxShow(pm.m_sResponseText);
            // Only an approval fills Cart.Payment and marks the control as processed. The amount
            // stored is the amount sent, not an amount returned by the processor.
            if (pm.m_Response == ResponseType.Approved)
            {
                Cart.Payment.ContractId = Cart.TransactionCart.ContractId;
                Cart.Payment.DebitCardApproval = pm.m_sApprovalCode;
                Cart.Payment.DebitCardBalance = pm.Amount;
                Cart.Payment.DebitCardProcessed = true;
                Cart.Payment.EmployeeId = App.CurrentEmployee.EmployeeId;
                Cart.Payment.DebitCardTransaction = paymentTransactionCallResult.TransactionId;
                textboxDebitApproval.Text = pm.m_sApprovalCode;
                IsDebitCardProcessed = true;
                UpdateStatus(pm.m_sResponseText);
            }
            else
            {
                UpdateStatus(pm.m_sResponseText);
                // The PayPros error window opens only for an Error response on a None or PayPros
                // location. A plain decline shows just the status text.
                if (Cart.TransactionCart.Location.ProcessorType == EnumProcessorTypes.None || Cart.TransactionCart.Location.ProcessorType == EnumProcessorTypes.PayPros)
                {
                    if (pm.m_Response == ResponseType.Error)
                    {
                        PayproErrorWindow per = new PayproErrorWindow();
                        per.pm = pm;
                        per.Location = location[0];
                        per.Owner = App.GetTopParent(this);
                        per.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Starts an OpenEdge charge through the hosted payment page. It gets an EST transaction
        /// and keeps its ids in fields, builds an OpenEdge request for the chosen processor and
        /// terminal model, starts the polling timer and posts the request in the embedded browser.
        /// The outcome is handled later by ProcessHostedPageEvent. On failure the scan button is
        /// enabled again so the user can retry.
        /// </summary>
        private void ChargeOpenEdge()
        {
            try
            {
                // The button is disabled while the charge is in flight. DoEvents lets the disabled
                // state paint before the blocking service calls below.
                buttonScanIngenicoDebt.IsEnabled = false;
                App.DoEvents();

                _Processor proc = comboProcessor.SelectedItem as _Processor;
                Cart.Payment.ProcessorId = proc.ProcessorId;
                var paymentTransactionCallResult = App.estClient.GetPaymentTransaction(Cart.TransactionCart.ContractId, EnumTransactionTypes.PaymentDebitCard, App.RegistrationAuthorization);
                if (!paymentTransactionCallResult.Success)
                {
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow(App.GetTopParent(this), "Unable to obtain new transaction order id.");
                    buttonScanIngenicoDebt.IsEnabled = true;
                    App.DoEvents();
                    return;
                }
                // These ids are stored in fields because the result arrives later, in page events
                // and timer ticks, rather than in this call.
                LastPaymentTransactionId = paymentTransactionCallResult.TransactionId;

                var oe = new OpenEdge();
                oe.Merchant = proc.RetailToken;
                oe.OrderId = orderId = paymentTransactionCallResult.OrderId;
                oe.Amount = Convert.ToDecimal(doubleDBAmount.Value);
                oe.EntryMode = OpenEdge.EnumEntryMode.KEYED;
                oe.IsUsingHostedPage = true;

                // The location counts as Canadian if any of its addresses has a country that
                // starts with "CA" after upper-casing, for example "Canada" or "CAN". Addresses
                // with a null country are skipped.
                bool isInCanada = false;
                if (Cart.TransactionCart.Location.LocationInfo.Addresses != null)
                {
                    foreach (var add in Cart.TransactionCart.Location.LocationInfo.Addresses)
                    {
                        if (add.Country != null && add.Country.ToUpper().StartsWith("CA"))
                        {
                            isInCanada = true;
                            break;
                        }
                    }
                }

                // The IPP320 setting takes precedence over the generic Ingenico setting. With
                // neither setting on, PosDeviceModel keeps whatever default OpenEdge gives it.
                if (Settings.Default.HasIPP320)
                {
                    if (isInCanada)
                    {
                        oe.PosDeviceModel = OpenEdge.EnumPosDeviceModel.INGENICO_IPP320_CANADA;
                    }
                    else
                    {
                        oe.PosDeviceModel = OpenEdge.EnumPosDeviceModel.INGENICO_IPP320_USA;
                    }
                }
                else if (Settings.Default.HasIngenico)
                {
                    oe.PosDeviceModel = OpenEdge.EnumPosDeviceModel.INGENICO_ISC250;
                }

                // ServicePointManager's callback is process-wide, so this affects every later
                // HTTPS call in the application. The delegate accepts a server certificate only
                // when there are no SSL policy errors.
                System.Net.ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(
                    delegate (object certificateSender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; }
                );

                // The timer is created once and its Tick handler attached once, so repeated
                // charges do not add more handlers.
                if (hostedPageTimer == null)
                {
                    hostedPageTimer = new DispatcherTimer();
                    hostedPageTimer.Interval = new TimeSpan(0, 0, 5);
                    hostedPageTimer.Tick += HostedPageTimer_Tick;
                }

                // The poll starts before the request is sent. The page still gets checked every
                // five seconds if no load event reports the outcome.
                hostedPageTimer.Start();
                oe.SendDebitRequest(false);
                // The gateway URL is opened with the encoded parameters as post data and
                // OpenEdge's extra headers. The page then drives the terminal, and
                // ProcessHostedPageEvent reads its text.
                browserReceipt.Navigate(oe.GetUrlGateway(), "", oe.GetEncodedParameters(), OpenEdge.AdditionalHeaders);
            }
            catch (Exception ex)
            {
                // An exception anywhere above is logged and the scan button is enabled again so
                // the user can retry.
                App.LogError(ex);
                buttonScanIngenicoDebt.IsEnabled = true;
                App.DoEvents();
            }
        }

        /// <summary>
        /// Empties the approval, name, card number and expiry boxes. The card number box's Tag is
        /// also cleared so no earlier value stays attached to it.
        /// </summary>
        private void ClearFields()
        {
            textboxDebitApproval.Text = "";
            textboxDebitNameOnCard.Text = "";
            textboxDebitCardNumber.Text = "";
            textboxDebitCardNumber.Tag = null;
            textboxDebitExpDate.Text = "";
        }

        /// <summary>
        /// Writes the cart lines, a total and the amount to debit onto the terminal's receipt form.
        /// Line widths come from the terminal's column count. With FormColumns of 40, nCols is 39:
        /// descriptions fill 30 characters and amounts are padded to 8, giving 38-character lines.
        /// Padding never shortens text, so an amount longer than 8 characters widens its line.
        /// </summary>
        private void DisplayTransactions()
        {
            int nCols = App.Ing.FormColumns - 1;
            App.Ing.SetFontTypeface(13);

            UpdateStatus("Displaying transactions...");
            if (Cart.TransactionCart != null)
            {
                if (Cart.TransactionCart.PreviousTransactions != null)
                {
                    foreach (var ti in Cart.TransactionCart.PreviousTransactions)
                    {
                        // A description shorter than nCols - 9 is padded to that width, and a
                        // longer one is cut to it. With nCols of 39, a 35-character description
                        // keeps its first 30 characters.
                        App.Ing.DisplayText(String.Format("{0}{1}", ti.Description.Length < (nCols - 9) ? ti.Description.PadRight(nCols - 9) : ti.Description.Substring(0, (nCols - 9)), ti.Amount.ToString("C").PadLeft(8)));
                    }
                }
                if (Cart.TransactionCart.Transactions != null)
                {
                    foreach (var ti in Cart.TransactionCart.Transactions)
                    {
                        App.Ing.DisplayText(String.Format("{0}{1}", ti.Description.Length < (nCols - 9) ? ti.Description.PadRight(nCols - 9) : ti.Description.Substring(0, (nCols - 9)), ti.Amount.ToString("C").PadLeft(8)));
                    }
                    // The rule is FormColumns - 11 spaces followed by 10 dashes. With FormColumns
                    // of 40 that is 29 spaces and 10 dashes, so the dashes line up under the
                    // right-hand amount column.
                    App.Ing.DisplayText(String.Format("{0}{1}", String.Empty.PadLeft(App.Ing.FormColumns - 11, ' '), String.Empty.PadRight(10, '-')));
                    App.Ing.DisplayText(String.Format("Total:{0}", Cart.TransactionCart.TotalDue.ToString("C").PadLeft(nCols - 7)));
                }
                // The merchandise and tax summary is shown only when the cart has neither list of
                // transactions and still has a non-zero total. A cart with either list skips it.
                if (Cart.TransactionCart.PreviousTransactions == null && Cart.TransactionCart.Transactions == null && Cart.TransactionCart.TotalDue != 0)
                {
                    App.Ing.DisplayText(String.Format("{0}{1}", "Merchandise".PadRight(nCols - 9), Cart.TransactionCart.MerchandiseDue.ToString("C").PadLeft(8)));
                    App.Ing.DisplayText(String.Format("{0}{1}", "Sales Tax".PadRight(nCols - 9), Cart.TransactionCart.TaxDue.ToString("C").PadLeft(8)));
                    App.Ing.DisplayText(String.Format("{0}{1}", String.Empty.PadLeft(App.Ing.FormColumns - 11, ' '), String.Empty.PadRight(10, '-')));
                    App.Ing.DisplayText(String.Format("Total:{0}", Cart.TransactionCart.TotalDue.ToString("C").PadLeft(nCols - 7)));
                }
            }
            App.Ing.DisplayText(new string('-', nCols));
            // "Amount To Debt:" is padded to nCols - 17 characters, which is 22 when nCols is 39.
            // The shown amount comes from the amount box, the same value ChargeCard sends.
            App.Ing.DisplayText(String.Format("{0}{1}", "Amount To Debt:".PadRight(nCols - 17), ((double)doubleDBAmount.Value).ToString("C").PadLeft(8)));
        }

        /// <summary>
        /// Starts the PIN step. Pinpad events are enabled here, and the next pinpad key is handled
        /// by Ing_PinpadDataEvent.
        /// </summary>
        private void GetPinNumber()
        {
            UpdateStatus("Waiting for customer PIN entry...");
            App.Ing.EnablePinDataEvents(true);
            // The PIN prompt amount comes from Payment.DebitCardBalance, the value the amount box
            // is bound to.
            App.Ing.SetupMSRData(this.Payment.DebitCardBalance, true, true);
        }

        /// <summary>
        /// Each tick runs the same page checks as a completed navigation. This is how the control
        /// notices changes in page text that do not come with a new load.
        /// </summary>
        private void HostedPageTimer_Tick(object sender, EventArgs e)
        {
            ProcessHostedPageEvent();
        }

        /// <summary>
        /// Handles keys on the receipt form. Enter or F1 moves on to the swipe, and F2 or Cancel
        /// abandons the payment and returns the terminal to its welcome screen.
        /// </summary>
        private void Ing_FormDataEvent(object o, IngenicoEventArgs e)
        {
            switch (e.nKeyValue)
            {
                case (int)Ingenico.Ingenico.KEYNUMBER.FCT1:
                case (int)Ingenico.Ingenico.KEYNUMBER.ENTER:
                    // The swipe starts only from the first step. A second Enter after the swipe
                    // form is showing does not start the swipe again.
                    if (paymentProcessStep == PaymentProgress.ppDisplayAccountInfo)
                    {
                        paymentProcessStep = PaymentProgress.ppScanCard;
                        ScanDebitCard();
                    }
                    break;
                case (int)Ingenico.Ingenico.KEYNUMBER.FCT2:
                case (int)Ingenico.Ingenico.KEYNUMBER.CANCEL:
                    // Cancelling clears the card fields in the control, but the stored payment
                    // values are left as they are.
                    ClearFields();
                    UpdateStatus("Transaction cancelled by customer.");
                    ShowWelcome();
                    break;
            }
        }

        /// <summary>
        /// Handles the end of a swipe. Cancel keys abandon the payment. Any other key value is
        /// taken as a completed swipe: the card data is copied from the terminal into Cart.Payment,
        /// the card reader is turned off and the flow moves to PIN entry.
        /// </summary>
        private void Ing_MSRDataEvent(object o, IngenicoEventArgs e)
        {
            switch (e.nKeyValue)
            {
                case (int)Ingenico.Ingenico.KEYNUMBER.FCT2:
                case (int)Ingenico.Ingenico.KEYNUMBER.CANCEL:
                    App.Ing.EnableMSRDataEvents(false);
                    UpdateStatus("Transaction cancelled by customer.");
                    ShowWelcome();
                    break;
                default:
                    // The card number box shows a masked number of the first four digits, "...",
                    // and the last four digits, such as "4111...4444" for a 16-digit number.
                    // Accounts of 7 characters or fewer leave the box unchanged.
                    if (!String.IsNullOrEmpty(App.Ing.AccountNumber) && App.Ing.AccountNumber.Length > 7)
                    {
                        textboxDebitCardNumber.Text = String.Format("{0}...{1}", App.Ing.AccountNumber.Substring(0, 4), App.Ing.AccountNumber.Substring(App.Ing.AccountNumber.Length - 4, 4));
                    }
                    Cart.Payment.DebitCardPayment.Account = App.Ing.AccountNumber;
                    Cart.Payment.DebitCardPayment.ExpDate = App.Ing.ExpirationDate;
                    Cart.Payment.DebitCardPayment.FirstName = App.Ing.FirstName;
                    Cart.Payment.DebitCardPayment.LastName = App.Ing.LastName;
                    // Each name part is trimmed, but the outer Trim only removes spaces at the
                    // ends. A card with no middle initial therefore gets two spaces between the
                    // first and last names.
                    Cart.Payment.DebitCardPayment.Name = String.Format("{0} {1} {2}", String.IsNullOrEmpty(App.Ing.FirstName) ? string.Empty : App.Ing.FirstName.Trim(), String.IsNullOrEmpty(App.Ing.MiddleInitial) ? String.Empty : App.Ing.MiddleInitial.Trim(), String.IsNullOrEmpty(App.Ing.LastName) ? String.Empty : App.Ing.LastName.Trim()).Trim();
                    if (!String.IsNullOrEmpty(App.Ing.AccountNumber) && App.Ing.AccountNumber.Trim().Length > 7)
                    {
                        // FirstFour and LastFour are set only when the trimmed account is longer
                        // than 7 characters. Shorter accounts keep any earlier values.
                        Cart.Payment.DebitCardPayment.FirstFour = App.Ing.AccountNumber.Substring(0, 4);
                        Cart.Payment.DebitCardPayment.LastFour = App.Ing.AccountNumber.Substring(App.Ing.AccountNumber.Length - 4);
                    }
                    Cart.Payment.DebitCardPayment.TrackI = App.Ing.Track1Data;
                    Cart.Payment.DebitCardPayment.TrackII = App.Ing.Track2Data;
                    // Swipe events and the reader are turned off before the PIN prompt, so a
                    // second swipe cannot start the PIN step again.
                    App.Ing.EnableMSRDataEvents(false);
                    App.Ing.EnableMSR(false);
                    paymentProcessStep = PaymentProgress.ppGetPinNumber;
                    GetPinNumber();
                    break;
            }
        }

        /// <summary>
        /// Handles the PIN entry. Cancel keys abandon the payment. Any other key value is taken as
        /// an entered PIN, so the charge runs right away and the terminal then goes back to its
        /// welcome screen, whatever the result.
        /// </summary>
        private void Ing_PinpadDataEvent(object o, IngenicoEventArgs e)
        {
            switch (e.nKeyValue)
            {
                case (int)Ingenico.Ingenico.KEYNUMBER.FCT2:
                case (int)Ingenico.Ingenico.KEYNUMBER.CANCEL:
                    App.Ing.EnablePinDataEvents(false);
                    UpdateStatus("Transaction cancelled by customer.");
                    ShowWelcome();
                    break;
                default:
                    ChargeCard();
                    ShowWelcome();
                    break;
            }
        }

        /// <summary>
        /// Opens the terminal on the first use and attaches the form, swipe and PIN handlers just
        /// once. Each call then shows the receipt form with the cart lines and turns on only the
        /// form-key events, so the next step waits for Enter or F1 from the customer.
        /// </summary>
        private void OpenIngenico()
        {
            if (!bIngenico)
            {
                // If OpenAllDevices fails, bIngenico stays false and no handlers are attached. The
                // next click tries to open the devices again.
                bIngenico = App.Ing.OpenAllDevices();
                if (bIngenico)
                {
                    App.Ing.FormDataEvent += new Ingenico.Ingenico.IngenicoEventHandler(Ing_FormDataEvent);
                    App.Ing.MSRDataEvent += new Ingenico.Ingenico.IngenicoEventHandler(Ing_MSRDataEvent);
                    App.Ing.PinpadDataEvent += new Ingenico.Ingenico.IngenicoEventHandler(Ing_PinpadDataEvent);
                    App.Ing.EnableFormDataEvents(true);
                    App.Ing.EnablePinDataEvents(false);
                }
            }
            // Every successful call restarts the flow from the first step, even one that happens
            // partway through an earlier payment.
            if (bIngenico)
            {
                App.Ing.ClearScreen();
                App.Ing.DisplayForm((int)Ingenico.Ingenico.FORMNUMBER.FmtReceipt, App.Ing.GetFormName("Receipt"));
                paymentProcessStep = PaymentProgress.ppDisplayAccountInfo;
                DisplayTransactions();
                App.Ing.EnableFormDataEvents(true);
                App.Ing.EnableMSRDataEvents(false);
                App.Ing.EnablePinDataEvents(false);
                App.Ing.EnableMSR(false);
            }
        }

        /// <summary>
        /// Reads the hosted page's body text and decides whether the charge has finished. Known
        /// cancel, timeout and account-status messages stop the poll and enable the button again.
        /// When a "done" finish signal appears, the gateway is queried by order id and the result
        /// is recorded. Any page without the finish signal is shown as an error. States that are
        /// not final leave the timer running so a later tick checks again. Exceptions are logged
        /// and do not stop the timer.
        /// </summary>
        private void ProcessHostedPageEvent()
        {
            try
            {
                doc = (mshtml.HTMLDocument)browserReceipt.Document;
                // A page with no document or body yet is left for the next tick or load.
                if (doc != null && doc.body != null && doc.body.innerText != null)
                {
                    // On a cancelled payment the browser is cleared, the button enabled again and
                    // "Transaction Cancelled" recorded against the EST transaction.
                    if (doc.body.innerText.Contains("Function Canceled") || doc.body.innerText.Contains("Transaction Cancelled"))
                    {
                        hostedPageTimer.Stop();
                        browserReceipt.Navigate("About:blank", "", null, "");
                        buttonScanIngenicoDebt.IsEnabled = true;
                        App.estClient.UpdatePaymentStatus(LastPaymentTransactionId, "Transaction Cancelled", String.Empty,
                            App.RegistrationAuthorization);
                        Mouse.OverrideCursor = null;
                        App.MessageBoxShow("Transaction Cancelled.");
                    }
                    else if (doc.body.innerText.Contains("Remote Client Manager timeout"))
                    {
                        // A timeout stops the poll and tells the user to retry. Unlike the cancel
                        // and account-status branches, it records nothing with the EST service.
                        hostedPageTimer.Stop();
                        buttonScanIngenicoDebt.IsEnabled = true;
                        Mouse.OverrideCursor = null;
                        App.MessageBoxShow("Connection timed out, please retry.");
                    }
                    else if (doc.body.innerText.Contains("Account Status must match Prod Environment"))
                    {
                        // An account-status mismatch is recorded with the EST service and shown to
                        // the user, and then the poll stops.
                        hostedPageTimer.Stop();
                        buttonScanIngenicoDebt.IsEnabled = true;
                        Mouse.OverrideCursor = null;
                        App.estClient.UpdatePaymentStatus(LastPaymentTransactionId,
                            "Account Status does not match Production Environment.", String.Empty,
                            App.RegistrationAuthorization);
                        App.MessageBoxShow("Account Status does not match Production Environment.");
                    }
                    else
                    {
                        // The customer still has to swipe or insert the card, so the timer keeps
                        // running and a later tick checks the page again.
                        if (doc.body.innerText.Contains("Waiting on customer to insert or swipe card"))
                        {
                            //nothing to do
                        }
                        else
                        {
                            // Once the page is past the known messages, the finish signal decides
                            // what happens. Without it, the page text is treated as an error and
                            // shown below. When it exists but its value is not "done", nothing
                            // happens and polling goes on.
                            if (doc.getElementById("paymentFinishedSignal") != null)
                            {
                                if (Equals(doc.getElementById("paymentFinishedSignal").getAttribute("value", 0), "done"))
                                {
                                    // Queries the gateway for the purchase with the stored order
                                    // id instead of reading the result from the page, so the
                                    // recorded outcome comes from OpenEdge itself.
                                    OpenEdge oe = new OpenEdge();
                                    oe.Merchant = (comboProcessor.SelectedItem as _Processor).RetailToken;
                                    oe.ChargeType = OpenEdge.EnumChargeType.DEBIT_CARD_QUERY_PURCHASE;
                                    oe.OrderId = orderId;
                                    oe.ProcessResponse();
                                    if (oe.m_Response != ResponseType.Error && !String.IsNullOrEmpty(oe.m_sResponseText))
                                    {
                                        // A "transaction does not exist" reply in either the
                                        // response text or the full response means the gateway has
                                        // not recorded the order yet, so the poll keeps going. An
                                        // empty response text also falls through without action.
                                        if (!oe.m_sResponseText.Contains("Invalid Reference Error: Transaction does not exist") && !oe.FullResponse.Contains("Invalid Reference Error: Transaction does not exist") )
                                        {
                                            hostedPageTimer.Stop();
                                            // The poll stops before anything is recorded, so a
                                            // later tick cannot record the same result twice. The
                                            // processor's transaction id is stored whether the
                                            // charge was approved or not.
                                            App.estClient.UpdateProcessorTransactionId(LastPaymentTransactionId, oe.TransId,
                                                App.RegistrationAuthorization);
                                            // If EST rejects the status update, the user is warned
                                            // and the cart is not updated, even when the gateway
                                            // approved the charge.
                                            if (
                                                !App.estClient.UpdatePaymentStatus(LastPaymentTransactionId,
                                                    oe.m_sResponseText, oe.m_AvsResult.ToString(),
                                                    App.RegistrationAuthorization).Success)
                                            {
                                                Mouse.OverrideCursor = null;
                                                App.MessageBoxShow(
                                                    "Unable to record payment in Storage Commander, please try again or contact Technical Support.");
                                            }
                                            else if (oe.m_Response == ResponseType.Approved)
                                            {
                                                // Copies the approval, amount and card details from
                                                // the gateway reply into Cart.Payment, stamps it
                                                // with the current employee and the EST transaction,
                                                // and then locks the amount box and the card number
                                                // box.
                                                Cart.Payment.ContractId = Cart.TransactionCart.ContractId;
                                                Cart.Payment.DebitCardApproval = oe.m_sApprovalCode;
                                                Cart.Payment.DebitCardBalance = oe.Amount;
                                                Cart.Payment.DebitCardProcessed = true;
                                                Cart.Payment.EmployeeId = App.CurrentEmployee.EmployeeId;
                                                Cart.Payment.DebitCardTransaction = LastPaymentTransactionId;
                                                Cart.Payment.DebitCardPayment.Name = oe.m_creditCard.Name;
                                                Cart.Payment.DebitCardPayment.FirstName = oe.m_creditCard.FirstName;
                                                Cart.Payment.DebitCardPayment.LastName = oe.m_creditCard.LastName;
                                                // FirstFour keeps at most the first four characters,
                                                // and LastFour keeps at most the last four. Shorter
                                                // values are used as they are.
                                                Cart.Payment.DebitCardPayment.FirstFour = oe.m_creditCard.FirstFour.Length > 4
                                                    ? oe.m_creditCard.FirstFour.Substring(0, 4)
                                                    : oe.m_creditCard.FirstFour;
                                                Cart.Payment.DebitCardPayment.LastFour = oe.m_creditCard.LastFour.Length > 4
                                                    ? oe.m_creditCard.LastFour.Substring(oe.m_creditCard.LastFour.Length - 4)
                                                    : oe.m_creditCard.LastFour;
                                                // The stored account is only the first four and last
                                                // four digits joined, for example "4111" and "1111"
                                                // give "41111111". The full number is not kept here.
                                                Cart.Payment.DebitCardPayment.Account = Cart.Payment.DebitCardPayment.FirstFour +
                                                                                        Cart.Payment.DebitCardPayment.LastFour;
                                                Cart.Payment.DebitCardPayment.ReceiptInfo = oe.m_creditCard.ReceiptInfo;
                                                Cart.Payment.DebitCardPayment.CardTypeFromDevice = (ESTServices.CardType)oe.m_creditCard.CardTypeFromDevice;
                                                // A three-character expiry gets a leading zero, so
                                                // "925" becomes "0925". Other lengths are kept as
                                                // they are.
                                                Cart.Payment.DebitCardPayment.ExpDate = ((!String.IsNullOrEmpty(oe.m_creditCard.ExpDate)) && (oe.m_creditCard.ExpDate.Length == 3))
                                                    ? "0" + oe.m_creditCard.ExpDate
                                                    : oe.m_creditCard.ExpDate;
                                                Cart.Payment.DebitCardPayment.Zip = oe.m_creditCard.Zip;
                                                Cart.Payment.DebitCardPayment.Address = oe.m_creditCard.Address;
                                                textboxDebitCardNumber.Text = String.Format("{0}...{1}",
                                                    Cart.Payment.DebitCardPayment.FirstFour, Cart.Payment.DebitCardPayment.LastFour);
                                                textboxDebitCardNumber.IsEnabled = false;
                                                if (!String.IsNullOrEmpty(oe.PayerIdentifier))
                                                {
                                                    Cart.Payment.DebitCardPayment.PayerIdentifierToken = oe.PayerIdentifier;
                                                }
                                                doubleDBAmount.IsReadOnly = true;
                                                // The enclosing MoneyControl, if there is one, has
                                                // its debit card checkbox disabled so the approved
                                                // debit payment cannot be switched off.
                                                MoneyControl mc = App.GetTopParent(this, typeof(MoneyControl)) as MoneyControl;
                                                if (mc != null)
                                                {
                                                    mc.checkDebitCard.IsEnabled = false;
                                                }
                                            }
                                            else
                                            {
                                                // A decline re-enables the scan button and shows the
                                                // gateway's response text, after the status has
                                                // already been recorded above.
                                                buttonScanIngenicoDebt.IsEnabled = true;
                                                hostedPageTimer.Stop();
                                                Mouse.OverrideCursor = null;
                                                App.MessageBoxShow(App.GetTopParent(this),
                                                    String.Format("Unable to process with OpenEdge: {0}",
                                                        oe.m_sResponseText));
                                            }
                                        }
                                    }
                                    else if (oe.m_Response == ResponseType.Error)
                                    {
                                        // A gateway error is recorded with EST as "Unable to
                                        // process with OpenEdge" followed by the response text.
                                        // The user is shown the page's current text rather than
                                        // the gateway message.
                                        hostedPageTimer.Stop();
                                        buttonScanIngenicoDebt.IsEnabled = true;
                                        App.estClient.UpdatePaymentStatus(LastPaymentTransactionId,
                                            String.Format("Unable to process with OpenEdge: {0}",
                                                oe.m_sResponseText), String.Empty, App.RegistrationAuthorization);
                                        App.MessageBoxShow(((mshtml.HTMLDocument)browserReceipt.Document).body.innerText);
                                        Mouse.OverrideCursor = null;
                                    }
                                }
                            }
                            else
                            {
                                // A page with no finish signal and none of the known messages is
                                // taken as a failure. Its text is shown to the user and the scan
                                // button is enabled again.
                                hostedPageTimer.Stop();
                                Mouse.OverrideCursor = null;
                                App.MessageBoxShow(doc.body.innerText);
                                buttonScanIngenicoDebt.IsEnabled = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Returns the terminal to its welcome screen, closes its devices and detaches this
        /// control's handlers. bIngenico is cleared first, so the next OpenIngenico reopens the
        /// devices and attaches the handlers again. It does nothing when the terminal is not open.
        /// </summary>
        private void ResetIngenico()
        {
            try
            {
                if (bIngenico)
                {
                    // The welcome form has to be shown before the devices close, while the
                    // terminal can still take display commands.
                    ShowWelcome();
                    bIngenico = false;
                    App.Ing.CloseAllDevices();
                    App.Ing.FormDataEvent -= new Ingenico.Ingenico.IngenicoEventHandler(Ing_FormDataEvent);
                    App.Ing.MSRDataEvent -= new Ingenico.Ingenico.IngenicoEventHandler(Ing_MSRDataEvent);
                    App.Ing.SigcapDataEvent -= new Ingenico.Ingenico.IngenicoEventHandler(Ing_FormDataEvent);
                    App.Ing.PinpadDataEvent -= new Ingenico.Ingenico.IngenicoEventHandler(Ing_PinpadDataEvent);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Shows the debit swipe form and turns on the card reader. Swipe events and form-key
        /// events are both enabled, so the customer can either swipe or cancel from this screen.
        /// </summary>
        private void ScanDebitCard()
        {
            UpdateStatus("Waiting for card scan...");
            App.Ing.DisplayForm((int)Ingenico.Ingenico.FORMNUMBER.FmtSwipeDB, App.Ing.GetFormName("SwipeDB"));
            App.Ing.EnableMSR(true);
            App.Ing.EnableFormDataEvents(true);
            App.Ing.EnableMSRDataEvents(true);
        }

        /// <summary>
        /// Puts the terminal back on its welcome screen and turns off form keys, PIN events and the
        /// card reader. Swipe events are not turned off here.
        /// </summary>
        private void ShowWelcome()
        {
            App.Ing.DisplayForm((int)Ingenico.Ingenico.FORMNUMBER.FmtWelcome, App.Ing.GetFormName("Welcome"));
            App.Ing.EnableFormDataEvents(false);
            App.Ing.EnablePinDataEvents(false);
            App.Ing.EnableMSR(false);
        }

        /// <summary>
        /// DoEvents lets the new status text paint before the blocking terminal or service calls
        /// that usually follow.
        /// </summary>
        private void UpdateStatus(string sText)
        {
            textStatus.Text = sText;
            App.DoEvents();
        }

        /// <summary>
        /// Selects the first transaction type, then sets up the processor combo. The selection
        /// panel is shown only when there is more than one processor, and a location without a
        /// processor list gets one built from its processor type. It also creates the reset timer
        /// when not in design mode. Any exception closes an open terminal and is logged.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                comboTransactionType.SelectedIndex = 0;

                PanelProcessorSelection.Visibility = System.Windows.Visibility.Collapsed;
                if (this.Cart != null && this.Cart.TransactionCart != null && this.Cart.TransactionCart.Location != null)
                {
                    // Only a location whose processor type is not None gets a one-item processor
                    // list filled in. A None location keeps its empty or missing list.
                    if (this.Cart.TransactionCart.Location.Processors == null || this.Cart.TransactionCart.Location.Processors.Length == 0)
                    {
                        if (this.Cart.TransactionCart.Location.ProcessorType != EnumProcessorTypes.None)
                        {
                            this.Cart.TransactionCart.Location.Processors = new _Processor[] { App.GetProcessorFromLocation(this.Cart.TransactionCart.Location) };
                        }
                    }
                    if (comboProcessor.Items != null)
                    {
                        // With several processors, the one whose description matches the
                        // DefaultProcessor setting is preferred. With a blank setting, or with no
                        // match, the first item is used.
                        if (comboProcessor.Items.Count > 1)
                        {
                            PanelProcessorSelection.Visibility = System.Windows.Visibility.Visible;
                            if (String.IsNullOrEmpty(Settings.Default.DefaultProcessor))
                            {
                                comboProcessor.SelectedIndex = 0;
                            }
                            else
                            {
                                // The loop does not stop at a match, so if several processors
                                // share the description the last one assigned wins.
                                foreach (_Processor proc in comboProcessor.Items)
                                {
                                    if (proc.Description == Settings.Default.DefaultProcessor)
                                    {
                                        comboProcessor.SelectedValue = proc.Description;
                                    }
                                }
                                // The first processor is used when the matching description did
                                // not select anything.
                                if (comboProcessor.SelectedValue == null)
                                {
                                    comboProcessor.SelectedIndex = 0;
                                }
                            }
                        }
                        else if (comboProcessor.Items.Count == 1)
                        {
                            comboProcessor.SelectedIndex = 0;
                        }
                    }
                }
                // Designers load the control too, so the timer is created only when the control is
                // actually running.
                if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
                {
                    if (_timer == null)
                    {
                        _timer = new DispatcherTimer();
                        _timer.Interval = new TimeSpan(0, 0, 1);
                        _timer.Tick += _timer_Tick;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any open terminal is reset before the flag is cleared, so a failed load does not
                // leave the devices open with handlers attached.
                if (bIngenico)
                {
                    ResetIngenico();
                }
                bIngenico = false;
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Turns off the card reader and all terminal events before ResetIngenico closes the
        /// devices, so no device event reaches the control after it has left the visual tree.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (bIngenico)
                {
                    App.Ing.EnableMSR(false);
                    App.Ing.EnableFormDataEvents(false);
                    App.Ing.EnablePinDataEvents(false);
                    App.Ing.EnableMSRDataEvents(false);
                    ResetIngenico();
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
