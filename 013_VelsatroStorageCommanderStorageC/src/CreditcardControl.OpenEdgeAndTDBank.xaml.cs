/*
 * Starts a card payment for the cart through one of two processors, using the processor selected
 * in comboProcessor. ChargeOpenEdge gets a server transaction, builds an OpenEdge request, and
 * points the embedded browser at a hosted payment page; the result is left to a five-second timer
 * and its tick handler. ChargeTDBank makes the same server request, then drives a payment device
 * through TD and waits for the outcome. It then maps the returned response type onto the cart's
 * payment, the scan buttons and the server's payment status. Both methods write class fields such
 * as LastPaymentTransactionId and orderId, and disable scan buttons on entry and re-enable them on
 * several failure paths.
 */
using Velsatro.Financial.Processing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Printing;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using static Velsatro.Financial.Processing.OpenEdge;
namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class CreditcardControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Returns as soon as the browser navigation is issued, so no payment outcome is known
        /// here; the timer started below ticks every five seconds into HostedPageTimer_Tick.
        /// AllowCardCharge is read twice: it picks AUTH_CC or VALIDATE_CC for the server
        /// transaction and SendSaleRequest or AuthOnlyRequest for the gateway.
        /// </summary>
        private void ChargeOpenEdge()
        {

            try
            {
                buttonScanIngenico.IsEnabled = false;
                bNorlaraWasDisabled = false;
                // bNorlaraWasDisabled is true only when this method hid an enabled Norlara button.
                // Every exit path checks it so the button is restored only if it was enabled on
                // entry.
                if (buttonScanNorlara.IsEnabled)
                {
                    bNorlaraWasDisabled = true;
                    buttonScanNorlara.IsEnabled = false;
                    buttonScanNorlara.Visibility = Visibility.Collapsed;
                }


                // Creates the server-side payment transaction for the cart's contract; its
                // TransactionId and OrderId link the gateway request to that server record.
                ESTServices.Response_PayTran _var = App.estClient.GetPaymentTransaction(Cart.TransactionCart.ContractId, (AllowCardCharge ?
                    ESTServices.EnumTransactionTypes.AUTH_CC : ESTServices.EnumTransactionTypes.VALIDATE_CC), App.RegistrationAuthorization);

                // On failure the cursor override is cleared, the Ingenico button comes back, and
                // Norlara is restored only if this call hid it.
                if (!_var.Success)
                {
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow(App.GetTopParent(this), "Unable to obtain new transaction order id.");
                    buttonScanIngenico.IsEnabled = true;
                    if (bNorlaraWasDisabled)
                    {
                        buttonScanNorlara.IsEnabled = true;
                        buttonScanNorlara.Visibility = Visibility.Visible;
                        bNorlaraWasDisabled = false;
                    }
                    return;
                }

                // Stored before the processor checks, so the field holds this attempt's id even
                // when the method returns early below.
                LastPaymentTransactionId = _var.TransactionId;

                // The cast uses as, so an empty selection or an item of another type gives null
                // and takes the error branch.
                ESTServices._Processor processor = comboProcessor.SelectedItem as ESTServices._Processor;



                if (processor == null)
                {
                    Mouse.OverrideCursor = null;
                    buttonScanIngenico.IsEnabled = true;
                    App.MessageBoxShow("The processor information was not loaded.  Please check the processor settings in the facility setup. (CC-OE)");
                    if (bNorlaraWasDisabled)
                    {
                        buttonScanNorlara.IsEnabled = true;
                        buttonScanNorlara.Visibility = Visibility.Visible;
                        bNorlaraWasDisabled = false;
                    }
                    return;
                }
                Cart.Payment.ProcessorId = processor.ProcessorId;

                // The chained assignment also stores the order id in the orderId field. The double
                // amount is converted to decimal, e.g. 125.5 becomes 125.5m. OpenEdge takes the
                // processor's RetailToken as merchant, while the TD path uses MerchantId.
                OpenEdge oe = new OpenEdge()
                {
                    Merchant = processor.RetailToken,
                    OrderId = orderId = _var.OrderId,
                    Amount = Convert.ToDecimal(doubleCCAmount.Value),
                    EntryMode = EnumEntryMode.KEYED,
                    IsUsingHostedPage = true,
                };

                // IsCanada is set by the first address whose Country, upper-cased, begins with
                // "CA", e.g. "Canada" becomes "CANADA". Addresses with a null Country are skipped,
                // and a null address list leaves the flag at its default.
                if (Cart.TransactionCart.Location.LocationInfo.Addresses != null)
                {
                    foreach (ESTServices._Address _zip in Cart.TransactionCart.Location.LocationInfo.Addresses)
                    {
                        if (_zip.Country != null)
                        {
                            string sZipRegion = _zip.Country.ToUpper();
                            if (sZipRegion.StartsWith("CA"))
                            {
                                oe.IsCanada = true;
                                break;
                            }
                        }
                    }
                }

                // The IPP320 setting wins over HasIngenico, and its model depends on the IsCanada
                // result above. If neither setting is on, PosDeviceModel keeps whatever default
                // OpenEdge gives it.
                if (Properties.Settings.Default.HasIPP320)
                {
                    if (oe.IsCanada)
                    {
                        oe.PosDeviceModel = EnumPosDeviceModel.INGENICO_IPP320_CANADA;
                    }
                    else
                    {
                        oe.PosDeviceModel = EnumPosDeviceModel.INGENICO_IPP320_USA;
                    }
                }
                else if (Properties.Settings.Default.HasIngenico)
                {
                    oe.PosDeviceModel = OpenEdge.EnumPosDeviceModel.INGENICO_ISC250;
                }
                oe.IsUsingHostedPage = true;

                // ServicePointManager is static, so this callback replaces certificate validation
                // for every later ServicePointManager-based connection in the process. It accepts
                // a server certificate only when no SSL policy error was reported.
                System.Net.ServicePointManager.ServerCertificateValidationCallback = (s, cert, chain, ssl) => ssl == SslPolicyErrors.None;


                // The timer is created and its Tick handler attached only once, so later attempts
                // reuse it without subscribing the handler again.
                if(hostedPageTimer == null)
                {
                    hostedPageTimer = new DispatcherTimer();
                    hostedPageTimer.Interval = new TimeSpan(0, 0, 5);
                    hostedPageTimer.Tick += HostedPageTimer_Tick;
                }
                hostedPageTimer.Start();

                // The request method runs before GetUrlGateway and GetEncodedParameters are read
                // for the navigation below.
                if (AllowCardCharge)
                    oe.SendSaleRequest();
                else
                    oe.AuthOnlyRequest();

                // With the WebBrowser Navigate overload taking post data and headers, the encoded
                // parameters are sent as the request body. An empty target frame loads the page in
                // this control.
                browserReceipt.Navigate(oe.GetUrlGateway(), "", oe.GetEncodedParameters(), AdditionalHeaders);

            }
            catch (Exception ex)
            {
                // Errors are only logged here, with no message box; the Ingenico button and a
                // hidden Norlara button are restored, and DoEvents lets queued UI updates run.
                App.LogError(ex);
                buttonScanIngenico.IsEnabled = true;
                if (bNorlaraWasDisabled)
                {
                    buttonScanNorlara.IsEnabled = true;
                    buttonScanNorlara.Visibility = Visibility.Visible;
                    bNorlaraWasDisabled = false;
                }
                App.DoEvents();
            }

        }
        /// <summary>
        /// Unlike the OpenEdge path, the device calls return with the outcome already in
        /// td.m_Response, so the whole result is handled before this method returns.
        /// AllowCardCharge selects a sale, or else tokenizing the card with GenerateToken, which
        /// needs the billing fields.
        /// </summary>
        private void ChargeTDBank()
        {
            try
            {
                buttonScanIngenico.IsEnabled = false;
                buttonScanMove5000.IsEnabled = false;
                // Only cleared here; this method never hides the Norlara button.
                bNorlaraWasDisabled = false;


                // Same server transaction request as the OpenEdge path: AUTH_CC when charging is
                // allowed, VALIDATE_CC otherwise.
                ESTServices.Response_PayTran _var = App.estClient.GetPaymentTransaction(Cart.TransactionCart.ContractId, (AllowCardCharge ?
                    ESTServices.EnumTransactionTypes.AUTH_CC : ESTServices.EnumTransactionTypes.VALIDATE_CC), App.RegistrationAuthorization);

                if (App.IsDebug)
                {
                    App.Log("Payment transaction created: " + _var.TransactionId.ToString());
                }

                if (!_var.Success)
                {
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow(App.GetTopParent(this), "Unable to obtain new transaction order id.");
                    buttonScanIngenico.IsEnabled = true;
                    buttonScanMove5000.IsEnabled = true;
                    return;
                }
                this.LastPaymentTransactionId = _var.TransactionId;



                ESTServices._Processor processor = comboProcessor.SelectedItem as ESTServices._Processor;



                if (processor == null)
                {
                    Mouse.OverrideCursor = null;
                    buttonScanIngenico.IsEnabled = true;
                    buttonScanMove5000.IsEnabled = true;
                    App.MessageBoxShow("The processor information was not loaded.  Please check the processor settings in the facility setup. (CC-TD)");
                    return;
                }
                Cart.Payment.ProcessorId = processor.ProcessorId;

                if (App.IsDebug)
                {
                    App.Log("ProcessorId: " + Cart.Payment.ProcessorId.ToString());
                }

                // The amount is also kept in dAmountAttempted, which the Declined branch uses to
                // reset the cart balance and td.Amount.
                TD td = new TD()
                {
                    Amount = dAmountAttempted = Convert.ToDecimal(doubleCCAmount.Value),
                    OrderId = orderId = _var.OrderId,
                    Merchant = processor.MerchantId,
                    DeviceIpAddress = Properties.Settings.Default.TDBankIP,
                };

                // The device is reached at the configured TDBankIP, so a blank setting stops here
                // before any device call.
                if (string.IsNullOrEmpty(td.DeviceIpAddress))
                {
                    App.MessageBoxShow("You must provide the IP address for the Ingenico Move 5000 device in the Hardware menu before continuing");
                    return;
                }
                // Sets the control's IsCanada field and the request's flag in one assignment.
                IsCanada = td.IsCanada = true;  //TD Bank USA is not currently active, assume to always be Canada for now.

                // A missing merchant is tolerated only when td.IsDebug is true.
                if (string.IsNullOrEmpty(td.Merchant)  && !td.IsDebug)
                {
                    App.MessageBoxShow("The merchant account is missing from the processor entry in the Configuration Manager.\nPlease close Storage Commander, enter the credential in the Configuration Manager, and try again.");
                    return;
                }

                td.IsUsingDevice = true;

                if (AllowCardCharge)
                {
                    if (App.IsDebug)
                    {
                        App.Log("Starting SendSaleRequest()...");
                    }
                    td.SendSaleRequest();
                    if (App.IsDebug)
                    {
                        App.Log("Finished SendSaleRequest()");
                    }
                }
                else
                {
                    // IsNullOrEmpty rejects only empty text, so a field holding just spaces
                    // passes. On rejection the Ingenico and Move 5000 buttons are re-enabled.
                    if (string.IsNullOrEmpty(textboxCCBilingAddress.Text) ||
                        string.IsNullOrEmpty(textboxCCBillZip.Text) ||
                        string.IsNullOrEmpty(textboxCCNameOnCard.Text))
                    {
                        App.MessageBoxShow("The Name on Card, ZIP code, and address are required for a credit card to be tokenized. Please ensure all fields are entered before proceeding", "Missing Values", MessageBoxButton.OK, MessageBoxImage.Hand);
                        buttonScanIngenico.IsEnabled = true;
                        buttonScanMove5000.IsEnabled = true;
                        return;
                    }

                    //Need to pass this data from POS to get the correct information
                    td.m_creditCard.Address = textboxCCBilingAddress.Text;
                    // These values are copied onto td.m_creditCard before GenerateToken runs, and
                    // the Approved branch later reads Zip and Address back from the same object.
                    td.m_creditCard.Zip = textboxCCBillZip.Text;
                    td.m_creditCard.Name = textboxCCNameOnCard.Text;

                    if (App.IsDebug)
                    {
                        App.Log("Generating token...");
                    }

                    td.GenerateToken();
                    if (App.IsDebug)
                    {
                        App.Log("Token generated");
                    }
                }

                if (App.IsDebug)
                {
                    App.Log("ProcTranKey: " + td.TransId);
                }

                // The processor's transaction key is stored against the server transaction before
                // the response is checked, so declined, errored and cancelled attempts are linked
                // too. A failure here is only logged so the payment result can still be handled.
                try
                {
                    // The processor key is saved to the server transaction before the response is
                    // examined.
                    App.estClient.UpdateProcessorTransactionId(this.LastPaymentTransactionId, td.TransId, App.RegistrationAuthorization);
                }
                catch (Exception ex)
                {
                    App.LogError(ex);
                }

                if (App.IsDebug)
                {
                    App.Log("ProcTID: " + td.TransId.ToString());
                }

                // Kept in the processorTID field alongside LastPaymentTransactionId.
                processorTID = td.TransId;

                // Each handled outcome clears the cursor override. Any response value other than
                // the five listed goes to default, which does nothing.
                switch (td.m_Response)
                {
                    case ResponseType.Approved:
                        {
                            if (App.IsDebug)
                            {
                                App.Log("Card approved. Approval code: " + td.m_sApprovalCode);
                            }
                            // Fills the cart's payment from the device result;
                            // CreditCardTransaction points back to the server transaction created
                            // above.
                            Cart.Payment.ContractId = Cart.TransactionCart.ContractId;
                            Cart.Payment.CreditCardApproval = td.m_sApprovalCode;
                            Cart.Payment.CreditCardBalance = td.Amount;
                            Cart.Payment.CreditCardProcessed = true;
                            Cart.Payment.EmployeeId = App.CurrentEmployee.EmployeeId;
                            Cart.Payment.CreditCardPayment.Name = td.m_creditCard.Name;
                            Cart.Payment.CreditCardPayment.FirstName = td.m_creditCard.FirstName;
                            Cart.Payment.CreditCardPayment.LastName = td.m_creditCard.LastName;
                            // A longer value is cut to its first four characters, e.g. "412345"
                            // gives "4123". A fully masked "****" becomes empty, so Account then
                            // holds only the last four.
                            Cart.Payment.CreditCardPayment.FirstFour = td.m_creditCard.FirstFour.Length > 4 ? (td.m_creditCard.FirstFour.Substring(0, 4)) : td.m_creditCard.FirstFour;
                            if (Cart.Payment.CreditCardPayment.FirstFour == "****")
                            {
                                Cart.Payment.CreditCardPayment.FirstFour = String.Empty;
                            }
                            // A longer value keeps its last four characters, e.g. "XXXX1111" gives
                            // "1111". Account is the two joined, e.g. "4123" + "1111" =
                            // "41231111".
                            Cart.Payment.CreditCardPayment.LastFour = td.m_creditCard.LastFour.Length > 4 ? (td.m_creditCard.LastFour.Substring(td.m_creditCard.LastFour.Length - 4)) : td.m_creditCard.LastFour;
                            Cart.Payment.CreditCardPayment.Account = Cart.Payment.CreditCardPayment.FirstFour + Cart.Payment.CreditCardPayment.LastFour;
                            Cart.Payment.CreditCardPayment.ReceiptInfo = td.m_creditCard.ReceiptInfo;
                            Cart.Payment.CreditCardTransaction = LastPaymentTransactionId;
                            Cart.Payment.CreditCardPayment.CVV2 = td.m_CvvResponse.ToString();
                            Cart.Payment.CreditCardPayment.CardTypeFromDevice = (ESTServices.CardType)td.m_creditCard.CardTypeFromDevice;
                            // A three-character expiry gets a leading zero, e.g. "925" becomes
                            // "0925". Any other length, or an empty value, is stored unchanged.
                            Cart.Payment.CreditCardPayment.ExpDate = (!string.IsNullOrEmpty(td.m_creditCard.ExpDate) && td.m_creditCard.ExpDate.Length == 3) ? "0" + td.m_creditCard.ExpDate : td.m_creditCard.ExpDate;

                            Cart.Payment.CreditCardPayment.Zip = td.m_creditCard.Zip;
                            Cart.Payment.CreditCardPayment.Address = td.m_creditCard.Address;

                            // The TD SeriesId is stored in the check payment's account number
                            // field.
                            Cart.Payment.CheckPayment.m_AccountNumber = td.SeriesId.ToString();

                            // When App.IsDebug is set, the card type is forced to Debit on both
                            // the cart and td, before SetCardImage reads it.
                            if(App.IsDebug)
                            {
                                Cart.Payment.CreditCardPayment.CardTypeFromDevice = ESTServices.CardType.Debit;
                                td.m_creditCard.CardTypeFromDevice = CardType.Debit;
                            }

                            bCreditCardProcessed = true;
                            SetCardImage(td.m_creditCard.CardTypeFromDevice.ToString());
                            Cart.Payment.CreditCardPayment.PayerIdentifierToken = td.PayerIdentifier;
                            doubleCCAmount.IsReadOnly = true;
                            MoneyControl moneyControl = App.GetTopParent(this, typeof(MoneyControl)) as MoneyControl;
                            if (moneyControl != null)
                            {
                                moneyControl.checkCreditCard.IsEnabled = false;
                            }
                            
                            // Decimal equality is exact. A total due of 100.00 against an amount
                            // of 100 disables the field, while 99.99 leaves it enabled.
                            if (Cart.TransactionCart.TotalDue == Convert.ToDecimal(doubleCCAmount.Value)) // When the full payment is supplied, disable the credit card amount textbox so the amount cannot be changed.
                            {
                                doubleCCAmount.IsEnabled = false;
                            }

                            buttonScanIngenico.IsEnabled = false;
                            buttonScanMove5000.IsEnabled = false;
                            buttonScanPAX.IsEnabled = false;
                            // The success event is raised only after the cart payment, amount
                            // field and buttons are updated, so handlers see the final state.
                            App.DoEvents();
                            RaiseEvent(new RoutedEventArgs(CreditCardSuccessEvent));
                            Mouse.OverrideCursor = null;
                        }
                        break;
                    case ResponseType.Cancelled:
                        {
                            if (App.IsDebug)
                            {
                                App.Log("Transaction cancelled");
                            }
                            buttonScanPAX.IsEnabled = true;
                            buttonScanMove5000.IsEnabled = true;
                            Mouse.OverrideCursor = null;
                            EnableChargeCardButton();
                            App.MessageBoxShow(App.GetTopParent(this), string.Format("Transaction Cancelled"));
                        }
                        break;
                    case ResponseType.Error:
                        {
                            if (App.IsDebug)
                            {
                                App.Log("Transaction error: " + td.m_sResponseText);
                            }
                            buttonScanPAX.IsEnabled = true;
                            buttonScanMove5000.IsEnabled = true;
                            Mouse.OverrideCursor = null;
                            EnableChargeCardButton();
                            App.MessageBoxShow(App.GetTopParent(this), string.Format("Error, unable to process with TD Bank: {0}", string.IsNullOrEmpty(td.m_sResponseText) ? td.m_Response.ToString() : td.m_sResponseText));
                        }
                        break;
                    case ResponseType.Declined:
                        {
                            if (App.IsDebug)
                            {
                                App.Log("Card declined: " + td.m_sResponseText);
                            }
                            buttonScanPAX.IsEnabled = true;
                            buttonScanMove5000.IsEnabled = true;
                            Mouse.OverrideCursor = null;
                            EnableChargeCardButton();
                            // Clears the approval and resets the balance to the attempted amount,
                            // so the cart does not keep a value from the declined attempt.
                            td.m_sApprovalCode = string.Empty;
                            Cart.Payment.CreditCardProcessed = false;
                            Cart.Payment.CreditCardApproval = string.Empty;
                            Cart.Payment.CreditCardBalance = td.Amount = dAmountAttempted;
                            App.MessageBoxShow(App.GetTopParent(this), string.Format("Transaction declined, status = {0}", string.IsNullOrEmpty(td.m_sResponseText) ? td.m_Response.ToString() : td.m_sResponseText));

                            // The decline is recorded on the server only when the location has a
                            // DeclinedId and a server transaction id exists. The status text goes
                            // first, then UpdatePaymentStatusDeclined returns the NoticeId shown
                            // in the receipt window.
                            if (Cart.TransactionCart.Location.DeclinedId != Guid.Empty)
                            {
                                if (LastPaymentTransactionId != System.Guid.Empty)
                                {
                                    App.estClient.UpdatePaymentStatus(LastPaymentTransactionId, (string.IsNullOrEmpty(td.m_sResponseText) ? td.m_Response.ToString() : td.m_sResponseText), string.Empty, App.RegistrationAuthorization);
                                    ESTServices.Response_Declined decline_var = App.estClient.UpdatePaymentStatusDeclined(LastPaymentTransactionId, Cart, App.RegistrationAuthorization);
                                    if (!decline_var.Success)
                                    {
                                        Mouse.OverrideCursor = null;
                                        App.MessageBoxShow("Unable to record payment in Storage Commander, please try again or contact Technical Support.");
                                        // This break leaves the switch, so no receipt is shown
                                        // when recording the decline fails.
                                        break;
                                    }
                                    else
                                    {
                                        ReceiptWindow receiptWindow = new ReceiptWindow()
                                        {
                                            Owner = App.GetTopParent(this),
                                            Location = Cart.TransactionCart.Location,
                                        };
                                        if (Cart.TransactionCart.Contract != null)
                                        {
                                            receiptWindow.Entity = Cart.TransactionCart.Contract.Entity;
                                        }
                                        receiptWindow.DocList = new List<ESTServices._DescriptionListItem>();


                                        ESTServices._DescriptionListItem doc = new ESTServices._DescriptionListItem()
                                        {
                                            Description = "Payment Declined Receipt",
                                            Identifier = decline_var.NoticeId,
                                        };
                                        receiptWindow.DocList.Add(doc);
                                        // ShowDialog blocks until the receipt window is closed,
                                        // and the decline handling resumes only after that.
                                        receiptWindow.ShowDialog();
                                    }
                                }
                            }
                        }

                        break;
                    case ResponseType.Pending:
                        {
                            if (App.IsDebug)
                            {
                                App.Log("Transaction pending");
                            }
                            buttonScanPAX.IsEnabled = true;
                            buttonScanMove5000.IsEnabled = true;
                            Mouse.OverrideCursor = null;
                            EnableChargeCardButton();
                            App.MessageBoxShow(App.GetTopParent(this), "Transaction Response Pending. Please check the terminal and try again.");
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and its message shown. The cursor override is cleared
                // and the Ingenico and Move 5000 buttons are re-enabled so another attempt can be
                // made.
                App.LogError(ex);
                Mouse.OverrideCursor = null;
                App.MessageBoxShow(App.GetTopParent(this), string.Format("Error, unable to process with TD Bank: {0}", ex.Message));
                buttonScanIngenico.IsEnabled = true;
                buttonScanMove5000.IsEnabled = true;
                App.DoEvents();
            }
        }
    }
}
