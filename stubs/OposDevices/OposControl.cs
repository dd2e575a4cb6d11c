// Stand-in for the OPOS control objects (CCOs) and the IVICM forms control of an Ingenico PIN pad:
// what they share (open, claim, enable, data events, binary conversion) and what each device kind
// does with the input presented on the PinPad. The interop types 004 names derive from these.
using System;
using System.Linq;

namespace OposDevices
{
    public abstract class OposControl
    {
        public const int OPOS_SUCCESS = 0, OPOS_E_CLOSED = 101, OPOS_E_NOTCLAIMED = 103, OPOS_E_ILLEGAL = 106, OPOS_E_NOEXIST = 109;

        protected PinPad Device;
        readonly System.Collections.Generic.Queue<int> pending = new System.Collections.Generic.Queue<int>();
        bool dataEventEnabled;

        public bool Claimed { get; private set; }
        /// <summary>
        /// DeviceEnabled can be set here without a claim. OPOS refuses that on an unclaimed
        /// exclusive device with OPOS_E_NOTCLAIMED. Events still need a claim because Enabled
        /// checks Claimed.
        /// </summary>
        public bool DeviceEnabled { get; set; }
        public int BinaryConversion { get; set; }

        /// <summary>Data events wait until this is true; an OPOS control turns it off again as it delivers one.</summary>
        public bool DataEventEnabled
        {
            get { return dataEventEnabled; }
            set
            {
                dataEventEnabled = value;
                while (dataEventEnabled && pending.Count > 0)
                {
                    dataEventEnabled = !AutoDisable;
                    OnDataEvent(pending.Dequeue());
                }
            }
        }

        protected virtual bool AutoDisable { get { return true; } }

        /// <summary>
        /// Any device name opens a pad here, one being made on first use, so Open never gives
        /// OPOS_E_NOEXIST; OPOS gives that error for a name that is not configured.
        /// </summary>
        public int Open(string DeviceName)
        {
            if (Device != null) return OPOS_E_ILLEGAL;
            Device = PinPad.Named(DeviceName);
            Device.Open.Add(this);
            return OPOS_SUCCESS;
        }

        /// <summary>
        /// The Timeout argument is ignored and the claim succeeds for any open control, even when
        /// another control already holds the same pad. In OPOS, an exclusive device claimed
        /// elsewhere makes this call fail.
        /// </summary>
        public int ClaimDevice(int Timeout)
        {
            if (Device == null) return OPOS_E_CLOSED;
            Claimed = true;
            return OPOS_SUCCESS;
        }

        public int ReleaseDevice()
        {
            if (!Claimed) return OPOS_E_NOTCLAIMED;
            Claimed = DeviceEnabled = false;
            return OPOS_SUCCESS;
        }

        public int Close()
        {
            if (Device == null) return OPOS_E_CLOSED;
            Device.Open.Remove(this);
            Device = null;
            Claimed = DeviceEnabled = dataEventEnabled = false;
            pending.Clear();
            return OPOS_SUCCESS;
        }

        protected bool Enabled { get { return Device != null && Claimed && DeviceEnabled; } }

        protected void QueueDataEvent(int Status)
        {
            pending.Enqueue(Status);
            DataEventEnabled = dataEventEnabled;
        }

        protected virtual void OnDataEvent(int Status) { }

        internal virtual void OnSwipe() { }
        internal virtual void OnPin(string pin) { }
        internal virtual void OnKey(int key) { }

        /// <summary>Binary data as a string: BinaryConversion 1 (nibble) gives two characters 0x30 + nibble a byte, 0 one character a byte.</summary>
        protected string Binary(byte[] data)
        {
            if (BinaryConversion == 1)
                return string.Concat(data.Select(b => new string(new[] { (char)(0x30 + (b >> 4)), (char)(0x30 + (b & 15)) })));
            return new string(data.Select(b => (char)b).ToArray());
        }

        /// <summary>DirectIO 145 downloads a form file to the pad; 146 shows a stored form.</summary>
        protected int FormsIO(int Command, string pString)
        {
            switch (Command)
            {
                case 145:
                    Device.Forms.Add(PinPad.FileName(pString));
                    return OPOS_SUCCESS;
                case 146:
                    return ShowForm(pString);
            }
            return OPOS_E_ILLEGAL;
        }

        protected int ShowForm(string name)
        {
            if (!Device.Forms.Contains(PinPad.FileName(name))) return OPOS_E_NOEXIST;
            Device.Form = PinPad.FileName(name);
            Device.ClearText();
            return OPOS_SUCCESS;
        }
    }

