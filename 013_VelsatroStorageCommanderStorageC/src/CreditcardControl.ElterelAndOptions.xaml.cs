/*
 * Handles the card-payment side of a transaction cart. It can charge or tokenize a card through
 * the ELTEREL processor on a PAX terminal. It also fills billing details from the contract's
 * entity and switches controls when phone (keyed) entry is toggled. It lets a saved tokenized card
 * be picked and reacts to a processor change. ChargeELTEREL first reserves a payment transaction
 * on the server through App.estClient, then sends the terminal request and attaches the
 * processor's transaction id to that server record before acting on the response. The methods
 * share Cart, Addresses, CardOnFile and the control's buttons, so each handler leaves them in a
 * state the others expect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Windows.Input;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;
using Velsatro.Financial.Processing;
using Velsatro.Ingenico;
using CardType = Velsatro.StorageCommander.ConfigurationManager.ESTServices.CardType;
using CreditCard = Velsatro.StorageCommander.ConfigurationManager.ESTServices.CreditCard;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for CreditcardControl.xaml
    /// </summary>
    public partial class CreditcardControl : UserControl
    {
        #region Methods

        /// <summary>
        /// Runs one ELTEREL transaction. AllowCardCharge chooses between a pre-authorized sale for
        /// the amount in doubleCCAmount and a zero-amount token request. Either way a server
        /// transaction is reserved first, and its order id is what the processor receives. The
        /// outcome is written into Cart.Payment and into the enabled state of the scan buttons.
        /// </summary>
        private void ChargeELTEREL(bool bCardHolderPresent)
        {
            // The busy cursor is set once here and is cleared on each exit path below, including
            // every early return and the catch block.
            Mouse.OverrideCursor = Cursors.AppStarting;
            // Becomes true only after the send call returns without throwing, so an exception
            // raised by the send call itself still leaves it false.
            bool bRequestSent = false;
            try
            {
                // Disabled before any server call so a second click cannot start another
                // transaction while this one is in progress.
                buttonScanPAX.IsEnabled = false;
                // The requested type follows AllowCardCharge: PreAuthorize when charging,
                // TokenGeneration when only capturing the card. The response supplies both
                // TransactionId and OrderId.
                Response_PayTran resPay = App.estClient.GetPaymentTransaction(Cart.TransactionCart.ContractId, AllowCardCharge ? EnumTransactionTypes.PreAuthorize : EnumTransactionTypes.TokenGeneration, App.RegistrationAuthorization);
                if (!resPay.Success)
                {
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow(App.GetTopParent(this), "Unable to obtain new transaction order id.");
                    buttonScanPAX.IsEnabled = true;
                    return;
                }
                // Kept on the control so the processor id update, the declined status and
                // Cart.Payment.CreditCardTransaction all refer to this same server record.
                LastPaymentTransactionId = resPay.TransactionId;

                // The as-cast yields null both when nothing is selected and when the item is not a
                // _Processor; the next check stops the charge in either case.
                var processor = comboProcessor.SelectedItem as _Processor;

                if (processor == null)
                {
                    Mouse.OverrideCursor = null;
                    buttonScanIngenico.IsEnabled = true;
                    App.MessageBoxShow("The processor information was not loaded.  Please check the processor settings in the facility setup. (CC-OE)");
                    return;
                }

                // Recorded on the payment before the processor is contacted, so the cart names the
                // processor even if the request fails afterwards.
                Cart.Payment.ProcessorId = processor.ProcessorId;

                Elterel elterel = new Elterel();

                // Merchant credentials come from the selected processor record; only the PAX
                // device id comes from local Settings, as does the terminal IP set next.
                elterel.SetAuthenticationData(
                    processor.MerchantId,
                    processor.MerchantName,
                    processor.MerchantPassword,
                    processor.DeviceId,
                    Settings.Default.PAXDevId,
                    processor.ECommerceId,
                    processor.GatewayId,
                    processor.RegKey);

                elterel.DeviceIpAddress = Settings.Default.PAXIP;

                // When the card holder is not present, IsUsingDevice keeps whatever default the
                // Elterel object has; only the present case forces the terminal.
                if (bCardHolderPresent)
                {
                    elterel.IsUsingDevice = true;
                }

                // The server-issued order id goes to the processor and is also copied to orderId
                // for use elsewhere in the class.
                elterel.OrderId = resPay.OrderId;
                orderId = elterel.OrderId;

                // The control's value is converted to decimal; in token mode it is overwritten
                // with 0 before the request.
                elterel.Amount = Convert.ToDecimal(doubleCCAmount.Value);

                // Token mode sends a zero amount and asks only for a token, while charge mode
                // sends a sale for the full amount.
                if (!AllowCardCharge)
                {
                    elterel.Amount = 0;
                    elterel.GenerateToken();
                }
                else
                {
                    elterel.SendSaleRequest();
                }
                bRequestSent = true;

                // Runs before the response is examined, so the server record carries the
                // processor's transaction id whether the result is approved, declined or anything
                // else.
                App.estClient.UpdateProcessorTransactionId(LastPaymentTransactionId, elterel.TransId, App.RegistrationAuthorization);

                processorTID = elterel.TransId;

                switch (elterel.m_Response)
                {

                    // Approved covers both modes. In token mode, when the location has a declined
                    // notice configured and a server transaction exists, that transaction is
                    // passed to UpdatePaymentStatusDeclined. The card details below are then
                    // copied into the cart in both modes.
                    case ResponseType.Approved:
                        if (!AllowCardCharge)
                        {
                            if (Cart.TransactionCart.Location.DeclinedId != Guid.Empty && LastPaymentTransactionId != Guid.Empty)
                            {
                                App.estClient.UpdatePaymentStatusDeclined(LastPaymentTransactionId, Cart, App.RegistrationAuthorization);
                            }
                        }
                        {
                            // Fills Cart.Payment from what the processor returned: contract,
                            // approval code, amount, the employee who ran it and the card data.
                            Cart.Payment.ContractId = Cart.TransactionCart.ContractId;
                            Cart.Payment.CreditCardApproval = elterel.m_sApprovalCode;
                            // Takes elterel.Amount, which is 0 after a token request and the
                            // converted entry amount after a sale.
                            Cart.Payment.CreditCardBalance = elterel.Amount;
                            Cart.Payment.CreditCardProcessed = true;
                            Cart.Payment.EmployeeId = App.CurrentEmployee.EmployeeId;

                            // fill cart with returned CC info
                            Cart.Payment.CreditCardPayment.Name = elterel.m_creditCard.Name;
                            Cart.Payment.CreditCardPayment.FirstName = elterel.m_creditCard.FirstName;
                            Cart.Payment.CreditCardPayment.LastName = elterel.m_creditCard.LastName;
                            // Keeps at most the first four characters; for example "411111"
                            // becomes "4111", while a shorter value such as "41" is kept
                            // unchanged.
                            Cart.Payment.CreditCardPayment.FirstFour = elterel.m_creditCard.FirstFour.Length > 4 ? elterel.m_creditCard.FirstFour.Substring(0, 4) : elterel.m_creditCard.FirstFour;
                            // A fully masked prefix carries no digits, so it is stored as empty
                            // and Account then holds only the last four.
                            if (Cart.Payment.CreditCardPayment.FirstFour == "****")
                            {
                                Cart.Payment.CreditCardPayment.FirstFour = string.Empty;
                            }
                            // Keeps only the trailing four characters; for example "1234567"
                            // becomes "4567".
                            Cart.Payment.CreditCardPayment.LastFour = elterel.m_creditCard.LastFour.Length > 4 ? elterel.m_creditCard.LastFour.Substring(elterel.m_creditCard.LastFour.Length - 4) : elterel.m_creditCard.LastFour;
                            // Plain concatenation: "4111" and "1111" give "41111111", and with a
                            // masked prefix the result is just "1111".
                            Cart.Payment.CreditCardPayment.Account = Cart.Payment.CreditCardPayment.FirstFour + Cart.Payment.CreditCardPayment.LastFour;
                            Cart.Payment.CreditCardPayment.ReceiptInfo = elterel.m_creditCard.ReceiptInfo;
                            Cart.Payment.CreditCardTransaction = LastPaymentTransactionId;

                            Cart.Payment.CreditCardPayment.CVV2 = elterel.m_CvvResponse.ToString();
                            // The cast maps by numeric value from the device's card type to the
                            // service CardType enum.
                            Cart.Payment.CreditCardPayment.CardTypeFromDevice = (CardType)elterel.m_creditCard.CardTypeFromDevice;
                            // A three-character expiry is left-padded with one zero, so "925"
                            // becomes "0925"; null, empty and other lengths are stored unchanged.
                            Cart.Payment.CreditCardPayment.ExpDate = (!string.IsNullOrEmpty(elterel.m_creditCard.ExpDate) && elterel.m_creditCard.ExpDate.Length == 3) ? "0" + elterel.m_creditCard.ExpDate : elterel.m_creditCard.ExpDate;
                            Cart.Payment.CreditCardPayment.Zip = elterel.m_creditCard.Zip;
                            Cart.Payment.CreditCardPayment.Address = elterel.m_creditCard.Address;

                            // Marks the card as processed for the rest of the class.
                            bCreditCardProcessed = true;

                            // The card image is chosen from the name of the device card type.
                            SetCardImage(elterel.m_creditCard.CardTypeFromDevice.ToString());

                            Cart.Payment.CreditCardPayment.PayerIdentifierToken = elterel.PayerIdentifier;

                            // The amount is locked after approval so it cannot differ from what
                            // the processor approved.
                            doubleCCAmount.IsReadOnly = true;

                            // Walks up to an enclosing MoneyControl, if there is one, and disables
                            // its credit card check box.
                            MoneyControl moneyControl = App.GetTopParent(this, typeof(MoneyControl)) as MoneyControl;
                            if (moneyControl != null)
                            {
                                moneyControl.checkCreditCard.IsEnabled = false;
                            }

                            // Both terminal scan buttons stay off after an approval.
                            buttonScanIngenico.IsEnabled = false;
                            buttonScanPAX.IsEnabled = false;
                            App.DoEvents();
                            Mouse.OverrideCursor = null;
                        }
                        break;
                    // Cancelled, Error and Pending all re-enable the PAX button, clear the cursor,
                    // call EnableChargeCardButton(null) and show a message; they differ only in
                    // the text shown.
                    case ResponseType.Cancelled:
                        buttonScanPAX.IsEnabled = true;
                        Mouse.OverrideCursor = null;
                        EnableChargeCardButton(null);
                        App.MessageBoxShow(App.GetTopParent(this), string.Format("Transaction Cancelled"));
                        break;
                    case ResponseType.Error:
                        buttonScanPAX.IsEnabled = true;
                        Mouse.OverrideCursor = null;
                        EnableChargeCardButton(null);
                        // The processor's response text is shown when present; otherwise the
                        // response enum name is shown.
                        App.MessageBoxShow(App.GetTopParent(this), string.Format("Error, unable to process with ELTEREL: {0}", !string.IsNullOrEmpty(elterel.m_sResponseText) ? elterel.m_sResponseText : elterel.m_Response.ToString()));
                        break;
                    // A decline removes the approval data from the cart and sets both
                    // elterel.Amount and CreditCardBalance to dAmountAttempted in one chained
                    // assignment.
                    case ResponseType.Declined:
                        buttonScanPAX.IsEnabled = true;
                        Mouse.OverrideCursor = null;
                        EnableChargeCardButton(null);
                        elterel.m_sApprovalCode = string.Empty;
                        Cart.Payment.CreditCardProcessed = false;
                        Cart.Payment.CreditCardApproval = string.Empty;
                        Cart.Payment.CreditCardBalance = elterel.Amount = dAmountAttempted;
                        App.MessageBoxShow(App.GetTopParent(this), string.Format("Transaction declined, status = {0}", !string.IsNullOrEmpty(elterel.m_sResponseText) ? elterel.m_sResponseText : elterel.m_Response.ToString()));

                        // Only when the location has a declined notice configured and a server
                        // transaction exists: the status text is recorded, the payment is marked
                        // declined and a declined receipt is shown.
                        if (Cart.TransactionCart.Location.DeclinedId != Guid.Empty && LastPaymentTransactionId != Guid.Empty)
                        {
                            App.estClient.UpdatePaymentStatus(LastPaymentTransactionId, !string.IsNullOrEmpty(elterel.m_sResponseText) ? elterel.m_sResponseText : elterel.m_Response.ToString(), string.Empty, App.RegistrationAuthorization);
                            var resStatus = App.estClient.UpdatePaymentStatusDeclined(LastPaymentTransactionId, Cart, App.RegistrationAuthorization);
                            // If the declined status cannot be recorded, the method returns here
                            // and no receipt is shown.
                            if (!resStatus.Success)
                            {
                                Mouse.OverrideCursor = null;
                                App.MessageBoxShow("Unable to record payment in Storage Commander, please try again or contact Technical Support.");
                                return;
                            }

                            // The receipt window lists a single document, the decline notice
                            // identified by the NoticeId returned above, and is shown modally over
                            // the top-level parent.
                            ReceiptWindow receiptWindow = new ReceiptWindow();
                            receiptWindow.Owner = App.GetTopParent(this);
                            receiptWindow.Location = Cart.TransactionCart.Location;

                            // The entity is set only when the cart has a loaded contract.
                            if (Cart.TransactionCart.Contract != null)
                            {
                                receiptWindow.Entity = Cart.TransactionCart.Contract.Entity;
                            }

                            receiptWindow.DocList = new List<_DescriptionListItem>();
                            _DescriptionListItem dli = new _DescriptionListItem { Description = "Payment Declined Receipt", Identifier = resStatus.NoticeId };
                            receiptWindow.DocList.Add(dli);

                            receiptWindow.ShowDialog();
                        }

                        break;
                    case ResponseType.Pending:
                        buttonScanPAX.IsEnabled = true;
                        Mouse.OverrideCursor = null;
                        EnableChargeCardButton(null);
                        App.MessageBoxShow(App.GetTopParent(this), "Transaction Response Pending. Please check the terminal and try again.");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above is logged and reported. If it occurs inside
                // the Approved branch, Cart.Payment may already be partly filled.
                App.LogError(ex);
                Mouse.OverrideCursor = null;
                // Once the request has reached the terminal the card may be charged, so the
                // button stays off rather than inviting a second charge.
                if (!bRequestSent)
                    buttonScanPAX.IsEnabled = true;
                App.MessageBoxShow(App.GetTopParent(this), string.Format("Error, unable to process with ELTEREL: {0}", ex.Message));
            }
        }

        /// <summary>
        /// When auto-bill is checked and the cart has a contract with an entity, this fills the
        /// billing address, the zip and, if empty, the name from the entity's primary address.
        /// Addresses is a cache shared with comboPriorCreditcards_SelectionChanged.
        /// </summary>
        private void checkAutoBill_Checked(object sender, RoutedEventArgs e)
        {
            if (Cart != null && Cart.TransactionCart != null && Cart.TransactionCart.Contract != null && Cart.TransactionCart.Contract.Entity != null)
            {
                // With no cached Addresses, the contract is fetched again by ContractId and the
                // first contract returned supplies the addresses. With a cached value, it is
                // replaced by the addresses on the cart's own contract entity.
                if (Addresses == null)
                {
                    if (Cart.TransactionCart.ContractId != Guid.Empty)
                    {
                        _Contract[] contracts = App.estClient.GetContracts(Cart.TransactionCart.ContractId, true, false, App.RegistrationAuthorization);
                        _Contract tcon = contracts[0];
                        Addresses = tcon.Entity.Addresses;
                    }
                }
                else
                {
                    Addresses = Cart.TransactionCart.Contract.Entity.Addresses;
                }

                if (Addresses != null)
                {
                    // Only the Primary address is used here; an entity without one leaves the
                    // billing fields as they are.
                    _Address addr = Addresses.FirstOrDefault(a => a.Type == EnumAddressTypes.Primary);
                    if (addr != null)
                    {
                        // The chained assignments write each value both into its textbox and into
                        // the cart's card payment.
                        textboxCCBilingAddress.Text = Cart.Payment.CreditCardPayment.Address = addr.AddressLine1;
                        textboxCCBillZip.Text = Cart.Payment.CreditCardPayment.Zip = addr.PostalCode;
                        // A name already typed is kept; only an empty field gets "FirstName
                        // LastName".
                        if (string.IsNullOrEmpty(textboxCCNameOnCard.Text))
                        {
                            textboxCCNameOnCard.Text = Cart.Payment.CreditCardPayment.Name = Cart.TransactionCart.Contract.Entity.FirstName + " " + Cart.TransactionCart.Contract.Entity.LastName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Toggles phone (keyed) charge mode. With a processor selected, only that processor's
        /// controls follow the check state. With no processor loaded or selected, every scan and
        /// charge button follows it.
        /// </summary>
        private void checkTermPhoneCharge_Checked(object sender, RoutedEventArgs e)
        {
            if (comboProcessor.Items != null && comboProcessor.Items.Count > 0 && comboProcessor.SelectedItem != null)
            {
                switch (((_Processor)comboProcessor.SelectedItem).ProcessorType)
                {
                    // Cayan, FirstAmerican, StorageCommanderPay, TDBank and ELTEREL share one
                    // pattern: checking disables that processor's device button and the
                    // keyed-entry check box, and unchecking enables both. FirstAmerican and
                    // StorageCommanderPay both use the IPP320 button.
                    case EnumProcessorTypes.Cayan:
                        if (checkTermPhoneCharge.IsChecked.GetValueOrDefault())
                        {
                            buttonScanCayan.IsEnabled = false;
                            checkBoxOpenEdgeKeyedEntry.IsEnabled = false;
                        }
                        else
                        {
                            buttonScanCayan.IsEnabled = true;
                            checkBoxOpenEdgeKeyedEntry.IsEnabled = true;
                        }
                        break;
                    case EnumProcessorTypes.FirstAmerican:
                        if (checkTermPhoneCharge.IsChecked.GetValueOrDefault())
                        {
                            buttonScanIPP320.IsEnabled = false;
                            checkBoxOpenEdgeKeyedEntry.IsEnabled = false;
                        }
                        else
                        {
                            buttonScanIPP320.IsEnabled = true;
                            checkBoxOpenEdgeKeyedEntry.IsEnabled = true;
                        }
                        break;
                    case EnumProcessorTypes.StorageCommanderPay:
                        if (checkTermPhoneCharge.IsChecked.GetValueOrDefault())
                        {
                            buttonScanIPP320.IsEnabled = false;
                            checkBoxOpenEdgeKeyedEntry.IsEnabled = false;
                        }
                        else
                        {
                            buttonScanIPP320.IsEnabled = true;
                            checkBoxOpenEdgeKeyedEntry.IsEnabled = true;
                        }
                        break;
                    case EnumProcessorTypes.TDBank:
                        if (checkTermPhoneCharge.IsChecked.GetValueOrDefault())
                        {
                            buttonScanMove5000.IsEnabled = false;
                            checkBoxOpenEdgeKeyedEntry.IsEnabled = false;
                        }
                        else
                        {
                            buttonScanMove5000.IsEnabled = true;
                            checkBoxOpenEdgeKeyedEntry.IsEnabled = true;
                        }
                        break;
                    case EnumProcessorTypes.ELTEREL:
                        if (checkTermPhoneCharge.IsChecked.GetValueOrDefault())
                        {
                            buttonScanPAX.IsEnabled = false;
                            checkBoxOpenEdgeKeyedEntry.IsEnabled = false;
                        }
                        else
                        {
                            buttonScanPAX.IsEnabled = true;
                            checkBoxOpenEdgeKeyedEntry.IsEnabled = true;
                        }
                        break;
                    // OpenEdge toggles only the IPP320 button and leaves the keyed-entry check box
                    // unchanged.
                    case EnumProcessorTypes.OpenEdge:
                        if (checkTermPhoneCharge.IsChecked.GetValueOrDefault())
                        {
                            buttonScanIPP320.IsEnabled = false;
                        }
                        else
                        {
                            buttonScanIPP320.IsEnabled = true;
                        }
                        break;
                    // PayPros returns early, so the keyed card fields at the end of the method are
                    // not shown or hidden for it.
                    case EnumProcessorTypes.PayPros:
                        if (checkTermPhoneCharge.IsChecked.GetValueOrDefault())
                        {
                            buttonScanCardMini.IsEnabled = false;
                            buttonScanIngenico.IsEnabled = false;
                            buttonScanNorlara.IsEnabled = false;
                            checkAutoBill.IsEnabled = false;
                        }
                        else
                        {
                            buttonScanCardMini.IsEnabled = true;
                            buttonScanIngenico.IsEnabled = true;
                            buttonScanNorlara.IsEnabled = true;
                            checkAutoBill.IsEnabled = true;
                        }
                        return;
                    // Any other processor type switches only the CardMini button and auto-bill,
                    // then returns early like PayPros.
                    default:
                        if (checkTermPhoneCharge.IsChecked.GetValueOrDefault())
                        {
                            buttonScanCardMini.IsEnabled = false;
                            checkAutoBill.IsEnabled = false;
                        }
                        else
                        {
                            buttonScanCardMini.IsEnabled = true;
                            checkAutoBill.IsEnabled = true;
                        }
                        return;
                }
            }
            else
            {
                // Checking also unchecks auto-bill and disables both charge buttons; unchecking
                // clears the approval text. e.Handled stops the routed event from bubbling
                // further.
                if (checkTermPhoneCharge.IsChecked.GetValueOrDefault())
                {
                    buttonScanCardMini.IsEnabled = false;
                    buttonScanIngenico.IsEnabled = false;
                    buttonScanNorlara.IsEnabled = false;
                    checkAutoBill.IsChecked = false;
                    checkAutoBill.IsEnabled = false;
                    buttonChargeCard.IsEnabled = false;
                    buttonAuthorizeCard.IsEnabled = false;
                    buttonScanCayan.IsEnabled = false;
                    buttonScanIPP320.IsEnabled = false;
                    buttonScanMove5000.IsEnabled = false;
                    buttonScanPAX.IsEnabled = false;
                }
                else
                {
                    buttonScanCardMini.IsEnabled = true;
                    buttonScanIngenico.IsEnabled = true;
                    buttonScanNorlara.IsEnabled = true;
                    checkAutoBill.IsEnabled = true;
                    textboxCCApproval.Text = string.Empty;
                    buttonChargeCard.IsEnabled = true;
                    buttonAuthorizeCard.IsEnabled = true;
                    buttonScanCayan.IsEnabled = true;
                    buttonScanIPP320.IsEnabled = true;
                    buttonScanMove5000.IsEnabled = true;
                    buttonScanPAX.IsEnabled = true;
                }

                e.Handled = true;
                return;
            }

            // Only the Cayan, FirstAmerican, StorageCommanderPay, TDBank, ELTEREL and OpenEdge cases
            // reach this point. Phone mode shows the keyed card fields; leaving it clears the
            // typed number.
            if (checkTermPhoneCharge.IsChecked.GetValueOrDefault())
            {
                // Focus goes to the approval box. The number box and its caption become visible,
                // expiry and CVV become editable, and auto-bill is disabled while keying.
                textboxCCApproval.Focus();
                passwordCreditCardNumber.Visibility = Visibility.Visible;
                textCardNumber.Visibility = Visibility.Visible;
                textboxExpDate.IsEnabled = true;
                textboxCC_CVV.IsEnabled = true;
                checkAutoBill.IsEnabled = false;
            }
            else
            {
                // Leaving phone mode clears the typed number, hides and disables the keyed fields
                // and re-enables keyed entry, which also covers the OpenEdge case that did not
                // touch that check box.
                passwordCreditCardNumber.Password = string.Empty;
                passwordCreditCardNumber.Visibility = Visibility.Hidden;
                textCardNumber.Visibility = Visibility.Hidden;
                textboxExpDate.IsEnabled = false;
                textboxCC_CVV.IsEnabled = false;
                checkBoxOpenEdgeKeyedEntry.IsEnabled = true;
            }
        }

        /// <summary>
        /// Resets the displayed card: image, approval, name, number (including its Tag) and expiry.
        /// Billing address, zip, CVV and Cart.Payment are not touched.
        /// </summary>
        private void ClearFields()
        {
            imageCardType.Source = null;
            textboxCCApproval.Text = string.Empty;
            textboxCCNameOnCard.Text = string.Empty;
            passwordCreditCardNumber.Password = string.Empty;
            passwordCreditCardNumber.Tag = null;
            textboxExpDate.Text = string.Empty;
        }

        /// <summary>
        /// Reloads the contract's last-used cards each time the list opens. Without a contract, the
        /// previously loaded cards stay as the source.
        /// </summary>
        private void comboPriorCreditcards_DropDownOpened(object sender, EventArgs e)
        {
            var saveCursor = Cursor;
            try
            {
                Cursor = Cursors.AppStarting;
                if (Cart != null && Cart.TransactionCart != null && Cart.TransactionCart.ContractId != Guid.Empty)
                {
                    cards = App.estClient.GetLastCardsUsed(Cart.TransactionCart.ContractId, App.RegistrationAuthorization);
                }
                if (cards != null)
                {
                    comboPriorCreditcards.ItemsSource = cards;
                }
                // The saved cursor is restored on both the normal and the exception path; after an
                // exception, ItemsSource keeps its earlier value.
                Cursor = saveCursor;
            }
            catch (Exception ex)
            {
                Cursor = saveCursor;
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Picking a saved tokenized card replaces the card payment with one built from the token
        /// data, shows the charge button and fills the billing fields. Clearing the selection
        /// resets to the default processor and a blank card.
        /// </summary>
        private void comboPriorCreditcards_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comboPriorCreditcards.SelectedItem != null)
            {
                _TokenizedCreditCard card = comboPriorCreditcards.SelectedItem as _TokenizedCreditCard;
                if (card != null)
                {
                    CardOnFile = card;
                    // Starts as Unknown. When TypeOfCard does not parse as a CardType,
                    // CardTypeFromDevice keeps the default of the new CreditCard.
                    CardType _cardType = CardType.Unknown;
                    Cart.Payment.CreditCardPayment = new CreditCard
                    {
                        FirstFour = card.FirstFour,
                        LastFour = card.LastFour,
                        PayerIdentifierToken = card.Token,
                        ExpDate = card.Expiration,
                        Address = card.BillingAddress,
                        Zip = card.BillingZip,
                        Name = card.BillingName
                    };
                    if (Enum.TryParse<CardType>(card.TypeOfCard, out _cardType))
                    {
                        Cart.Payment.CreditCardPayment.CardTypeFromDevice = _cardType;
                    }

                    buttonChargeCard.IsEnabled = true;
                    buttonChargeCard.Visibility = Visibility.Visible;

                    // Same cache rule as in checkAutoBill_Checked: fetch by ContractId when
                    // nothing is cached, otherwise take the cart contract's addresses.
                    if (Addresses == null)
                    {
                        if(Cart.TransactionCart.ContractId != Guid.Empty)
                        {
                            _Contract[] contracts = App.estClient.GetContracts(Cart.TransactionCart.ContractId, true, false, App.RegistrationAuthorization);
                            _Contract tcon = contracts[0];
                            Addresses = tcon.Entity.Addresses;
                        }
                    }
                    else
                    {
                        Addresses = Cart.TransactionCart.Contract.Entity.Addresses;
                    }

                    // The address falls back from Primary to Mailing to Other; for example, an
                    // entity with only a Mailing and an Other address uses the Mailing one.
                    if (Addresses != null && Addresses.Length > 0)
                    {
                        _Address addr = Addresses.FirstOrDefault(a => a.Type == EnumAddressTypes.Primary);
                        if (addr == null)
                        {
                            addr = Addresses.FirstOrDefault(a => a.Type == EnumAddressTypes.Mailing);
                            if (addr == null)
                            {
                                addr = Addresses.FirstOrDefault(a => a.Type == EnumAddressTypes.Other);
                            }
                        }
                        // Only the textboxes are filled here; the cart keeps the saved card's own
                        // billing address and zip.
                        if (addr != null)
                        {
                            textboxCCBilingAddress.Text = addr.AddressLine1;
                            textboxCCBillZip.Text = addr.PostalCode;
                            if (textboxCCNameOnCard.Text == string.Empty && Cart != null && Cart.TransactionCart != null && Cart.TransactionCart.Contract != null && Cart.TransactionCart.Contract.Entity != null)
                            {
                                textboxCCNameOnCard.Text = Cart.TransactionCart.Contract.Entity.FirstName + " " + Cart.TransactionCart.Contract.Entity.LastName;
                            }
                        }
                    }

                    // Focus goes to the first billing value missing from the saved card, address
                    // before zip, judged by the cart values rather than the textboxes.
                    if (string.IsNullOrEmpty(Cart.Payment.CreditCardPayment.Address) || string.IsNullOrEmpty(Cart.Payment.CreditCardPayment.Zip))
                    {
                        if (string.IsNullOrEmpty(Cart.Payment.CreditCardPayment.Address))
                        {
                            textboxCCBilingAddress.Focus();
                        }
                        else
                        {
                            textboxCCBillZip.Focus();
                        }
                    }
                    // Returning skips the reset below, so the tokenized card stays on the cart.
                    return;
                }
            }
            else
            {
                // With no selection, CardOnFile is cleared and the processor named in settings is
                // selected by Description; without a match, the current selection is kept.
                buttonChargeCard.IsEnabled = false;
                CardOnFile = null;
                if (!string.IsNullOrEmpty(Settings.Default.DefaultProcessor))
                {
                    comboProcessor.SelectedItem = comboProcessor.Items.Cast<_Processor>().FirstOrDefault(x => x.Description == Settings.Default.DefaultProcessor)?? comboProcessor.SelectedItem;
                }
                // For Cayan, OpenEdge, FirstAmerican, StorageCommanderPay and TDBank the charge
                // button is hidden; for other types its visibility stays as it was.
                if (((_Processor)comboProcessor.SelectedItem).ProcessorType == EnumProcessorTypes.Cayan || ((_Processor)comboProcessor.SelectedItem).ProcessorType == EnumProcessorTypes.OpenEdge || ((_Processor)comboProcessor.SelectedItem).ProcessorType == EnumProcessorTypes.FirstAmerican || ((_Processor)comboProcessor.SelectedItem).ProcessorType == EnumProcessorTypes.StorageCommanderPay || ((_Processor)comboProcessor.SelectedItem).ProcessorType == EnumProcessorTypes.TDBank)
                {
                    buttonChargeCard.Visibility = Visibility.Hidden;
                }
            }
            // Reached when the selection is cleared or the item is not a _TokenizedCreditCard. The
            // card payment becomes blank and the charge button state is evaluated again.
            Cart.Payment.CreditCardPayment = new CreditCard();
            EnableChargeCardButton(null);
        }

        /// <summary>
        /// Per-processor controls are set first. For a card already processed, the Ingenico and
        /// IPP320 scan buttons are then turned off, and because this comes after the call it takes
        /// precedence over whatever that call set.
        /// </summary>
        private void comboProcessor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            EnableControlsByProcessType();

            if (Cart.Payment.CreditCardProcessed)
            {
                buttonScanIngenico.IsEnabled = false;
                buttonScanIPP320.IsEnabled = false;
            }
        }

        #endregion
    }
}
