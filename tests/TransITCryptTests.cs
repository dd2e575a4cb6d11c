/*
 * Tests the transaction cipher helpers. One test checks the layout of an encrypted manifest and
 * its decrypted fields. The other checks that text survives an encrypt and decrypt round trip with
 * a sixteen-character key.
 */
using com.elterel.transit.tsep;
using Xunit;

namespace StorageCommander.Tests
{
    public class TransITCryptTests
    {
        const string Key = "0123456789ABCDEFtransactionkey";

        [Fact]
        public void ManifestIsWrappedInTheKeysHmac()
        {
            string manifest = TransITCrypt.encryptManifest("887000003193", "88700000319301", "1000", Key);
            string hash = TransITCrypt.generateHashValue(Key, Key);
            // 136 is 4 characters from the hash, then 128 cipher characters, then the hash's last
            // 4.
            Assert.Equal(136, manifest.Length);
            Assert.Equal(hash.Substring(0, 4), manifest.Substring(0, 4));
            Assert.Equal(hash.Substring(hash.Length - 4), manifest.Substring(132));
            string plain = TransITCrypt.decryptText(manifest.Substring(4, 128), Key);
            // The fields are padded to fixed widths, and the amount is zero-filled to twelve
            // digits.
            Assert.StartsWith("887000003193        88700000319301          000000001000", plain);
        }

        [Fact]
        public void TextRoundTripsWithASixteenCharacterKey()
        {
            // The text must change when encrypted and decrypt back exactly with the same key.
            string cipher = TransITCrypt.encryptText("4111111111111111", "ABCDEFGHIJKLMNOP");
            Assert.NotEqual("4111111111111111", cipher);
            Assert.Equal("4111111111111111", TransITCrypt.decryptText(cipher, "ABCDEFGHIJKLMNOP"));
        }
    }
}
