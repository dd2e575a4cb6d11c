// The TLS certificate the stand-ins that serve HTTPS on 127.0.0.1 (DocuSign, First American) make for
// themselves, and the process-wide check that trusts it; compiled into each of them.
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace StandIns
{
    static class LoopbackCertificate
    {
        /// <summary>A self-signed certificate for CN=127.0.0.1, valid a day either side of now, which this
        /// process trusts from then on (with whatever check was set before, kept).</summary>
        public static X509Certificate2 MakeTrusted()
        {
            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair keys = generator.GenerateKeyPair();
            var builder = new X509V3CertificateGenerator();
            var name = new X509Name("CN=127.0.0.1");
            builder.SetSerialNumber(BigInteger.One);
            builder.SetIssuerDN(name);
            builder.SetSubjectDN(name);
            builder.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            builder.SetNotAfter(DateTime.UtcNow.AddDays(1));
            builder.SetPublicKey(keys.Public);
            var store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("standin", new AsymmetricKeyEntry(keys.Private), new[] { new X509CertificateEntry(builder.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keys.Private))) });
            var pfx = new MemoryStream();
            store.Save(pfx, "standin".ToCharArray(), new SecureRandom());
            var certificate = new X509Certificate2(pfx.ToArray(), "standin");
            // Stand-ins may start at once in other tests: each adds its check to the one set before, under one lock.
            lock (typeof(ServicePointManager))
            {
                RemoteCertificateValidationCallback previous = ServicePointManager.ServerCertificateValidationCallback;
                ServicePointManager.ServerCertificateValidationCallback = (s, c, chain, errors) =>
                    errors == SslPolicyErrors.None || c.GetCertHashString() == certificate.GetCertHashString() || (previous != null && previous(s, c, chain, errors));
            }
            return certificate;
        }
    }
}
