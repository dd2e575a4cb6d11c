namespace FullsteamPayJson
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// A charge against a stored card or bank-account token, with no terminal. The reply has the
    /// shape of TerminalChargeResponse.
    /// </summary>
    public class TokenChargeRequest
    {
        [JsonProperty("token", NullValueHandling = NullValueHandling.Ignore)]
        public string Token { get; set; }

        [JsonProperty("totalAmount", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? TotalAmount { get; set; }

        [JsonProperty("requestID", NullValueHandling = NullValueHandling.Ignore)]
        public string RequestId { get; set; }

        [JsonProperty("disableDuplicateDetection", NullValueHandling = NullValueHandling.Ignore)]
        public bool? DisableDuplicateDetection { get; set; }

        [JsonProperty("achEntryContext", NullValueHandling = NullValueHandling.Ignore)]
        public long? AchEntryContext { get; set; }
    }

    /// <summary>
    /// Voids a charge by the transaction id its reply gave, for the amount when one is sent. The
    /// reply has the shape of TerminalChargeResponse.
    /// </summary>
    public class VoidRequest
    {
        [JsonProperty("transactionID", NullValueHandling = NullValueHandling.Ignore)]
        public long? TransactionId { get; set; }

        [JsonProperty("totalAmount", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? TotalAmount { get; set; }
    }

    /// <summary>
    /// Stores a bank account (routing and account number) as a token. The reply has the shape of
    /// TerminalChargeResponse, with the token in Token.
    /// </summary>
    public class AchTokenRequest
    {
        [JsonProperty("routingNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string RoutingNumber { get; set; }

        [JsonProperty("accountNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string AccountNumber { get; set; }

        /// <summary>
        /// The Check's AccountType number (checking 1, savings 0), as bankAccountType in the charge response.
        /// </summary>
        [JsonProperty("bankAccountType", NullValueHandling = NullValueHandling.Ignore)]
        public long? BankAccountType { get; set; }

        [JsonProperty("billingInformation", NullValueHandling = NullValueHandling.Ignore)]
        public Information BillingInformation { get; set; }
    }

    /// <summary>
    /// Asks the portal for a single sign-on link for one user over the listed merchants.
    /// </summary>
    public class SsoRequest
    {
        [JsonProperty("merchantIds", NullValueHandling = NullValueHandling.Ignore)]
        public List<string> MerchantIds { get; set; }

        [JsonProperty("firstName", NullValueHandling = NullValueHandling.Ignore)]
        public string FirstName { get; set; }

        [JsonProperty("lastName", NullValueHandling = NullValueHandling.Ignore)]
        public string LastName { get; set; }

        [JsonProperty("email", NullValueHandling = NullValueHandling.Ignore)]
        public string Email { get; set; }

        [JsonProperty("phone", NullValueHandling = NullValueHandling.Ignore)]
        public string Phone { get; set; }

        [JsonProperty("userId", NullValueHandling = NullValueHandling.Ignore)]
        public string UserId { get; set; }

        [JsonProperty("roles", NullValueHandling = NullValueHandling.Ignore)]
        public List<long> Roles { get; set; }
    }

    /// <summary>
    /// The sign-on link, with the status fields every reply carries.
    /// </summary>
    public class SsoResponse
    {
        [JsonProperty("ssoUrl", NullValueHandling = NullValueHandling.Ignore)]
        public string SsoUrl { get; set; }

        [JsonProperty("isSuccessful", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(FluffyParseStringConverter))]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("responseDetails", NullValueHandling = NullValueHandling.Ignore)]
        public List<ResponseDetail> ResponseDetails { get; set; }

        public static SsoResponse FromJson(string json) => JsonConvert.DeserializeObject<SsoResponse>(json, Converter.Settings);
    }
}
