/*
 * Turns the gateway's transaction-details reply into a Transaction and supplies the shared reader
 * settings and two lenient converters. Transaction's id, status and payment method, and
 * SsoResponse's success flag, go through converters that accept either a bare JSON literal or the
 * same value in quotes. Both converters write values back as quoted strings, which they can read
 * again. SsoResponse.FromJson reads with Converter.Settings.
 */
namespace FullsteamPayJson
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System;
    using System.Globalization;

    /// <summary>
    /// One transaction as the transaction-details lookup returns it. Status and payment method
    /// are the gateway's numeric codes.
    /// </summary>
    public class Transaction
    {
        [JsonProperty("transactionId", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(PurpleParseStringConverter))]
        public long? TransactionId { get; set; }

        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(PurpleParseStringConverter))]
        public long? Status { get; set; }

        [JsonProperty("authCode", NullValueHandling = NullValueHandling.Ignore)]
        public string AuthCode { get; set; }

        [JsonProperty("totalAmount", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? TotalAmount { get; set; }

        [JsonProperty("accountLast4", NullValueHandling = NullValueHandling.Ignore)]
        public string AccountLast4 { get; set; }

        [JsonProperty("paymentMethod", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(PurpleParseStringConverter))]
        public long? PaymentMethod { get; set; }
    }

    /// <summary>
    /// Shared settings of every FromJson: dates in ISO form, no metadata.
    /// </summary>
    internal static class Converter
    {
        /// <summary>
        /// DateParseHandling.None keeps date-looking strings as strings unless a DateTime property
        /// asks for one; IsoDateTimeConverter then treats a time with no offset as UTC.
        /// MetadataPropertyHandling.Ignore reads "$type"-style keys as ordinary properties.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal }
            },
        };
    }

    /// <summary>
    /// Reads a number sent either as a JSON number or as a quoted string; writes it as a string.
    /// </summary>
    internal class PurpleParseStringConverter : JsonConverter
    {
        public override bool CanConvert(Type t) => t == typeof(long) || t == typeof(long?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            // A bare number such as 42 is returned as a long without any string parsing.
            if (reader.TokenType == JsonToken.Integer) return Convert.ToInt64(reader.Value, CultureInfo.InvariantCulture);
            // Any other token is read as text, so "42" becomes 42. A float token like 4.2 becomes
            // "4.2", fails the integer parse and throws.
            var value = serializer.Deserialize<string>(reader);
            long l;
            // NumberStyles.Integer allows a sign and surrounding whitespace, so " -7 " parses to
            // -7.
            if (Int64.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out l))
            {
                return l;
            }
            throw new Exception("Cannot unmarshal type long");
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            if (untypedValue == null)
            {
                serializer.Serialize(writer, null);
                return;
            }
            var value = (long)untypedValue;
            // Writing 42 gives "42" in quotes, the form ReadJson's string path accepts.
            serializer.Serialize(writer, value.ToString(CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// Reads a flag sent either as a JSON boolean or as a quoted "true"/"false"; writes it as a string.
    /// </summary>
    internal class FluffyParseStringConverter : JsonConverter
    {
        public override bool CanConvert(Type t) => t == typeof(bool) || t == typeof(bool?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            // A bare true or false is returned without any string parsing.
            if (reader.TokenType == JsonToken.Boolean) return (bool)reader.Value;
            var value = serializer.Deserialize<string>(reader);
            bool b;
            // Boolean.TryParse ignores case and surrounding whitespace, so "True" and " false "
            // are accepted, while "1" or "yes" throws.
            if (Boolean.TryParse(value, out b))
            {
                return b;
            }
            throw new Exception("Cannot unmarshal type bool");
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            if (untypedValue == null)
            {
                serializer.Serialize(writer, null);
                return;
            }
            var value = (bool)untypedValue;
            // Writing true gives "true" in quotes, which the TryParse path reads back.
            var boolString = value ? "true" : "false";
            serializer.Serialize(writer, boolString);
        }
    }
}
