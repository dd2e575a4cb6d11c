/*
 * Starts a local DocuSign host, adds a user and grants a client consent with the public half of a
 * new RSA key, then gives JalmeVan the private key as base64 PEM to get an access token. With the
 * token it builds one document and one signer and emails the envelope; the exit code is 0 only if
 * the envelope succeeds.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using DocuSignStandIn;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;

namespace Examples
{
    // 011: sends one file for email signing to one signer through the DocuSign stand-in (stubs/DocuSignStandIn) and prints
    // the envelope id. Arguments: file, signer email, signer name.
    static class Example011
    {
        public static int Run(string[] args)
        {
            using (var host = new DocuSignHost())
            using (var key = new RSACryptoServiceProvider(2048))
            {
                const string clientId = "6b1f0c2e-8d4a-4f51-9a3e-2c7d5e9b1a40", userId = "user-1";
                host.AddUser(userId, "desk@facility.example", "account-1");
                // The host receives only the public parameters; the private half reaches JalmeVan
                // below through the PEM.
                host.GrantConsent(clientId, userId, key.ExportParameters(false));
                var pem = new StringWriter();
                // GetRsaKeyPair takes the private key, so the PEM text holds the whole key pair.
                new PemWriter(pem).WriteObject(DotNetUtilities.GetRsaKeyPair(key));

                var docuSign = new JalmeVan.JalmeVan
                {
                    clientId = clientId,
                    userId = userId,
                    privateKey = Convert.ToBase64String(Encoding.UTF8.GetBytes(pem.ToString())),
                    docuSignHost = host.Host
                };
                var token = docuSign.getAccessToken();
                Console.WriteLine(token.resultMessage);
                // Returns 1 before any document is read when no token was obtained.
                if (!token.resultSuccess) return 1;
                docuSign.newDocument(File.ReadAllBytes(args[0]), Path.GetFileName(args[0]));
                docuSign.newSigner(args[1], args[2]);
                var result = docuSign.emailEnvelope("Rental Documents for Signature", "location", "contract");
                Console.WriteLine(result.resultMessage);
                Console.WriteLine("Envelope id: {0} ({1})", result.resultEnvId, result.resultEnvStatus);
                return result.resultSuccess ? 0 : 1;
            }
        }
    }
}
