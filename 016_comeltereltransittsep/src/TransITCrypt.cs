using System;
using System.Security.Cryptography;
using System.Text;

namespace com.elterel.transit.tsep
{
    public class TransITCrypt
    {
        // Converts a byte array into a hexadecimal string.
        // If a byte is less than 16, it pads with a leading 0 (e.g., 0xA -> 0A).
        private static string BytesToHex(byte[] bytes)
        {
            if (bytes == null) return null;
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bytes)
            {
                string hex = b.ToString("x");
                sb.Append(hex.Length == 1 ? "0" + hex : hex);
            }
            return sb.ToString();
        }

        // A utility to pad a string at the end.
        // If toLength == length, it returns the original string.
        // If toLength < length, it returns the rightmost 'toLength' characters.
        public static string asPaddedAtEndString(string inString, int toLength, char padChar)
        {
            // A null input returns "" without padding, so the caller's fixed-width layout shrinks
            // by the whole field width.
            if (inString == null) return "";
            int currentLength = inString.Length;
            if (toLength == currentLength) return inString;
            // When the input is longer, leading characters are dropped. For example, "ABCDEF" with
            // toLength 4 gives "CDEF". A negative toLength makes Substring throw.
            if (toLength < currentLength) return inString.Substring(currentLength - toLength);
            
            StringBuilder pad = new StringBuilder();
            for (int i = 0; i < (toLength - currentLength); i++)
            {
                pad.Append(padChar);
            }
            return inString + pad.ToString();
        }

        // A utility to pad a string at the front.
        // If toLength == length, it returns the original string.
        // If toLength < length, it returns the rightmost 'toLength' characters.
        public static string asPaddedAtFrontString(string inString, int toLength, char padChar)
        {
            if (inString == null) return "";
            int currentLength = inString.Length;
            if (toLength == currentLength) return inString;
            // Trimming keeps the rightmost characters here too, the same as asPaddedAtEndString.
            if (toLength < currentLength) return inString.Substring(currentLength - toLength);
            
            StringBuilder pad = new StringBuilder();
            for (int i = 0; i < (toLength - currentLength); i++)
            {
                pad.Append(padChar);
            }
            return pad.ToString() + inString;
        }

