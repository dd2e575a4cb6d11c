// Stand-in for an Ingenico PIN pad (i6780, iSC250) with its OPOS service objects: the device a
// logical device name opens. A test or example presents a card swipe, PIN entry, form input and
// a signature here; the open controls turn them into their events. PINs are encrypted as the pad
// does it: an ISO 9564 format 0 PIN block under a DUKPT (ANSI X9.24, TDES) key derived from the
// injected base key and the key serial number, whose counter rises with every PIN.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace OposDevices
{
    public class PinPad
    {
        static readonly Dictionary<string, PinPad> pads = new Dictionary<string, PinPad>();

        /// <summary>The pad a logical device name opens; made on first use.</summary>
        public static PinPad Named(string name)
        {
            lock (pads)
            {
                PinPad pad;
                if (!pads.TryGetValue(name, out pad))
                    pads[name] = pad = new PinPad();
                return pad;
            }
        }

        internal readonly List<OposControl> Open = new List<OposControl>();
        internal readonly HashSet<string> Forms = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        internal readonly Dictionary<int, int> Checks = new Dictionary<int, int>();
        internal readonly Dictionary<int, int> Radios = new Dictionary<int, int>();
        internal readonly List<int[]> Strokes = new List<int[]>();
        internal string KeyPadText = string.Empty;

        internal int Rows = 8;
        public int Columns = 30;
        public string[] Screen;
        /// <summary>The form on the screen.</summary>
        public string Form { get; internal set; }
        internal string Track1 { get; private set; }
        internal string Track2 { get; private set; }
        internal string Track3 { get; private set; }

        // Injected key: the base derivation key and the initial key serial number (ANSI X9.24 test key).
        private string BaseDerivationKey = "0123456789ABCDEFFEDCBA9876543210";
        public string KeySerialNumber = "FFFF9876543210E00000";

        PinPad()
        {
            ClearText();
        }

        /// <summary>Swipes a card; tracks as encoded on the stripe, with their sentinels.</summary>
        public void Swipe(string track1, string track2, string track3 = "")
        {
            Track1 = track1 ?? string.Empty;
            Track2 = track2 ?? string.Empty;
            Track3 = track3 ?? string.Empty;
            foreach (var c in Open.ToArray()) c.OnSwipe();
        }

        /// <summary>The customer keys a PIN and presses Enter.</summary>
        public void EnterPin(string pin)
        {
            foreach (var c in Open.ToArray()) c.OnPin(pin);
        }

        /// <summary>The customer presses a key or button: a running signature capture takes it, otherwise the form.</summary>
        public void PressKey(int key)
        {
            var capture = Open.OfType<SigCapControl>().Where(c => c.Capturing).ToArray();
            foreach (var c in capture.Length > 0 ? capture : Open.ToArray()) c.OnKey(key);
        }

        public void Check(int controlId, bool on) { Checks[controlId] = on ? 1 : 0; }

        /// <summary>The customer signs: each stroke is x,y pairs.</summary>
        public void Sign(params int[][] strokes) { Strokes.AddRange(strokes); }

        internal void ClearInput()
        {
            Checks.Clear();
            Radios.Clear();
            Strokes.Clear();
            KeyPadText = string.Empty;
        }

        internal void ClearText()
        {
            Screen = Enumerable.Repeat(new string(' ', Columns), Rows).ToArray();
            cursor = 0;
        }

        int cursor;

        internal void WriteAt(int row, int col, string text)
        {
            if (row < 0 || row >= Rows || col < 0 || col >= Columns) return;
            var line = Screen[row].ToCharArray();
            for (int i = 0; i < text.Length && col + i < Columns; i++) line[col + i] = text[i];
            Screen[row] = new string(line);
            cursor = row + 1;
        }

        internal void WriteLine(string text) { WriteAt(Math.Min(cursor, Rows - 1), 0, text); }

        internal static string FileName(string path)
        {
            return System.IO.Path.GetFileName((path ?? string.Empty).Replace('\\', '/'));
        }

        /// <summary>OPOS point format: x and y as 16-bit little-endian, 0xFFFF,0xFFFF ends a stroke.</summary>
        internal byte[] SignatureBytes()
        {
            var data = new List<byte>();
            foreach (var stroke in Strokes)
            {
                foreach (var v in stroke) { data.Add((byte)v); data.Add((byte)(v >> 8)); }
                data.AddRange(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF });
            }
            return data.ToArray();
        }

        /// <summary>Encrypts the PIN for the account with the next DUKPT key; gives the PIN block and the key serial number used.</summary>
        internal void EncryptPin(string pin, string account, out string encryptedPin, out string ksn)
        {
            var k = Hex(KeySerialNumber);
            int counter = (((k[7] & 0x1F) << 16) | (k[8] << 8) | k[9]) + 1;
            k[7] = (byte)((k[7] & 0xE0) | (counter >> 16)); k[8] = (byte)(counter >> 8); k[9] = (byte)counter;
            KeySerialNumber = ksn = ToHex(k);

            string pan = account.Substring(0, account.Length - 1);
            pan = pan.Length > 12 ? pan.Substring(pan.Length - 12) : pan.PadLeft(12, '0');
            var block = Xor(Hex(("0" + pin.Length.ToString("X") + pin).PadRight(16, 'F')), Hex("0000" + pan));
            var key = Xor(DukptKey(Hex(BaseDerivationKey), k), Hex("00000000000000FF00000000000000FF"));
            encryptedPin = ToHex(Crypt(key, block));
        }

        static byte[] DukptKey(byte[] bdk, byte[] ksn)
        {
            var reg = ksn.Skip(2).ToArray();
            reg[5] &= 0xE0; reg[6] = 0; reg[7] = 0;
            var initial = ksn.Take(8).ToArray();
            initial[7] &= 0xE0;
            var key = Crypt(bdk, initial).Concat(Crypt(Xor(bdk, Variant), initial)).ToArray();

            int counter = ((ksn[7] & 0x1F) << 16) | (ksn[8] << 8) | ksn[9];
            for (int bit = 0x100000; bit > 0; bit >>= 1)
            {
                if ((counter & bit) == 0) continue;
                reg[5] |= (byte)(bit >> 16); reg[6] |= (byte)(bit >> 8); reg[7] |= (byte)bit;
                key = Half(Xor(key, Variant), reg).Concat(Half(key, reg)).ToArray();
            }
            return key;
        }

        static readonly byte[] Variant = Hex("C0C0C0C000000000C0C0C0C000000000");

        // One half of the non-reversible key generation: DES under the key's left half, masked by its right half.
        static byte[] Half(byte[] key, byte[] data)
        {
            var right = key.Skip(8).ToArray();
            return Xor(Crypt(key.Take(8).ToArray(), Xor(data, right)), right);
        }

        static byte[] Crypt(byte[] key, byte[] data)
        {
            SymmetricAlgorithm alg = key.Length == 8 ? (SymmetricAlgorithm)new DESCryptoServiceProvider() : new TripleDESCryptoServiceProvider();
            alg.Mode = CipherMode.ECB;
            alg.Padding = PaddingMode.None;
            using (var enc = alg.CreateEncryptor(key, new byte[8]))
                return enc.TransformFinalBlock(data, 0, data.Length);
        }

        static byte[] Xor(byte[] a, byte[] b) { return a.Select((x, i) => (byte)(x ^ b[i])).ToArray(); }

        static byte[] Hex(string s) { return Enumerable.Range(0, s.Length / 2).Select(i => Convert.ToByte(s.Substring(i * 2, 2), 16)).ToArray(); }

        static string ToHex(byte[] b) { return BitConverter.ToString(b).Replace("-", ""); }
    }
}