    /// <summary>Magnetic stripe reader: decodes the swiped tracks (ISO 7813) into the card fields.</summary>
    public abstract class MsrControl : OposControl
    {
        string t1 = "", t2 = "", t3 = "";

        protected MsrControl()
        {
            AccountNumber = ExpirationDate = Surname = FirstName = MiddleInitial = string.Empty;
        }

        public bool TransmitSentinels { get; set; }
        public string AccountNumber { get; private set; }
        public string ExpirationDate { get; private set; }
        public string Surname { get; private set; }
        public string FirstName { get; private set; }
        public string MiddleInitial { get; private set; }
        public string Track1Data { get { return Sentinels(t1); } }
        public string Track2Data { get { return Sentinels(t2); } }
        public string Track3Data { get { return Sentinels(t3); } }

        string Sentinels(string track)
        {
            if (TransmitSentinels || track.Length < 2) return track;
            return track.Substring(1, track.Length - (track.EndsWith("?") ? 2 : 1));
        }

        internal override void OnSwipe()
        {
            if (!Enabled) return;
            t1 = Device.Track1; t2 = Device.Track2; t3 = Device.Track3;
            string[] f1 = t1.TrimStart('%').TrimEnd('?').Split('^');
            string[] f2 = t2.TrimStart(';').TrimEnd('?').Split('=');

            bool hasT1 = f1.Length >= 3 && f1[0].StartsWith("B");
            AccountNumber = hasT1 ? f1[0].Substring(1) : f2[0];
            string rest = hasT1 ? f1[2] : (f2.Length > 1 ? f2[1] : "");
            ExpirationDate = rest.Length >= 4 ? rest.Substring(0, 4) : "";

            // Name as "SURNAME/FIRST M.TITLE".
            string[] name = (hasT1 ? f1[1].Split('.')[0] : "").Split('/');
            string[] given = (name.Length > 1 ? name[1] : "").Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Surname = name[0].Trim();
            FirstName = given.Length > 0 ? given[0] : "";
            MiddleInitial = given.Length > 1 ? given[1].Substring(0, 1) : "";

            QueueDataEvent(Track1Data.Length | Track2Data.Length << 8 | Track3Data.Length << 16);
        }
    }

    /// <summary>PIN pad: an EFT transaction, then PIN entry; the entered PIN comes back encrypted with its key serial number.</summary>
    public abstract class PinPadControl : OposControl
    {
        bool entry;
        string system;

        protected PinPadControl()
        {
            AccountNumber = Track1Data = Track2Data = EncryptedPIN = AdditionalSecurityInformation = string.Empty;
        }

        public string AccountNumber { get; set; }
        public string Track1Data { get; set; }
        public string Track2Data { get; set; }
        public decimal Amount { get; set; }
        public string EncryptedPIN { get; private set; }
        public string AdditionalSecurityInformation { get; private set; }

        public int BeginEFTTransaction(string PINPadSystem, int TransactionHost)
        {
            if (!Enabled || PINPadSystem != "DUKPT") return OPOS_E_ILLEGAL;
            system = PINPadSystem;
            return OPOS_SUCCESS;
        }

        public int EnablePINEntry()
        {
            if (system == null || string.IsNullOrEmpty(AccountNumber)) return OPOS_E_ILLEGAL;
            entry = true;
            return OPOS_SUCCESS;
        }

        internal override void OnPin(string pin)
        {
            if (!entry) return;
            entry = false;
            system = null;
            string pinBlock, ksn;
            Device.EncryptPin(pin, AccountNumber, out pinBlock, out ksn);
            EncryptedPIN = pinBlock;
            AdditionalSecurityInformation = ksn;
            QueueDataEvent(1);
        }
    }

    /// <summary>Signature capture: a capture runs on a stored form until the customer ends it with a key.</summary>
    public abstract class SigCapControl : OposControl
    {
        internal bool Capturing;

        public string RawData { get; private set; } = string.Empty;

        public int BeginCapture(string FormName)
        {
            int result = ShowForm(FormName);
            if (result != OPOS_SUCCESS) return result;
            Device.Strokes.Clear();
            Capturing = true;
            return OPOS_SUCCESS;
        }

        public int EndCapture()
        {
            if (!Capturing) return OPOS_E_ILLEGAL;
            Capturing = false;
            RawData = Binary(Device.SignatureBytes());
            return OPOS_SUCCESS;
        }

        public int DirectIO(int Command, ref int pData, ref string pString)
        {
            return FormsIO(Command, pString);
        }

