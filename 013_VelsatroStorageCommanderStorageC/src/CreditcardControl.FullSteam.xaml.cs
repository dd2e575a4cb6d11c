/*
 * Runs one card payment through a payment terminal for the cart shown in this control, or
 * tokenizes the card when charging isn't allowed. It first reserves a payment transaction and
 * order id on the server, then reads the processor from the combo box and the terminal id from
 * settings. With those it configures a StorageCommanderPay object and calls either SendSaleRequest
 * or GenerateToken. If a charge returns no processor transaction id, it waits, asks the payment
 * gateway's transaction API about the order, and acts on the reported status. It then records the
 * processor id, handles the response type (filling the cart, re-enabling buttons or showing a
 * declined receipt), and clears bScPayTerminalProcessing on every exit path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Velsatro.Financial.Processing;
using Velsatro.Interact.Gates;
using Velsatro.Ingenico;
using Velsatro.Web.Security;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Threading;
using System.Net.Http;
using Newtonsoft.Json;
using CardType = Velsatro.StorageCommander.ConfigurationManager.ESTServices.CardType;
using static Velsatro.StorageCommander.StorageCommanderV5.App;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for CreditcardControl.xaml
    /// </summary>
    public partial class CreditcardControl : UserControl
    {
        /// <summary>
        /// Runs on the calling thread from start to finish. The terminal call, the one-second sleep
        /// and the HTTP lookup all block while they run. Each early return sets
        /// bScPayTerminalProcessing back to false before leaving.
        /// </summary>
        private void ChargeFullSteam()
        {
            try
            {
                // Marks a terminal payment as in progress. Every return below resets it, and so
                // does the final assignment after the outer catch.
                bScPayTerminalProcessing = true;
                if (App.IsDebug)
                {
                    App.Log("Started ChargeFullSteam()");
                }

                bool success = false;
                FullsteamPayJson.TransactionDetailsResponse tResponse = null;

                // disable button
                buttonScanIngenico.IsEnabled = false;
                bNorlaraWasDisabled = false;

                // Reserves the server-side payment transaction before anything touches the
                // terminal. AllowCardCharge selects a POS transaction type when true and ACH
                // receipt tracking when false. The returned TransactionId and OrderId drive the
                // rest of the method.
                Response_PayTran pt = App.estClient.GetPaymentTransaction(Cart.TransactionCart.ContractId
                    , (AllowCardCharge ? EnumTransactionTypes.POS : EnumTransactionTypes.ACHReceiptTracking), App.RegistrationAuthorization);
                // Without an order id the terminal request can't be labeled, so the method stops
                // here and re-enables the scan button.
                if (pt.Success == false)
                {

                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow(App.GetTopParent(this), "Unable to obtain new transaction order id.");
                    buttonScanIngenico.IsEnabled = true;
                    bScPayTerminalProcessing = false;
                    return;
                }
                // Kept in a field because it is used later for the processor-id update, the cart's
                // CreditCardTransaction and the declined-notice call.
                LastPaymentTransactionId = pt.TransactionId;


                if (App.IsDebug)
                {
                    App.Log("GetPaymentTransaction() successful");
                }

                // The processor comes from the combo box selection. An empty selection or an item
                // of another type gives null and ends the attempt.
                _Processor p = comboProcessor.SelectedItem as _Processor;
                if (p == null)
                {
                    Mouse.OverrideCursor = null;
                    buttonScanIngenico.IsEnabled = true;
                    App.MessageBoxShow("The processor information was not loaded.  Please check the processor settings in the facility setup. (CC-OE)");
                    bScPayTerminalProcessing = false;
                    return;
                }
                // The processor id goes on the cart before the terminal is contacted, so it is
                // already set whatever the outcome.
                Cart.Payment.ProcessorId = p.ProcessorId;

                if (App.IsDebug)
                {
                    App.Log(String.Format("ProcessorID: {0:D}. TransactionID: {1:D}. OrderId: {2}.", p.ProcessorId, pt.TransactionId, pt.OrderId));
                }

                Velsatro.Financial.Processing.StorageCommanderPay cayan = new Velsatro.Financial.Processing.StorageCommanderPay();
                // The chained assignment stores the same decimal amount in dAmountAttempted and
                // cayan.Amount. The Declined branch uses dAmountAttempted to restore the amount
                // later.
                dAmountAttempted = cayan.Amount = System.Convert.ToDecimal(doubleCCAmount.Value); cayan.OrderId = pt.OrderId;
                // orderId is copied to a field. The gateway lookup needs it to be greater than
                // zero and puts it at the end of the lookup address.
                orderId = cayan.OrderId;
                cayan.LanguagePreferenceMerchant = Location.DefaultCulture;
                cayan.IsUsingDevice = true;
                cayan.IsManualEntryRequired = true;
                cayan.AllowDuplicateTransactions = Properties.Settings.Default.DisableDuplicateCardDetection;
                cayan.IsCvvPromptDisabled = Properties.Settings.Default.DisableCvvPromptOnTerminal;

                int terminalId = 0;
                // An empty setting leaves terminalId at 0. A numeric string such as "12" gives 12.
                // A non-numeric string makes Convert.ToInt32 throw, which the outer catch handles.
                if (!string.IsNullOrEmpty(Properties.Settings.Default.TerminalID))
                {
                    terminalId = Convert.ToInt32(Properties.Settings.Default.TerminalID);
                }
                // Zero means no usable terminal id, whether the setting was empty or literally
                // "0". In that case the user is asked to set it.
                if (terminalId == 0)
                {
                    App.MessageBoxShow("Please enter the Terminal ID for your Ingenico device in the Hardware window and try again");
                    buttonScanIngenico.IsEnabled = true;
                    bScPayTerminalProcessing = false;
                    return;
                }
                // Authentication uses the selected processor's merchant id together with the
                // terminal id.
                cayan.SetAuthenticationData(p.MerchantId, terminalId);

                if (p.MerchantId == "StorageCommander-TestMerchant")
                {
                    cayan.IsDebug = true;
                }
                cayan.IsDebug = App.IsDebug;

                if (App.IsDebug)
                {
                    App.Log(String.Format("Debug = {0}. AllowCardCharge = {1}", cayan.IsDebug, AllowCardCharge));
                }


                // When charging is allowed, billing fields are copied from the form and a sale is
                // sent. Otherwise the card is only tokenized, and the branch below requires all
                // three billing fields first.
                if (AllowCardCharge)
                {
                    cayan.m_creditCard.Address = textboxCCBilingAddress.Text;
                    cayan.m_creditCard.Zip = textboxCCBillZip.Text;
                    cayan.m_creditCard.Name = textboxCCNameOnCard.Text;

                    if (App.IsDebug)
                    {
                        App.Log(String.Format("Starting SendSaleRequest()"));
                    }

                    // This blocks until the terminal and processor finish. Afterwards
                    // cayan.m_Response, m_sResponseText and TransId hold the outcome that the rest
                    // of the method reads.
                    cayan.SendSaleRequest();

                    if (App.IsDebug)
                    {
                        App.Log(String.Format("SendSaleRequest() finished."));
                    }

                }
                else
                {
                    // check if name, zip, address is set. Check within cayan component will happen whether generating or processing a sale, so throw error
                    if (string.IsNullOrEmpty(textboxCCBilingAddress.Text) || (string.IsNullOrEmpty(textboxCCBillZip.Text) || (string.IsNullOrEmpty(textboxCCNameOnCard.Text))))
                    {
                        // Clears the processing flag on return. The scan button, disabled above,
                        // is enabled again on this return.
                        App.MessageBoxShow("The Name on Card, ZIP code, and address are required for a credit card to be tokenized. Please ensure all fields are entered before proceeding", "Missing Values", MessageBoxButton.OK, MessageBoxImage.Error);
                        buttonScanIngenico.IsEnabled = true;
                        bScPayTerminalProcessing = false;
                        return;
                    }

                    // These are the same three billing fields the sale branch sets, copied only
                    // after the emptiness check above has passed.
                    cayan.m_creditCard.Address = textboxCCBilingAddress.Text;
                    cayan.m_creditCard.Zip = textboxCCBillZip.Text;
                    cayan.m_creditCard.Name = textboxCCNameOnCard.Text;

                    if (App.IsDebug)
                    {
                        App.Log(String.Format("Starting GenerateToken()"));
                    }

                    // Tokenizing doesn't go into the lookup below, because that lookup needs
                    // AllowCardCharge to be true. A token run always continues through the else
                    // branch that sets success.
                    cayan.GenerateToken();
                    if (App.IsDebug)
                    {
                        App.Log(String.Format("GenerateToken() finished."));
                    }
                }

                if (App.IsDebug)
                {
                    
                    App.Log(String.Format("Finshed SendSaleRequest() or GenerateToken(). Result: {0}. ProcTID: {1}", cayan.m_Response, cayan.TransId));
                }

                // this might be empty even if the sale went through, so wait briefly and retrieve the transaction from Fullsteam
                if (string.IsNullOrEmpty(cayan.TransId) && AllowCardCharge && orderId > 0)
                {
                    if (App.IsDebug)
                    {
                        App.Log("TransId is null or empty. Attempting to retrieve information from Fullsteam");
                    }

                    // Lookup credentials are sent as request headers, next to the merchant
                    // reported by the payment object.
                    string fullsteamUser = "YOUR_FULLSTEAM_USERNAME";
                    string fullsteamPass;
                    // The lookup address ends with the order id, so the gateway finds the
                    // transaction by the request id sent with the sale.
                    string fullsteamTransactionAPI = $"https://api.fullsteampay.net/api/transaction/requestId/{orderId.ToString()}";

                    #region Set Fullsteam API Info
                    // Debug mode switches both the password and the host to a separate test
                    // endpoint. Otherwise the production host is used.
                    if (App.IsDebug)
                    {
                        fullsteamPass = "YOUR_FULLSTEAM_UAT_PASSWORD";
                        fullsteamTransactionAPI = $"https://api-ext.fullsteampay.net/api/transaction/requestId/{orderId.ToString()}";
                    }
                    else
                    {
                        fullsteamPass = "YOUR_FULLSTEAM_PASSWORD";
                        fullsteamTransactionAPI = $"https://api.fullsteampay.net/api/transaction/requestId/{orderId.ToString()}";
                    }
                    #endregion

                    try
                    {
                        // Pauses one second before the lookup, which gives the gateway time to
                        // record the transaction.
                        System.Threading.Thread.Sleep(1000);
                        HttpClient client = new HttpClient();
                        client.DefaultRequestHeaders.Add("Username", fullsteamUser);
                        client.DefaultRequestHeaders.Add("Password", fullsteamPass);
                        client.DefaultRequestHeaders.Add("Merchant", cayan.Merchant);
                        // .Result blocks until the HTTP response arrives. A network failure
                        // surfaces here as an exception and is handled by the inner catch below.
                        HttpResponseMessage Res = client.GetAsync(fullsteamTransactionAPI).Result;
                        if (Res != null)
                        {
                            // The body is read as a string and deserialized whatever the HTTP
                            // status code. The null checks that follow decide whether the result
                            // can be used.
                            tResponse = JsonConvert.DeserializeObject < FullsteamPayJson.TransactionDetailsResponse>(Res.Content.ReadAsStringAsync().Result);
                            if (tResponse != null)
                            {
                                if (tResponse.Transaction != null)
                                {
                                    if (tResponse.Transaction.TransactionId != null)
                                    {
                                        // An id of 0 or less falls to the "missing" log branch.
                                        // Only a positive id replaces cayan.TransId.
                                        if (tResponse.Transaction.TransactionId > 0)
                                        {
                                            // From here on TransId holds the gateway's id, even
                                            // for statuses that change nothing else. The "UNKNOWN"
                                            // fallback below then doesn't apply.
                                            cayan.TransId = tResponse.Transaction.TransactionId.ToString();
                                            if (tResponse.Transaction.Status != null)
                                            {
                                                // Because of this check, a negative status goes to
                                                // the "not set" log branch and skips the switch.
                                                if (tResponse.Transaction.Status >= 0)
                                                {
                                                    if (App.IsDebug)
                                                    {
                                                        App.Log(String.Format("Transaction Detail Response Status: {0}", tResponse.Transaction.Status));
                                                    }
                                                    // Statuses 0 and 1 turn the result into an Error
                                                    // with a retry message, which the Error branch
                                                    // below shows to the user.
                                                    // Statuses 2, 3 and 4 show their message and return
                                                    // before the ProcTID update, so no processor id is
                                                    // stored for those orders. Status 5 fills the cart
                                                    // like the Approved branch below. Statuses 6, 7 and
                                                    // any other value change nothing.
                                                    switch (tResponse.Transaction.Status)
                                                    {
                                                        case 0:
                                                        case 1:
                                                            // success is set to true so that the response switch
                                                            // after the processor-id update runs and shows the
                                                            // Error branch with the retry text set just below.
                                                            cayan.m_Response = Velsatro.Financial.Processing.ResponseType.Error;
                                                            cayan.m_sResponseText = "Transaction failed in SC Pay. Please retry payment.";
                                                            success = true;
                                                            buttonScanIngenico.IsEnabled = true;
                                                            break;
                                                        case 2:
                                                            App.MessageBoxShow("The credit card has been authorized for the requested amount. The card has likely not been charged yet. \n" +
                                        "Please check your Merchant Track portal before attempting another transaction with this card", "Authorization", MessageBoxButton.OK, MessageBoxImage.Warning);
                                                            bScPayTerminalProcessing = false;
                                                            return;
                                                        case 3:
                                                            App.MessageBoxShow("This transaction has already been partially voided in SC Pay. Please check your Merchant Track Portal before attempting another charge to this card", "Payment Voided", MessageBoxButton.OK, MessageBoxImage.Error);
                                                            bScPayTerminalProcessing = false;
                                                            return;
                                                        case 4:
                                                            App.MessageBoxShow("This transaction has already been voided in SC Pay. Please try processing the payment again", "Payment Voided", MessageBoxButton.OK, MessageBoxImage.Error);
                                                            bScPayTerminalProcessing = false;
                                                            return;
                                                        case 5:
                                                            if (App.IsDebug)
                                                            {
                                                                App.Log("Found successful transaction in Fullsteam");
                                                            }
                                                            // In this branch success stays false, so the
                                                            // response switch below is skipped. The cart is
                                                            // filled here from the gateway's data instead, and
                                                            // no "Approved" message box appears.
                                                            Cart.Payment.ContractId = Cart.TransactionCart.ContractId;
                                                            // Falls back to the literal "Approved" when the
                                                            // gateway returns no auth code.
                                                            Cart.Payment.CreditCardApproval = (String.IsNullOrEmpty(tResponse.Transaction.AuthCode) ? "Approved" : tResponse.Transaction.AuthCode);
                                                            // The balance comes from the gateway's total amount,
                                                            // not from the amount entered. .Value throws if
                                                            // TotalAmount is null, which the inner catch then
                                                            // handles.
                                                            Cart.Payment.CreditCardBalance = tResponse.Transaction.TotalAmount.Value;
                                                            Cart.Payment.CreditCardProcessed = true;
                                                            Cart.Payment.EmployeeId = App.CurrentEmployee.EmployeeId;
                                                            Cart.Payment.CreditCardPayment.Name = cayan.m_creditCard.Name;
                                                            Cart.Payment.CreditCardPayment.FirstName = cayan.m_creditCard.FirstName;
                                                            Cart.Payment.CreditCardPayment.LastName = cayan.m_creditCard.LastName;
                                                            // Keeps at most four characters. For example,
                                                            // "411111" becomes "4111" and "4111" stays as it is.
                                                            Cart.Payment.CreditCardPayment.FirstFour = (cayan.m_creditCard.FirstFour.Length > 4 ? cayan.m_creditCard.FirstFour.Substring(0, 4) : cayan.m_creditCard.FirstFour);
                                                            // A masked "****" prefix is blanked, so only the
                                                            // last four digits go into Account.
                                                            if (Cart.Payment.CreditCardPayment.FirstFour == "****")
                                                            {
                                                                Cart.Payment.CreditCardPayment.FirstFour = string.Empty;
                                                            }
                                                            Cart.Payment.CreditCardPayment.LastFour = tResponse.Transaction.AccountLast4;
                                                            // Account is the prefix and the last four joined
                                                            // together. For example, "" plus "1234" gives
                                                            // "1234", and "4111" plus "1234" gives "41111234".
                                                            Cart.Payment.CreditCardPayment.Account = Cart.Payment.CreditCardPayment.FirstFour + Cart.Payment.CreditCardPayment.LastFour;
                                                            Cart.Payment.CreditCardPayment.ReceiptInfo = cayan.m_creditCard.ReceiptInfo;
                                                            Cart.Payment.CreditCardTransaction = LastPaymentTransactionId;
                                                            if (tResponse.Transaction.PaymentMethod != null)
                                                            {
                                                                // Gateway payment method codes 1 to 4 map to named
                                                                // card types, and 0 or 5 to 9 map to Unknown. Any
                                                                // other code leaves CardTypeFromDevice unchanged.
                                                                switch (tResponse.Transaction.PaymentMethod)
                                                                {
                                                                    case 1: //Visa
                                                                        Cart.Payment.CreditCardPayment.CardTypeFromDevice = CardType.Visa;
                                                                        break;
                                                                    case 2: //MasterCard
                                                                        Cart.Payment.CreditCardPayment.CardTypeFromDevice = CardType.MasterCard;
                                                                        break;
                                                                    case 3:
                                                                        Cart.Payment.CreditCardPayment.CardTypeFromDevice = CardType.Discover;
                                                                        break;
                                                                    case 4:
                                                                        Cart.Payment.CreditCardPayment.CardTypeFromDevice = CardType.AmericanExpress;
                                                                        break;
                                                                    case 0:
                                                                    case 5:
                                                                    case 6:
                                                                    case 7:
                                                                    case 8:
                                                                    case 9:
                                                                        Cart.Payment.CreditCardPayment.CardTypeFromDevice = CardType.Unknown;
                                                                        break;
                                                                    default:
                                                                        break;
                                                                }
                                                            }
                                                            // The expiry comes from the form's text box, not
                                                            // from the device data used in the Approved branch.
                                                            Cart.Payment.CreditCardPayment.ExpDate = textboxExpDate.Text;
                                                            Cart.Payment.CreditCardPayment.Zip = cayan.m_creditCard.Zip;
                                                            Cart.Payment.CreditCardPayment.Address = cayan.m_creditCard.Address;
                                                            bCreditCardProcessed = true;
                                                            SetCardImage(cayan.m_creditCard.CardTypeFromDevice.ToString());
                                                            // PayerIdentifierToken if tokenized, not found in charges above this point in the code
                                                            Cart.Payment.CreditCardPayment.PayerIdentifierToken = String.Empty;

                                                            // The autopay setup isn't done on this path, so a
                                                            // checked auto-bill box only produces a warning.
                                                            if (checkAutoBill.IsChecked == true)
                                                            {
                                                                App.MessageBoxShow("Card charged successfully, but the card was unable to be set as autopay.\nPlease add the card through the autopay setup area in the Contract Details Window", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
                                                            }

                                                            // lock the amount edit box
                                                            doubleCCAmount.IsReadOnly = true;

                                                            // Looks for an enclosing MoneyControl. If one is
                                                            // found, its credit-card option is disabled so the
                                                            // payment type can't change after the charge.
                                                            MoneyControl _parentM4 = App.GetTopParent(this, typeof(MoneyControl)) as MoneyControl;
                                                            if (_parentM4 != null)
                                                                _parentM4.checkCreditCard.IsEnabled = false;

                                                            // All three scan buttons are disabled so the same
                                                            // cart can't be charged a second time.
                                                            buttonScanIngenico.IsEnabled = false;
                                                            buttonScanIPP320.IsEnabled = false;
                                                            buttonScanPAX.IsEnabled = false;
                                                            // Lets pending UI updates run before the cursor is
                                                            // reset.
                                                            App.DoEvents();
                                                            Mouse.OverrideCursor = null;
                                                            break;
                                                        case 6:
                                                        case 7:
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                }
                                                else
                                                {
                                                    // Reached for a negative status. The lookup address
                                                    // is logged to help trace the request.
                                                    App.LogError("Error while checking transaction with Fullsteam: The transaction status was not set in the transaction details response.", true);
                                                    App.Log(fullsteamTransactionAPI);
                                                }
                                            }
                                            else
                                            {
                                                App.LogError("Error while checking transaction with Fullsteam: The transaction status was missing in the transaction details response.", true);
                                                App.Log(fullsteamTransactionAPI);
                                            }
                                        }
                                        else
                                        {
                                            App.LogError("Error while checking transaction with Fullsteam: The transaction ID was missing in the transaction details response.", true);
                                            App.Log(fullsteamTransactionAPI);
                                        }
                                    }
                                    else
                                    {
                                        App.LogError("Error while checking transaction with Fullsteam: The transaction ID was not set in the transaction details response.", true);
                                        App.Log(fullsteamTransactionAPI);
                                    }
                                }
                                else
                                {
                                    App.LogError("Error while checking transaction with Fullsteam: The transaction details transaction was not set in the transaction details response.", true);
                                    App.Log(fullsteamTransactionAPI);
                                }
                            }
                            else
                            {
                                App.LogError("Error while checking transaction with Fullsteam: the transaction details object was not set in the transaction details response. ", true);
                                App.Log(fullsteamTransactionAPI);
                            }
                        }

                        // The client is disposed only when the lookup finishes without throwing.
                        client.Dispose();
                    }
                    catch (Exception err)
                    {
                        // Any failure during the lookup, including deserialization or a null
                        // TotalAmount, ends the method. The user is told the status couldn't be
                        // confirmed.
                        App.LogError(err);
                        Mouse.OverrideCursor = null;
                        App.MessageBoxShow("Unable to confirm the transaction status with SC Pay. Please check your Merchant Track portal before attempting another charge to this card", "Transaction Status", MessageBoxButton.OK, MessageBoxImage.Warning);
                        buttonScanIngenico.IsEnabled = true;
                        bScPayTerminalProcessing = false;
                        return;
                    }

                    // set trans ID to unknown if not populated from API, but the transaction processed. This will allow the user to finish the charge
                    if (string.IsNullOrEmpty(cayan.TransId))
                    {
                        cayan.TransId = "UNKNOWN";
                        App.LogError("ERROR: " + cayan.m_sResponseText, false);
                    }
                }
                else
                {
                    // trans ID is filled in, so transaction processed
                    success = true;
                    if (App.IsDebug)
                    {
                        App.Log("Terminal transaction successful");
                    }
                }

                // This runs for every path that gets this far, including "UNKNOWN" ids and lookups
                // that ended with success false. A failed update is only logged and doesn't stop
                // the method.
                Response pp = App.estClient.UpdateProcessorTransactionId(LastPaymentTransactionId, cayan.TransId, App.RegistrationAuthorization);

                if (App.IsDebug)
                {
                    App.Log(String.Format("ProcTID updated: {0}. ProcTID: {1}", pp.Success, cayan.TransId));
                }

                if (!pp.Success)
                {
                    App.LogError(String.Format("Unable to update ProcTID: {0}", pp.ErrorDescription), true);
                }

                // processorTID keeps the same id that was sent to the server, for use elsewhere in
                // the control.
                processorTID = cayan.TransId;

                {
                    // success is true only on the terminal-id path or for gateway statuses 0 and
                    // 1. Every other lookup result skips the response handling below.
                    if (success)
                    {
                        // Response text is trusted over the response type when it begins with
                        // "APPROVED", in any case. For example, "Approved 123456" together with an
                        // Error type is handled as Approved.
                        if (!string.IsNullOrWhiteSpace(cayan.m_sResponseText) && cayan.m_sResponseText.StartsWith("APPROVED", StringComparison.OrdinalIgnoreCase) && cayan.m_Response != Velsatro.Financial.Processing.ResponseType.Approved)
                        {
                            cayan.m_Response = Velsatro.Financial.Processing.ResponseType.Approved;
                        }
                        switch (cayan.m_Response)
                        {
                            #region Approved

                            case Velsatro.Financial.Processing.ResponseType.Approved:
                                {
                                    // Fills the cart from the terminal's card data. Name, Zip and
                                    // Address keep values already on the cart and take the device
                                    // values only when they are empty.
                                    Cart.Payment.ContractId = Cart.TransactionCart.ContractId;
                                    Cart.Payment.CreditCardApproval = cayan.m_sApprovalCode;
                                    Cart.Payment.CreditCardBalance = cayan.Amount;
                                    Cart.Payment.CreditCardProcessed = true;
                                    Cart.Payment.EmployeeId = App.CurrentEmployee.EmployeeId;
                                    Cart.Payment.CreditCardPayment.Name = string.IsNullOrEmpty(Cart.Payment.CreditCardPayment.Name) ? cayan.m_creditCard.Name : Cart.Payment.CreditCardPayment.Name;
                                    Cart.Payment.CreditCardPayment.FirstName = cayan.m_creditCard.FirstName;
                                    Cart.Payment.CreditCardPayment.LastName = cayan.m_creditCard.LastName;
                                    Cart.Payment.CreditCardPayment.FirstFour = cayan.m_creditCard.FirstFour;
                                    if (Cart.Payment.CreditCardPayment.FirstFour == "****")
                                    {
                                        Cart.Payment.CreditCardPayment.FirstFour = string.Empty;
                                    }
                                    // Keeps only the last four characters. For example,
                                    // "4111111111111234" becomes "1234", and a string of four or
                                    // fewer characters is kept as it is.
                                    Cart.Payment.CreditCardPayment.LastFour = cayan.m_creditCard.LastFour.Length > 4 ? cayan.m_creditCard.LastFour.Substring(cayan.m_creditCard.LastFour.Length - 4) : cayan.m_creditCard.LastFour;
                                    Cart.Payment.CreditCardPayment.Account = Cart.Payment.CreditCardPayment.FirstFour + Cart.Payment.CreditCardPayment.LastFour;
                                    Cart.Payment.CreditCardPayment.ReceiptInfo = cayan.m_creditCard.ReceiptInfo;
                                    Cart.Payment.CreditCardTransaction = LastPaymentTransactionId;
                                    // The CVV result is stored as the enum's text name.
                                    Cart.Payment.CreditCardPayment.CVV2 = cayan.m_CvvResponse.ToString();
                                    // This is a cast between two enum types, so the mapping goes
                                    // by numeric value and not by member name.
                                    Cart.Payment.CreditCardPayment.CardTypeFromDevice = (CardType)cayan.m_creditCard.CardTypeFromDevice;
                                    // A three-character expiry gets a leading zero. For example,
                                    // "925" becomes "0925". Any other length is kept unchanged,
                                    // and so is a null or empty value.
                                    Cart.Payment.CreditCardPayment.ExpDate = !string.IsNullOrEmpty(cayan.m_creditCard.ExpDate) && cayan.m_creditCard.ExpDate.Length == 3 ? "0" + cayan.m_creditCard.ExpDate : cayan.m_creditCard.ExpDate;
                                    Cart.Payment.CreditCardPayment.Zip = string.IsNullOrEmpty(Cart.Payment.CreditCardPayment.Zip) ? cayan.m_creditCard.Zip : Cart.Payment.CreditCardPayment.Zip;
                                    Cart.Payment.CreditCardPayment.Address = string.IsNullOrEmpty(Cart.Payment.CreditCardPayment.Address) ? cayan.m_creditCard.Address : Cart.Payment.CreditCardPayment.Address;
                                    bCreditCardProcessed = true;
                                    SetCardImage(cayan.m_creditCard.CardTypeFromDevice.ToString());
                                    // PayerIdentifierToken if tokenized
                                    Cart.Payment.CreditCardPayment.PayerIdentifierToken = cayan.PayerIdentifier;

                                    // lock the amount edit box
                                    doubleCCAmount.IsReadOnly = true;

                                    MoneyControl _parentM9 = App.GetTopParent(this, typeof(MoneyControl)) as MoneyControl;
                                    if (_parentM9 != null)
                                        _parentM9.checkCreditCard.IsEnabled = false;

                                    // All three scan buttons stay disabled after approval, so the
                                    // method can't start again for this cart.
                                    buttonScanIngenico.IsEnabled = false;
                                    buttonScanIPP320.IsEnabled = false;
                                    buttonScanPAX.IsEnabled = false;
                                    App.DoEvents();
                                    Mouse.OverrideCursor = null;
                                    App.MessageBoxShow(App.GetTopParent(this), "Approved", "Transaction Approved", MessageBoxButton.OK);
                                    break;
                                }
                            #endregion
                            #region Canceled
                            // A cancellation re-enables the PAX scan button and the charge button
                            // through EnableChargeCardButton, so the user can try again.
                            case Velsatro.Financial.Processing.ResponseType.Cancelled:
                            {
                                    buttonScanPAX.IsEnabled = true;
                                    Mouse.OverrideCursor = null;
                                EnableChargeCardButton(null);
                                App.MessageBoxShow(App.GetTopParent(this), String.Format("Transaction Cancelled", cayan.m_Response.ToString()));
                                break;
                            }
                            #endregion
                            #region Error
                            // Also reached for gateway statuses 0 and 1, which placed their retry
                            // text in m_sResponseText.
                            case Velsatro.Financial.Processing.ResponseType.Error:
                                {
                                    buttonScanPAX.IsEnabled = true;
                                    Mouse.OverrideCursor = null;
                                    EnableChargeCardButton(null);
                                    // Shows the response text unless it is empty or the literal
                                    // "None". In those cases the response type's name is shown
                                    // instead.
                                    App.MessageBoxShow(App.GetTopParent(this), String.Format("Error, unable to process with Storage Commander Pay: {0}", (!string.IsNullOrEmpty(cayan.m_sResponseText) && cayan.m_sResponseText != "None" ? cayan.m_sResponseText : cayan.m_Response.ToString())));                                    
                                    break;
                                }
                            #endregion
                            #region Declined
                            case Velsatro.Financial.Processing.ResponseType.Declined:
                                {
                                    buttonScanPAX.IsEnabled = true;
                                    Mouse.OverrideCursor = null;
                                    EnableChargeCardButton(null);

                                    // Clears the approval and the processed flag, and puts the
                                    // attempted amount back on the cart and the payment object, so
                                    // a later retry starts from the amount that was entered.
                                    cayan.m_sApprovalCode = String.Empty;
                                    Cart.Payment.CreditCardProcessed = false;
                                    Cart.Payment.CreditCardApproval = String.Empty;
                                    Cart.Payment.CreditCardBalance = cayan.Amount = dAmountAttempted;
                                    App.MessageBoxShow(  App.GetTopParent(this),String.Format("Transaction declined, status = {0}", !string.IsNullOrEmpty(cayan.m_sResponseText)?  cayan.m_sResponseText : cayan.m_Response.ToString()));
                                    // check if there's a declined email notice to send
                                    if (Cart.TransactionCart.Location.DeclinedId != Guid.Empty && LastPaymentTransactionId != Guid.Empty)
                                    {
                                        // Records the decline on the server. The returned NoticeId
                                        // identifies the receipt document shown next.
                                        Response_Declined r_pt = App.estClient.UpdatePaymentStatusDeclined(LastPaymentTransactionId, Cart, App.RegistrationAuthorization);
                                        if (!r_pt.Success)
                                        {
                                            Mouse.OverrideCursor = null;
                                            App.MessageBoxShow("Unable to record payment in Storage Commander, please try again or contact Technical Support.");
                                            // If recording the decline fails, the user is told,
                                            // and the break skips the receipt window.
                                            break;
                                        }

                                        // The receipt window is owned by the top-level parent and
                                        // uses the cart's location. The contract's entity is
                                        // attached only when the cart has a contract.
                                        var receiptWindow = new ReceiptWindow
                                        {
                                            Owner = App.GetTopParent(this),
                                            Location = Cart.TransactionCart.Location
                                        };

                                        if (Cart.TransactionCart.Contract != null)
                                        {
                                            receiptWindow.Entity = Cart.TransactionCart.Contract.Entity;
                                        }

                                        receiptWindow.DocList = new List<_DescriptionListItem>();

                                        _DescriptionListItem d = new _DescriptionListItem()
                                        {
                                            Description = "Payment Declined Receipt",
                                            Identifier = r_pt.NoticeId
                                        };

                                        receiptWindow.DocList.Add(d);

                                        // Modal, so the method continues only after the receipt
                                        // window is closed.
                                        receiptWindow.ShowDialog();
                                    }
                                    break;
                                }
                            #endregion
                            #region Not Sure
                            // Covers a response that is still pending. The controls are re-enabled
                            // so the user can check the terminal and retry.
                            case Velsatro.Financial.Processing.ResponseType.NotSure:
                                
                                buttonScanPAX.IsEnabled = true;
                                Mouse.OverrideCursor = null;
                                EnableChargeCardButton(null);
                                App.MessageBoxShow(App.GetTopParent(this), "Transaction Response Pending. Please check the terminal and try again.");
                                break;
                            #endregion
                        }
                    }
                    else
                    {
                        // Reached when success is false, including every gateway status except 0
                        // and 1.
                        if (App.IsDebug)
                        {
                            App.Log("Transaction did not complete");
                        }
                    }

                    // Storage Commander processing has finished
                }
            }
            catch (Exception err)
            {
                // Logs any other exception and re-enables the scan button. The processing flag is
                // cleared right after this block.
                App.LogError(err);
                buttonScanIngenico.IsEnabled = true;
                App.DoEvents();
            }
            
            // Runs after both normal completion and a caught exception, so the in-progress flag
            // doesn't stay set.
            bScPayTerminalProcessing = false;

        }
    }
}
