namespace FullsteamPayJson
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Payment Authentication Key Object - used to pass parameters to create a Hosted Payments Page
    /// </summary>
    public class PaymentAuthenticationKeyRequest
    {
        /// <summary>
        /// Kept as a string, so the amount is sent exactly as written; nothing here checks its
        /// format or range.
        /// </summary>
        [JsonProperty("amount", NullValueHandling = NullValueHandling.Ignore)]
        public string Amount { get; set; }

        /// <summary>
        /// AVS and CVV rules share the Options type; when null they are left out of the JSON and
        /// the gateway applies its own defaults.
        /// </summary>
        [JsonProperty("avsOptions", NullValueHandling = NullValueHandling.Ignore)]
        public Options AvsOptions { get; set; }

        [JsonProperty("cvvOptions", NullValueHandling = NullValueHandling.Ignore)]
        public Options CvvOptions { get; set; }

        /// <summary>
        /// Evaluates JSON text and produces a corresponding object graph
        /// </summary>
        /// <param name="json">The JSON string to parse</param>
        public static PaymentAuthenticationKeyRequest FromJson(string json) => JsonConvert.DeserializeObject<PaymentAuthenticationKeyRequest>(json, Converter.Settings);
    }

    /// <summary>
    /// Holds options rules to be passed to transaction service
    /// </summary>
    public class Options
    {
        /// <summary>
        /// A numeric action code whose meaning is set by the gateway; null leaves it out of the
        /// JSON.
        /// </summary>
        [JsonProperty("action", NullValueHandling = NullValueHandling.Ignore)]
        public long? Action { get; set; }

        /// <summary>
        /// Codes are sent as strings; an empty list is still written out, while only a null list is
        /// left out.
        /// </summary>
        [JsonProperty("codes", NullValueHandling = NullValueHandling.Ignore)]
        public List<string> Codes { get; set; }
    }

    /// <summary>
    /// Token Authentication Key Object - Used to pass parameters to create a Hosted Payments Page
    /// </summary>
    public class TokenAuthenticationKeyRequest
    {
        /// <summary>
        /// Same AVS and CVV options as PaymentAuthenticationKeyRequest but with no amount, since
        /// only a token is asked for.
        /// </summary>
        [JsonProperty("avsOptions", NullValueHandling = NullValueHandling.Ignore)]
        public Options AvsOptions { get; set; }

        [JsonProperty("cvvOptions", NullValueHandling = NullValueHandling.Ignore)]
        public Options CvvOptions { get; set; }

        /// <summary>
        /// Evaluates JSON text and produces a corresponding object graph
        /// </summary>
        /// <param name="json">The JSON string to parse</param>
        public static TokenAuthenticationKeyRequest FromJson(string json) => JsonConvert.DeserializeObject<TokenAuthenticationKeyRequest>(json, Converter.Settings);
    }

    /// <summary>
    /// Token request object used to request payment tokens from the terminal.
    /// </summary>
    public class TerminalTokenRequest
    {
        /// <summary>
        /// Should match a TerminalId from GetTerminalsForMerchantResponse; nothing here checks
        /// that.
        /// </summary>
        [JsonProperty("terminalId", NullValueHandling = NullValueHandling.Ignore)]
        public long? TerminalId { get; set; }

        [JsonProperty("cardEntryContext", NullValueHandling = NullValueHandling.Ignore)]
        public long? CardEntryContext { get; set; }

        /// <summary>
        /// Null leaves billing details out of the request entirely.
        /// </summary>
        [JsonProperty("billingInformation", NullValueHandling = NullValueHandling.Ignore)]
        public Information BillingInformation { get; set; }

        /// <summary>
        /// Nullable so that, when unset, the flag is left out and the gateway default applies
        /// instead of false.
        /// </summary>
        [JsonProperty("disableManualEntry", NullValueHandling = NullValueHandling.Ignore)]
        public bool? DisableManualEntry { get; set; }

        [JsonProperty("performAccountVerification", NullValueHandling = NullValueHandling.Ignore)]
        public bool? PerformAccountVerification { get; set; }

        [JsonProperty("customerId", NullValueHandling = NullValueHandling.Ignore)]
        public string CustomerId { get; set; }

        /// <summary>
        /// Evaluates JSON text and produces a corresponding object graph
        /// </summary>
        /// <param name="json">The JSON string to parse</param>
        public static TerminalTokenRequest FromJson(string json) => JsonConvert.DeserializeObject<TerminalTokenRequest>(json, Converter.Settings);
    }

    /// <summary>
    /// Information object - holds billing contact and location information
    /// </summary>
    public class Information
    {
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

        /// <summary>
        /// A long here but a string in RequestDetails.PhoneCountryCode, so copying between the two
        /// needs a conversion.
        /// </summary>
        [JsonProperty("phoneCountryCode", NullValueHandling = NullValueHandling.Ignore)]
        public long? PhoneCountryCode { get; set; }

        [JsonProperty("email", NullValueHandling = NullValueHandling.Ignore)]
        public string Email { get; set; }
    }
}
