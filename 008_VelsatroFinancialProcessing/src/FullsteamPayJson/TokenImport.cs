namespace FullsteamPayJson
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// This is the object that is returned to the customer. It holds information regarding the
    /// status of the function call. They accompany all returns from the gateway.
    /// </summary>
    public class Response
    {
        /// <summary>
        /// Nullable so a reply without an actionGuid reads as null, not as an all-zero Guid.
        /// </summary>
        [JsonProperty("actionGuid", NullValueHandling = NullValueHandling.Ignore)]
        public Guid? ActionGuid { get; set; }

        /// <summary>
        /// The converter lets the gateway send this flag either as a JSON boolean or as a quoted
        /// string such as "true".
        /// </summary>
        [JsonProperty("isSuccessful", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(FluffyParseStringConverter))]
        public bool? IsSuccessful { get; set; }

        /// <summary>
        /// The converter accepts the code as a number or as a quoted numeric string, so "0" and 0
        /// both read as zero.
        /// </summary>
        [JsonProperty("responseCode", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(PurpleParseStringConverter))]
        public long? ResponseCode { get; set; }

        /// <summary>
        /// Typed entries, unlike GatewayResponse.ResponseDetails, so each message field can be read
        /// directly; null when the reply has no list.
        /// </summary>
        [JsonProperty("responseDetails", NullValueHandling = NullValueHandling.Ignore)]
        public List<ResponseDetail> ResponseDetails { get; set; }

        /// <summary>
        /// Read through the same string converter as ResponseCode, so a quoted duration still
        /// becomes a number.
        /// </summary>
        [JsonProperty("durationInMilliseconds", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(PurpleParseStringConverter))]
        public long? DurationInMilliseconds { get; set; }

        /// <summary>
        /// Evaluates JSON text and produces a corresponding object graph
        /// </summary>
        /// <param name="json">The JSON string to parse</param>
        public static Response FromJson(string json) => JsonConvert.DeserializeObject<Response>(json, Converter.Settings);
    }

    /// <summary>
    /// Holds the merchant messages to let the customer know what occurred in the function call.
    /// </summary>
    public class ResponseDetail
    {
        [JsonProperty("message", NullValueHandling = NullValueHandling.Ignore)]
        public string Message { get; set; }

        [JsonProperty("merchantMessage", NullValueHandling = NullValueHandling.Ignore)]
        public string MerchantMessage { get; set; }

        [JsonProperty("customerMessage", NullValueHandling = NullValueHandling.Ignore)]
        public string CustomerMessage { get; set; }
    }

    /// <summary>
    /// Terminal list reply; its status fields match Response and use the same string converters.
    /// </summary>
    public class GetTerminalsForMerchantResponse
    {
        /// <summary>
        /// Null when the reply has no terminals member, which is not the same as an empty list.
        /// </summary>
        [JsonProperty("terminals", NullValueHandling = NullValueHandling.Ignore)]
        public List<Terminal> Terminals { get; set; }

        [JsonProperty("actionGuid", NullValueHandling = NullValueHandling.Ignore)]
        public Guid? ActionGuid { get; set; }

        [JsonProperty("isSuccessful", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(FluffyParseStringConverter))]
        public bool? IsSuccessful { get; set; }

        [JsonProperty("responseCode", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(PurpleParseStringConverter))]
        public long? ResponseCode { get; set; }

        [JsonProperty("responseDetails", NullValueHandling = NullValueHandling.Ignore)]
        public List<ResponseDetail> ResponseDetails { get; set; }

        [JsonProperty("durationInMilliseconds", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(PurpleParseStringConverter))]
        public long? DurationInMilliseconds { get; set; }

        /// <summary>
        /// Evaluates JSON text and produces a corresponding object graph
        /// </summary>
        /// <param name="json">The JSON string to parse</param>
        public static GetTerminalsForMerchantResponse FromJson(string json) => JsonConvert.DeserializeObject<GetTerminalsForMerchantResponse>(json, Converter.Settings);
    }

    /// <summary>
    /// Object containing description of a terminal
    /// </summary>
    public class Terminal
    {
        [JsonProperty("terminalMerchantData", NullValueHandling = NullValueHandling.Ignore)]
        public TerminalMerchantData TerminalMerchantData { get; set; }

        /// <summary>
        /// Nullable so a terminal sent without an id reads as null rather than zero.
        /// </summary>
        [JsonProperty("terminalId", NullValueHandling = NullValueHandling.Ignore)]
        public long? TerminalId { get; set; }

        [JsonProperty("isActive", NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsActive { get; set; }

        [JsonProperty("serialNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string SerialNumber { get; set; }

        [JsonProperty("modelNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string ModelNumber { get; set; }
    }

    /// <summary>
    /// Description of a terminal for merchants
    /// </summary>
    public class TerminalMerchantData
    {
        [JsonProperty("terminalDescription", NullValueHandling = NullValueHandling.Ignore)]
        public string TerminalDescription { get; set; }
    }
}
