// Stand-in for First American (1stPay), which 008's FirstAmerican talks to: the RestGW gateway (WCF WSHttpBinding
// over TLS: SOAP 1.2 with WS-Addressing, UTF-16 text) for the vault and the void, and the device WebSocket of First
// American's local SDK (wss, JSON), which reads a card on the terminal, keyed or presented, and authorises it. Both
// answer on https/wss://127.0.0.1:{Port + 1}/ with a self-signed certificate that the process trusts while the
// stand-in runs (the WebSocket client takes any certificate). Charges go into the gateway host's card book, so the
// void finds the device's sale by its reference number; the device's one-time token names the card until a vault
// record is made from it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace GatewayStandIn
{
    public sealed partial class GatewayHost
    {
        private static readonly XNamespace Soap12 = "http://www.w3.org/2003/05/soap-envelope";
        private static readonly XNamespace Wsa = "http://www.w3.org/2005/08/addressing";
        private static readonly XNamespace RestGw = "http://RestGW";
        private static readonly XNamespace RestData = "http://schemas.datacontract.org/2004/07/RestGatewayDataStructures";
        private static readonly XNamespace Arrays = "http://schemas.microsoft.com/2003/10/Serialization/Arrays";

        // Vault records by vault key: card, expiry month, expiry year, name, street, zip.
        private readonly Dictionary<string, string[]> _vault = new Dictionary<string, string[]>();
        private X509Certificate2 _certificate;

        /// <summary>The TLS port of RestGW and the device WebSocket, for FirstAmerican.Url and FirstAmerican.DeviceUrl.</summary>
        private int FirstAmericanPort { get { return Port + 1; } }

        private void ServeFirstAmerican()
        {
            _certificate = StandIns.LoopbackCertificate.MakeTrusted();
            Serve(IPAddress.Loopback, FirstAmericanPort, stream => { using (var ssl = new SslStream(stream)) FirstAmericanSession(ssl); });
        }

        private void FirstAmericanSession(SslStream ssl)
        {
            ssl.AuthenticateAsServer(_certificate);
            // Each connection carries a single request. The head is read a byte at a time up to
            // the blank line, and the reply says Connection: close. An HTTP/1.1 server would
            // instead keep the connection open for further requests by default.
            var head = new StringBuilder();
            int b;
            while (!head.ToString().EndsWith("\r\n\r\n") && (b = ssl.ReadByte()) != -1)
                head.Append((char)b);
            string[] lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Dictionary<string, string> headers = lines.Skip(1).Where(h => h.Contains(':'))
                .ToDictionary(h => h.Substring(0, h.IndexOf(':')).Trim().ToLowerInvariant(), h => h.Substring(h.IndexOf(':') + 1).Trim());
            string value;
            if (headers.TryGetValue("upgrade", out value) && value.Equals("websocket", StringComparison.OrdinalIgnoreCase))
            {
                string accept = Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes(headers["sec-websocket-key"] + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
                WriteAscii(ssl, "HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n");
                DeviceSession(ssl);
                return;
            }
            if (headers.TryGetValue("expect", out value) && value.StartsWith("100"))
                WriteAscii(ssl, "HTTP/1.1 100 Continue\r\n\r\n");
            // The body is read only by Content-Length. A chunked body, which HTTP/1.1 servers must
            // accept, is read here as empty.
            var body = new byte[headers.TryGetValue("content-length", out value) ? int.Parse(value, CultureInfo.InvariantCulture) : 0];
            for (int read = 0, n; read < body.Length; read += n)
                if ((n = ssl.Read(body, read, body.Length - read)) == 0) throw new IOException("connection closed");
            Encoding encoding = headers.TryGetValue("content-type", out value) && value.ToLowerInvariant().Contains("utf-16") ? Encoding.Unicode : Encoding.UTF8;
            int status = 200;
            XDocument reply;
            try { reply = RestGwReply(XDocument.Parse(encoding.GetString(body).TrimStart('\uFEFF'))); }
            catch (Exception ex)
            {
                status = 500;
                reply = new XDocument(new XElement(Soap12 + "Envelope", new XElement(Soap12 + "Body", new XElement(Soap12 + "Fault",
                    new XElement(Soap12 + "Code", new XElement(Soap12 + "Value", "s:Receiver")),
                    new XElement(Soap12 + "Reason", new XElement(Soap12 + "Text", new XAttribute(XNamespace.Xml + "lang", "en-US"), ex.Message))))));
            }
            // The reply is in the binding's text encoding, as a WCF service with the same binding answers.
            byte[] content = encoding.GetBytes(reply.Root.ToString(SaveOptions.DisableFormatting));
            WriteAscii(ssl, "HTTP/1.1 " + status + " " + (status == 200 ? "OK" : "Internal Server Error") + "\r\nContent-Type: application/soap+xml; charset=" + (encoding == Encoding.Unicode ? "utf-16" : "utf-8") + "\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
            ssl.Write(content, 0, content.Length);
        }

        private static void WriteAscii(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        // ---- RestGW: the vault's credit-card records and the void ----

        private XDocument RestGwReply(XDocument request)
        {
            XElement header = request.Root.Element(Soap12 + "Header");
            string action = (string)header.Element(Wsa + "Action");
            XElement call = request.Root.Element(Soap12 + "Body").Elements().First();
            XElement data = call.Elements().First();
            Func<string, string> field = name => data.Elements().Where(e => e.Name.LocalName == name).Select(e => e.Value).FirstOrDefault();

            var failures = new List<string[]>();
            foreach (string required in new[] { "merchantKey", "processorId" })
                if (string.IsNullOrWhiteSpace(field(required)) || field(required) == Guid.Empty.ToString())
                    failures.Add(new[] { required, "The " + required + " is required." });
            string error = null;
            var members = new List<XElement>();
            if (failures.Count == 0)
            {
                switch (call.Name.LocalName)
                {
                    case "CreateVaultCreditCardRecord":
                        error = CreateVaultRecord(field);
                        break;
                    case "QueryVaultForCreditCardRecords":
                        string[] record;
                        lock (_lock) { _vault.TryGetValue(field("queryVaultKey") ?? string.Empty, out record); }
                        var records = new XElement(RestData + "creditCardRecords");
                        if (record != null)
                            records.Add(new XElement(RestData + "VaultCreditCardRecord",
                                new XElement(RestData + "cardExpMM", record[1]),
                                new XElement(RestData + "cardExpYY", record[2]),
                                new XElement(RestData + "cardNoFirst6", record[0].Substring(0, 6)),
                                new XElement(RestData + "cardNoLast4", Last4(record[0])),
                                new XElement(RestData + "cardType", Brand(record[0])),
                                new XElement(RestData + "isDefault", "true"),
                                new XElement(RestData + "name", record[3]),
                                new XElement(RestData + "street", record[4]),
                                new XElement(RestData + "vaultKey", field("queryVaultKey")),
                                new XElement(RestData + "zip", record[5])));
                        members.Add(new XElement(RestData + "data", records));
                        break;
                    case "PerformVoid":
                        Txn t = Find(x => x.Id == field("refNumber"));
                        if (Void(t))
                            members.Add(new XElement(RestData + "data",
                                new XElement(RestData + "authResponse", "APPROVED"),
                                new XElement(RestData + "referenceNumber", Next(""))));
                        else
                            error = t == null ? "No transaction has the reference number " + field("refNumber") + "." : "The transaction was voided before or declined.";
                        break;
                    default:
                        throw new InvalidOperationException("The stand-in does not answer " + action);
                }
            }

            members.Add(new XElement(RestData + "errorMessages", new XAttribute(XNamespace.Xmlns + "b", Arrays), error == null ? null : new XElement(Arrays + "string", error)));
            members.Add(new XElement(RestData + "isError", error != null ? "true" : "false"));
            members.Add(new XElement(RestData + "isSuccess", error == null && failures.Count == 0 ? "true" : "false"));
            members.Add(new XElement(RestData + "validationFailures", failures.Select(f => new XElement(RestData + "ValidationFailure",
                new XElement(RestData + "key", f[0]), new XElement(RestData + "message", f[1])))));
            members.Add(new XElement(RestData + "validationHasFailed", failures.Count > 0 ? "true" : "false"));
            string operation = call.Name.LocalName;
            return new XDocument(new XElement(Soap12 + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap12), new XAttribute(XNamespace.Xmlns + "a", Wsa),
                new XElement(Soap12 + "Header",
                    new XElement(Wsa + "Action", new XAttribute(Soap12 + "mustUnderstand", "1"), action + "Response"),
                    new XElement(Wsa + "RelatesTo", (string)header.Element(Wsa + "MessageID"))),
                new XElement(Soap12 + "Body", new XElement(RestGw + (operation + "Response"),
                    new XElement(RestGw + (operation + "Result"), new XAttribute(XNamespace.Xmlns + "r", RestData), members)))));
        }

        /// <summary>Files the card (by number, or by the device's one-time token) under the caller's vault key; the error, if any.</summary>
        private string CreateVaultRecord(Func<string, string> field)
        {
            string card = field("cardNumber");
            if (string.IsNullOrEmpty(card))
            {
                lock (_lock)
                {
                    if (field("creditCardToken") == null || !_tokens.TryGetValue(field("creditCardToken"), out card))
                        return "The credit card token is not valid.";
                }
            }
            if (card.Length < 13 || !card.All(char.IsDigit))
                return "The card number is not valid.";
            string vaultKey = field("vaultKey");
            lock (_lock)
            {
                if (string.IsNullOrEmpty(vaultKey) || _vault.ContainsKey(vaultKey))
                    return "The vault key is missing or already in use.";
                _vault[vaultKey] = new[] { card, field("cardExpMonth"), field("cardExpYear"), field("ownerName"), field("ownerStreet"), field("ownerZip") };
            }
            return null;
        }

        // ---- the device WebSocket: the card is read (or keyed) on the terminal and authorised ----

        private void DeviceSession(Stream ws)
        {
            while (true)
            {
                int opcode;
                byte[] payload = ReadFrame(ws, out opcode);
                if (payload == null || opcode == 8)
                {
                    WriteFrame(ws, 8, payload ?? new byte[0]);
                    return;
                }
                if (opcode == 9)
                    WriteFrame(ws, 10, payload);
                else if (opcode == 1)
                    foreach (JObject answer in DeviceReply(JObject.Parse(Encoding.UTF8.GetString(payload))))
                        WriteFrame(ws, 1, Encoding.UTF8.GetBytes(answer.ToString(Newtonsoft.Json.Formatting.None)));
            }
        }

        private IEnumerable<JObject> DeviceReply(JObject request)
        {
            if ((string)request["Request"] != "EnableCardReader")
                yield break;
            // Every read charges the fixed TerminalCard and reports TerminalExpiry, whatever the
            // request says. A real terminal reports the card actually presented or keyed in.
            string card = TerminalCard;
            bool keyed = (string)request["readers"] == "H";
            JToken additional = request["AdditionalData"] is JArray ? request["AdditionalData"][0] : request["AdditionalData"];
            Txn t = Charge(card, Money((string)request["amount"]), (string)additional["transId"], (string)request["transactionType"]);
            string masked = card.Substring(0, 6) + new string('*', card.Length - 10) + Last4(card);
            yield return new JObject
            {
                ["Response"] = "CardData", ["First6"] = card.Substring(0, 6), ["Last4"] = Last4(card), ["MaskedPan"] = masked,
                ["ServiceCode"] = keyed ? "" : "201", ["CardType"] = Brand(card), ["ExpDate"] = TerminalExpiry.Substring(2) + TerminalExpiry.Substring(0, 2)
            };
            var authorization = new JObject
            {
                ["Response"] = "AuthorizationResponse", ["Status"] = t.Auth != null ? "1" : "0",
                ["AuthResponseText"] = t.Auth != null ? "APPROVED" : "DECLINED", ["CardBrand"] = Brand(card),
                ["CardEntryMethod"] = keyed ? "Manual" : "Chip", ["MaskedPan"] = masked, ["PartialAuth"] = "0",
                ["OriginalAuthAmount"] = Money(t.Amount), ["TransId"] = t.Id
            };
            if (t.Auth != null)
            {
                authorization["ApprovalCode"] = t.Auth;
                authorization["Token"] = t.Token;
                authorization["STIN"] = t.Id;
                authorization["AdditionalData"] = new JArray(new JObject { ["reference_number"] = t.Id });
            }
            yield return authorization;
        }

        private static byte[] ReadFrame(Stream ws, out int opcode)
        {
            opcode = 0;
            byte[] head = ReadExactly(ws, 2);
            if (head == null) return null;
            // The FIN bit is not read, so fragments of one message are never joined. Continuation
            // frames (opcode 0) fall through DeviceSession unanswered, where RFC 6455 has them
            // appended to the message they continue.
            opcode = head[0] & 0x0F;
            long length = head[1] & 0x7F;
            if (length >= 126)
            {
                byte[] extended = ReadExactly(ws, length == 126 ? 2 : 8);
                length = 0;
                foreach (byte x in extended) length = (length << 8) | x;
            }
            // Unmasked client frames are taken as they stand, where RFC 6455 requires a server to
            // close the connection when a client frame arrives unmasked.
            byte[] mask = (head[1] & 0x80) != 0 ? ReadExactly(ws, 4) : null;
            byte[] payload = ReadExactly(ws, (int)length);
            for (int i = 0; mask != null && i < payload.Length; i++)
                payload[i] ^= mask[i % 4];
            return payload;
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(buffer, read, count - read)) == 0) return null;
            return buffer;
        }

        private static void WriteFrame(Stream ws, int opcode, byte[] payload)
        {
            var frame = new List<byte> { (byte)(0x80 | opcode) };
            if (payload.Length < 126)
                frame.Add((byte)payload.Length);
            else
            {
                frame.Add(126);
                frame.Add((byte)(payload.Length >> 8));
                frame.Add((byte)payload.Length);
            }
            frame.AddRange(payload);
            ws.Write(frame.ToArray(), 0, frame.Count);
            ws.Flush();
        }
    }
}
