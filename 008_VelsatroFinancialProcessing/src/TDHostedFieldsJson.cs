namespace Velsatro.Financial.Processing.TDHostedFieldsJson
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// The card brand event of the hosted fields.
    /// </summary>
    public partial class Brand
    {
        [JsonProperty("brand", NullValueHandling = NullValueHandling.Ignore)]
        public string BrandBrand { get; set; }

        public static Brand FromJson(string json) => JsonConvert.DeserializeObject<Brand>(json, Converter.Settings);
    }

    /// <summary>
    /// The tokenization result of the hosted fields.
    /// </summary>
    public partial class Token
    {
        [JsonProperty("code", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(ParseStringConverter))]
        public long Code { get; set; }

        [JsonProperty("token", NullValueHandling = NullValueHandling.Ignore)]
        public string TokenToken { get; set; }

        [JsonProperty("expiryMonth", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(ParseStringConverter))]
        public long ExpiryMonth { get; set; }

        [JsonProperty("expiryYear", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(ParseStringConverter))]
        public long ExpiryYear { get; set; }

        [JsonProperty("last4", NullValueHandling = NullValueHandling.Ignore)]
        public string Last4 { get; set; }

        public static Token FromJson(string json) => JsonConvert.DeserializeObject<Token>(json, Converter.Settings);
    }

    internal static class Converter
    {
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
    internal class ParseStringConverter : JsonConverter
    {
        public override bool CanConvert(Type t) => t == typeof(long) || t == typeof(long?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            if (reader.TokenType == JsonToken.Integer) return Convert.ToInt64(reader.Value, CultureInfo.InvariantCulture);
            var value = serializer.Deserialize<string>(reader);
            long l;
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
            serializer.Serialize(writer, value.ToString(CultureInfo.InvariantCulture));
        }
    }
}