        // Generates an HMAC-MD5 hash of the plain text using the given key.
        public static string generateHashValue(string plainText, string key)
        {
            try
            {
                // HMAC-MD5 always yields 16 bytes, which is 32 hex characters. That is why
                // encryptManifest can take the first 4 and last 4 characters without a length
                // check.
                var hmac = new HMACMD5(Encoding.UTF8.GetBytes(key));
                byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
                byte[] hashBytes = hmac.ComputeHash(plainTextBytes);
                
                // Format the hash bytes in hexadecimal
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hashBytes)
                {
                    // Pad with a leading "0" if less than 16
                    string hex = (b < 16) ? "0" + b.ToString("x") : b.ToString("x");
                    sb.Append(hex);
                }
                return sb.ToString();
            }
            catch (Exception e)
            {
                throw new Exception("Exception : " + e.Message);
            }
        }

        // Converts a hexadecimal string back to a byte array.
        private static byte[] HexToBytes(string s)
        {
            if (s == null) return null;
            // A null result here makes encryptedBytes.Length throw in decryptText, and that error
            // is rethrown as a plain Exception.
            if (s.Length < 2) return null;
            
            // With an odd length, the last character is ignored. A non-hex pair makes
            // Convert.ToByte throw FormatException.
            int len = s.Length / 2;
            byte[] data = new byte[len];
            for (int i = 0; i < len; i++)
            {
                // Take 2 characters at a time and convert to a hex value
                data[i] = (byte)Convert.ToByte(s.Substring(i * 2, 2), 16);
            }
            return data;
        }

        // Decrypts the given encrypted data using AES-CBC with the given domain key.
        // The first 16 characters of the domainKey are used as both the key and the IV.
        public static string decryptText(string encryptedData, string domainKey)
        {
            try
            {
                // Substring throws if domainKey has fewer than 16 characters. Sixteen ASCII
                // characters encode to 16 bytes, which selects AES-128.
                string aesKeyIv = domainKey.Substring(0, 16);
                byte[] keyBytes = Encoding.UTF8.GetBytes(aesKeyIv);
                byte[] ivBytes = Encoding.UTF8.GetBytes(aesKeyIv);

                using (Aes aes = Aes.Create())
                {
                    aes.Key = keyBytes;
                    aes.IV = ivBytes;
                    // No padding; the data must be a multiple of the block size.
                    aes.Padding = PaddingMode.None;
                    aes.Mode = CipherMode.CBC;

                    byte[] encryptedBytes = HexToBytes(encryptedData);
                    using (var decryptor = aes.CreateDecryptor())
                    {
                        // The ciphertext must be a whole number of 16-byte blocks. Because no
                        // padding is stripped, the returned string is as long as the ciphertext in
                        // bytes.
                        byte[] decryptedBytes = decryptor.TransformFinalBlock(encryptedBytes, 0, encryptedBytes.Length);
                        // Convert bytes to a string using UTF8 encoding in case of non-ASCII characters.
                        string decrypted = Encoding.UTF8.GetString(decryptedBytes);
                        return decrypted;
                    }
                }
            }
            catch (Exception e)
            {
                // Only the message survives, so callers see System.Exception rather than the
                // original type and stack trace.
                throw new Exception("exception : " + e.Message);
            }
        }

        // Encrypts the given plain text using AES-CBC with the provided domain key.
        // The first 16 characters of the domainKey are used as both the key and the IV.
        public static string encryptText(string plainText, string domainKey)
        {
            try
            {
                string aesKeyIv = domainKey.Substring(0, 16);
                byte[] keyBytes = Encoding.UTF8.GetBytes(aesKeyIv);
                byte[] ivBytes = Encoding.UTF8.GetBytes(aesKeyIv);

                using (Aes aes = Aes.Create())
                {
                    aes.Key = keyBytes;
                    aes.IV = ivBytes;
                    // No padding; the plain text must be a multiple of the block size.
                    aes.Padding = PaddingMode.None;
                    aes.Mode = CipherMode.CBC;

                    byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
                    using (var encryptor = aes.CreateEncryptor())
                    {
                        // For example, 32 ASCII characters give 32 bytes of ciphertext, which
                        // becomes 64 hex characters.
                        byte[] encryptedBytes = encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
                        return BytesToHex(encryptedBytes);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("exception : " + e.Message);
            }
        }

        // Generates an encrypted manifest. The manifest string is composed using the merchantId, deviceId, a padded amount,
        // and the current date. The hash of the transaction key wraps the encrypted manifest.
        public static string encryptManifest(string merchantId, string deviceId, string amount, string transactionKey)
        {
            // Get current date parts
            DateTime now = DateTime.Now;
            // DateTime.Now is local time, so the date in the manifest follows the machine's time
            // zone.
            string year = now.Year.ToString();
            string month = now.Month.ToString();
            string day = now.Day.ToString();

            // Pad month and day to two digits if needed
            month = month.Length == 1 ? "0" + month : month;
            day = day.Length == 1 ? "0" + day : day;

            // The result is month, then day, then four-digit year: month 3 and day 5 give "0305"
            // followed by the year. That is 8 characters, so the end padding below adds nothing
            // for four-digit years.
            string dateString = month + day + year;

            // Construct manifest: pad merchantId (20 chars), deviceId (24 chars),
            // padded amount (12 chars, pad front with zeros),
            // and the date string padded to 8 characters (at the end).
            string manifest = asPaddedAtEndString(merchantId, 20, ' ') +
                              asPaddedAtEndString(deviceId, 24, ' ') +
                              asPaddedAtFrontString(amount, 12, '0') +
                              asPaddedAtEndString(dateString, 8, ' ');

            string encryptedManifest;
            try
            {
                // Derive the first-16-character IV/key from the transactionKey.
                string keyHashPrefix = transactionKey.Substring(0, 16);
                byte[] keyBytes = Encoding.UTF8.GetBytes(keyHashPrefix);
                byte[] ivBytes = Encoding.UTF8.GetBytes(keyHashPrefix);

                // Encrypt the manifest using AES-CBC without padding.
                using (Aes aes = Aes.Create())
                {
                    aes.Key = keyBytes;
                    aes.IV = ivBytes;
                    aes.Padding = PaddingMode.None;
                    aes.Mode = CipherMode.CBC;

                    // The manifest is 20 + 24 + 12 + 8 = 64 characters, so with ASCII fields it
                    // encodes to 64 bytes, exactly four AES blocks. Any non-ASCII character adds
                    // UTF-8 bytes, and a null field adds none of its width. Either can leave a
                    // length that is not a multiple of 16, and then TransformFinalBlock throws.
                    byte[] manifestBytes = Encoding.UTF8.GetBytes(manifest);
                    using (var encryptor = aes.CreateEncryptor())
                    {
                        byte[] encryptedBytes = encryptor.TransformFinalBlock(manifestBytes, 0, manifestBytes.Length);
                        // 64 bytes of ciphertext become 128 lowercase hex characters. The 4 + 4
                        // hash characters added around it make a 136-character result.
                        encryptedManifest = BytesToHex(encryptedBytes);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("exception : " + e.Message);
            }

            // Compute the HMAC-MD5 hash of the full transactionKey using itself as key.
            string finalHash = generateHashValue(transactionKey, transactionKey);
            // Compose final output: first 4 chars of hash + encrypted manifest + last 4 chars of hash.
            return finalHash.Substring(0, 4) + encryptedManifest + finalHash.Substring(finalHash.Length - 4);
        }

        // Decrypts an encrypted key with the given domain key.
        public static string decryptKey(string encryptedData, string domainKey)
        {
            // This forwards unchanged to decryptText, so it has the same key and length rules.
            return decryptText(encryptedData, domainKey);
        }
    }
}
