/*
 * Tests drive a signing client against a local host object that records what the client sends.
 * xUnit builds a new class instance per test, so each test gets a fresh host with one user, and
 * the host is disposed afterwards. Every client is built from one static RSA key. Token requests
 * fail until consent is granted for the client id and user with that key's public half. SignedIn
 * grants consent and checks the token before any envelope work. The tests then read the envelopes
 * stored by the host to check what the client sent.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using DocuSignStandIn;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Xunit;

namespace StorageCommander.Tests
{
    // 011 against the DocuSign stand-in (stubs/DocuSignStandIn): a fresh host per test, one RSA key for the integration.
    public class JalmeVanTests : IDisposable
    {
        const string ClientId = "6b1f0c2e-8d4a-4f51-9a3e-2c7d5e9b1a40";
        /// <summary>
        /// Created once per test run and shared by all tests. The public half goes to GrantConsent
        /// and the private half to the client, so both must come from this same key.
        /// </summary>
        static readonly RSACryptoServiceProvider Key = new RSACryptoServiceProvider(2048);
        readonly DocuSignHost host = new DocuSignHost();

        public JalmeVanTests()
        {
            // Every client signs in as this user. Its account is shared with the second user in
            // the sub-user test.
            host.AddUser("user-1", "desk@facility.example", "account-1");
        }

        public void Dispose() { host.Dispose(); }

        /// <summary>
        /// The optional client id lets a test use an integration other than the default one.
        /// </summary>
        JalmeVan.JalmeVan NewJalmeVan(string clientId = ClientId)
        {
            var pem = new StringWriter();
            // BouncyCastle converts the .NET key pair and writes it as PEM text. The client gets
            // that text UTF-8 encoded and then base64 encoded.
            new PemWriter(pem).WriteObject(DotNetUtilities.GetRsaKeyPair(Key));
            return new JalmeVan.JalmeVan
            {
                clientId = clientId,
                userId = "user-1",
                privateKey = Convert.ToBase64String(Encoding.UTF8.GetBytes(pem.ToString())),
                docuSignHost = host.Host
            };
        }

        JalmeVan.JalmeVan SignedIn()
        {
            // Passing false exports only the public parameters, which is all the host needs to
            // check the client's signature.
            host.GrantConsent(ClientId, "user-1", Key.ExportParameters(false));
            var docuSign = NewJalmeVan();
            // Failing here keeps a sign-in problem from showing up later as an envelope failure.
            Assert.True(docuSign.getAccessToken().resultSuccess);
            return docuSign;
        }

        [Fact]
        public void ReportsConsentRequiredWithTheConsentLink()
        {
            // No consent has been granted, so the token request fails and returns exactly one link
            // carrying the client id.
            var result = NewJalmeVan().getAccessToken();
            Assert.False(result.resultSuccess);
            Assert.Equal("Error: Account must be validated", result.resultMessage);
            Assert.Contains("client_id=" + ClientId, result.resultLinks.Single());
        }

        [Fact]
        public void SwitchesToTheSubUserOfTheFacilityEmail()
        {
            const string subClientId = "00000000-0000-0000-0000-000000000000";
            host.AddUser("user-2", "front@facility.example", "account-1");
            // Consent is granted for both users under the same client id, so the client can act as
            // either one.
            host.GrantConsent(subClientId, "user-1", Key.ExportParameters(false));
            host.GrantConsent(subClientId, "user-2", Key.ExportParameters(false));
            var docuSign = NewJalmeVan(subClientId);
            // This differs from user-2's registered email in case and by a trailing space. The
            // assertion below still expects the switch to user-2.
            docuSign.facilityEmail = "Front@Facility.example ";
            Assert.True(docuSign.getAccessToken().resultSuccess);
            docuSign.newDocument(new byte[] { 1 }, "Lease");
            docuSign.newSigner("tenant@mail.example", "Ann Lee");
            string envelopeId = docuSign.emailEnvelope("Lease", "loc", "contract").resultEnvId;
            // The host records the sending user, which shows the envelope went out as the sub-user
            // rather than user-1.
            Assert.Equal("user-2", (string)host.Envelopes[envelopeId]["senderUserId"]);
        }

        [Fact]
        public void EmailsAnEnvelopeToTwoSigners()
        {
            var docuSign = SignedIn();
            // This endpoint must reappear as the envelope's event notification url.
            docuSign.garteDexApiEndpoint = "https://api.docservice.example/api/Documents/DocuSign?loc=1";
            docuSign.newDocument(Encoding.ASCII.GetBytes("%PDF-1.4 lease"), "Lease");
            docuSign.newSigner("tenant@mail.example", "Ann Lee");
            docuSign.newSigner("manager@facility.example", "Bo Chan");
            var result = docuSign.emailEnvelope("Rental Documents for Signature", "loc-7", "contract-9");
            Assert.True(result.resultSuccess, result.resultMessage);
            var envelope = host.Envelopes[result.resultEnvId];
            Assert.Equal("sent", (string)envelope["status"]);
            Assert.Equal(new[] { "tenant@mail.example", "manager@facility.example" }, envelope["recipients"]["signers"].Select(s => (string)s["email"]));
            // Routing order follows the order in which signers were added: tenant first, then
            // manager.
            Assert.Equal(new[] { "1", "2" }, envelope["recipients"]["signers"].Select(s => (string)s["routingOrder"]));
            // The document bytes are sent base64 encoded and must decode to the original content.
            Assert.Equal("%PDF-1.4 lease", Encoding.ASCII.GetString(Convert.FromBase64String((string)envelope["documents"].Single()["documentBase64"])));
            Assert.Equal(docuSign.garteDexApiEndpoint, (string)envelope["eventNotification"]["url"]);
            // The two custom field values appear in argument order: location first, then contract.
            Assert.Equal(new[] { "loc-7", "contract-9" }, envelope["customFields"]["textCustomFields"].Select(f => (string)f["value"]));
        }

        [Fact]
        public void EmbeddedSigningReturnsAViewUrlForEachSigner()
        {
            var docuSign = SignedIn();
            docuSign.newDocument(new byte[] { 1, 2, 3 }, "Lease");
            // The third argument marks the signer as embedded, so a view url is returned for it
            // instead of an email.
            docuSign.newSigner("tenant@mail.example", "Ann Lee", true);
            docuSign.newSigner("guarantor@mail.example", "Bo Chan", true);
            var result = docuSign.embeddedSigning("Rental Documents for Signature", "https://return.example/done", "loc-7", "contract-9");
            Assert.True(result.resultSuccess, result.resultMessage);
            // There is one link per signer, numbered 1 and 2 in the order added. AbsolutePath
            // drops the query string before the comparison.
            Assert.Equal(new[] { "/signing/" + result.resultEnvId + "/1?", "/signing/" + result.resultEnvId + "/2?" },
                result.resultLinks.Select(l => new Uri(l).AbsolutePath + "?"));
        }

        [Fact]
        public void TestTransactionsCreateAndVoidThreeEnvelopes()
        {
            // All three envelopes the call creates must end up voided, and no others may remain.
            Assert.True(SignedIn().initiateTestTransactions());
            Assert.Equal(3, host.Envelopes.Count);
            Assert.All(host.Envelopes.Values, e => Assert.Equal("voided", (string)e["status"]));
        }

        [Fact]
        public void ReadsEachSignerAndDocumentOfAConnectMessage()
        {
            var xml = new XmlDocument();
            // The message declares a default namespace, and it has one signed signer and one only
            // delivered.
            xml.LoadXml(@"<DocuSignEnvelopeInformation xmlns='http://www.docusign.net/API/3.0'><EnvelopeStatus>
<RecipientStatuses>
<RecipientStatus><Type>Signer</Type><UserName>Ann Lee</UserName><Status>Signed</Status><Sent>2024-03-01T10:00:00</Sent><Signed>2024-03-01T10:05:00</Signed></RecipientStatus>
<RecipientStatus><Type>Signer</Type><UserName>Bo Chan</UserName><Status>Delivered</Status><Sent>2024-03-01T10:00:00</Sent><Delivered>2024-03-01T11:00:00</Delivered></RecipientStatus>
</RecipientStatuses><EnvelopeID>env-1</EnvelopeID><Status>Sent</Status><Sent>2024-03-01T10:00:00</Sent></EnvelopeStatus>
<DocumentPDFs><DocumentPDF><PDFBytes>AQI=</PDFBytes><Name>Lease</Name><DocumentID>1</DocumentID></DocumentPDF>
<DocumentPDF><PDFBytes>AwQF</PDFBytes><Name>Addendum</Name><DocumentID>2</DocumentID></DocumentPDF></DocumentPDFs></DocuSignEnvelopeInformation>");
            var docuSign = new JalmeVan.JalmeVan();
            // Each timestamp comes from the signer's Signed or Delivered time, matching its
            // status, not from Sent.
            Assert.Equal(new[] { "Name: Ann Lee, Status: Signed, Timestamp: 2024-03-01T10:05:00", "Name: Bo Chan, Status: Delivered, Timestamp: 2024-03-01T11:00:00" },
                docuSign.getStatusFromXml(xml).resultXmlSigners);
            // Each PDFBytes element is base64 decoded, in document order.
            Assert.Equal(new[] { new byte[] { 1, 2 }, new byte[] { 3, 4, 5 } }, docuSign.getDocumentsFromXml(xml).resultData);
        }
    }
}
