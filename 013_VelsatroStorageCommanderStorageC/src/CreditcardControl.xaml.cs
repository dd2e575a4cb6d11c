/*
 * Charges a credit card from the payment screen and manages the list of saved cards beside it. The
 * charge handler first validates the billing fields and asks the clerk to confirm. It then picks a
 * processor record: the clerk's combo choice for one facility, the card on file's processor, or
 * the location default. From that record it builds the matching IProcessor engine and fills its
 * card data from Cart.Payment.CreditCardPayment. It gets an order id from the service, sends the
 * sale, records status and token updates, and finally acts on the response code. Cart, Location,
 * CardOnFile, orderId, processorTID and bCreditCardProcessed are shared with the rest of the
 * partial class and written here.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using QuaneniaSoftware.Windows.Controls.Editors;
using Velsatro.Financial.Processing;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for CreditcardControl.xaml
    /// </summary>
    public partial class CreditcardControl : UserControl
    {
        /// <summary>
        /// Charges the card for the specified value in doubleCCAmount.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonChargeCard_Click(object sender, RoutedEventArgs e)
        {
            // Billing address and zip are required only when the sale is not merchandise-only, and
            // each missing combination gets its own message.
            if (!IsMerchandiseOnly)
            {
                // Both blank is tested first so the combined message wins. For example, a blank
                // address and a blank zip show this message, while a blank zip alone falls through
                // to the third check.
                if (string.IsNullOrWhiteSpace(textboxCCBilingAddress.Text) && string.IsNullOrWhiteSpace(textboxCCBillZip.Text))
                {
                    App.MessageBoxShow("INFO: You must set the billing address and zip code before charging the card.");
                    return;
                }
                if (string.IsNullOrWhiteSpace(textboxCCBilingAddress.Text))
                {
                    App.MessageBoxShow("INFO: You must set the billing address before charging the card.");
                    return;
                }
                if (string.IsNullOrWhiteSpace(textboxCCBillZip.Text))
                {
                    App.MessageBoxShow("INFO: You must set the billing zip code before charging the card.");
                    return;
                }
            }

            // These flags drive the catch and finally blocks. bResetProcessorComboBox makes
            // finally unlock comboProcessor, and usingExternalPayments selects the
            // StorageCommanderPay path for a card on file.
            bool bResetProcessorComboBox = false;
            bool usingExternalPayments = false;
            // Once the sale has been sent, this flag makes the outer catch warn the clerk instead
            // of re-enabling the button.
            bool bSaleRequestSent = false;

            try
            {
                // The button is disabled for the whole attempt so a second click cannot send a
                // second sale. EnableChargeCardButton restores it on the paths that allow a retry.
                buttonChargeCard.IsEnabled = false;

                // The prompt shows the amount formatted as currency and the card's first four and
                // last four digits. No is the default button, and any answer but Yes goes to the
                // else branch that re-enables the button.
                if (App.MessageBoxShow(App.GetTopParent(this), string.Format("Charge {0} To Card {1}...{2}?", Convert.ToDecimal(doubleCCAmount.Value).ToString("C"),
                    Cart.Payment.CreditCardPayment.FirstFour, Cart.Payment.CreditCardPayment.LastFour), this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    // The busy cursor set here is cleared in finally on every exit, including the
                    // early returns.
                    Mouse.OverrideCursor = Cursors.AppStarting;

                    IProcessor proc;
                    // processor is the stored processor record chosen below, and proc is the
                    // charging engine built from it in the switch. processor starts null so any
                    // branch that finds nothing reaches the null check.
                    _Processor processor = null;
                    // Emergency fix so that we can obtain the processor from the cloud.
                    //Get the location information
                    if (Location == null)
                        Location = App.estClient.GetLocations(new Guid[] { ((MainWindow)Application.Current.MainWindow).CurrentFacility.LocationId }, true, false, EnumLocationTypes.Facility, App.RegistrationAuthorization)[0]; //New code added to query database for location info vs passing in location due to build version

                    // Special instructions for this facility - they choose the processor.
                    if (App.RegistrationAuthorization.FacilityId.Equals(Guid.Parse("470450C0-7846-4550-8526-63424BD2D5A4")))
                    {
                        // For one hard-coded facility id, the clerk's selection in comboProcessor
                        // decides the processor and the card on file is not consulted.
                        processor = (_Processor)comboProcessor.SelectedItem;
                    }
                    else
                    {
                        // Get the processor of the selected tokenized card
                        if (CardOnFile != null && CardOnFile.ProcessorId != Guid.Empty)
                        {
                            // A card on file that has a processor but no token cannot be charged
                            // by reference, so the sale stops before any processor lookup.
                            if (string.IsNullOrEmpty(CardOnFile.Token))
                            {
                                App.MessageBoxShow("This card on file has no tokenized card information. Remove the card on file and try a different entry instead.");
                                return;
                            }

                            // When the location's own processor type is StorageCommanderPay, the
                            // card is charged through that processor even if it was saved under
                            // another one. Otherwise the processor whose id matches the card's is
                            // used.
                            if (Location.ProcessorType == EnumProcessorTypes.StorageCommanderPay)
                                usingExternalPayments = true;

                            // TD Bank Issue. Since TD defines each merchant,ecommerce,gateway,regkey, and deviceid by location, we will need to assume whatever processor they facility has is the one they want to process with.
                            if (usingExternalPayments)
                                processor = Location.Processors.FirstOrDefault(p => p.ProcessorType == EnumProcessorTypes.StorageCommanderPay);
                            else
                                processor = Location.Processors.FirstOrDefault(p => p.ProcessorId == CardOnFile.ProcessorId);

                            // Neither lookup found a record, for example when the location has no
                            // processor with the card's processor id.
                            if (processor == null)
                            {
                                App.MessageBoxShow("Unable to find processor attached to this credit card. Please contact Technical Support.");
                                return;
                            }

                            // Only locations with more than one processor touch comboProcessor.
                            // With a single processor, the record chosen above is used as is.
                            if (Location.Processors.Length > 1)
                            {
                                if (!usingExternalPayments)
                                {
                                    // Allow location with multiple processors to process with saved card if desired.
                                    comboProcessor.IsEnabled = false;
                                    // The combo is locked on the card's own processor so the clerk
                                    // sees which one charges it. bResetProcessorComboBox makes
                                    // finally unlock it again.
                                    comboProcessor.SelectedItem = comboProcessor.Items.Cast<_Processor>().FirstOrDefault(p => p.ProcessorId == CardOnFile.ProcessorId);
                                    bResetProcessorComboBox = true;
                                }
                                else
                                {
                                    // Check if the card used the newest processor.
                                    if (CardOnFile.ProcessorId != processor.ProcessorId)
                                    {
                                        // This is reached when the location uses
                                        // StorageCommanderPay but the card was saved under a
                                        // different processor id. The clerk chooses between
                                        // deleting the card and charging it through its old
                                        // processor.
                                        MessageBoxResult result = App.MessageBoxShow("This card was not saved using SC Pay. Please contact the customer to gather the card information using the SC Pay credit card terminal or try another card on file.\n\nWould you like Storage Commander to remove this card on file? If not, then this card will be processed using your old payment processor.", "Remove Card On File?", MessageBoxButton.YesNo, MessageBoxImage.Hand);
                                        Mouse.OverrideCursor = null;

                                        if (result == MessageBoxResult.Yes)
                                        {
                                            // Yes deletes the card on file through the service and
                                            // ends the attempt without charging.
                                            App.estClient.RemoveCreditCard(CardOnFile.CreditCardId, App.RegistrationAuthorization);
                                            return;
                                        }
                                        else
                                        {
                                            // No switches processor back to the record whose id
                                            // matches the card, taken from comboProcessor's items,
                                            // so the charge goes through the card's original
                                            // processor.
                                            comboProcessor.IsEnabled = true;
                                            comboProcessor.SelectedItem = comboProcessor.Items.Cast<_Processor>().FirstOrDefault(p => p.ProcessorId == CardOnFile.ProcessorId);
                                            processor = (_Processor)comboProcessor.SelectedItem;
                                            bResetProcessorComboBox = true;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Default to location processor; one without a processor list
                            // gets the one built from its own fields.
                            processor = Location.Processors == null || Location.Processors.Length == 0 ? App.GetProcessorFromLocation(Location) : Location.Processors.FirstOrDefault(p => p.ProcessorType == Location.ProcessorType);
                        }
                    }

                    // This catches every path that left processor null. That includes the facility
                    // branch with nothing selected in comboProcessor, and a location with no
                    // processor of its own type.
                    if (processor == null)
                    {
                        Mouse.OverrideCursor = null;
                        App.MessageBoxShow("The processor information was not loaded.  Please check the processor settings in the facility setup. (CC-Sale)");
                        return;
                    }

                    #region Get Correct Processor

                    // The payment is stamped with the chosen processor id before the engine is
                    // built, so it stays set even when a later step stops the sale.
                    Cart.Payment.ProcessorId = processor.ProcessorId;
                    // processorType is kept for the check after approval, which picks the
                    // identifier stored for a Cayan sale.
                    EnumProcessorTypes processorType=processor.ProcessorType;
                    switch (processorType)
                    {
                        // The PayPros and OpenEdge engines need only a merchant value, which they
                        // take from the record's RetailToken.
                        case EnumProcessorTypes.PayPros:
                            proc = ProcessorBase.ProcessorByType(ChargeEngine.UniversalEngine);
                            proc.Merchant = processor.RetailToken;
                            break;

                        case EnumProcessorTypes.Cayan:
                            // The Cayan engine gets the merchant name, id and password. It also
                            // gets the current employee's trimmed first and last name as clerk and
                            // the facility's business name for display.
                            proc = ProcessorBase.ProcessorByType(ChargeEngine.Cayan);
                            ((Cayan)proc).SetAuthenticationData(processor.MerchantName, processor.MerchantId, processor.MerchantPassword);
                            ((Cayan)proc).ClerkId = App.CurrentEmployee.Entity.FirstName.Trim() + " " + App.CurrentEmployee.Entity.LastName.Trim();
                            ((Cayan)proc).FacilityNameDisplayedToCustomer = ((MainWindow)Application.Current.MainWindow).CurrentFacility.LocationInfo.BusinessName;
                            break;

                        case EnumProcessorTypes.OpenEdge:
                            proc = ProcessorBase.ProcessorByType(ChargeEngine.OpenEdge);
                            proc.Merchant = processor.RetailToken;
                            break;

                        case EnumProcessorTypes.FirstAmerican:
                            // FirstAmerican builds no new engine. It reuses the shared App.fa
                            // instance, resetting its previous connection before each sale and
                            // turning off device use.
                            if (App.fa != null)
                            {
                                App.fa.IsUsingDevice = false;
                                //First American - Reset previous connection on every transaction. Required for first american.
                                App.fa.Reset();
                            }
                            else
                            {
                                // Without App.fa there is no engine to charge with, so the error
                                // is shown and logged and the sale ends.
                                App.MessageBoxShow("The First American wrapper service is not running. Please restart your computer or call Technical Support");
                                App.LogError("Failed to find FA wrapper service.", true);
                                return;
                            }
                            proc = App.fa;
                            ((FirstAmerican)proc).IsUsingDevice = false;
                            break;

                        case EnumProcessorTypes.ELTEREL:
                            // The ELTEREL engine takes the record's merchant id, name, password,
                            // device id, ecommerce id, gateway id and registration key, plus the
                            // local PAX id, in that order.
                            proc = ProcessorBase.ProcessorByType(ChargeEngine.ELTEREL);

                            // The PAX device id comes from local settings, not from the processor
                            // record, so each workstation must set it before ELTEREL can charge.
                            if (Settings.Default.PAXDevId == string.Empty)
                            {
                                App.MessageBoxShow("Please set the PAX Id number in the Preferences menu before charging a card.");
                                return;
                            }
                            ((Elterel)proc).SetAuthenticationData(processor.MerchantId, processor.MerchantName, processor.MerchantPassword, 
                                processor.DeviceId, Settings.Default.PAXDevId, processor.ECommerceId, processor.GatewayId, processor.RegKey);
                            break;

                        case EnumProcessorTypes.StorageCommanderPay:
                            // The StorageCommanderPay engine takes the location's default culture
                            // and the merchant id. It also takes two workstation settings: the
                            // duplicate-detection setting sets AllowDuplicateTransactions, and the
                            // CVV flag turns off the terminal's CVV prompt.
                            proc = ProcessorBase.ProcessorByType(ChargeEngine.StorageCommanderPay);
                            ((StorageCommanderPay)proc).LanguagePreferenceMerchant = Location.DefaultCulture;
                            ((StorageCommanderPay)proc).SetAuthenticationData(processor.MerchantId);
                            ((StorageCommanderPay)proc).AllowDuplicateTransactions = Settings.Default.DisableDuplicateCardDetection;
                            ((StorageCommanderPay)proc).IsCvvPromptDisabled = Settings.Default.DisableCvvPromptOnTerminal;
                            // A merchant id equal to this literal puts the engine into debug mode.
                            if (processor.MerchantId == "StorageCommander-TestMerchant")
                                ((StorageCommanderPay)proc).IsDebug = true;
                            break;

                        case EnumProcessorTypes.TDBank:
                            // Outside debug, IsCanada is true when any location address has a
                            // country starting with "ca" in any case, for example "Canada" or
                            // "CA".
                            proc = ProcessorBase.ProcessorByType(ChargeEngine.TDBank);
                            proc.Merchant = processor.MerchantId;

                            // TD requires seriesID for processing charges via tokens
                            if (CardOnFile != null && !string.IsNullOrEmpty(CardOnFile.AccountNumber))
                                ((TD)proc).SeriesId = Convert.ToInt32(CardOnFile.AccountNumber);

                            // Check if this is the test environment.
                            if (App.IsDebug)
                            {
                                ((TD)proc).IsDebug = true;
                                ((TD)proc).IsCanada = true; // You can only test the test proc in Canada
                            }
                            else
                            {
                                ((TD)proc).IsDebug = false;
                                ((TD)proc).IsCanada = Location.LocationInfo.Addresses.Any(a => a.Country.ToLower().StartsWith("ca"));
                            }

                            // SetCredentials needs numeric ids: MerchantId and DeviceId go through
                            // Convert.ToInt32, and 0 is passed when either is empty. A non-numeric
                            // value throws into the outer catch before any sale is sent.
                            proc.Merchant = processor.MerchantId;
                            ((TD)proc).SetCredentials(!string.IsNullOrEmpty(processor.MerchantId) ? Convert.ToInt32(processor.MerchantId) : 0, processor.MerchantPassword, processor.RegKey, processor.AchMerchantId, "",
                                !string.IsNullOrEmpty(processor.DeviceId) ? Convert.ToInt32(processor.DeviceId) : 0);
                            break;

                        default:
                            // Any other processor type, including None, has no engine here, so the
                            // sale ends with a message.
                            App.MessageBoxShow("Unknown Processor Type or Processor not specified.");
                            return;
                    }
                    #endregion

                    if (proc != null)
                    {
                        // Adjust processing amount.
                        proc.Amount = Convert.ToDecimal(doubleCCAmount.Value);
                        // The amount comes from doubleCCAmount, and the sale is never marked
                        // recurring.
                        proc.bRecurringCharge = false;

                        // A checked phone-charge box marks the cardholder as not present.
                        proc.cardholderPresent = (!checkTermPhoneCharge.IsChecked).Value;
                        // A new CreditCard is built for each charge so card data from an earlier
                        // attempt does not carry over.
                        proc.m_creditCard = new Financial.Processing.CreditCard();

                        // A payer token means the card is charged by reference. The engine gets
                        // the token, the stored details and the last four as its secure account
                        // number, and is marked card-not-present. No account number or track data
                        // is sent.
                        if (!string.IsNullOrEmpty(Cart.Payment.CreditCardPayment.PayerIdentifierToken))
                        {
                            proc.m_creditCard.Zip = Cart.Payment.CreditCardPayment.Zip;
                            proc.m_creditCard.PayerIdentifierToken = proc.PayerIdentifier = Cart.Payment.CreditCardPayment.PayerIdentifierToken;
                            proc.m_creditCard.Address = Cart.Payment.CreditCardPayment.Address;
                            proc.m_creditCard.FirstFour = Cart.Payment.CreditCardPayment.FirstFour;
                            proc.m_creditCard.ExpDate = Cart.Payment.CreditCardPayment.ExpDate;
                            proc.m_creditCard.LastFour = Cart.Payment.CreditCardPayment.LastFour;
                            proc.m_creditCard.Name = Cart.Payment.CreditCardPayment.Name;
                            proc.m_creditCard.FirstName = Cart.Payment.CreditCardPayment.FirstName;
                            proc.m_creditCard.LastName = Cart.Payment.CreditCardPayment.LastName;
                            proc.SecurePrimaryAccountNumber = Cart.Payment.CreditCardPayment.LastFour;
                            proc.UseMPD = true;
                            proc.bRecurringCharge = false;
                            proc.cardholderPresent = false;
                        }
                        else
                        {
                            // Without a token the card is keyed or swiped. Billing data and CVV2
                            // come from the payment, and any track data present is parsed into the
                            // card.
                            proc.m_creditCard.Address = Cart.Payment.CreditCardPayment.Address;
                            proc.m_creditCard.CVV2 = Cart.Payment.CreditCardPayment.CVV2;
                            proc.m_creditCard.ExpDate = Cart.Payment.CreditCardPayment.ExpDate;
                            proc.m_creditCard.Name = Cart.Payment.CreditCardPayment.Name;
                            proc.m_creditCard.FirstName = Cart.Payment.CreditCardPayment.FirstName;
                            proc.m_creditCard.LastName = Cart.Payment.CreditCardPayment.LastName;
                            proc.m_creditCard.Zip = Cart.Payment.CreditCardPayment.Zip;
                            proc.UseMPD = true;
                            if (!string.IsNullOrEmpty(Cart.Payment.CreditCardPayment.TrackI))
                            {
                                proc.m_creditCard.TrackI = Cart.Payment.CreditCardPayment.TrackI;
                                proc.m_creditCard.ParseTrackI();
                            }
                            // Track II is parsed only after App.VerifyTrackII accepts it. A
                            // rejected read stops the sale before an order id is requested.
                            if (!string.IsNullOrEmpty(Cart.Payment.CreditCardPayment.TrackII))
                            {
                                proc.m_creditCard.TrackII = Cart.Payment.CreditCardPayment.TrackII;
                                if (App.VerifyTrackII(proc.m_creditCard))
                                    proc.m_creditCard.ParseTrackII();
                                else
                                {
                                    App.MessageBoxShow("Card read error.");
                                    return;
                                }

                            }
                            
                            // The account number comes from the password box's Tag when one is
                            // set, otherwise from the typed password. It is also written to the
                            // payment, where it is later replaced by first four plus last four.
                            if (passwordCreditCardNumber.Tag != null)
                            {
                                proc.m_creditCard.Account = Cart.Payment.CreditCardPayment.Account = passwordCreditCardNumber.Tag.ToString();
                            }
                            else
                            {
                                proc.m_creditCard.Account = Cart.Payment.CreditCardPayment.Account = passwordCreditCardNumber.Password;
                            }
                        }

                        // Check the response of the transaction.
                        Response_PayTran res = App.estClient.GetPaymentTransaction(Cart.TransactionCart.ContractId, EnumTransactionTypes.PaymentCreditCard, App.RegistrationAuthorization);
                        // An order id from the service is required before sending, and it is
                        // stored in both orderId and the engine. A failure here re-enables the
                        // button because nothing was charged.
                        if (res.Success)
                        {
                            orderId = proc.OrderId = res.OrderId;
                        }
                        else
                        {
                            Mouse.OverrideCursor = null;
                            App.MessageBoxShow(App.GetTopParent(this), "Unable to obtain new transaction order id.");
                            EnableChargeCardButton(null);
                            return;
                        }

                        // First Name and Last Name are empty but full name is not 
                        if (string.IsNullOrEmpty(proc.m_creditCard.FirstName) && string.IsNullOrEmpty(proc.m_creditCard.LastName) && !string.IsNullOrEmpty(proc.m_creditCard.Name))
                        {
                            // When only a full name is present, it is split on spaces. The first
                            // piece becomes the first name and the last piece the last name, so
                            // "Ann Marie Lee" gives Ann and Lee. A single word sets only the first
                            // name.
                            string[] nameFields = proc.m_creditCard.Name.Split(' ');
                            if (nameFields != null && nameFields.Length > 0)
                            {
                                proc.m_creditCard.FirstName = nameFields[0];
                                if (nameFields.Length > 1)
                                {
                                    proc.m_creditCard.LastName = nameFields[nameFields.Length - 1];
                                }
                            }
                        }

                        // For FirstAmerican, the vault key for the card's payer token is looked up
                        // before the sale.
                        if (processor.ProcessorType == EnumProcessorTypes.FirstAmerican)
                            ((FirstAmerican)proc).QueryVaultKey(proc.m_creditCard.PayerIdentifierToken);

                        // From here on the charge may exist at the processor.
                        proc.SendSaleRequest();
                        bSaleRequestSent = true;

                        // The field is updated whenever the engine's Amount differs after the
                        // sale. For example, a 50.00 request that comes back as 45.00 then shows
                        // 45.
                        if (System.Convert.ToDouble(proc.Amount) != doubleCCAmount.Value)
                            doubleCCAmount.Value = System.Convert.ToDouble(proc.Amount);

                        // Failures in these status updates are logged and do not stop the result
                        // handling below.
                        try
                        {
                            if (processor.ProcessorType == EnumProcessorTypes.FirstAmerican)
                            {
                                // For FirstAmerican, the processor transaction id is kept in
                                // processorTID and sent to the service right after the sale.
                                processorTID = proc.TransId;
                                App.estClient.UpdateProcessorTransactionId(res.TransactionId, proc.TransId, App.RegistrationAuthorization);
                            }

                            // The service gets the raw response text and the AVS result for this
                            // transaction id.
                            App.estClient.UpdatePaymentStatus(res.TransactionId, proc.m_sResponseText, proc.m_AvsResult.ToString(), App.RegistrationAuthorization);
                        }
                        catch (Exception ex)
                        {
                            App.LogError(ex);
                        }

                        #region Save newly tokenized card information

                        // Token details are saved back only when the payment started from a token,
                        // the engine holds a token and a saved card is selected in the list.
                        if (!string.IsNullOrEmpty(Cart.Payment.CreditCardPayment.PayerIdentifierToken)
                            && !string.IsNullOrEmpty(proc.m_creditCard.PayerIdentifierToken)
                            && comboPriorCreditcards.SelectedItem != null)
                        {
                            try
                            {
                                // The selected saved card is updated with the address, zip,
                                // expiration, digits, name and card type the engine now holds.
                                _TokenizedCreditCard newScardOnFile = comboPriorCreditcards.SelectedItem as _TokenizedCreditCard; 
                                newScardOnFile.BillingAddress = proc.m_creditCard.Address;
                                newScardOnFile.BillingZip = proc.m_creditCard.Zip;
                                newScardOnFile.Expiration = proc.m_creditCard.ExpDate;
                                newScardOnFile.LastFour = proc.m_creditCard.LastFour;
                                newScardOnFile.BillingName = proc.m_creditCard.Name;
                                newScardOnFile.FirstFour = proc.m_creditCard.FirstFour;
                                newScardOnFile.TypeOfCard = proc.m_creditCard.GetCardType().ToString();
                                newScardOnFile.Token = string.IsNullOrEmpty(proc.m_creditCard.PayerIdentifierToken) ? Cart.Payment.CreditCardPayment.PayerIdentifierToken : proc.m_creditCard.PayerIdentifierToken;
                                // Update failures are logged and never change the sale result
                                // handled below.
                                Response res2 = App.estClient.UpdateTokenizedInfo(Cart.TransactionCart.ContractId, newScardOnFile, App.RegistrationAuthorization);
                                if (!res2.Success)
                                {
                                    Mouse.OverrideCursor = null;
                                    App.LogError("Updating token: " + res2.ErrorDescription[0], true);
                                }
                            }
                            catch (Exception ex)
                            {
                                Mouse.OverrideCursor = null;
                                App.LogError(ex);
                            }
                        }
                        #endregion

                        Mouse.OverrideCursor = null;

                        // Clear sensitive credit card information
                        Cart.Payment.CreditCardPayment.Account = Cart.Payment.CreditCardPayment.FirstFour + Cart.Payment.CreditCardPayment.LastFour;
                        // Track data is wiped, and the account above is cut to first four plus
                        // last four, so full card data does not stay in the cart after the
                        // request.
                        Cart.Payment.CreditCardPayment.TrackI = Cart.Payment.CreditCardPayment.TrackII = Cart.Payment.CreditCardPayment.TrackIII = string.Empty;

                        if (!string.IsNullOrWhiteSpace(proc.m_sResponseText))
                        {
                            // A response text starting with APPROVED, in any case, sets the
                            // engine's response to Approved.
                            if (proc.m_sResponseText.StartsWith("APPROVED", StringComparison.OrdinalIgnoreCase) && proc.m_Response != ResponseType.Approved)
                                proc.m_Response = ResponseType.Approved;
                        }

                        switch (proc.m_Response)
                        {
                            case ResponseType.Approved:
                                {
                                    if (!string.IsNullOrEmpty(proc.m_Response.ToString()))
                                        App.MessageBoxShow(proc.m_Response.ToString());
                                    else
                                        App.MessageBoxShow(App.GetTopParent(this), proc.m_sResponseText);

                                    // On approval the payment is filled from the engine: approval
                                    // code, final amount as balance, current employee, names as
                                    // the engine holds them, the service transaction id and the
                                    // CVV response.
                                    Cart.Payment.ContractId = Cart.TransactionCart.ContractId;
                                    Cart.Payment.CreditCardApproval = proc.m_sApprovalCode;
                                    Cart.Payment.CreditCardBalance = proc.Amount;
                                    Cart.Payment.CreditCardProcessed = true;
                                    Cart.Payment.EmployeeId = App.CurrentEmployee.EmployeeId;
                                    Cart.Payment.CreditCardPayment.Name = proc.m_creditCard.Name;
                                    Cart.Payment.CreditCardPayment.FirstName = proc.m_creditCard.FirstName;
                                    Cart.Payment.CreditCardPayment.LastName = proc.m_creditCard.LastName;
                                    Cart.Payment.CreditCardTransaction = res.TransactionId;
                                    Cart.Payment.CreditCardPayment.CVV2 = proc.m_CvvResponse.ToString();

                                    // A token returned by the sale replaces the payment's token,
                                    // while an empty one keeps the old token.
                                    if (!String.IsNullOrEmpty(proc.PayerIdentifier))
                                    {
                                        Cart.Payment.CreditCardPayment.PayerIdentifierToken = proc.PayerIdentifier;
                                    }

                                    // bCreditCardProcessed and the read-only amount lock the
                                    // approved charge. The enclosing MoneyControl, if found, also
                                    // disables its credit card checkbox.
                                    bCreditCardProcessed = true;
                                    doubleCCAmount.IsReadOnly = true;

                                    MoneyControl top = App.GetTopParent(this, typeof(MoneyControl)) as MoneyControl;
                                    if (top != null)
                                        top.checkCreditCard.IsEnabled = false;

                                    // A Cayan sale is named by the token its reply gave, which its
                                    // void sends.
                                    string saleTid = processorType == EnumProcessorTypes.Cayan ? proc.PayerIdentifier : proc.TransId;
                                    // The processor id is sent only when non-empty, and a failed
                                    // update is logged without undoing the approval.
                                    if (!string.IsNullOrEmpty(saleTid))
                                    {
                                        Response res2 = App.estClient.UpdateProcessorTransactionId(res.TransactionId, saleTid, App.RegistrationAuthorization);
                                        if (!res2.Success)
                                            App.LogError("Error updating processor transaction identifier: " + res2.ErrorDescription?.ToString(), false);
                                    }

                                    // Display signature collection on CustomerWindow
                                    if (Settings.Default.CustomerWindowEnabled && Settings.Default.CustomerWindowCreditcards)
                                    {
                                        // When the customer window is enabled for credit cards,
                                        // the cancel button is shown and signature capture starts.
                                        buttonCancelSignature.Visibility = Visibility.Visible;
                                        GetCCSignatureFromCustomer();
                                    }
                                }
                                break;

                            case ResponseType.Pending:
                                // Pending re-enables the button so the clerk can retry after
                                // checking the terminal.
                                EnableChargeCardButton(null);
                                App.MessageBoxShow("Response Pending, please check the terminal and try again or contact technical support.");
                                break;

                            case ResponseType.Declined:
                            case ResponseType.Cancelled:
                                EnableChargeCardButton(null);
                                // For None or PayPros, a decline also opens PayproErrorWindow
                                // modally with the engine and the cart's location. A cancellation
                                // does not open it.
                                if ((processor.ProcessorType == EnumProcessorTypes.None) || (processor.ProcessorType == EnumProcessorTypes.PayPros))
                                {
                                    if (proc.m_Response == ResponseType.Declined)
                                    {
                                        PayproErrorWindow pew = new PayproErrorWindow();
                                        pew.pm = proc;
                                        pew.Location = Cart.TransactionCart.Location;
                                        pew.Owner = App.GetTopParent(this);
                                        pew.ShowDialog();
                                    }
                                }
                                // The response text is shown when present, and the response type
                                // name otherwise.
                                if (string.IsNullOrEmpty(proc.m_sResponseText))
                                    App.MessageBoxShow(App.GetTopParent(this), proc.m_Response.ToString());
                                else
                                    App.MessageBoxShow(App.GetTopParent(this), proc.m_sResponseText);
                                break;

                            case ResponseType.Error:
                                // An error re-enables the button and reports the same way as a
                                // decline, without the extra window.
                                EnableChargeCardButton(null);
                                if (string.IsNullOrEmpty(proc.m_sResponseText))
                                    App.MessageBoxShow(App.GetTopParent(this), proc.m_Response.ToString());
                                else
                                    App.MessageBoxShow(App.GetTopParent(this), proc.m_sResponseText);
                                break;
                        }
                    }
                }
                else
                {
                    // The clerk did not confirm, so nothing was sent and the button is usable
                    // again.
                    EnableChargeCardButton(null);
                }
            }
            catch (Exception ex)
            {
                Mouse.OverrideCursor = null;
                App.LogError(ex);
                // If the sale request was sent, the charge may have gone through, so the button
                // stays disabled and the clerk is told to check the processor. If it was not sent,
                // the button is re-enabled for a retry.
                if (bSaleRequestSent)
                    App.MessageBoxShow("An error occurred after the card was sent to the processor. Check the processor for this charge before charging the card again.");
                else
                    EnableChargeCardButton(null);
            }
            finally
            {
                // comboProcessor is unlocked only when this attempt locked or reset it.
                if (bResetProcessorComboBox == true)
                    comboProcessor.IsEnabled = true;
                
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Clear card on file information.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClearPriorCard_Click(object sender, RoutedEventArgs e)
        {
            // Clearing replaces the payment's card with a new empty CreditCard and deselects the
            // saved card list.
            Cart.Payment.CreditCardPayment = new ESTServices.CreditCard();
            comboPriorCreditcards.SelectedIndex = -1;
        }

        private void buttonRemoveCard_Click(object sender, RoutedEventArgs e)
        {
            // The card to remove is the Tag of the clicked button. A Tag that is not a
            // _TokenizedCreditCard leaves token null, and nothing happens.
            _TokenizedCreditCard token = (sender as Button).Tag as _TokenizedCreditCard;

            if (token != null)
            {
                try
                {
                    Mouse.OverrideCursor = Cursors.AppStarting;
                    // The service removes the card by its id. On failure its first error
                    // description is shown, and on success the dropdown closes.
                    Response res = App.estClient.RemoveCreditCard(token.CreditCardId, App.RegistrationAuthorization);
                    Mouse.OverrideCursor = null;
                    if (!res.Success)
                    {
                        App.MessageBoxShow(res.ErrorDescription[0]);
                    }
                    else
                        comboPriorCreditcards.IsDropDownOpen = false;
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and the cursor is reset, and the list is left as it
                    // was.
                    Mouse.OverrideCursor = null;
                    App.LogError(ex);
                }
            }
        }
    }
}
