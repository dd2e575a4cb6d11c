// Stand-in for the card gateways and payment terminals that Velsatro.Financial.Processing (008)
// talks to, which can't be had here: MerchantWARE Transport and Credit SOAP and the Genius CED
// (Cayan), TSYS TransIT and Transaction Express (Elterel) with the PAX terminal, PayGateway and its
// XWeb (OpenEdge), the PayGateway SDK's host (PayMoverII, through stubs/Paygateway), Bambora REST and
// its terminal (TD), and SC Pay/Fullsteam (StorageCommanderPay). Gateways answer on
// http://127.0.0.1:{port}/ by path; the terminals answer on {deviceAddress} at the ports 008 fixes
// (CED 8080, PAX 10009, TD terminal 28999). Every answer is computed from the request: amounts are
// echoed, approval codes, transaction ids and tokens are generated and remembered, so a void or a
// repeat sale finds the original; the card DeclinedCard is declined.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace GatewayStandIn
{
    public sealed partial class GatewayHost : IDisposable
    {
        private sealed class Txn
        {
            public string Id, Card, Auth, Token, Order, Kind;
            public decimal Amount;
            public bool Voided;
        }

        private readonly object _lock = new object();
        private readonly Dictionary<string, Txn> _txns = new Dictionary<string, Txn>();
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();
        private readonly Dictionary<string, decimal> _transportKeys = new Dictionary<string, decimal>();
        private readonly HashSet<string> _transitKeys = new HashSet<string>();
        private readonly Dictionary<string, List<string>> _orders = new Dictionary<string, List<string>>();
        private readonly List<HttpListener> _listeners = new List<HttpListener>();
        private readonly List<TcpListener> _tcp = new List<TcpListener>();
        private readonly string _device;
        private int _seq = 1000;

        /// <summary>The card number every gateway and terminal declines.</summary>
        public string DeclinedCard = "4000300011112220";
        /// <summary>The card the terminals read (swiped, dipped or keyed on the device).</summary>
        public string TerminalCard = "4111111111111111";
        /// <summary>The name and expiry (MMYY) the terminals read with TerminalCard.</summary>
        public string TerminalName, TerminalExpiry;
        /// <summary>The billing street, ZIP and card code on file for the cards a test presents; AVS and CVV
        /// results compare what a request sends against them.</summary>
        public string CardStreet, CardZip, CardCvv;
        /// <summary>What the CED reports to a status check.</summary>
        public string TerminalStatus = "ONLINE";
        /// <summary>When set, the next gateway request is answered with this HTTP status and a plain-text body.</summary>
        public int FailNextWith;
        /// <summary>When set, the TD terminal sends its acknowledgement and its reply in one packet.</summary>
        public bool TdReplyAtOnce;

        private int Port { get; set; }
        private string Url { get { return "http://127.0.0.1:" + Port.ToString(CultureInfo.InvariantCulture); } }

        public GatewayHost(int port, string deviceAddress)
        {
            Port = port;
            _device = deviceAddress;
        }

        public void Start()
        {
            Listen(Url + "/", Gateway);
            Listen("http://" + _device + ":8080/", Ced);
            Serve(IPAddress.Parse(_device), 10009, PaxSession);
            Serve(IPAddress.Parse(_device), 28999, TdTerminalSession);
            ServeFirstAmerican();
        }

        public void Dispose()
        {
            foreach (HttpListener l in _listeners) { try { l.Close(); } catch (Exception) { } }
            foreach (TcpListener t in _tcp) { try { t.Stop(); } catch (Exception) { } }
        }

        // ---- the card book: approve or decline, remember, find ----

        private string Next(string prefix)
        {
            return prefix + Interlocked.Increment(ref _seq).ToString(CultureInfo.InvariantCulture);
        }

        private Txn Charge(string card, decimal amount, string order, string kind)
        {
            var t = new Txn { Id = Next(""), Card = card, Amount = amount, Order = order, Kind = kind };
            // Every card number other than DeclinedCard is approved here, with no check of its
            // digits, expiry or amount, whereas a real gateway rejects card numbers that are not
            // valid.
            if (card != DeclinedCard)
            {
                t.Auth = Next("AU");
                t.Token = TokenFor(card);
            }
            lock (_lock) { _txns[t.Id] = t; }
            return t;
        }

        private string TokenFor(string card)
        {
            string token = "9" + Math.Abs((card + _seq).GetHashCode()).ToString("0000000000", CultureInfo.InvariantCulture) + Next("");
            lock (_lock) { _tokens[token] = card; }
            return token;
        }

        private string CardOf(string tokenOrCard)
        {
            string card;
            lock (_lock) { return tokenOrCard != null && _tokens.TryGetValue(tokenOrCard, out card) ? card : tokenOrCard; }
        }

        private Txn Find(Func<Txn, bool> match)
        {
            lock (_lock) { return _txns.Values.Where(match).OrderByDescending(t => t.Id.Length).ThenByDescending(t => t.Id).FirstOrDefault(); }
        }

        /// <summary>Voids the charge; false when there is none or it was voided before.</summary>
        private bool Void(Txn t)
        {
            if (t == null || t.Voided || t.Auth == null) return false;
            t.Voided = true;
            return true;
        }

        private static string Last4(string card) { return card != null && card.Length >= 4 ? card.Substring(card.Length - 4) : card; }

        private static string Brand(string card)
        {
            if (string.IsNullOrEmpty(card)) return "UNKNOWN";
            if (card.StartsWith("34") || card.StartsWith("37")) return "AMEX";
            switch (card[0])
            {
                case '4': return "VISA";
                case '5': case '2': return "MASTERCARD";
                case '6': return "DISCOVER";
                default: return "UNKNOWN";
            }
        }

        /// <summary>AVS of what a request sent: Y street and ZIP match, A street only, Z ZIP only, N neither, U none sent.</summary>
        private string Avs(string street, string zip)
        {
            if (string.IsNullOrEmpty(street) && string.IsNullOrEmpty(zip)) return "U";
            bool s = string.Equals(street?.Trim(), CardStreet, StringComparison.OrdinalIgnoreCase), z = zip?.Trim() == CardZip;
            return s && z ? "Y" : s ? "A" : z ? "Z" : "N";
        }

        /// <summary>CVV result of what a request sent: M match, N no match, P none sent.</summary>
        private string Cvv(string code) { return string.IsNullOrEmpty(code) ? "P" : code == CardCvv ? "M" : "N"; }

        private static decimal Money(string s)
        {
            decimal d;
            if (!decimal.TryParse(s, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d))
                throw new FormatException("Invalid amount '" + s + "'");
            return d;
        }

        private static string Money(decimal d) { return d.ToString("0.00", CultureInfo.InvariantCulture); }

        // ---- HTTP ----

        private void Listen(string prefix, Func<HttpListenerRequest, string, Reply> handler)
        {
            var l = new HttpListener();
            l.Prefixes.Add(prefix);
            l.Start();
            _listeners.Add(l);
            new Thread(() =>
            {
                while (l.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = l.GetContext(); } catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => Answer(ctx, handler));
                }
            }) { IsBackground = true }.Start();
        }

        private sealed class Reply
        {
            public int Status = 200;
            public string Type = "text/xml";
            public string Body;
            public Encoding Encoding = new UTF8Encoding(false);
        }

        private void Answer(HttpListenerContext ctx, Func<HttpListenerRequest, string, Reply> handler)
        {
            Reply r;
            try
            {
                string body;
                using (var reader = new StreamReader(ctx.Request.InputStream, ctx.Request.ContentEncoding ?? Encoding.UTF8))
                    body = reader.ReadToEnd();
                int fail = Interlocked.Exchange(ref FailNextWith, 0);
                r = fail != 0 ? new Reply { Status = fail, Type = "text/plain", Body = "Service unavailable" } : handler(ctx.Request, body);
            }
            catch (Exception ex)
            {
                r = new Reply { Status = 500, Type = "text/plain", Body = ex.Message };
            }
            try
            {
                byte[] bytes = r.Encoding.GetBytes(r.Body ?? string.Empty);
                ctx.Response.StatusCode = r.Status;
                ctx.Response.ContentType = r.Type + "; charset=" + r.Encoding.WebName;
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception) { }
        }

        // Not System.Web's HttpUtility: under Mono it puts the web configuration in place of the
        // app.config the gateways' settings come from.
        private static NameValueCollection ParseForm(string body)
        {
            var f = new NameValueCollection();
            foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0) f[Uri.UnescapeDataString(pair.Substring(0, eq).Replace('+', ' '))] = Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
            return f;
        }

        private Reply Gateway(HttpListenerRequest req, string body)
        {
            string path = req.Url.AbsolutePath;
            if (path.StartsWith("/cayan/transport")) return CayanTransport(body);
            if (path.StartsWith("/cayan/credit")) return CayanCredit(body);
            if (path.EndsWith("/api/v1/transactions")) return OpenEdge(ParseForm(body));
            if (path.EndsWith("/x-chargeweb.dll")) return XWeb(body);
            if (path.EndsWith("/TransNox_API_Server")) return TransIt(body);
            if (path.EndsWith("/api/SendTran") || path.EndsWith("/api/RecurrProfFromTran")) return TransactionExpress(path, body);
            if (path.StartsWith("/paygateway")) return PayGateway(ParseForm(body));
            if (path.StartsWith("/scripts/") || path.StartsWith("/v1/")) return Bambora(req, path, body);
            if (path.StartsWith("/api/")) return Fullsteam(req, path, body);
            return new Reply { Status = 404, Type = "text/plain", Body = "No gateway at " + path };
        }

        // ---- Cayan: MerchantWARE transport and credit (SOAP 1.1), Genius CED ----

        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace TransportNs = "http://transport.merchantware.net/v4/";
        private static readonly XNamespace CreditNs = "http://schemas.merchantwarehouse.com/merchantware/40/Credit/";

        private static XElement SoapCall(string body)
        {
            return XDocument.Parse(body).Descendants(Soap + "Body").Elements().First();
        }

        private static Reply SoapReply(XElement content)
        {
            return new Reply { Body = new XDocument(new XElement(Soap + "Envelope", new XElement(Soap + "Body", content))).ToString(SaveOptions.DisableFormatting) };
        }

        private static string Arg(XElement call, string name)
        {
            XElement e = call.Descendants().FirstOrDefault(x => x.Name.LocalName == name);
            return e == null ? null : e.Value;
        }

        private Reply CayanTransport(string body)
        {
            XElement call = SoapCall(body);
            decimal amount = Money(Arg(call, "Amount"));
            string key = Guid.NewGuid().ToString();
            lock (_lock) { _transportKeys[key] = amount; }
            return SoapReply(new XElement(TransportNs + "CreateTransactionResponse",
                new XElement(TransportNs + "CreateTransactionResult",
                    new XElement(TransportNs + "TransportKey", key))));
        }

        private Reply CayanCredit(string body)
        {
            XElement call = SoapCall(body);
            string op = call.Name.LocalName;
            string invoice = Arg(call, "invoiceNumber");
            string status, error = string.Empty;
            Txn t;
            switch (op)
            {
                case "PreAuthorizationKeyed":
                    t = Charge(Arg(call, "cardNumber"), Money(Arg(call, "amount")), invoice, "AUTH");
                    break;
                case "PreAuthorizationVault":
                    t = Charge(CardOf(Arg(call, "vaultToken")), Money(Arg(call, "amount")), invoice, "AUTH");
                    break;
                case "RepeatSale":
                    Txn original = Find(x => x.Token == Arg(call, "token"));
                    t = original == null ? null : Charge(original.Card, Money(Arg(call, "overrideAmount")), invoice, "SALE");
                    break;
                case "Void":
                    t = Find(x => x.Token == Arg(call, "token"));
                    if (!Void(t)) { error = "Transaction not found or already voided"; t = null; }
                    break;
                default:
                    return new Reply { Status = 500, Type = "text/plain", Body = "Unsupported operation " + op };
            }
            if (t == null && string.IsNullOrEmpty(error)) error = "Invalid token";
            status = t == null ? "FAILED;1019;" + error : t.Auth == null ? "DECLINED;1024;Declined" : "APPROVED";
            return SoapReply(new XElement(CreditNs + (op + "Response"),
                new XElement(CreditNs + (op + "Result"),
                    new XElement(CreditNs + "ApprovalStatus", status),
                    new XElement(CreditNs + "Token", t == null ? "" : t.Token ?? ""),
                    new XElement(CreditNs + "AuthorizationCode", t == null ? "" : t.Auth ?? ""),
                    new XElement(CreditNs + "Amount", t == null ? "" : Money(t.Amount)),
                    new XElement(CreditNs + "CardNumber", t == null ? "" : "************" + Last4(t.Card)),
                    new XElement(CreditNs + "Cardholder", Arg(call, "cardholder") ?? ""),
                    new XElement(CreditNs + "CardType", t == null ? "" : Brand(t.Card)),
                    new XElement(CreditNs + "AvsResponse", t == null ? "" : Avs(Arg(call, "avsStreetAddress"), Arg(call, "avsStreetZipCode"))),
                    new XElement(CreditNs + "CvResponse", t == null ? "" : Cvv(Arg(call, "cardSecurityCode"))),
                    new XElement(CreditNs + "ErrorMessage", error))));
        }

        private Reply Ced(HttpListenerRequest req, string body)
        {
            NameValueCollection q = req.QueryString;
            string action = q["Action"];
            XElement reply;
            if (action == null && q["TransportKey"] != null)
            {
                decimal amount;
                lock (_lock)
                {
                    if (!_transportKeys.TryGetValue(q["TransportKey"], out amount))
                        return CedStatus("FAILED", "Unknown transport key");
                    _transportKeys.Remove(q["TransportKey"]);
                }
                // Every transport key is charged to TerminalCard and reported as a swipe, whereas
                // a real Genius CED charges the card the customer presents at the device and
                // reports how it was entered.
                Txn t = Charge(TerminalCard, amount, q["TransportKey"], "SALE");
                reply = new XElement("TransactionResult",
                    new XElement("Status", t.Auth == null ? "DECLINED" : "APPROVED"),
                    new XElement("AmountApproved", t.Auth == null ? "0.00" : Money(amount)),
                    new XElement("AuthorizationCode", t.Auth ?? ""),
                    new XElement("Token", t.Token ?? ""),
                    new XElement("Cardholder", TerminalName),
                    new XElement("AccountNumber", "************" + Last4(t.Card)),
                    new XElement("PaymentType", Brand(t.Card)),
                    new XElement("EntryMode", "SWIPE"),
                    new XElement("TransactionDate", DateTime.Now.ToString("s", CultureInfo.InvariantCulture)),
                    new XElement("TransactionType", "SALE"),
                    new XElement("ResponseType", "SINGLE"),
                    new XElement("ValidationKey", Guid.NewGuid().ToString()));
            }
            else if (action == "Status")
            {
                reply = new XElement("StatusResult",
                    new XElement("Status", TerminalStatus),
                    new XElement("ResponseMessage", TerminalStatus == "ONLINE" ? "Ready" : "Not ready"),
                    new XElement("SerialNumber", "CED-" + _device),
                    new XElement("ApplicationVersion", "5.0"),
                    new XElement("OSVersion", "1.0"),
                    new XElement("CurrentScreen", "1"));
            }
            else if (action == "StartOrder")
            {
                lock (_lock) { _orders[q["Order"]] = new List<string>(); }
                return CedStatus("Success", "Order " + q["Order"] + " started");
            }
            else if (action == "AddItem" || action == "DeleteAllItems" || action == "UpdateTotal" || action == "EndOrder")
            {
                List<string> items;
                lock (_lock)
                {
                    if (!_orders.TryGetValue(q["Order"] ?? "", out items)) return CedStatus("Denied", "No order " + q["Order"]);
                    if (action == "AddItem")
                    {
                        decimal amount = Money(q["Amount"]);
                        items.Add(q["Description"] + " x" + q["Quantity"] + " @ " + Money(amount));
                        return CedStatus("Success", "Added " + items[items.Count - 1]);
                    }
                    if (action == "DeleteAllItems") items.Clear();
                    if (action == "UpdateTotal") return CedStatus("Success", "Total " + Money(Money(q["OrderTotal"])) + " tax " + Money(Money(q["OrderTax"])));
                    if (action == "EndOrder") _orders.Remove(q["Order"]);
                }
                return CedStatus("Success", action + " " + q["Order"] + ": " + items.Count + " items");
            }
            else
            {
                return CedStatus("Error", "Unknown action " + action);
            }
            return new Reply { Body = reply.ToString(SaveOptions.DisableFormatting) };
        }

        private static Reply CedStatus(string status, string message)
        {
            return new Reply { Body = new XElement("Result", new XElement("Status", status), new XElement("ResponseMessage", message)).ToString(SaveOptions.DisableFormatting) };
        }

        // ---- OpenEdge: PayGateway transactions (form in, name=value& out) and XWeb aliases ----

        private Reply OpenEdge(NameValueCollection f)
        {
            string chargeType = f["charge_type"];
            var r = new List<string>();
            Txn t;
            if (chargeType == "VOID")
            {
                t = Find(x => x.Order == f["order_id"] && !x.Voided && x.Auth != null);
                r.Add("response_code=" + (Void(t) ? "1" : "6"));
                r.Add("response_code_text=" + (t != null ? "SUCCESSFUL TRANSACTION" : "TRANSACTION NOT POSSIBLE"));
                r.Add("order_id=" + f["order_id"]);
                return new Reply { Type = "text/plain", Body = string.Join("&", r) + "&" };
            }
            decimal amount;
            if (!decimal.TryParse(f["charge_total"], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out amount))
            {
                return new Reply { Type = "text/plain", Body = "response_code=3&response_code_text=INVALID REQUEST FIELD charge_total " + f["charge_total"] + "&" };
            }
            string card = CardOf(f["payer_identifier"]);
            t = Charge(card, amount, f["order_id"], chargeType);
            bool ok = t.Auth != null;
            r.Add("response_code=" + (ok ? "1" : "100"));
            r.Add("response_code_text=" + (ok ? "SUCCESSFUL TRANSACTION" : "CREDIT CARD DECLINED"));
            r.Add("order_id=" + f["order_id"]);
            if (ok)
            {
                r.Add("bank_approval_code=" + t.Auth);
                r.Add("receipt_transaction_id=" + t.Id);
                r.Add((chargeType == "AUTH" ? "original_authorized_amount=" : "captured_amount=") + Money(amount));
                r.Add("payer_identifier=" + f["payer_identifier"]);
                r.Add("avs_code=" + Avs(f["bill_address_one"], f["bill_postal_code"]) switch { "Y" => "2", "A" => "4", "Z" => "6", "N" => "1", _ => "7" });
                r.Add("credit_card_verification_response=" + Cvv(f["credit_card_verification_number"]) switch { "M" => "1", "N" => "2", _ => "3" });
            }
            r.Add("span=" + Last4(card));
            r.Add("card_brand=" + Brand(card));
            return new Reply { Type = "text/plain", Body = string.Join("&", r) + "&" };
        }

        private Reply XWeb(string body)
        {
            XElement req = XDocument.Parse(body).Root;
            string card = (string)req.Element("AcctNum");
            bool ok = (string)req.Element("TransactionType") == "AliasCreateTransaction" && !string.IsNullOrEmpty(card) && card != DeclinedCard;
            var reply = new XElement("GatewayResponse",
                new XElement("ResponseCode", ok ? "005" : "001"),
                new XElement("ResponseDescription", ok ? "Alias Success" : "Alias Declined"));
            if (ok) reply.Add(new XElement("Alias", TokenFor(card)));
            return new Reply { Body = reply.ToString(SaveOptions.DisableFormatting) };
        }

        // ---- Elterel: TSYS TransIT (XML), Transaction Express (JSON), PAX terminal (TCP) ----

        private Reply TransIt(string body)
        {
            XElement req = XDocument.Parse(body).Root;
            string op = req.Name.LocalName;
            var reply = new XElement(op + "Response");
            Func<string, string> v = n => (string)req.Element(n);
            if (op == "GenerateKey")
            {
                string key = Guid.NewGuid().ToString("N").ToUpperInvariant();
                lock (_lock) { _transitKeys.Add(key); }
                Pass(reply, "A0000", "Success");
                reply.Add(new XElement("transactionKey", key));
                return new Reply { Body = reply.ToString(SaveOptions.DisableFormatting) };
            }
            bool keyKnown;
            lock (_lock) { keyKnown = _transitKeys.Contains(v("transactionKey") ?? ""); }
            if (!keyKnown)
            {
                Fail(reply, "F9901", "Invalid transaction key");
            }
            else if (op == "Void")
            {
                Txn t = Find(x => x.Id == v("transactionID"));
                if (Void(t)) { Pass(reply, "A0000", "Success"); reply.Add(new XElement("transactionID", t.Id), new XElement("authCode", t.Auth)); }
                else Fail(reply, "E7023", "Transaction " + v("transactionID") + " not found or already voided");
            }
            else if (op == "Sale" || op == "Auth" || op == "CardAuthentication")
            {
                string card = CardOf(v("cardNumber"));
                Txn t = Charge(card, op == "CardAuthentication" ? 0m : Money(v("transactionAmount")), null, op);
                if (t.Auth == null) Fail(reply, "D2020", "Declined");
                else Pass(reply, "A0000", "Success");
                reply.Add(new XElement("authCode", t.Auth ?? ""), new XElement("transactionID", t.Id), new XElement("token", t.Token ?? ""),
                    new XElement("addressVerificationCode", Avs(v("addressLine1"), v("zip"))), new XElement("cardType", Brand(card) == "AMEX" ? "X" : Brand(card) == "DISCOVER" ? "R" : Brand(card).Substring(0, 1)),
                    new XElement("transactionAmount", Money(t.Amount)), new XElement("maskedCardNumber", Last4(card)));
            }
            else
            {
                Fail(reply, "F9999", "Unsupported request " + op);
            }
            return new Reply { Body = reply.ToString(SaveOptions.DisableFormatting) };
        }

        private static void Pass(XElement reply, string code, string message)
        {
            reply.Add(new XElement("status", "PASS"), new XElement("responseCode", code), new XElement("responseMessage", message));
        }

        private static void Fail(XElement reply, string code, string message)
        {
            reply.Add(new XElement("status", "FAIL"), new XElement("responseCode", code), new XElement("responseMessage", message));
        }

        private Reply TransactionExpress(string path, string body)
        {
            JObject req = JObject.Parse(body);
            if (path.EndsWith("RecurrProfFromTran"))
            {
                Txn t = Find(x => x.Id == ((string)req["tranNr"] ?? "").TrimStart('0'));
                return Json(t == null ? new JObject { ["rspCode"] = "25" } : new JObject { ["rspCode"] = "00", ["pmtId"] = new JArray(long.Parse(TokenFor(t.Card), CultureInfo.InvariantCulture)) });
            }
            string account = req["recurMan"] != null ? CardOf((string)req["recurMan"]["id"]) : (string)req["achEcheck"]["acctNr"] + "/" + (string)req["achEcheck"]["bankRtNr"];
            string cents = (string)req["reqAmt"];
            Txn ach = Charge(account.Split('/')[0] == DeclinedCard ? DeclinedCard : account, decimal.Parse(cents, CultureInfo.InvariantCulture) / 100m, (string)req["authReq"]["ordNr"], "ACH");
            bool ok = ach.Auth != null;
            return Json(new JObject
            {
                ["rspCode"] = ok ? "00" : "05",
                ["rspCodeMsg"] = ok ? "Approved" : "Declined",
                ["tranData"] = new JObject { ["stan"] = ach.Auth ?? "", ["tranNr"] = ach.Id.PadLeft(12, '0') },
                ["achResponse"] = new JObject { ["message"] = "Debit of " + Money(ach.Amount) + (ok ? " accepted" : " refused") }
            });
        }

        private void PaxSession(NetworkStream stream)
        {
            var reader = new StreamReader(stream, Encoding.UTF8);
            var writer = new StreamWriter(stream, new UTF8Encoding(false));
            var f = new Dictionary<string, string>();
            string line;
            while (!string.IsNullOrEmpty(line = reader.ReadLine()))
            {
                int eq = line.IndexOf('=');
                if (eq > 0) f[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
            string value;
            if (f.TryGetValue("Request", out value) && value == "ManageRequest")
            {
                writer.Write("ResultCode=000000\nResultTxt=OK\n\n");
                writer.Flush();
                return;
            }
            decimal amount = f.TryGetValue("Amount", out value) ? decimal.Parse(value, CultureInfo.InvariantCulture) / 100m : 0m;
            // This session charges TerminalCard whatever is presented and always answers
            // CvResponse=P, whereas a real PAX terminal reads the card at the device.
            Txn t = Charge(TerminalCard, amount, f.TryGetValue("ECRRefNum", out value) ? value : null, "PAX");
            bool ok = t.Auth != null;
            writer.Write("ResultCode=" + (ok ? "000000" : "000100") + "\nResultTxt=" + (ok ? "APPROVED" : "DECLINED") + "\n"
                + "AuthCode=" + (t.Auth ?? "") + "\nApprovedAmount=" + (ok ? f["Amount"] : "0") + "\nRequestedAmount=" + f["Amount"] + "\n"
                + "BogusAccountNum=" + Last4(t.Card) + "\nCardType=" + Brand(t.Card) + "\nHostCode=" + (ok ? "00" : "05") + "\nHostResponse=" + (ok ? "APPROVAL" : "DECLINE") + "\n"
                + "Message=" + (ok ? "APPROVED" : "DECLINED") + "\nRefNum=" + t.Id + "\nTimestamp=" + DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + "\nAvsResponse=" + Avs(f.TryGetValue("Street", out value) ? value : null, f.TryGetValue("Zip", out value) ? value : null) + "\nCvResponse=P\n"
                + "ExtData=<HRef>" + t.Id + "</HRef><Token>" + (t.Token ?? "") + "</Token><CARDBIN>" + t.Card.Substring(0, 6) + "</CARDBIN><PLNameOnCard>" + TerminalName + "</PLNameOnCard><ExpDate>" + TerminalExpiry + "</ExpDate>\n\n");
            writer.Flush();
        }

        // ---- PayMoverII: the PayGateway SDK host (form in, form out) ----

        private Reply PayGateway(NameValueCollection f)
        {
            string type = f["transaction_type"], charge = f["charge_type"];
            var r = new List<string> { "order_id=" + f["order_id"], "time_stamp=" + DateTime.UtcNow.Ticks };
            if (charge == "VOID")
            {
                Txn t = Find(x => x.Order == f["order_id"] && !x.Voided && x.Auth != null);
                bool ok = Void(t);
                r.Add("response_code=" + (ok ? "1" : "4"));
                r.Add("response_code_text=" + (ok ? "Successful transaction" : "Illegal transaction request: no payment for order " + f["order_id"]));
                r.Add("state=" + (ok ? "payment_voided" : ""));
                return Form(r);
            }
            if (charge == "QUERY_PAYMENT")
            {
                Txn t = Find(x => x.Order == f["order_id"]);
                r.Add("response_code=" + (t != null ? "1" : "4"));
                r.Add("response_code_text=" + (t != null ? "Successful transaction" : "Illegal transaction request: no payment for order " + f["order_id"]));
                r.Add("state=" + (t == null ? "" : t.Voided ? "payment_voided" : t.Auth == null ? "payment_declined" : t.Kind == "AUTH" ? "payment_approved" : "payment_deposited"));
                if (t != null) r.Add("bank_approval_code=" + (t.Auth ?? ""));
                return Form(r);
            }
            decimal amount = Money(f["charge_total"]);
            string card;
            if (type == "AchRequest") card = f["account_number"] + "/" + f["routing_number"];
            else if (type == "DebitCardRequest") card = (f["track2"] ?? "").TrimStart(';').Split('=')[0];
            else card = !string.IsNullOrEmpty(f["credit_card_number"]) ? f["credit_card_number"] : CardOf(f["payer_identifier"]);
            Txn c = Charge(card.Split('/')[0] == DeclinedCard ? DeclinedCard : card, amount, f["order_id"], charge);
            bool approved = c.Auth != null;
            r.Add("response_code=" + (approved ? "1" : "100"));
            r.Add("response_code_text=" + (approved ? "Successful transaction" : "Declined"));
            r.Add("state=" + (approved ? "payment_deposited" : "payment_declined"));
            r.Add("bank_approval_code=" + (c.Auth ?? ""));
            r.Add("reference_id=" + c.Id);
            if (type == "AchRequest")
            {
                r.Add("amount=" + Money(amount));
                r.Add("transaction_status=" + (approved ? "PENDING" : "DECLINED"));
            }
            else
            {
                r.Add("captured_amount=" + Money(amount));
                r.Add("avs_code=" + Avs(f["bill_address_one"], f["bill_postal_code"]));
                r.Add("credit_card_verification_response=" + Cvv(f["credit_card_verification_number"]));
                if (f["manage_payer_data"] == "true" && approved) r.Add("payer_identifier=" + c.Token);
                r.Add("span=" + Last4(card));
            }
            return Form(r);
        }

        private static Reply Form(IEnumerable<string> pairs)
        {
            return new Reply { Type = "application/x-www-form-urlencoded", Body = string.Join("&", pairs.Select(p => { int eq = p.IndexOf('='); return p.Substring(0, eq) + "=" + Uri.EscapeDataString(p.Substring(eq + 1)); })) };
        }

        // ---- TD: Bambora REST (JSON with a Passcode header) and the TD terminal (TCP) ----

        private Reply Bambora(HttpListenerRequest req, string path, string body)
        {
            if (path == "/scripts/tokenization/tokens")
            {
                JObject t = JObject.Parse(body);
                string card = (string)t["number"];
                return Json(new JObject { ["code"] = 200, ["token"] = TokenFor(card), ["last4"] = Last4(card), ["expiryMonth"] = t["expiry_month"], ["expiryYear"] = t["expiry_year"] });
            }
            string auth = req.Headers["Authorization"] ?? "";
            // Any Passcode header whose Base64 text contains a colon is accepted, whereas Bambora
            // checks the merchant ID and API passcode that this header encodes.
            if (!auth.StartsWith("Passcode ") || !Encoding.GetEncoding("ISO-8859-1").GetString(Convert.FromBase64String(auth.Substring(9))).Contains(":"))
                return Json(new JObject { ["code"] = 21, ["category"] = 3, ["message"] = "Authentication failed" }, 401);
            if (req.HttpMethod == "GET" && path.StartsWith("/v1/profiles/"))
            {
                string code = path.Substring("/v1/profiles/".Length), card = CardOf(code);
                if (card == code)
                    return Json(new JObject { ["code"] = 19, ["category"] = 3, ["message"] = "Invalid payment profile" }, 404);
                return Json(new JObject { ["code"] = 1, ["message"] = "Operation Successful", ["customer_code"] = code, ["card"] = new JObject { ["number"] = new string('X', card.Length - 4) + Last4(card) } });
            }
            JObject b = JObject.Parse(body);
            if (path == "/v1/profiles")
            {
                string oneTime = (string)b["token"]["code"];
                string card;
                lock (_lock) { if (string.IsNullOrEmpty(oneTime) || !_tokens.TryGetValue(oneTime, out card)) card = null; }
                if (card == null)
                    return Json(new JObject { ["code"] = 52, ["category"] = 3, ["message"] = "Invalid token", ["details"] = new JArray(new JObject { ["field"] = "token.code", ["message"] = "No such token '" + oneTime + "'" }) }, 400);
                string customer = Guid.NewGuid().ToString("N");
                lock (_lock) { _tokens[customer] = card; }
                return Json(new JObject { ["code"] = 1, ["message"] = "Operation Successful (" + (string)b["comments"] + ")", ["customer_code"] = customer });
            }
            if (path == "/v1/payments")
            {
                string card = CardOf((string)b["payment_profile"]["customer_code"]);
                if (card == (string)b["payment_profile"]["customer_code"])
                    return Json(new JObject { ["code"] = 19, ["category"] = 3, ["message"] = "Invalid payment profile" }, 404);
                Txn t = Charge(card, (decimal)b["amount"], null, "SALE");
                if (t.Auth == null)
                    return Json(new JObject { ["code"] = 7, ["category"] = 1, ["message"] = "DECLINE" }, 402);
                return Json(SaleJson(t, "Approved", Avs((string)b.SelectToken("billing.address_line1"), (string)b.SelectToken("billing.postal_code")), Cvv((string)b.SelectToken("card.cvd"))));
            }
            string[] parts = path.Split('/');
            if (parts.Length == 5 && parts[4] == "void")
            {
                Txn t = Find(x => x.Id == parts[3]);
                if (t == null || t.Amount != (decimal)b["amount"] || !Void(t))
                    return Json(new JObject { ["code"] = 194, ["category"] = 3, ["message"] = "Payment " + parts[3] + " can not be voided" }, 400);
                return Json(SaleJson(t, "Voided", "U", "P"));
            }
            return Json(new JObject { ["code"] = 404, ["category"] = 3, ["message"] = "No such resource " + path }, 404);
        }

        private static JObject SaleJson(Txn t, string message, string avs, string cvv)
        {
            return new JObject
            {
                ["approved"] = "1", ["auth_code"] = t.Auth, ["amount"] = t.Amount, ["message_id"] = "1", ["message"] = message, ["order_number"] = t.Id,
                ["card"] = new JObject { ["card_type"] = Brand(t.Card) == "MASTERCARD" ? "MC" : Brand(t.Card) == "VISA" ? "VI" : Brand(t.Card), ["last_four"] = Last4(t.Card), ["cvd_result"] = cvv == "M" ? "1" : cvv == "N" ? "2" : "6", ["avs_result"] = avs }
            };
        }

        private void TdTerminalSession(NetworkStream stream)
        {
            var buffer = new byte[2048];
            int n = stream.Read(buffer, 0, buffer.Length);
            string[] fields = Encoding.ASCII.GetString(buffer, 0, n).Split('\u001C');
            string action = fields[0];
            string Field(string code) { return fields.Skip(1).Where(x => x.StartsWith(code)).Select(x => x.Substring(3)).FirstOrDefault(); }
            bool atOnce = TdReplyAtOnce;
            if (!atOnce)
            {
                stream.WriteByte(0x06);
                stream.Flush();
                Thread.Sleep(300);
            }
            string reply;
            if (action == "05")
            {
                Txn t = Find(x => x.Id == Field("011"));
                reply = (Void(t) ? "000" : "170") + "\u001C112" + Field("011") + "\u001C302****" + (t == null ? "" : Last4(t.Card));
            }
            else
            {
                // The TD terminal session charges TerminalCard for every sale, whereas a real
                // terminal charges the card read at the device.
                Txn t = Charge(TerminalCard, decimal.Parse(Field("001"), CultureInfo.InvariantCulture) / 100m, null, "TERMINAL");
                string brand = Brand(t.Card);
                reply = (t.Auth != null ? "000" : "100") + "\u001C104" + Field("001") + "\u001C112" + t.Id
                    + "\u001C300" + (brand == "VISA" ? "01" : brand == "MASTERCARD" ? "02" : brand == "AMEX" ? "03" : "08")
                    + "\u001C302" + t.Card.Substring(0, 4) + "********" + Last4(t.Card) + "\u001C400" + (t.Auth ?? "")
                    + "\u001C401" + (t.Auth != null ? "00" : "05") + "\u001C402" + (t.Auth != null ? "APPROVED" : "DECLINED");
            }
            byte[] bytes = Encoding.ASCII.GetBytes((atOnce ? "\u0006" : "") + reply);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
            stream.ReadTimeout = 5000;
            stream.Read(buffer, 0, 1); // the terminal's reply is acknowledged
        }

        private static Reply Json(JObject o, int status = 200)
        {
            return new Reply { Status = status, Type = "application/json", Body = o.ToString(Newtonsoft.Json.Formatting.None) };
        }

        // ---- SC Pay (Fullsteam): terminal and token charges, tokens, transaction lookup ----

        private Reply Fullsteam(HttpListenerRequest req, string path, string body)
        {
            if (string.IsNullOrEmpty(req.Headers["Merchant"]))
                return Json(new JObject { ["isSuccessful"] = false, ["responseCode"] = 401, ["responseDetails"] = new JArray(new JObject { ["message"] = "No merchant" }) }, 401);
            if (req.HttpMethod == "GET" && path.StartsWith("/api/transaction/requestId/"))
            {
                string id = path.Substring("/api/transaction/requestId/".Length);
                Txn t = Find(x => x.Order == id && x.Kind.StartsWith("SCPAY"));
                if (t == null) return Json(new JObject { ["isSuccessful"] = false, ["responseCode"] = 404 }, 404);
                return Json(new JObject
                {
                    ["transaction"] = new JObject { ["transactionId"] = t.Id, ["status"] = t.Voided ? 3 : t.Auth != null ? 1 : 2, ["authCode"] = t.Auth, ["totalAmount"] = t.Amount, ["accountLast4"] = Last4(t.Card), ["paymentMethod"] = Brand(t.Card) == "VISA" ? 1 : Brand(t.Card) == "MASTERCARD" ? 2 : 5 },
                    ["isSuccessful"] = true
                });
            }
            JObject b = JObject.Parse(body);
            if (path == "/api/transaction/void")
            {
                // A charge is voided once, for at most its amount.
                Txn t = Find(x => x.Id == (string)b["transactionID"] && x.Kind == "SCPAY");
                decimal amount = (decimal?)b["totalAmount"] ?? (t == null ? 0m : t.Amount);
                if (t == null || amount > t.Amount || !Void(t))
                    return Json(new JObject { ["isSuccessful"] = false, ["responseCode"] = 400, ["responseDetails"] = new JArray(new JObject { ["message"] = "Transaction not found, already voided or less than the amount" }) }, 400);
                return Json(new JObject { ["isSuccessful"] = true, ["responseCode"] = 0, ["transactionID"] = t.Id, ["amountDetails"] = new JObject { ["approvedTotalAmount"] = Money(amount) } });
            }
            Txn c;
            if (path == "/api/terminal/charge" || path == "/api/token/charge")
            {
                string card = path == "/api/terminal/charge" ? TerminalCard : CardOf((string)b["token"]);
                c = Charge(card, (decimal)b["totalAmount"], (string)b["requestID"], "SCPAY");
                if (path == "/api/token/charge" && card == (string)b["token"])
                    return Json(new JObject { ["isSuccessful"] = false, ["responseCode"] = 400, ["responseDetails"] = new JArray(new JObject { ["message"] = "Unknown token" }) }, 400);
            }
            else if (path == "/api/terminal/token")
            {
                c = Charge(TerminalCard, 0m, null, "SCPAY-TOKEN");
            }
            else if (path == "/api/token/ach")
            {
                c = Charge((string)b["accountNumber"] + "/" + (string)b["routingNumber"], 0m, null, "SCPAY-TOKEN");
            }
            else
            {
                return Json(new JObject { ["isSuccessful"] = false, ["responseCode"] = 404 }, 404);
            }
            bool ok = c.Auth != null;
            var reply = new JObject
            {
                ["isSuccessful"] = ok,
                ["responseCode"] = ok ? 0 : 1,
                ["transactionID"] = c.Id,
                ["issuerResponseDetails"] = new JObject { ["issuerResponseCode"] = ok ? "00" : "05", ["issuerResponseDescription"] = ok ? "APPROVAL" : "DECLINE", ["authCode"] = c.Auth, ["avsResponseCode"] = Avs((string)b.SelectToken("billingInformation.address1"), (string)b.SelectToken("billingInformation.zip")), ["cvvResponseCode"] = Cvv((string)b["cvv"]) },
                ["amountDetails"] = new JObject { ["approvedTotalAmount"] = ok ? Money(c.Amount) : "0.00" },
                ["accountDetails"] = new JObject { ["paymentMethod"] = Brand(c.Card) == "VISA" ? 1 : Brand(c.Card) == "MASTERCARD" ? 2 : 5, ["paymentAccountLast4"] = Last4(c.Card.Split('/')[0]), ["nameOnAccount"] = b["billingInformation"]?["nameOnAccount"] }
            };
            if (ok) reply["token"] = c.Token;
            return Json(reply);
        }

        // ---- TCP terminals ----

        private void Serve(IPAddress address, int port, Action<NetworkStream> session)
        {
            var listener = new TcpListener(address, port);
            listener.Start();
            _tcp.Add(listener);
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = listener.AcceptTcpClient(); } catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ =>
                    {
                        using (client)
                        {
                            try { session(client.GetStream()); }
                            catch (Exception) { }
                        }
                    });
                }
            }) { IsBackground = true }.Start();
        }
    }
}
