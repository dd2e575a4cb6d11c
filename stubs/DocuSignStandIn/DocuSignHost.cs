// Stand-in for the DocuSign eSignature service: its OAuth host (JWT grant, user info) and the REST calls 011 (JalmeVan)
// makes through the DocuSign.eSign SDK (users, envelopes, recipients, recipient views, void). The SDK reaches the OAuth
// host only over https, so this listens with TLS on 127.0.0.1 (a free port) with a self-signed certificate that the
// process trusts while the stand-in runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DocuSignStandIn
{
    public sealed class DocuSignHost : IDisposable
    {
        // Users by id: email and account; consents by "clientId/userId": the integration's public key.
        readonly Dictionary<string, string[]> users = new Dictionary<string, string[]>();
        readonly Dictionary<string, RSAParameters> consents = new Dictionary<string, RSAParameters>();
        readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly X509Certificate2 certificate = StandIns.LoopbackCertificate.MakeTrusted();

        /// <summary>Envelopes by id, as posted, with "status" and the sender's "accountId" and "senderUserId".</summary>
        public readonly Dictionary<string, JObject> Envelopes = new Dictionary<string, JObject>();

        /// <summary>host:port, for JalmeVan.docuSignHost.</summary>
        public string Host { get; }

        public DocuSignHost()
        {
            listener.Start();
            Host = "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void AddUser(string userId, string email, string accountId) { lock (this) users[userId] = new[] { email, accountId }; }

        /// <summary>The user's consent to the integration clientId, whose JWTs are signed by the key publicKey belongs to.</summary>
        public void GrantConsent(string clientId, string userId, RSAParameters publicKey) { lock (this) consents[clientId + "/" + userId] = publicKey; }

        public void Dispose() { listener.Stop(); }

        void Accept()
        {
            try { while (true) { var client = listener.AcceptTcpClient(); ThreadPool.QueueUserWorkItem(_ => Serve(client)); } }
            catch (SocketException) { } catch (ObjectDisposedException) { }
        }

        void Serve(TcpClient client)
        {
            try { Exchange(client); } catch (IOException) { } catch (System.Security.Authentication.AuthenticationException) { }
        }

        void Exchange(TcpClient client)
        {
            using (client)
            using (var ssl = new SslStream(client.GetStream()))
            {
                ssl.AuthenticateAsServer(certificate);
                string[] head = ReadHead(ssl).Split(new[] { "\r\n" }, StringSplitOptions.None);
                var headers = head.Skip(1).Where(h => h.Contains(':')).ToDictionary(h => h.Substring(0, h.IndexOf(':')).Trim().ToLowerInvariant(), h => h.Substring(h.IndexOf(':') + 1).Trim());
                if (headers.TryGetValue("expect", out string expect) && expect.StartsWith("100"))
                    Write(ssl, "HTTP/1.1 100 Continue\r\n\r\n");
                var body = new byte[headers.TryGetValue("content-length", out string length) ? int.Parse(length) : 0];
                for (int read = 0, n; read < body.Length; read += n)
                    if ((n = ssl.Read(body, read, body.Length - read)) == 0) throw new IOException("connection closed");
                string[] request = head[0].Split(' ');
                headers.TryGetValue("authorization", out string authorization);
                int status;
                JObject answer;
                try { lock (this) answer = Handle(request[0], request[1].Split('?')[0], authorization, Encoding.UTF8.GetString(body), out status); }
                catch (Exception e) { status = 500; answer = new JObject { ["errorCode"] = "INTERNAL", ["message"] = e.Message }; }
                byte[] content = Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
                Write(ssl, "HTTP/1.1 " + status + " " + (HttpStatusCode)status + "\r\nContent-Type: application/json; charset=utf-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
                ssl.Write(content, 0, content.Length);
            }
        }

        JObject Handle(string method, string path, string authorization, string body, out int status)
        {
            status = 200;
            if (method == "POST" && path == "/oauth/token")
            {
                var form = body.Split('&').Select(p => p.Split('=')).ToDictionary(p => p[0], p => Uri.UnescapeDataString(p[1].Replace('+', ' ')));
                string[] jwt = form["assertion"].Split('.');
                var claims = JObject.Parse(Encoding.UTF8.GetString(FromBase64Url(jwt[1])));
                status = 400;
                if (!consents.TryGetValue(claims["iss"] + "/" + claims["sub"], out RSAParameters key))
                    return new JObject { ["error"] = "consent_required" };
                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(key);
                    if (!rsa.VerifyData(Encoding.ASCII.GetBytes(jwt[0] + "." + jwt[1]), "SHA256", FromBase64Url(jwt[2])))
                        return new JObject { ["error"] = "invalid_grant" };
                }
                status = 200;
                string token = Guid.NewGuid().ToString("N");
                tokens[token] = (string)claims["sub"];
                return new JObject { ["access_token"] = token, ["token_type"] = "Bearer", ["expires_in"] = (long)claims["exp"] - (long)claims["iat"] };
            }
            string userId = null;
            // Access tokens issued here are never checked against a lifetime and stay valid until
            // the host is disposed, unlike DocuSign, whose access tokens stop working once they
            // expire.
            if (authorization == null || !authorization.StartsWith("Bearer ") || !tokens.TryGetValue(authorization.Substring(7), out userId))
            {
                status = 401;
                return new JObject { ["error"] = "invalid_token" };
            }
            string[] user = users[userId];
            if (method == "GET" && path == "/oauth/userinfo")
                return new JObject
                {
                    ["sub"] = userId, ["email"] = user[0],
                    ["accounts"] = new JArray(new JObject { ["account_id"] = user[1], ["is_default"] = "true", ["base_uri"] = "https://" + Host })
                };

            // /restapi/v2.1/accounts/{accountId}/...
            string[] parts = path.Trim('/').Split('/');
            if (parts.Length < 5 || parts[0] != "restapi" || parts[2] != "accounts" || parts[3] != user[1])
            {
                status = 401;
                return new JObject { ["errorCode"] = "USER_AUTHENTICATION_FAILED" };
            }
            string route = method + " " + string.Join("/", parts.Skip(4).Select((p, i) => i == 1 ? "{id}" : p));
            JObject envelope = null;
            // The envelope is looked up by id alone and is not matched against the account in the
            // path, unlike DocuSign, which finds only envelopes belonging to that account.
            if (parts.Length > 5 && !Envelopes.TryGetValue(parts[5], out envelope))
            {
                status = 404;
                return new JObject { ["errorCode"] = "ENVELOPE_DOES_NOT_EXIST" };
            }
            switch (route)
            {
                case "GET users":
                    var members = users.Where(u => u.Value[1] == user[1]).Select(u => new JObject { ["userId"] = u.Key, ["email"] = u.Value[0] }).ToList();
                    return new JObject { ["users"] = new JArray(members), ["startPosition"] = "0", ["endPosition"] = (members.Count - 1).ToString() };
                case "POST envelopes":
                    // The posted envelope is stored as it stands, and its documents and recipients
                    // are not validated, unlike DocuSign, which rejects malformed envelope
                    // definitions; a status of "sent" here only records the status and notifies no
                    // one.
                    envelope = JObject.Parse(body);
                    string id = Guid.NewGuid().ToString();
                    envelope["envelopeId"] = id;
                    envelope["accountId"] = user[1];
                    envelope["senderUserId"] = userId;
                    Envelopes[id] = envelope;
                    status = 201;
                    return new JObject { ["envelopeId"] = id, ["status"] = envelope["status"], ["uri"] = "/envelopes/" + id };
                case "GET envelopes/{id}":
                    return new JObject { ["envelopeId"] = envelope["envelopeId"], ["status"] = envelope["status"], ["emailSubject"] = envelope["emailSubject"] };
                case "PUT envelopes/{id}":
                    var update = JObject.Parse(body);
                    if ((string)update["status"] == "voided" && (string)envelope["status"] != "sent" && (string)envelope["status"] != "delivered")
                    {
                        status = 400;
                        return new JObject { ["errorCode"] = "ENVELOPE_CANNOT_VOID_INVALID_STATE", ["message"] = "Only envelopes in the 'Sent' or 'Delivered' states may be voided." };
                    }
                    // Every property in the update body is copied onto the stored envelope without
                    // checks, so any field can be overwritten, unlike DocuSign, which accepts only
                    // the changes its API allows.
                    foreach (var change in update.Properties()) envelope[change.Name] = change.Value;
                    return new JObject { ["envelopeId"] = envelope["envelopeId"] };
                case "GET envelopes/{id}/documents":
                    return new JObject { ["envelopeId"] = envelope["envelopeId"], ["envelopeDocuments"] = new JArray(envelope["documents"].Select(d => new JObject { ["documentId"] = d["documentId"], ["name"] = d["name"] })) };
                case "GET envelopes/{id}/recipients":
                    var signers = envelope["recipients"]["signers"].Select(s => new JObject { ["recipientId"] = s["recipientId"], ["email"] = s["email"], ["name"] = s["name"], ["clientUserId"] = s["clientUserId"], ["routingOrder"] = s["routingOrder"] });
                    return new JObject { ["signers"] = new JArray(signers) };
                case "POST envelopes/{id}/views/recipient":
                    var view = JObject.Parse(body);
                    var signer = envelope["recipients"]["signers"].FirstOrDefault(s => (string)s["email"] == (string)view["email"] && (string)s["name"] == (string)view["userName"] && (string)s["clientUserId"] == (string)view["clientUserId"]);
                    if (signer == null)
                    {
                        status = 400;
                        return new JObject { ["errorCode"] = "UNKNOWN_ENVELOPE_RECIPIENT" };
                    }
                    // The signing URL points back at this host, and no handler here serves the
                    // /signing path, so following it gives a 404 JSON answer instead of a signing
                    // session.
                    return new JObject { ["url"] = "https://" + Host + "/signing/" + envelope["envelopeId"] + "/" + signer["recipientId"] + "?returnUrl=" + Uri.EscapeDataString((string)view["returnUrl"]) };
            }
            status = 404;
            return new JObject { ["errorCode"] = "NOT_FOUND" };
        }

        static string ReadHead(Stream stream)
        {
            var head = new MemoryStream();
            while (head.Length < 4 || Encoding.ASCII.GetString(head.GetBuffer(), (int)head.Length - 4, 4) != "\r\n\r\n")
            {
                int b = stream.ReadByte();
                if (b < 0) break;
                head.WriteByte((byte)b);
            }
            return Encoding.ASCII.GetString(head.ToArray());
        }

        static void Write(Stream stream, string text) { var bytes = Encoding.ASCII.GetBytes(text); stream.Write(bytes, 0, bytes.Length); }

        static byte[] FromBase64Url(string text)
        {
            text = text.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(text.PadRight(text.Length + (4 - text.Length % 4) % 4, '='));
        }
    }
}