        // Status 1: the customer signed before ending the capture; 0: no signature.
        internal override void OnKey(int key)
        {
            EndCapture();
            QueueDataEvent(Device.Strokes.Count > 0 ? 1 : 0);
        }
    }

    /// <summary>Line display of the forms pad: text, forms by DirectIO, form input; keys come back as DirectIO events.</summary>
    public abstract class LineDisplayControl : OposControl
    {
        public int Rows { get { return Device == null ? 0 : Device.Rows; } }
        public int Columns { get { return Device == null ? 0 : Device.Columns; } }

        /// <summary>
        /// Attribute is ignored in this stub, unlike OPOS, where it chooses normal or blinking
        /// text.
        /// </summary>
        public int DisplayText(string Data, int Attribute) { Device.WriteLine(Data); return OPOS_SUCCESS; }

        public int DisplayTextAt(int Row, int Column, string Data, int Attribute) { Device.WriteAt(Row, Column, Data); return OPOS_SUCCESS; }

        public int ClearText() { Device.ClearText(); return OPOS_SUCCESS; }

        /// <summary>145/146 as for forms; 18 gives check boxes and 19 radio groups as pairs (id, state) of character codes.</summary>
        public int DirectIO(int Command, ref int pData, ref string pString)
        {
            if (Command == 18)
                pString = Pairs(Enumerable.Range(1, Device.Checks.Count == 0 ? 0 : Device.Checks.Keys.Max()).Select(id => new[] { id, Device.Checks.ContainsKey(id) ? Device.Checks[id] : 0 }));
            else if (Command == 19)
                pString = Pairs(Device.Radios.Select(r => new[] { r.Key, r.Value }));
            else
                return FormsIO(Command, pString);
            return OPOS_SUCCESS;
        }

        static string Pairs(System.Collections.Generic.IEnumerable<int[]> pairs)
        {
            return string.Concat(pairs.Select(p => new string(new[] { (char)p[0], (char)p[1] })));
        }

        internal override void OnKey(int key)
        {
            if (!Enabled) return;
            string data = Device.Form;
            OnDirectIOEvent(1, ref key, ref data);
        }

        protected abstract void OnDirectIOEvent(int EventNumber, ref int pData, ref string pString);
    }

    /// <summary>IVICM forms control: forms stored in and shown from the pad, text, form input, the signature box; keys come back as form data events.</summary>
    public abstract class FormControl : OposControl
    {
        protected override bool AutoDisable { get { return false; } }

        public int Rows { get { return Device == null ? 0 : Device.Rows; } }
        public int Columns { get { return Device == null ? 0 : Device.Columns; } }
        public int FontTypeface { get; set; }
        public string KeyPadBoardPrompt1 { get; set; }
        public string KeyPadBoardText { get; private set; } = string.Empty;
        public string RawData { get; private set; } = string.Empty;

        public int StoreFormOnDevice(int FormID, string FileName)
        {
            Device.Forms.Add(PinPad.FileName(FileName));
            return OPOS_SUCCESS;
        }

        public int DisplayFormOnDevice(int FormID, string FileName) { return ShowForm(FileName); }

        /// <summary>DirectIO 2 clears every form stored in the pad.</summary>
        public int DirectIO(int Command, ref int pData, ref string pString)
        {
            if (Command != 2) return OPOS_E_ILLEGAL;
            Device.Forms.Clear();
            return OPOS_SUCCESS;
        }

        public int DisplayText(string Text, int Attribute) { Device.WriteLine(Text); return OPOS_SUCCESS; }

        public int DisplayTextAt(int Row, int Column, string Text, int Attribute) { Device.WriteAt(Row, Column, Text); return OPOS_SUCCESS; }

        public int ClearInput()
        {
            Device.ClearInput();
            RawData = KeyPadBoardText = string.Empty;
            return OPOS_SUCCESS;
        }

        public int QueryKeyPadBoardText() { KeyPadBoardText = Device.KeyPadText; return OPOS_SUCCESS; }

        public int QuerySignatureBoxData() { RawData = Binary(Device.SignatureBytes()); return OPOS_SUCCESS; }

        public int QueryCheckBoxState(int ControlID, out int State)
        {
            Device.Checks.TryGetValue(ControlID, out State);
            return OPOS_SUCCESS;
        }

        public int QueryRadioButtonState(int GroupID, int ControlID, out int State)
        {
            int chosen;
            State = Device.Radios.TryGetValue(GroupID, out chosen) && chosen == ControlID ? 1 : 0;
            return OPOS_SUCCESS;
        }

        internal override void OnKey(int key)
        {
            if (Enabled) QueueDataEvent(key);
        }
    }
}
