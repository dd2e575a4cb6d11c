/*
 * Defines the object graphs that JSON replies from the gateway are read into through
 * Newtonsoft.Json. HostedPaymentsResponse.FromJson and TerminalConnectionStatus.FromJson are the
 * two entry points, and both pass the shared Converter.Settings. GatewayResponse, its account and
 * issuer detail objects, and RequestDetails are filled only as nested properties of a
 * HostedPaymentsResponse. Every property is nullable and marked NullValueHandling.Ignore, so a
 * field that is absent or null in the JSON stays null, and each nesting level needs a null check
 * before use.
 */
namespace FullsteamPayJson
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// This object type is returned from REST calls to the gateway
    /// </summary>
    public class HostedPaymentsResponse
    {
        /// <summary>
        /// Null when the reply carries no gatewayResponse, so the token and result fields below are
        /// reached as response.GatewayResponse?.Token and so on.
        /// </summary>
        [JsonProperty("gatewayResponse", NullValueHandling = NullValueHandling.Ignore)]
        public GatewayResponse GatewayResponse { get; set; }

        /// <summary>
        /// Filled independently of GatewayResponse, so either one can be present without the other.
        /// </summary>
        [JsonProperty("requestDetails", NullValueHandling = NullValueHandling.Ignore)]
        public RequestDetails RequestDetails { get; set; }

        /// <summary>
        /// Evaluates JSON text and produces a corresponding object graph
        /// </summary>
        /// <param name="json">The JSON string to parse</param>
        public static HostedPaymentsResponse FromJson(string json) => JsonConvert.DeserializeObject<HostedPaymentsResponse>(json, Converter.Settings);
    }

    /// <summary>
    /// Object holding the response details for the hosted payments capture page
    /// </summary>
    public class GatewayResponse
    {
        /// <summary>
        /// A null Token means the field was absent; callers that need the token must check HasValue
        /// before reading Value.
        /// </summary>
        [JsonProperty("token", NullValueHandling = NullValueHandling.Ignore)]
        public Guid? Token { get; set; }

        [JsonProperty("issuerResponseDetails", NullValueHandling = NullValueHandling.Ignore)]
        public GatewayResponseIssuerResponseDetails IssuerResponseDetails { get; set; }

        [JsonProperty("accountDetails", NullValueHandling = NullValueHandling.Ignore)]
        public GatewayResponseAccountDetails AccountDetails { get; set; }


        [JsonProperty("actionGuid", NullValueHandling = NullValueHandling.Ignore)]
        public Guid? ActionGuid { get; set; }

        /// <summary>
        /// Null means the flag was absent, which is not the same as false; a test written as
        /// IsSuccessful == true treats a missing flag as a failure.
        /// </summary>
        [JsonProperty("isSuccessful", NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("responseCode", NullValueHandling = NullValueHandling.Ignore)]
        public long? ResponseCode { get; set; }

        /// <summary>
        /// Declared as object, so Newtonsoft.Json fills the list with its own JToken types (a
        /// JObject for each JSON object) rather than ResponseDetail instances, and reading a
        /// message means indexing into those tokens.
        /// </summary>
        [JsonProperty("responseDetails", NullValueHandling = NullValueHandling.Ignore)]
        public List<object> ResponseDetails { get; set; }

        /// <summary>
        /// Null when omitted, not zero, so a sum or average over replies has to skip missing
        /// values.
        /// </summary>
        [JsonProperty("durationInMilliseconds", NullValueHandling = NullValueHandling.Ignore)]
        public long? DurationInMilliseconds { get; set; }
    }

    /// <summary>
    /// Holds the account details of the captured payment method
    /// </summary>
    public class GatewayResponseAccountDetails
    {
        [JsonProperty("paymentMethod", NullValueHandling = NullValueHandling.Ignore)]
        public long? PaymentMethod { get; set; }

        /// <summary>
        /// Conversion is handed to PurpleParseStringConverter instead of default number handling;
        /// since the result is a long, any leading zeros in the BIN text are lost, for example text
        /// 012345 is held as 12345.
        /// </summary>
        [JsonProperty("cardBIN", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(PurpleParseStringConverter))]
        public long? CardBin { get; set; }

        /// <summary>
        /// Kept as a string, so leading zeros survive, for example "0042" stays "0042", unlike
        /// CardBin.
        /// </summary>
        [JsonProperty("paymentAccountLast4", NullValueHandling = NullValueHandling.Ignore)]
        public string PaymentAccountLast4 { get; set; }

        [JsonProperty("nameOnAccount", NullValueHandling = NullValueHandling.Ignore)]
        public string NameOnAccount { get; set; }

        [JsonProperty("expirationMonth", NullValueHandling = NullValueHandling.Ignore)]
        public long? ExpirationMonth { get; set; }

        [JsonProperty("expirationYear", NullValueHandling = NullValueHandling.Ignore)]
        public long? ExpirationYear { get; set; }

        [JsonProperty("cardEntryMethod", NullValueHandling = NullValueHandling.Ignore)]
        public long? CardEntryMethod { get; set; }

        [JsonProperty("bankAccountType", NullValueHandling = NullValueHandling.Ignore)]
        public long? BankAccountType { get; set; }

        [JsonProperty("cardHolderLanguage", NullValueHandling = NullValueHandling.Ignore)]
        public long? CardHolderLanguage { get; set; }
    }

    /// <summary>
    /// Holds the details of the issuer response, including avs and cvv results
    /// </summary>
    public class GatewayResponseIssuerResponseDetails
    {
        [JsonProperty("issuerResponseCode", NullValueHandling = NullValueHandling.Ignore)]
        public string IssuerResponseCode { get; set; }

        [JsonProperty("issuerResponseDescription", NullValueHandling = NullValueHandling.Ignore)]
        public string IssuerResponseDescription { get; set; }

        /// <summary>
        /// AVS and CVV results each arrive as a code plus a description, and the codes are held as
        /// text, so letter codes and leading zeros pass through unchanged.
        /// </summary>
        [JsonProperty("avsResponseCode", NullValueHandling = NullValueHandling.Ignore)]
        public string AvsResponseCode { get; set; }

        [JsonProperty("avsResponseDescription", NullValueHandling = NullValueHandling.Ignore)]
        public string AvsResponseDescription { get; set; }

        [JsonProperty("cvvResponseCode", NullValueHandling = NullValueHandling.Ignore)]
        public string CvvResponseCode { get; set; }

        [JsonProperty("cvvResponseDescription", NullValueHandling = NullValueHandling.Ignore)]
        public string CvvResponseDescription { get; set; }

        [JsonProperty("authCode", NullValueHandling = NullValueHandling.Ignore)]
        public string AuthCode { get; set; }
    }

    /// <summary>
    /// Filled only as HostedPaymentsResponse.RequestDetails; it carries the billing fields of
    /// Information plus card data and Show* flags, but PhoneCountryCode here is a string while
    /// Information holds it as long?, so values copied between the two need a conversion.
    /// </summary>
    public class RequestDetails
    {
        [JsonProperty("authenticationKey", NullValueHandling = NullValueHandling.Ignore)]
        public Guid? AuthenticationKey { get; set; }

        [JsonProperty("cardNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string CardNumber { get; set; }

        [JsonProperty("cvv", NullValueHandling = NullValueHandling.Ignore)]
        public string Cvv { get; set; }

        [JsonProperty("expirationMonth", NullValueHandling = NullValueHandling.Ignore)]
        public long? ExpirationMonth { get; set; }

        [JsonProperty("expirationYear", NullValueHandling = NullValueHandling.Ignore)]
        public long? ExpirationYear { get; set; }

        [JsonProperty("cardEntryContext", NullValueHandling = NullValueHandling.Ignore)]
        public long? CardEntryContext { get; set; }

        [JsonProperty("customerId", NullValueHandling = NullValueHandling.Ignore)]
        public string CustomerId { get; set; }

        [JsonProperty("nameOnAccount", NullValueHandling = NullValueHandling.Ignore)]
        public string NameOnAccount { get; set; }

        [JsonProperty("businessName", NullValueHandling = NullValueHandling.Ignore)]
        public string BusinessName { get; set; }

        [JsonProperty("firstName", NullValueHandling = NullValueHandling.Ignore)]
        public string FirstName { get; set; }

        [JsonProperty("lastName", NullValueHandling = NullValueHandling.Ignore)]
        public string LastName { get; set; }

        [JsonProperty("middleName", NullValueHandling = NullValueHandling.Ignore)]
        public string MiddleName { get; set; }

        [JsonProperty("address1", NullValueHandling = NullValueHandling.Ignore)]
        public string Address1 { get; set; }

        [JsonProperty("address2", NullValueHandling = NullValueHandling.Ignore)]
        public string Address2 { get; set; }

        [JsonProperty("address3", NullValueHandling = NullValueHandling.Ignore)]
        public string Address3 { get; set; }

        [JsonProperty("city", NullValueHandling = NullValueHandling.Ignore)]
        public string City { get; set; }

        [JsonProperty("state", NullValueHandling = NullValueHandling.Ignore)]
        public string State { get; set; }

        [JsonProperty("zip", NullValueHandling = NullValueHandling.Ignore)]
        public string Zip { get; set; }

        [JsonProperty("country", NullValueHandling = NullValueHandling.Ignore)]
        public string Country { get; set; }

        [JsonProperty("phone", NullValueHandling = NullValueHandling.Ignore)]
        public string Phone { get; set; }

        [JsonProperty("phoneCountryCode", NullValueHandling = NullValueHandling.Ignore)]
        public string PhoneCountryCode { get; set; }

        [JsonProperty("email", NullValueHandling = NullValueHandling.Ignore)]
        public string Email { get; set; }

        [JsonProperty("parentUrl", NullValueHandling = NullValueHandling.Ignore)]
        public string ParentUrl { get; set; }

        /// <summary>
        /// Each Show* flag has three states: true, false, or null when the reply leaves the flag
        /// out; a caller testing == true treats null the same as false.
        /// </summary>
        [JsonProperty("showNameOnAccount", NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShowNameOnAccount { get; set; }

        [JsonProperty("showBusinessName", NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShowBusinessName { get; set; }

        [JsonProperty("showFirstName", NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShowFirstName { get; set; }

        [JsonProperty("showMiddleName", NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShowMiddleName { get; set; }

        [JsonProperty("showLastName", NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShowLastName { get; set; }

        [JsonProperty("showAddress1", NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShowAddress1 { get; set; }

        [JsonProperty("showAddress2", NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShowAddress2 { get; set; }

        [JsonProperty("showAddress3", NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShowAddress3 { get; set; }

        [JsonProperty("showCity", NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShowCity { get; set; }

        [JsonProperty("showState", NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShowState { get; set; }

        [JsonProperty("showZip", NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShowZip { get; set; }

        [JsonProperty("showCountry", NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShowCountry { get; set; }

        [JsonProperty("showPhone", NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShowPhone { get; set; }

        [JsonProperty("showEmail", NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShowEmail { get; set; }

        /// <summary>
        /// Text form of the expiry, not parsed further here, held alongside the numeric
        /// ExpirationMonth and ExpirationYear above.
        /// </summary>
        [JsonProperty("expiration", NullValueHandling = NullValueHandling.Ignore)]
        public string Expiration { get; set; }
    }

    /// <summary>
    /// Read on its own through FromJson rather than nested in HostedPaymentsResponse; it repeats
    /// the actionGuid, isSuccessful, responseCode, responseDetails and durationInMilliseconds
    /// fields of GatewayResponse without a shared base type, so a change to those fields has to be
    /// made in both classes.
    /// </summary>
    public class TerminalConnectionStatus
    {
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public string Status { get; set; }

        /// <summary>
        /// Comparisons between DateTimeOffset values use the UTC instant, so the offset carried in
        /// the reply does not change how two timestamps order.
        /// </summary>
        [JsonProperty("validDateTime", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ValidDateTime { get; set; }

        [JsonProperty("actionGuid", NullValueHandling = NullValueHandling.Ignore)]
        public Guid? ActionGuid { get; set; }

        [JsonProperty("isSuccessful", NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("responseCode", NullValueHandling = NullValueHandling.Ignore)]
        public long? ResponseCode { get; set; }

        /// <summary>
        /// The same untyped list as GatewayResponse.ResponseDetails: elements come back as JSON
        /// tokens, not as the ResponseDetail objects that Response uses.
        /// </summary>
        [JsonProperty("responseDetails", NullValueHandling = NullValueHandling.Ignore)]
        public List<object> ResponseDetails { get; set; }

        [JsonProperty("durationInMilliseconds", NullValueHandling = NullValueHandling.Ignore)]
        public long? DurationInMilliseconds { get; set; }

        /// <summary>
        /// Evaluates JSON text and produces a corresponding object graph
        /// </summary>
        /// <param name="json">The JSON string to parse</param>
        public static TerminalConnectionStatus FromJson(string json) => JsonConvert.DeserializeObject<TerminalConnectionStatus>(json, Converter.Settings);
    }
}
