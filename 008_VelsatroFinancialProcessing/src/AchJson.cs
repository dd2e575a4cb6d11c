/*
 * Defines the JSON bodies of ACH debits, wallet debits and wallet creation, and Newtonsoft.Json
 * attributes map them to their wire names. Requests start with their nested objects already
 * created, so a caller fills them in and each nested object is written even when empty. Every
 * property drops a null value. Responses are read through FromJson with the shared
 * Converter.Settings, and ParseStringConverter lets a long travel as a quoted string.
 */
namespace Velsatro.Financial.Processing.AchJson
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// An ACH debit from a bank account (SendTran).
    /// </summary>
    public partial class AchDebitRequest
    {
        /// <summary>
        /// Created up front, so Ignore does not drop it unless a caller sets it to null; an
        /// unfilled Merc goes out as {}.
        /// </summary>
        [JsonProperty("merc", NullValueHandling = NullValueHandling.Ignore)]
        public Merc Merc { get; set; } = new Merc();

        [JsonProperty("contact", NullValueHandling = NullValueHandling.Ignore)]
        public Contact Contact { get; set; } = new Contact();

        /// <summary>
        /// The amount is a string, so it is sent in whatever format the caller gives it, and left
        /// out while null.
        /// </summary>
        [JsonProperty("reqAmt", NullValueHandling = NullValueHandling.Ignore)]
        public string ReqAmt { get; set; }

        [JsonProperty("authReq", NullValueHandling = NullValueHandling.Ignore)]
        public AuthReq AuthReq { get; set; } = new AuthReq();

        [JsonProperty("achEcheck", NullValueHandling = NullValueHandling.Ignore)]
        public AchEcheck AchEcheck { get; set; } = new AchEcheck();
    }

    /// <summary>
    /// An ACH debit from a stored wallet (SendTran).
    /// </summary>
    public partial class AchDebitWalletRequest
    {
        [JsonProperty("merc", NullValueHandling = NullValueHandling.Ignore)]
        public Merc Merc { get; set; } = new Merc();

        [JsonProperty("reqAmt", NullValueHandling = NullValueHandling.Ignore)]
        public string ReqAmt { get; set; }

        [JsonProperty("authReq", NullValueHandling = NullValueHandling.Ignore)]
        public AuthReq AuthReq { get; set; } = new AuthReq();

        /// <summary>
        /// This request has RecurMan in place of the Contact and AchEcheck of AchDebitRequest.
        /// </summary>
        [JsonProperty("recurMan", NullValueHandling = NullValueHandling.Ignore)]
        public RecurMan RecurMan { get; set; } = new RecurMan();
    }

    /// <summary>
    /// Stores the account of an earlier transaction as a wallet (RecurrProfFromTran).
    /// </summary>
    public partial class CreateWalletFromTranIdRequest
    {
        [JsonProperty("merc", NullValueHandling = NullValueHandling.Ignore)]
        public Merc Merc { get; set; } = new Merc();

        /// <summary>
        /// A string, as TranData.TranNr is, so a number read from a debit response can be passed on
        /// unchanged.
        /// </summary>
        [JsonProperty("tranNr", NullValueHandling = NullValueHandling.Ignore)]
        public string TranNr { get; set; }
    }

    public partial class Merc
    {
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }

        [JsonProperty("regKey", NullValueHandling = NullValueHandling.Ignore)]
        public string RegKey { get; set; }
    }

    public partial class Contact
    {
        [JsonProperty("fullName", NullValueHandling = NullValueHandling.Ignore)]
        public string FullName { get; set; }

        [JsonProperty("addrLn1", NullValueHandling = NullValueHandling.Ignore)]
        public string AddrLn1 { get; set; }

        [JsonProperty("city", NullValueHandling = NullValueHandling.Ignore)]
        public string City { get; set; }

        [JsonProperty("state", NullValueHandling = NullValueHandling.Ignore)]
        public string State { get; set; }

        /// <summary>
        /// Written as a quoted string and read from either a number or a string: 12345 goes out as
        /// "12345". A long is never null, so it is always written, as "0" when unset.
        /// </summary>
        [JsonProperty("zipCode", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(ParseStringConverter))]
        public long ZipCode { get; set; }

        [JsonProperty("phone", NullValueHandling = NullValueHandling.Ignore)]
        public List<Phone> Phone { get; set; } = new List<Phone>();
    }

    public partial class Phone
    {
        [JsonProperty("nr", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(ParseStringConverter))]
        public long Nr { get; set; }

        /// <summary>
        /// No converter here, so this goes out as a JSON number, and as 0 when unset, since a long
        /// is never null.
        /// </summary>
        [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
        public long Type { get; set; }
    }

    public partial class AuthReq
    {
        [JsonProperty("ordNr", NullValueHandling = NullValueHandling.Ignore)]
        public string OrdNr { get; set; }
    }

    public partial class AchEcheck
    {
        [JsonProperty("bankRtNr", NullValueHandling = NullValueHandling.Ignore)]
        public string BankRtNr { get; set; }

        [JsonProperty("acctNr", NullValueHandling = NullValueHandling.Ignore)]
        public string AcctNr { get; set; }

        /// <summary>
        /// AcctType and SeccCode are plain longs, always written as numbers.
        /// </summary>
        [JsonProperty("acctType", NullValueHandling = NullValueHandling.Ignore)]
        public long AcctType { get; set; }

        [JsonProperty("seccCode", NullValueHandling = NullValueHandling.Ignore)]
        public long SeccCode { get; set; }
    }

    public partial class RecurMan
    {
        /// <summary>
        /// Id goes through ParseStringConverter and is written as a string, while SeccCode below is
        /// a number.
        /// </summary>
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(ParseStringConverter))]
        public long Id { get; set; }

        [JsonProperty("seccCode", NullValueHandling = NullValueHandling.Ignore)]
        public long SeccCode { get; set; }
    }

    public partial class AchDebitResponse
    {
        [JsonProperty("rspCode", NullValueHandling = NullValueHandling.Ignore)]
        public string RspCode { get; set; }

        [JsonProperty("rspCodeMsg", NullValueHandling = NullValueHandling.Ignore)]
        public string RspCodeMsg { get; set; }

        [JsonProperty("tranData", NullValueHandling = NullValueHandling.Ignore)]
        public TranData TranData { get; set; }

        [JsonProperty("achResponse", NullValueHandling = NullValueHandling.Ignore)]
        public AchResponse AchResponse { get; set; }

        /// <summary>
        /// Keys missing from the JSON leave their properties null, so TranData and AchResponse may
        /// be null after a read.
        /// </summary>
        public static AchDebitResponse FromJson(string json) => JsonConvert.DeserializeObject<AchDebitResponse>(json, Converter.Settings);
    }

    public partial class AchDebitWalletResponse
    {
        [JsonProperty("rspCode", NullValueHandling = NullValueHandling.Ignore)]
        public string RspCode { get; set; }

        [JsonProperty("rspCodeMsg", NullValueHandling = NullValueHandling.Ignore)]
        public string RspCodeMsg { get; set; }

        [JsonProperty("tranData", NullValueHandling = NullValueHandling.Ignore)]
        public TranData TranData { get; set; }

        [JsonProperty("achResponse", NullValueHandling = NullValueHandling.Ignore)]
        public AchResponse AchResponse { get; set; }

        public static AchDebitWalletResponse FromJson(string json) => JsonConvert.DeserializeObject<AchDebitWalletResponse>(json, Converter.Settings);
    }

    public partial class CreateWalletFromTranIdResponse
    {
        /// <summary>
        /// The JSON key is rspCode, as in the other responses, though the C# name here is Rspcode.
        /// </summary>
        [JsonProperty("rspCode", NullValueHandling = NullValueHandling.Ignore)]
        public string Rspcode { get; set; }

        /// <summary>
        /// pmtId is read as a JSON array: [1001] gives a list holding 1001.
        /// </summary>
        [JsonProperty("pmtId", NullValueHandling = NullValueHandling.Ignore)]
        public List<long> PmtId { get; set; }

        public static CreateWalletFromTranIdResponse FromJson(string json) => JsonConvert.DeserializeObject<CreateWalletFromTranIdResponse>(json, Converter.Settings);
    }

    public partial class TranData
    {
        /// <summary>
        /// Stan and TranNr stay strings, so leading zeros survive a read.
        /// </summary>
        [JsonProperty("stan", NullValueHandling = NullValueHandling.Ignore)]
        public string Stan { get; set; }

        [JsonProperty("tranNr", NullValueHandling = NullValueHandling.Ignore)]
        public string TranNr { get; set; }
    }

    public partial class AchResponse
    {
        [JsonProperty("message", NullValueHandling = NullValueHandling.Ignore)]
        public string Message { get; set; }
    }

    internal static class Converter
    {
        /// <summary>
        /// MetadataPropertyHandling.Ignore reads keys such as $type as ordinary data.
        /// DateParseHandling.None keeps date-like strings as strings. The UTC-assuming ISO
        /// converter acts only on DateTime values, and these types have none.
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
    internal class ParseStringConverter : JsonConverter
    {
        /// <summary>
        /// Accepts long and long?; each property here that names this converter is a long.
        /// </summary>
        public override bool CanConvert(Type t) => t == typeof(long) || t == typeof(long?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            // A JSON number is taken as it is: 12345 gives 12345.
            if (reader.TokenType == JsonToken.Integer) return Convert.ToInt64(reader.Value, CultureInfo.InvariantCulture);
            // Any other token is read as a string and parsed as an invariant-culture integer.
            // "12345" gives 12345, while "12a" or a value beyond the long range fails TryParse and
            // throws.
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
            // A null value is written as JSON null.
            if (untypedValue == null)
            {
                serializer.Serialize(writer, null);
                return;
            }
            var value = (long)untypedValue;
            // Writes the invariant-culture digits as a JSON string: 12345 goes out as "12345", -7
            // as "-7".
            serializer.Serialize(writer, value.ToString(CultureInfo.InvariantCulture));
        }
    }
}
