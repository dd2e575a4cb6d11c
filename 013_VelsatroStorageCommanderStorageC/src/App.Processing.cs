/*
 * Checks that a card's track II text has the expected shape, and voids card transactions with a
 * location's processor. VoidCreditCardTransaction finds the processor record by id, or else the
 * location's default. It builds the matching engine through ProcessorBase.ProcessorByType and
 * gives it that type's credentials. It then sets the order, transaction id, amount and
 * cardholder-present flag, calls VoidTransactionRequest and reads m_Response. Some engines also
 * read shared state: the current employee's name and the terminal and device settings. Every
 * failure is logged and gives false; no exception reaches the caller.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Velsatro.Financial.Processing;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// The App members that use the payment processors (008).
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// The FirstAmerican terminal connection the card controls open; closed at logout.
        /// </summary>
        public static Velsatro.Financial.Processing.FirstAmerican fa;

        /// <summary>
        /// A complete track II: ";" account (12 to 19 digits) "=" expiry (YYMM) ..., with or without
        /// the end sentinel "?" (008's SplitRawIntoTracks splits a swipe at it, so drops it).
        /// ParseTrackII relies on this shape.
        /// </summary>
        private static readonly Regex TrackIIPattern = new Regex(@"^;\d{12,19}=\d{4}[^?]*\??$");

        /// <summary>
        /// Accepts a credit card whose TrackII, trimmed of surrounding whitespace, has the
        /// TrackIIPattern shape. A null card or an empty track gives false without running the
        /// pattern. Example: ";123456789012=2512?" matches. Eleven account digits, a missing "=",
        /// or a "?" anywhere but the end do not match.
        /// </summary>
        public static bool VerifyTrackII(Velsatro.Financial.Processing.CreditCard card)
        {
            return card != null && !string.IsNullOrEmpty(card.TrackII) && TrackIIPattern.IsMatch(card.TrackII.Trim());
        }

        /// <summary>
        /// Same check as the credit card overload, applied to a debit card's TrackII.
        /// </summary>
        public static bool VerifyTrackII(Velsatro.Financial.Processing.DebitCard card)
        {
            return card != null && !string.IsNullOrEmpty(card.TrackII) && TrackIIPattern.IsMatch(card.TrackII.Trim());
        }

        /// <summary>
        /// Voids a card transaction (order id, processor transaction id) with the location's
        /// processor that took it, set up as the pending-charges run sets it up. The amount is
        /// sent for the processors that need it (StorageCommanderPay, TD). A Cayan sale's
        /// transaction id is the token its reply gave, which Cayan voids by. True when the
        /// processor approved the void.
        /// </summary>
        public static bool VoidCreditCardTransaction(int orderId, string processorTransactionId, ESTServices._Location location, Guid processorId, bool cardholderPresent, decimal amount = 0)
        {
            try
            {
                // Looks up the record with the given processorId. A null Processors list or no
                // match falls through to the location's default from GetProcessorFromLocation, so
                // the void can go to a record other than the one named.
                ESTServices._Processor processor = location.Processors == null ? null : location.Processors.FirstOrDefault(p => p.ProcessorId == processorId);
                if (processor == null)
                {
                    processor = GetProcessorFromLocation(location);
                }
                // Only a location with neither a matching record nor a default ends here, with a
                // message shown to the user.
                if (processor == null)
                {
                    LogError("Error: The facility has no processor to void the transaction with.", false);
                    return false;
                }

                ProcessorBase oProcessor;
                // Builds the engine for the record's ProcessorType and gives it that type's
                // credentials. Any type not listed below uses the default engine, with RetailToken
                // as its merchant.
                switch (processor.ProcessorType)
                {
                    case ESTServices.EnumProcessorTypes.Cayan:
                        oProcessor = (ProcessorBase)ProcessorBase.ProcessorByType(ChargeEngine.CayanEngine);
                        ((Cayan)oProcessor).SetAuthenticationData(processor.MerchantName, processor.MerchantId, processor.MerchantPassword);
                        ((Cayan)oProcessor).ClerkId = CurrentEmployee.Entity.FirstName.Trim() + " " + CurrentEmployee.Entity.LastName.Trim();
                        ((Cayan)oProcessor).FacilityNameDisplayedToCustomer = location.LocationInfo.BusinessName;
                        ((Cayan)oProcessor).TerminalId = Settings.Default.TerminalID;
                        break;
                    case ESTServices.EnumProcessorTypes.OpenEdge:
                        oProcessor = (ProcessorBase)ProcessorBase.ProcessorByType(ChargeEngine.OpenEdgeEngine);
                        oProcessor.Merchant = processor.RetailToken;
                        break;
                    case ESTServices.EnumProcessorTypes.StorageCommanderPay:
                        oProcessor = (ProcessorBase)ProcessorBase.ProcessorByType(ChargeEngine.StorageCommanderPay);
                        ((StorageCommanderPay)oProcessor).SetAuthenticationData(processor.MerchantId);
                        ((StorageCommanderPay)oProcessor).LanguagePreferenceMerchant = location.DefaultCulture;
                        // A merchant id equal to this exact string puts the engine into debug
                        // mode; any other id leaves IsDebug as the engine set it.
                        if (processor.MerchantId == "StorageCommander-TestMerchant")
                        {
                            ((StorageCommanderPay)oProcessor).IsDebug = true;
                        }
                        break;
                    case ESTServices.EnumProcessorTypes.TDBank:
                        oProcessor = (ProcessorBase)ProcessorBase.ProcessorByType(ChargeEngine.TD);
                        // This engine takes the merchant and device ids as integers. An empty
                        // value becomes 0, while a non-numeric one makes Convert.ToInt32 throw,
                        // which the catch below turns into a false result.
                        oProcessor.Merchant = processor.MerchantId;
                        ((TD)oProcessor).IsCanada = location.LocationInfo.Addresses.Any(a => a.Country != null && (a.Country.ToLower() == "canada" || a.Country.ToLower() == "can" || a.Country.ToLower().StartsWith("ca")));
                        ((TD)oProcessor).SetCredentials(!string.IsNullOrEmpty(processor.MerchantId) ? Convert.ToInt32(processor.MerchantId) : 0, processor.MerchantPassword, processor.RegKey, processor.AchMerchantId, "", !string.IsNullOrEmpty(processor.DeviceId) ? Convert.ToInt32(processor.DeviceId) : 0);
                        break;
                    case ESTServices.EnumProcessorTypes.ELTEREL:
                        oProcessor = (ProcessorBase)ProcessorBase.ProcessorByType(ChargeEngine.ElterelPayments);
                        ((Elterel)oProcessor).SetAuthenticationData(processor.MerchantId, processor.MerchantName, processor.MerchantPassword, processor.DeviceId, Settings.Default.PAXDevId, processor.ECommerceId, processor.GatewayId, processor.RegKey);
                        break;
                    case ESTServices.EnumProcessorTypes.FirstAmerican:
                        // GatewayId must be a GUID string; a null or malformed value throws here,
                        // and the void returns false through the catch.
                        oProcessor = (ProcessorBase)ProcessorBase.ProcessorByType(ChargeEngine.FirstAmericanBank);
                        ((FirstAmerican)oProcessor).SetAuthenticationData(new Guid(processor.GatewayId), processor.MerchantId, processor.DeviceId, processor.TransCenterId, processor.RetailId, processor.BankId, processor.AchDeviceId);
                        ((FirstAmerican)oProcessor).IsUsingDevice = false;
                        break;
                    default:
                        oProcessor = (ProcessorBase)ProcessorBase.ProcessorByType(ChargeEngine.ISOEngine);
                        oProcessor.Merchant = processor.RetailToken;
                        break;
                }

                // These fields are set the same way for every engine. Only the record's type
                // decides whether PayerIdentifier also receives the transaction id.
                oProcessor.OrderId = orderId;
                oProcessor.TransId = processorTransactionId;
                if (processor.ProcessorType == ESTServices.EnumProcessorTypes.Cayan)
                {
                    oProcessor.PayerIdentifier = processorTransactionId;
                }
                oProcessor.Amount = amount;
                oProcessor.cardholderPresent = cardholderPresent;
                oProcessor.VoidTransactionRequest();
                // Any response other than Approved, such as a decline or an error, is only written
                // to the log with the engine's response text. The caller gets false and no message
                // is shown.
                if (oProcessor.m_Response != ResponseType.Approved)
                {
                    Log(String.Format("Void of order {0} ({1}) not approved: {2} {3}", orderId, processorTransactionId, oProcessor.m_Response, oProcessor.m_sResponseText));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from the setup or from the engine call end here; LogError shows the
                // message unless it is a network failure.
                LogError(ex);
                return false;
            }
        }
    }
}
