/*
 * Plain data classes map the JSON of a card-terminal charge request and its response, plus a
 * transaction-details response, to and from C# objects using Newtonsoft.Json attributes. Each
 * property is bound to a camelCase JSON key through JsonProperty, and nested objects are held as
 * properties of other classes rather than flattened. Every property is nullable and marked
 * NullValueHandling.Ignore: a null property is left out when serializing, and a JSON null is
 * skipped when reading. A missing key and an explicit null both leave the property null, so null
 * means "not supplied" and not zero or false. Only the three top-level classes have a static
 * FromJson, and each one passes the shared Converter.Settings so all of them deserialize under one
 * configuration.
 */
namespace FullsteamPayJson {
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Result of a terminal charge. The nested objects for amounts, issuer reply, account, EMV and
    /// signature stay null when their keys are missing. Check each one for null before reading its
    /// fields.
    /// </summary>
    public class TerminalChargeResponse
    {
        /// <summary>
        /// The JsonConverter attribute on a property takes precedence over any converter in
        /// Converter.Settings, so this field is always read through PurpleParseStringConverter. The
        /// same attribute and long? type appear on ResponseCode and DurationInMilliseconds here and
        /// in TransactionDetailsResponse. Keep them matched if one changes.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("transactionID", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(PurpleParseStringConverter))]
        public long? TransactionId { get; set; }

        [Newtonsoft.Json.JsonProperty("token", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Token { get; set; }

        [Newtonsoft.Json.JsonProperty("amountDetails", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public AmountDetails AmountDetails { get; set; }

        [Newtonsoft.Json.JsonProperty("issuerResponseDetails", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public GatewayResponseIssuerResponseDetails IssuerResponseDetails { get; set; }

        [Newtonsoft.Json.JsonProperty("accountDetails", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public TerminalChargeResponseAccountDetails AccountDetails { get; set; }

        [Newtonsoft.Json.JsonProperty("emvDetails", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public EmvDetails EmvDetails { get; set; }

        [Newtonsoft.Json.JsonProperty("signatureDetails", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public SignatureDetails SignatureDetails { get; set; }

        /// <summary>
        /// Newtonsoft reads a GUID-formatted JSON string into Guid. Text that is not a valid GUID
        /// makes deserialization fail rather than leaving the property null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("actionGuid", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Guid? ActionGuid { get; set; }

        /// <summary>
        /// Null means the reply carried no isSuccessful value, which is different from false.
        /// Callers that test only for true will treat a missing flag as failure.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("isSuccessful", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(FluffyParseStringConverter))]
        public bool? IsSuccessful { get; set; }

        /// <summary>
        /// The numeric code is kept as-is and is not mapped to an enum here, so any value the
        /// converter yields is accepted.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("responseCode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(PurpleParseStringConverter))]
        public long? ResponseCode { get; set; }

        /// <summary>
        /// When the key is missing this list is null, not empty. Code that loops over it must check
        /// for null first.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("responseDetails", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public List<ResponseDetail> ResponseDetails { get; set; }

        [Newtonsoft.Json.JsonProperty("durationInMilliseconds", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(PurpleParseStringConverter))]
        public long? DurationInMilliseconds { get; set; }

        /// <summary>
        /// Deserializes a whole response with the shared settings. Unlike the attributes, which
        /// apply per property, the settings object governs the call as a whole, so changing it
        /// affects all three FromJson methods at once.
        /// </summary>
        public static TerminalChargeResponse FromJson(string json) => Newtonsoft.Json.JsonConvert.DeserializeObject<TerminalChargeResponse>(json, Converter.Settings);
    }

    /// <summary>
    /// Card and bank details of the charged account. PaymentMethod, BankAccountType and
    /// CardHolderLanguage are raw numeric codes with no enum mapping here.
    /// </summary>
    public class TerminalChargeResponseAccountDetails
    {
        [Newtonsoft.Json.JsonProperty("paymentMethod", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PaymentMethod { get; set; }

        /// <summary>
        /// CardBin and PaymentAccountLast4 are strings, so leading zeros survive. For example,
        /// "0042" stays four characters, whereas a number type would read it as 42.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cardBIN", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CardBin { get; set; }

        [Newtonsoft.Json.JsonProperty("paymentAccountLast4", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PaymentAccountLast4 { get; set; }

        [Newtonsoft.Json.JsonProperty("nameOnAccount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string NameOnAccount { get; set; }

        /// <summary>
        /// Month and year are stored as they arrive, with no range check, so both a two-digit and a
        /// four-digit year are accepted unchanged.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("expirationMonth", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ExpirationMonth { get; set; }

        [Newtonsoft.Json.JsonProperty("expirationYear", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? ExpirationYear { get; set; }

        [Newtonsoft.Json.JsonProperty("commercialCardCustomerCode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CommercialCardCustomerCode { get; set; }

        /// <summary>
        /// Held as decimal so balance amounts keep exact cents without binary floating-point
        /// rounding.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cardBalanceAmount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? CardBalanceAmount { get; set; }

        [Newtonsoft.Json.JsonProperty("bankAccountType", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? BankAccountType { get; set; }

        [Newtonsoft.Json.JsonProperty("cardHolderLanguage", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? CardHolderLanguage { get; set; }
    }

    /// <summary>
    /// Attempted versus applied or approved amounts of a charge. Comparing an attempted field with
    /// its applied counterpart shows a partial approval. Most of the amounts are strings kept
    /// exactly as received, so any arithmetic or comparison needs explicit parsing first.
    /// </summary>
    public class AmountDetails
    {
        [Newtonsoft.Json.JsonProperty("attemptedSubtotalAmount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AttemptedSubtotalAmount { get; set; }

        [Newtonsoft.Json.JsonProperty("appliedSubtotalAmount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AppliedSubtotalAmount { get; set; }

        [Newtonsoft.Json.JsonProperty("attemptedTaxAmount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AttemptedTaxAmount { get; set; }

        /// <summary>
        /// The one decimal amount in this class. Newtonsoft accepts a JSON number or a numeric
        /// string here, but a non-numeric value makes deserialization fail, while the string fields
        /// beside it accept any text.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("appliedTaxAmount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? AppliedTaxAmount { get; set; }

        [Newtonsoft.Json.JsonProperty("attemptedTipAmount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AttemptedTipAmount { get; set; }

        [Newtonsoft.Json.JsonProperty("appliedTipAmount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AppliedTipAmount { get; set; }

        [Newtonsoft.Json.JsonProperty("attemptedTotalAmount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AttemptedTotalAmount { get; set; }

        [Newtonsoft.Json.JsonProperty("approvedTotalAmount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ApprovedTotalAmount { get; set; }
    }

    /// <summary>
    /// EMV chip data is kept as opaque strings and is neither parsed nor checked, so it can be
    /// logged or forwarded unchanged.
    /// </summary>
    public class EmvDetails
    {
        [Newtonsoft.Json.JsonProperty("emvApplicationIdentifier", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EmvApplicationIdentifier { get; set; }

        [Newtonsoft.Json.JsonProperty("emvApplicationName", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EmvApplicationName { get; set; }

        [Newtonsoft.Json.JsonProperty("emvCryptogramType", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EmvCryptogramType { get; set; }

        [Newtonsoft.Json.JsonProperty("emvCryptogramValue", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EmvCryptogramValue { get; set; }

        [Newtonsoft.Json.JsonProperty("emvVerificationType", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EmvVerificationType { get; set; }
    }

    public class SignatureDetails
    {
        /// <summary>
        /// A null value is a separate state from false: the key was absent or null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("signatureGathered", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? SignatureGathered { get; set; }
    }

    /// <summary>
    /// Body of a terminal charge request. Properties left null are omitted from serialized JSON, so
    /// only the values a caller sets are sent. Flags such as DisableCvvPrompt, when unset, are
    /// omitted rather than sent as false.
    /// </summary>
    public class TerminalChargeRequest
    {
        [Newtonsoft.Json.JsonProperty("reconciliationData", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public TerminalChargeRequestReconciliationData ReconciliationData { get; set; }

        [Newtonsoft.Json.JsonProperty("tipOptions", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public TipOptions TipOptions { get; set; }

        /// <summary>
        /// TipAmount, SubtotalAmount, TaxAmount and TotalAmount are independent properties. Nothing
        /// in this class adds them up or checks they agree. With a subtotal of 10.00 and tax of
        /// 0.80, the caller must set TotalAmount to 10.80 itself.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tipAmount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? TipAmount { get; set; }

        /// <summary>
        /// Unset leaves the flag off the wire entirely, so the receiving side's own default
        /// decides. Setting false sends an explicit false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("disableDuplicateDetection", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? DisableDuplicateDetection { get; set; }

        /// <summary>
        /// A numeric id with no range check. Any long, including 0 or a negative value, is sent as
        /// given.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("terminalId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? TerminalId { get; set; }

        [Newtonsoft.Json.JsonProperty("disableCvvPrompt", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? DisableCvvPrompt { get; set; }

        [Newtonsoft.Json.JsonProperty("allowPartialAuthorization", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? AllowPartialAuthorization { get; set; }

        [Newtonsoft.Json.JsonProperty("cardEntryContext", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? CardEntryContext { get; set; }

        [Newtonsoft.Json.JsonProperty("signatureRequestType", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? SignatureRequestType { get; set; }

        [Newtonsoft.Json.JsonProperty("billingInformation", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Information BillingInformation { get; set; }

        [Newtonsoft.Json.JsonProperty("disableManualEntry", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? DisableManualEntry { get; set; }

        [Newtonsoft.Json.JsonProperty("subtotalAmount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? SubtotalAmount { get; set; }

        [Newtonsoft.Json.JsonProperty("taxAmount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? TaxAmount { get; set; }

        /// <summary>
        /// Decimal keeps amounts such as 10.80 exact when they are written to JSON, without binary
        /// floating-point error.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("totalAmount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? TotalAmount { get; set; }

        [Newtonsoft.Json.JsonProperty("customerID", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CustomerId { get; set; }

        /// <summary>
        /// A string chosen by the caller. Nothing here generates or checks it for uniqueness, so
        /// repeated charges reuse whatever value is set.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("requestID", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RequestId { get; set; }

        [Newtonsoft.Json.JsonProperty("shippingInformation", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ShippingInformation ShippingInformation { get; set; }

        /// <summary>
        /// When true, the Token property of TerminalChargeResponse is the matching field in the
        /// reply.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("returnToken", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? ReturnToken { get; set; }

        /// <summary>
        /// Reads a request body from JSON with the same shared settings as the response classes. No
        /// matching ToJson method is declared in this class.
        /// </summary>
        public static TerminalChargeRequest FromJson(string json) => Newtonsoft.Json.JsonConvert.DeserializeObject<TerminalChargeRequest>(json, Converter.Settings);
    }

    /// <summary>
    /// Invoice number, line items and Level 3 data attached to a charge. The fields are independent
    /// and any of them may be left null.
    /// </summary>
    public class TerminalChargeRequestReconciliationData
    {
        [Newtonsoft.Json.JsonProperty("lineItems", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public List<PurpleLineItem> LineItems { get; set; }

        [Newtonsoft.Json.JsonProperty("invoiceNumber", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string InvoiceNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("level3Data", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PurpleLevel3Data Level3Data { get; set; }
    }

    /// <summary>
    /// Order-level Level 3 data. Amounts are decimal, while codes, postal codes and country codes
    /// are strings so that leading zeros and letters are kept.
    /// </summary>
    public class PurpleLevel3Data
    {
        [Newtonsoft.Json.JsonProperty("commodityCode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CommodityCode { get; set; }

        [Newtonsoft.Json.JsonProperty("discountAmount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? DiscountAmount { get; set; }

        [Newtonsoft.Json.JsonProperty("shippingAmount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? ShippingAmount { get; set; }

        [Newtonsoft.Json.JsonProperty("dutyAmount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? DutyAmount { get; set; }

        [Newtonsoft.Json.JsonProperty("shipFromZipCode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ShipFromZipCode { get; set; }

        /// <summary>
        /// How the JSON date text is turned into a DateTimeOffset depends on the date settings in
        /// Converter.Settings when FromJson is used.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("orderDate", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DateTimeOffset? OrderDate { get; set; }

        [Newtonsoft.Json.JsonProperty("requesterName", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RequesterName { get; set; }

        [Newtonsoft.Json.JsonProperty("requesterCity", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RequesterCity { get; set; }

        [Newtonsoft.Json.JsonProperty("requesterStateCode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RequesterStateCode { get; set; }

        [Newtonsoft.Json.JsonProperty("requesterPostalCode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RequesterPostalCode { get; set; }

        [Newtonsoft.Json.JsonProperty("requesterCountryCode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RequesterCountryCode { get; set; }

        [Newtonsoft.Json.JsonProperty("shipToZipCode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ShipToZipCode { get; set; }

        [Newtonsoft.Json.JsonProperty("shipToCountryCode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ShipToCountryCode { get; set; }

        [Newtonsoft.Json.JsonProperty("customerCode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CustomerCode { get; set; }
    }

    /// <summary>
    /// One invoice line. Amount is separate from the Level3LineItemData quantity and unit amount,
    /// and neither is derived from the other here.
    /// </summary>
    public class PurpleLineItem
    {
        [Newtonsoft.Json.JsonProperty("level3LineItemData", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public PurpleLevel3LineItemData Level3LineItemData { get; set; }

        /// <summary>
        /// Free-form label/value pairs. Duplicate labels are allowed and kept in their JSON order.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("identifiers", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public List<Identifier> Identifiers { get; set; }

        [Newtonsoft.Json.JsonProperty("amount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? Amount { get; set; }

        [Newtonsoft.Json.JsonProperty("description", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Description { get; set; }
    }

    /// <summary>
    /// Both fields are plain strings, and an empty or null label is kept unchanged.
    /// </summary>
    public class Identifier
    {
        [Newtonsoft.Json.JsonProperty("label", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Label { get; set; }

        [Newtonsoft.Json.JsonProperty("value", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Value { get; set; }
    }

    /// <summary>
    /// Per-line Level 3 data. Quantity is decimal, so fractional quantities are allowed. For 2.5
    /// units at an AmountEach of 4.00, the line total of 10.00 is not computed here and must be put
    /// in the line item's Amount by the caller.
    /// </summary>
    public class PurpleLevel3LineItemData
    {
        [Newtonsoft.Json.JsonProperty("amountEach", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? AmountEach { get; set; }

        [Newtonsoft.Json.JsonProperty("quantity", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? Quantity { get; set; }

        [Newtonsoft.Json.JsonProperty("discountAmount", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? DiscountAmount { get; set; }

        [Newtonsoft.Json.JsonProperty("commodityCode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CommodityCode { get; set; }

        [Newtonsoft.Json.JsonProperty("unitOfMeasureCode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string UnitOfMeasureCode { get; set; }

        [Newtonsoft.Json.JsonProperty("descriptionCode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DescriptionCode { get; set; }

        /// <summary>
        /// DiscountRate and DiscountAmount are stored separately and are never derived from each
        /// other, so a caller that sets both must keep them consistent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("discountRate", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? DiscountRate { get; set; }
    }

    /// <summary>
    /// Ship-to name, address and contact data. All fields except PhoneCountryCode are strings, so
    /// postal codes such as "02134" keep their leading zero.
    /// </summary>
    public class ShippingInformation
    {
        [Newtonsoft.Json.JsonProperty("businessName", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string BusinessName { get; set; }

        [Newtonsoft.Json.JsonProperty("firstName", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FirstName { get; set; }

        [Newtonsoft.Json.JsonProperty("lastName", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string LastName { get; set; }

        [Newtonsoft.Json.JsonProperty("middleName", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string MiddleName { get; set; }

        [Newtonsoft.Json.JsonProperty("address1", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Address1 { get; set; }

        [Newtonsoft.Json.JsonProperty("address2", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Address2 { get; set; }

        [Newtonsoft.Json.JsonProperty("address3", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Address3 { get; set; }

        [Newtonsoft.Json.JsonProperty("city", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string City { get; set; }

        [Newtonsoft.Json.JsonProperty("state", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string State { get; set; }

        [Newtonsoft.Json.JsonProperty("zip", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Zip { get; set; }

        [Newtonsoft.Json.JsonProperty("country", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Country { get; set; }

        [Newtonsoft.Json.JsonProperty("phone", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Phone { get; set; }

        /// <summary>
        /// Stored apart from Phone as a number, so a leading plus sign or zeros are not part of it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("phoneCountryCode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? PhoneCountryCode { get; set; }

        [Newtonsoft.Json.JsonProperty("email", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Email { get; set; }
    }

    /// <summary>
    /// Tip prompt settings. TipSelectionType and TipOtherOption are raw numeric codes with no enum
    /// mapping in this class.
    /// </summary>
    public class TipOptions
    {
        [Newtonsoft.Json.JsonProperty("requestTipSelection", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? RequestTipSelection { get; set; }

        /// <summary>
        /// Each entry must be a JSON integer. Null means no list was given, while an empty list
        /// serializes as [].
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tipSelections", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public List<long> TipSelections { get; set; }

        [Newtonsoft.Json.JsonProperty("tipSelectionType", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? TipSelectionType { get; set; }

        [Newtonsoft.Json.JsonProperty("tipOtherOption", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? TipOtherOption { get; set; }
    }

    /// <summary>
    /// Reply to a transaction-details lookup. It wraps one Transaction object and shares the five
    /// result fields of TerminalChargeResponse, from actionGuid through durationInMilliseconds,
    /// with the same converters.
    /// </summary>
    public class TransactionDetailsResponse
    {
        /// <summary>
        /// Null when the key is missing, which can happen alongside a failed IsSuccessful. Check
        /// both before reading the transaction.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("transaction", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Transaction Transaction { get; set; }

        [Newtonsoft.Json.JsonProperty("actionGuid", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Guid? ActionGuid { get; set; }

        [Newtonsoft.Json.JsonProperty("isSuccessful", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(FluffyParseStringConverter))]
        public bool? IsSuccessful { get; set; }

        [Newtonsoft.Json.JsonProperty("responseCode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(PurpleParseStringConverter))]
        public long? ResponseCode { get; set; }

        [Newtonsoft.Json.JsonProperty("responseDetails", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public List<ResponseDetail> ResponseDetails { get; set; }

        [Newtonsoft.Json.JsonProperty("durationInMilliseconds", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(PurpleParseStringConverter))]
        public long? DurationInMilliseconds { get; set; }

        /// <summary>
        /// Deserializes a details response with the same shared Converter.Settings as the other
        /// FromJson methods.
        /// </summary>
        public static TransactionDetailsResponse FromJson(string json) => Newtonsoft.Json.JsonConvert.DeserializeObject<TransactionDetailsResponse>(json, Converter.Settings);
    }
}
