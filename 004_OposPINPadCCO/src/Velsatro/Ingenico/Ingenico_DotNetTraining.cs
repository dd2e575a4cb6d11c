/*
 * Wraps two Ingenico payment terminal models behind one abstract class, so callers drive forms,
 * text, card swipes, PIN entry and signature capture the same way on both. IngenicoFactory turns a
 * model name into the matching subclass and sets its forms folder. The i6780 class uses an
 * IVICMForm control with 1.8 OPOS MSR and PIN pad objects. The iSC250 class uses OPOS CCO line
 * display, MSR, PIN pad and signature capture objects and sends its form commands through
 * DirectIO. Each constructor creates and hooks its controls and records success in IsValid, and
 * OpenAllDevices must succeed before the devices are used. Device callbacks come back out through
 * the subclass's own events as IngenicoEventArgs, and static helpers check a card number's Luhn
 * sum and guess its brand.
 */
using IVICMForm_1_8_Lib;
using OposLineDisplay_CCO;
using OposMSR_CCO;
using OposMSR_1_8_Lib;
using OposPINPad_1_8_Lib;
using OposPINPad_CCO;
using OposSigCap_CCO;
using System;

namespace Velsatro.Ingenico
{
    /// <summary>
    /// Carries to subscribers the integer a device callback reported: a data event status, or the
    /// DirectIO event data on the iSC250.
    /// </summary>
    public class IngenicoEventArgs : EventArgs
    {
        /// <summary>
        /// Raw value copied from the device callback; no mapping or range check is applied.
        /// </summary>
        public readonly int nKeyValue;

        public IngenicoEventArgs(int value)
        {
            this.nKeyValue = value;
        }
    }

    /// <summary>
    /// Base for one terminal model. Abstract members must be supplied, while the virtual members do
    /// nothing and return false, 0 or an empty string, so a model can leave out a feature and
    /// callers still get a harmless answer.
    /// </summary>
    public abstract class Ingenico
    {
        /// <summary>
        /// Signature shared by all four public events; the sender is the Ingenico object, not the
        /// underlying OPOS control.
        /// </summary>
        public delegate void IngenicoEventHandler(object o, IngenicoEventArgs e);

        /// <summary>
        /// Key values of the form and PIN pad data events: Enter and Cancel, and the function keys
        /// the forms use as their OK (FCT1) and Not OK (FCT2) buttons.
        /// </summary>
        public enum KEYNUMBER
        {
            ENTER = 1,
            CANCEL = 2,
            FCT1 = 58,
            FCT2 = 59
        }

        /// <summary>
        /// Form slots on the pad (the forms are downloaded to 30..40).
        /// </summary>
        public enum FORMNUMBER
        {
            FmtWelcome = 30,
            FmtReceipt = 31,
            FmtSwipeDB = 37
        }

        /// <summary>
        /// Logical device name passed to every Open call; each constructor sets it to DeviceName(),
        /// so all controls of a model open the profile named after that model.
        /// </summary>
        protected string sDevice;
        /// <summary>
        /// ClaimDevice timeout; both constructors set it to 1000, which OPOS reads as milliseconds.
        /// </summary>
        protected short nClaimTimeOut;
        /// <summary>
        /// Backing field for FormPath, normalized by its setter and put in front of form file names
        /// with no separator of its own.
        /// </summary>
        protected string _sFormPath;
        /// <summary>
        /// Set by the constructor: true only when every control was created and its events hooked.
        /// Most operations check it first.
        /// </summary>
        protected bool _IsValid;

        public abstract string DeviceName();

        public abstract bool OpenAllDevices();

        public abstract void CloseAllDevices();

        public abstract string GetFormName(string sFormTitle);

        public abstract string ClearScreen();

        public virtual bool OpenForm()
        {
            return false;
        }

        public virtual void CloseForm()
        {
        }

        public virtual bool ClearAllForms()
        {
            return false;
        }

        public virtual bool DisplayForm(int FormID, string sFormName)
        {
            return false;
        }

        public virtual bool DisplaySignatureForm(int FormID, string sFormName)
        {
            return false;
        }

        public virtual int ClearInput()
        {
            return 0;
        }

        public virtual void DisplayText(string sText)
        {
        }

        public virtual void DisplayTextAt(int nRow, int nCol, string sText)
        {
        }

        public virtual void EnableFormDataEvents(bool bEnable)
        {
        }

        public virtual int FormColumns
        {
            get
            {
                return 0;
            }
        }

        public virtual int FormRows
        {
            get
            {
                return 0;
            }
        }

        public virtual string GetKeyPadBoardText()
        {
            return string.Empty;
        }

        public virtual bool QueryKeyPadBoardText()
        {
            return false;
        }

        public virtual int QuerySignatureBoxData()
        {
            return 0;
        }

        public virtual int SetFontTypeface(int nID)
        {
            return 0;
        }

        public virtual void SetKeyPadPrompt(string sPrompt)
        {
        }

        public virtual string AccountNumber
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual string FirstName
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual string MiddleInitial
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual string LastName
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual void CloseMSR()
        {
        }

        public virtual void ClosePinpad()
        {
        }

        public virtual void EnableMSR(bool bEnable)
        {
        }

        public virtual void EnableMSRDataEvents(bool bEnable)
        {
        }

        public virtual void EnablePinDataEvents(bool bEnable)
        {
        }

        public virtual string GetEncryptedPin()
        {
            return string.Empty;
        }

        public virtual string GetKeySerialNumber()
        {
            return string.Empty;
        }

        public virtual string ExpirationDate
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual string FormRawData
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual bool OpenMSR()
        {
            return false;
        }

        public virtual bool OpenPinpad()
        {
            return false;
        }

        public virtual void QueryFormCheckbox(int nControlId, out int nState)
        {
            nState = 0;
        }

        public virtual void QueryRadioButtonState(int nGroupId, int nControlId, out int nState)
        {
            nState = 0;
        }

        public virtual void SetupMSRData(decimal dAmount, bool bEnablePinEntry, bool bEnableDataEvents)
        {
        }

        public virtual string Track1Data
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual string Track2Data
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual string Track3Data
        {
            get
            {
                return string.Empty;
            }
        }

        public virtual bool OpenSigcap()
        {
            return false;
        }

        public virtual void CloseSigcap()
        {
        }

        public virtual void EnableSigcap(bool bEnable)
        {
        }

        public virtual void EnableSigcapDataEvents(bool bEnable)
        {
        }

        public virtual bool DownloadForm(int FormID, string sFormName)
        {
            return false;
        }

        /// <summary>
        /// These are virtual, so each model redeclares them, and an override gets its own backing
        /// delegate. That is why the subclasses also override the raising methods below: these base
        /// versions read the base class's delegate.
        /// </summary>
        public virtual event IngenicoEventHandler FormDataEvent;
        public virtual event IngenicoEventHandler MSRDataEvent;
        public virtual event IngenicoEventHandler PinpadDataEvent;
        public virtual event IngenicoEventHandler SigcapDataEvent;

        public virtual void oposPinpad_DataEvent(int Status)
        {
            PinpadDataEvent(this, new IngenicoEventArgs(Status));
        }

        public virtual void oposMSR_DataEvent(int Status)
        {
            MSRDataEvent(this, new IngenicoEventArgs(Status));
        }

        /// <summary>
        /// Skips raising when nobody has subscribed.
        /// </summary>
        public virtual void ivicForm_FormDataEvent(int Status)
        {
            if (FormDataEvent != null)
                FormDataEvent(this, new IngenicoEventArgs(Status));
        }

        public virtual void oposSigcap_DataEvent(int Status)
        {
            SigcapDataEvent(this, new IngenicoEventArgs(Status));
        }

        /// <summary>
        /// Folder that the download and display methods put in front of form file names.
        /// </summary>
        public string FormPath
        {
            get
            {
                return _sFormPath;
            }
            set
            {
                // A null value is stored as is and skips normalization; an empty or all-blank
                // value ends up as "" with no separator added.
                _sFormPath = value;

                if (_sFormPath != null)
                {
                    _sFormPath = _sFormPath.Trim();

                    if (_sFormPath.Length > 0)
                    {
                        // Adds a backslash so a bare file name can be appended directly. For
                        // example, " Forms " becomes "Forms\", while "Forms\" stays unchanged.
                        if (!_sFormPath.Trim().EndsWith("\\"))
                            _sFormPath = _sFormPath + "\\";
                    }
                }
            }
        }

        public bool IsValid
        {
            get { return _IsValid; }
        }

        /// <summary>
        /// Luhn checksum over the account string. Only 13 to 16 characters are checked; any other
        /// length, including empty, returns false, and a null account throws at Account.Length.
        /// </summary>
        public static bool CardValid(string Account)
        {
            bool CardValid = false;
            // Sized for the 16-character maximum enforced below.
            int[] digitValues = new int[16];
            int length = Account.Length;
            int sum = 0;

            if (length > 16)
                return CardValid;

            if (length >= 13)
            {
                // Walks from the rightmost character leftward, two places per pass. The first of
                // each pair is added as is and the second is doubled. A doubled value above 9 adds
                // 1 plus its last digit: 7 doubled is 14, which adds 1+4 = 5.
                for (int i = (length - 1); i >= 0; i--)
                {
                    // Subtracting 48, the code of '0', turns a digit character into its value.
                    digitValues[i] = Convert.ToChar(Account.Substring(i, 1)) - 48;

                    if (digitValues[i] > 9)
                        sum = sum + 1 + (digitValues[i] - 10);
                    else
                        sum = sum + digitValues[i];

                    // Second step of the pair; together with the loop's own i--, the index moves
                    // two places per pass.
                    i--;
                    if (i >= 0)
                    {
                        digitValues[i] = (Convert.ToChar(Account.Substring(i, 1)) - 48) * 2;
                        if (digitValues[i] > 9)
                            sum = sum + 1 + (digitValues[i] - 10);
                        else
                            sum = sum + digitValues[i];
                    }
                }

                // Example: "4111111111111111" has eight undoubled 1s (8), seven doubled 1s (14)
                // and the leading 4 doubled (8). The sum is 30, so it passes.
                if (sum % 10 == 0)
                    CardValid = true;
            }

            return CardValid;
        }

        /// <summary>
        /// Guesses the brand from the leading digits. The account needs more than 4 characters, or
        /// the result is "Unknown", and a prefix matching no branch also stays "Unknown".
        /// </summary>
        public static string CardType(string Account)
        {
            string CardName = "Unknown";

            if (Account.Length > 4)
            {
                switch (Account.Substring(0, 1))
                {
                    case "1":
                        // Uses the non-short-circuit |, so both comparisons run. The length check
                        // above keeps the 4-character substrings in range.
                        if ((Account.Substring(0, 4) == "1800") | (Account.Substring(0, 4) == "2131"))
                            CardName = "JCB";
                        break;
                    case "2":
                        if ((Account.Substring(0, 4) == "2014") | (Account.Substring(0, 4) == "2149"))
                            CardName = "enRoute";
                        break;
                    case "3":
                        // Parses the first two or three characters as numbers, so a non-digit
                        // there throws FormatException. "37..." gives 37, within 34..37, so
                        // American Express. "301..." fails that test but falls within 300..305, so
                        // Diners/Carte Blanche. "35..." matches neither and becomes JCB.
                        if (Convert.ToInt16(Account.Substring(0, 2)) > 33 && Convert.ToInt16(Account.Substring(0, 2)) < 38)
                            CardName = "American Express";
                        else
                            if (Convert.ToInt16(Account.Substring(0, 3)) > 299 && Convert.ToInt16(Account.Substring(0, 3)) < 306 || Account.Substring(0, 2) == "36" || Account.Substring(0, 2) == "38")
                            CardName = "Diners/Carte Blanche";
                        else
                            CardName = "JCB";
                        break;
                    case "4":
                        // Any account starting with 4 is reported as Visa with no further check.
                        CardName = "Visa";
                        break;
                    case "5":
                        // Two-digit prefixes 51 to 55 are MasterCard; other 5x prefixes stay
                        // "Unknown".
                        if (Convert.ToInt16(Account.Substring(0, 2)) > 50 && Convert.ToInt16(Account.Substring(0, 2)) < 56)
                            CardName = "MasterCard";
                        break;
                    case "6":
                        if (Account.Substring(0, 4) == "6011")
                            CardName = "Discover";
                        break;
                }
            }
            return CardName;

        }
    }

    /// <summary>
    /// Creates the concrete model classes from a model name. The name must match exactly, case
    /// included; any other name, including null, falls to the default branch and throws.
    /// </summary>
    public static class IngenicoFactory
    {
        public static string[] SupportDevices()
        {
            // Names GetIngenico accepts, spelled exactly as its switch expects.
            return new[] { "i6780", "iSC250" };
        }

        public static Ingenico GetIngenico(string sDeviceName, string sFormsPath)
        {
            switch (sDeviceName)
            {
                case "i6780":
                    // FormPath is set through its setter, so the folder gets its trailing
                    // backslash here.
                    return new Ingenico_i6780() { FormPath = sFormsPath };
                case "iSC250":
                    return new Ingenico_iSC250() { FormPath = sFormsPath };
                default:
                    throw new Exception("Unknown device name.");
            }
        }
    }

    public class Ingenico_i6780 : Ingenico
    {
        /// <summary>
        /// Forms, text and keypad control. The members below test this field for null before using
        /// it, and also before using the MSR object.
        /// </summary>
        private IVICMForm ivicForm = null;
        private OposMSR_1_8_Lib.OPOSMSR oposMSR = null;
        private OposPINPad_1_8_Lib.OPOSPINPad oposPinpad = null;
        public override event IngenicoEventHandler FormDataEvent;

        /// <summary>
        /// Creates the forms control, MSR and PIN pad and hooks their events to the handlers below.
        /// All three open the same logical device, named after the model. When a control cannot be
        /// created (not installed), the object stays not valid and opens nothing.
        /// </summary>
        public Ingenico_i6780()
        {
            sDevice = DeviceName();
            nClaimTimeOut = 1000;

            try
            {
                ivicForm = new IVICMForm();
                oposMSR = new OposMSR_1_8_Lib.OPOSMSR();
                oposPinpad = new OposPINPad_1_8_Lib.OPOSPINPad();

                ivicForm.FormDataEvent += ivicForm_FormDataEvent;
                oposMSR.DataEvent += oposMSR_DataEvent;
                oposPinpad.DataEvent += oposPinpad_DataEvent;

                _IsValid = true;
            }
            catch
            {
                _IsValid = false;
            }
        }
        public override event IngenicoEventHandler MSRDataEvent;
        public override event IngenicoEventHandler PinpadDataEvent;
        public override event IngenicoEventHandler SigcapDataEvent;

        /// <summary>
        /// The constructor hooks no signature source, so this runs only when called directly.
        /// </summary>
        public override void oposSigcap_DataEvent(int Status)
        {
            SigcapDataEvent(this, new IngenicoEventArgs(Status));


        }

        public override void oposPinpad_DataEvent(int Status)
        {
            PinpadDataEvent(this, new IngenicoEventArgs(Status));
        }

        public override void oposMSR_DataEvent(int Status)
        {
            MSRDataEvent(this, new IngenicoEventArgs(Status));
        }

        /// <summary>
        /// Receives the IVICMForm FormDataEvent hooked in the constructor and republishes the
        /// status through this class's own FormDataEvent.
        /// </summary>
        public override void ivicForm_FormDataEvent(int Status)
        {
            if (FormDataEvent != null)
                FormDataEvent(this, new IngenicoEventArgs(Status));
        }

        public override string DeviceName()
        {
            return "i6780";
        }

        public override string ClearScreen()
        {
            return string.Empty;
        }

        public override string GetFormName(string sFormTitle)
        {
            // Verbatim string, so the backslash is literal: "Welcome" yields "Ingenico
            // Forms\Welcome.icg", which DisplayForm then appends to FormPath.
            return string.Format(@"Ingenico Forms\{0}.icg", sFormTitle);
        }

        /// <summary>
        /// Opens the form, then the MSR, then the PIN pad. If a later step fails it closes the ones
        /// already opened, so a false result leaves the form and MSR closed.
        /// </summary>
        public override bool OpenAllDevices()
        {
            if (!_IsValid)
                return false;

            bool bResult = OpenForm();

            if (bResult)
            {
                bResult = OpenMSR();

                if (!bResult)
                    CloseForm();
                else
                {
                    bResult = OpenPinpad();
                    if (!bResult)
                    {
                        CloseForm();
                        CloseMSR();
                    }
                }
            }
            return bResult;
        }

        public override void CloseAllDevices()
        {
            if (!_IsValid)
                return;

            CloseForm();
            CloseMSR();
            ClosePinpad();
        }

        /// <summary>
        /// Open, then claim within nClaimTimeOut, then enable. A return code of 0 means success for
        /// Open and ClaimDevice.
        /// </summary>
        public override bool OpenForm()
        {
            if (!_IsValid)
                return false;

            bool bResult = true;

            if (ivicForm.Open(sDevice) == 0)
            {
                if (ivicForm.ClaimDevice(nClaimTimeOut) != 0)
                    bResult = false;
                else
                    ivicForm.DeviceEnabled = true;
            }
            else
                bResult = false;

            // Set whether or not opening succeeded.
            ivicForm.BinaryConversion = 1;

            return bResult;
        }

        public override bool ClearAllForms()
        {
            if (!_IsValid)
                return false;

            int Data = 0;
            string Errors = "";
            // Sends command 2 with a zero data value. Its return is not checked, so the method
            // returns true whenever the object is valid.
            ivicForm.DirectIO(2, ref Data, ref Errors);

            return true;
        }



        public override void CloseForm()
        {
            if (!_IsValid)
                return;


            // Disables the device and data events before releasing the claim and closing.
            // ReleaseDevice runs only while the claim is still held.
            ivicForm.DeviceEnabled = false;
            ivicForm.DataEventEnabled = false;

            if (ivicForm.Claimed)
                ivicForm.ReleaseDevice();

            ivicForm.Close();
        }

        public override bool DownloadForm(int nFormID, string sFormName)
        {
            // Has no IsValid check and returns true when StoreFormOnDevice returns 0. If FormPath
            // was never set, adding the null field yields just sFormName.
            return (ivicForm.StoreFormOnDevice(nFormID, _sFormPath + sFormName) == 0);
        }

        public override bool DisplayForm(int nFormID, string sFormName)
        {
            if (!_IsValid)
                return false;

            bool bResult = true;
            string sFullName = _sFormPath + sFormName;

            // Tries the form already stored in the slot first. Only if that fails does it download
            // the file into the slot and try once more, so a stored form needs no download.
            if (ivicForm.DisplayFormOnDevice(nFormID, sFullName) != 0)
            {
                ivicForm.StoreFormOnDevice(nFormID, sFullName);

                if (ivicForm.DisplayFormOnDevice(nFormID, sFullName) != 0)
                    bResult = false;
            }

            return bResult;
        }

        public override bool DisplaySignatureForm(int FormID, string sFormName)
        {
            // Signature forms go through the same forms control, so the same retry-with-download
            // behavior applies.
            return DisplayForm(FormID, sFormName);
        }

        public override void EnableFormDataEvents(bool bEnable)
        {
            if (!_IsValid)
                return;

            ivicForm.DataEventEnabled = bEnable;
        }

        /// <summary>
        /// This member and those below guard on ivicForm being non-null rather than on IsValid.
        /// </summary>
        public override int ClearInput()
        {
            if (ivicForm != null)
                return ivicForm.ClearInput();

            return 0;
        }

        public override int FormRows
        {
            get
            {
                if (ivicForm != null)
                    return ivicForm.Rows;

                return 0;
            }
        }

        public override int FormColumns
        {
            get
            {
                if (ivicForm != null)
                    return ivicForm.Columns;

                return 0;
            }
        }

        public override void SetKeyPadPrompt(string sPrompt)
        {
            if (ivicForm != null)
                ivicForm.KeyPadBoardPrompt1 = sPrompt;
        }

        public override bool QueryKeyPadBoardText()
        {
            if (ivicForm != null)
                return ivicForm.QueryKeyPadBoardText() == 0;

            return false;
        }

        public override string GetKeyPadBoardText()
        {
            if (ivicForm != null)
                return ivicForm.KeyPadBoardText;

            return string.Empty;
        }

        public override int SetFontTypeface(int nID)
        {
            if (ivicForm != null)
            {
                ivicForm.FontTypeface = nID;
                // Returns the value read back from the control, so a caller can compare it with
                // nID to see whether it was accepted.
                return ivicForm.FontTypeface;
            }
            return 0;
        }

        public override void DisplayTextAt(int nRow, int nCol, string sText)
        {
            if (ivicForm != null)
                ivicForm.DisplayTextAt(nRow, nCol, sText, 0);

        }

        public override void DisplayText(string sText)
        {
            if (ivicForm != null)
                ivicForm.DisplayText(sText, 0);

        }

        public override int QuerySignatureBoxData()
        {
            if (ivicForm != null)
                return ivicForm.QuerySignatureBoxData();
            return 0;
        }

        public override string FormRawData
        {
            get
            {
                if (ivicForm != null)
                    return ivicForm.RawData;

                return string.Empty;
            }
        }

        public override void QueryFormCheckbox(int nControlId, out int nState)
        {
            if (ivicForm != null)
                ivicForm.QueryCheckBoxState(nControlId, out nState);
            else
                nState = 0;
        }

        public override void QueryRadioButtonState(int nGroupId, int nControlId, out int nState)
        {
            if (ivicForm != null)
                ivicForm.QueryRadioButtonState(nGroupId, nControlId, out nState);
            else
                nState = 0;
        }

        /// <summary>
        /// Same open, claim and enable sequence as OpenForm. Setting TransmitSentinels keeps the
        /// start and end sentinels in the reported track data.
        /// </summary>
        public override bool OpenMSR()
        {
            if (ivicForm == null)
                return false;

            bool bResult = true;

            if (oposMSR.Open(sDevice) == 0)
            {
                if (oposMSR.ClaimDevice(nClaimTimeOut) != 0)
                    bResult = false;
                else
                {
                    oposMSR.DeviceEnabled = true;
                    oposMSR.TransmitSentinels = true;
                }
            }
            else
                bResult = false;

            return bResult;
        }

        public override void CloseMSR()
        {
            // Any exception during release or close is swallowed, so closing an MSR that never
            // opened does not throw out of CloseAllDevices.
            try
            {
                if (ivicForm != null)
                {
                    if (oposMSR.Claimed)
                        oposMSR.ReleaseDevice();

                    oposMSR.DeviceEnabled = false;
                    oposMSR.Close();
                }
            }
            catch
            {
            }
        }

        public override void EnableMSRDataEvents(bool bEnable)
        {
            if (ivicForm != null)
                oposMSR.DataEventEnabled = bEnable;
        }

        public override void EnableMSR(bool bEnable)
        {
            if (ivicForm != null)
                oposMSR.DeviceEnabled = bEnable;
        }

        public override string ExpirationDate
        {
            get
            {
                if (ivicForm != null)
                {
                    // Swaps the two 2-character halves of a 4-character date, so "2512" becomes
                    // "1225"; any other length is returned unchanged.
                    if (oposMSR.ExpirationDate.Length == 4)
                        return oposMSR.ExpirationDate.Substring(2, 2) + oposMSR.ExpirationDate.Substring(0, 2);
                    else
                        return oposMSR.ExpirationDate;
                }

                return string.Empty;
            }
        }

        public override string AccountNumber
        {
            get
            {
                if (ivicForm != null)
                    return oposMSR.AccountNumber;

                return string.Empty;
            }
        }

        public override string FirstName
        {
            get
            {
                if (ivicForm != null)
                    return oposMSR.FirstName;

                return string.Empty;
            }
        }

        public override string MiddleInitial
        {
            get
            {
                if (ivicForm != null)
                    return oposMSR.MiddleInitial;

                return string.Empty;
            }
        }

        public override string LastName
        {
            get
            {
                // Maps the OPOS Surname property to LastName.
                if (ivicForm != null)
                    return oposMSR.Surname;

                return string.Empty;
            }
        }

        public override string Track1Data
        {
            get
            {
                if (ivicForm != null)
                    return oposMSR.Track1Data;

                return string.Empty;
            }
        }

        public override string Track2Data
        {
            get
            {
                if (ivicForm != null)
                    return oposMSR.Track2Data;

                return string.Empty;
            }
        }

        public override string Track3Data
        {
            get
            {
                if (ivicForm != null)
                    return oposMSR.Track3Data;

                return string.Empty;
            }
        }

        public override bool OpenPinpad()
        {
            if (ivicForm == null)
                return false;

            bool bResult = true;

            if (oposPinpad.Open(sDevice) == 0)
            {
                if (oposPinpad.ClaimDevice(nClaimTimeOut) != 0)
                    bResult = false;
                else
                    oposPinpad.DeviceEnabled = true;
            }
            else
                bResult = false;

            return bResult;
        }

        public override void ClosePinpad()
        {
            // Releases the claim and then closes, without consulting Claimed.
            if (oposPinpad != null)
            {
                oposPinpad.ReleaseDevice();
                oposPinpad.Close();
            }
        }

        public override void EnablePinDataEvents(bool bEnable)
        {
            if (oposPinpad != null)
                oposPinpad.DataEventEnabled = bEnable;
        }

        public override string GetEncryptedPin()
        {
            if (oposPinpad != null)
                return oposPinpad.EncryptedPIN;

            return string.Empty;
        }

        /// <summary>
        /// Call this after a swipe has filled the MSR data. The track data and account number are
        /// copied from the MSR into the PIN pad before BeginEFTTransaction, and PIN entry is
        /// enabled only if that call returns 0.
        /// </summary>
        public override void SetupMSRData(decimal dAmount, bool bEnablePinEntry, bool bEnableDataEvents)
        {
            if (oposPinpad != null)
            {
                EnablePinDataEvents(bEnableDataEvents);
                oposPinpad.Amount = dAmount;
                oposPinpad.Track1Data = oposMSR.Track1Data;
                oposPinpad.Track2Data = oposMSR.Track2Data;
                oposPinpad.AccountNumber = oposMSR.AccountNumber;

                // "DUKPT" names the PIN entry system and 0 is passed as the transaction host. A
                // non-zero return leaves PIN entry off and reports no error to the caller.
                if (oposPinpad.BeginEFTTransaction("DUKPT", 0) == 0)
                {
                    if (bEnablePinEntry)
                        oposPinpad.EnablePINEntry();
                }
            }
        }

        public override string GetKeySerialNumber()
        {
            return oposPinpad.AdditionalSecurityInformation;
        }
    }

    /// <summary>
    /// Model whose line display carries forms and text, with form commands sent through DirectIO
    /// and signature capture as a fourth device.
    /// </summary>
    public class Ingenico_iSC250 : Ingenico
    {
        private OposLineDisplay_CCO.OPOSLineDisplay oposLineDisplay = null;
        private OposMSR_CCO.OPOSMSR oposMSR = null;
        private OposPINPad_CCO.OPOSPINPad oposPinpad = null;
        private OposSigCap_CCO.OPOSSigCap oposSigCap = null;

        /// <summary>
        /// Creates the line display, MSR, PIN pad and signature capture objects and hooks their
        /// events. All four open the same logical device, named after the model. When a control
        /// cannot be created (not installed), the object stays not valid and opens nothing.
        /// </summary>
        public Ingenico_iSC250()
        {
            sDevice = DeviceName();
            nClaimTimeOut = 1000;

            try
            {
                oposLineDisplay = new OposLineDisplay_CCO.OPOSLineDisplay();
                oposMSR = new OposMSR_CCO.OPOSMSR();
                oposPinpad = new OposPINPad_CCO.OPOSPINPad();
                oposSigCap = new OposSigCap_CCO.OPOSSigCap();

                oposLineDisplay.DirectIOEvent += oposLineDisplay_DirectIOEvent;
                oposMSR.DataEvent += oposMSR_DataEvent;
                oposPinpad.DataEvent += new OposPINPad_CCO._IOPOSPINPadEvents_DataEventEventHandler(oposPinpad_DataEvent);
                oposSigCap.DataEvent += new OposSigCap_CCO._IOPOSSigCapEvents_DataEventEventHandler(oposSigcap_DataEvent);

                _IsValid = true;
            }
            catch
            {
                _IsValid = false;
            }
        }

        public override string GetFormName(string sFormTitle)
        {
            // Gives a bare file name: "Welcome" yields "Welcome.K3Z". The display and download
            // methods add FormPath where they need the full path.
            return string.Format(@"{0}.K3Z", sFormTitle);
        }

        /// <summary>
        /// Same open, claim and enable pattern as the other devices; only this model overrides it.
        /// </summary>
        public override bool OpenSigcap()
        {
            if (!_IsValid)
                return false;

            bool bResult = true;

            if (oposSigCap.Open(sDevice) == 0)
            {
                if (oposSigCap.ClaimDevice(nClaimTimeOut) != 0)
                    bResult = false;
                else
                    oposSigCap.DeviceEnabled = true;
            }
            else
                bResult = false;

            return bResult;
        }

        public override void CloseSigcap()
        {
            // Exceptions are swallowed, so CloseAllDevices still reaches the end when capture was
            // never opened.
            try
            {
                if (_IsValid)
                {
                    if (oposSigCap.Claimed)
                        oposSigCap.ReleaseDevice();

                    oposSigCap.DeviceEnabled = false;
                    oposSigCap.Close();
                }
            }
            catch
            {
            }
        }

        public override void EnableSigcap(bool bEnable)
        {
            if (_IsValid)
                oposSigCap.DeviceEnabled = bEnable;
        }

        public override void EnableSigcapDataEvents(bool bEnable)
        {
            oposSigCap.DataEventEnabled = bEnable;
        }

        public override string FormRawData
        {
            get
            {
                if (_IsValid && oposSigCap != null)
                    return oposSigCap.RawData;

                return string.Empty;
            }
        }

        public override bool DisplaySignatureForm(int FormID, string sFormName)
        {
            // Ends any capture still running before starting a new one. If BeginCapture with the
            // bare form name fails, the file (FormPath plus name) is sent with DirectIO 145 and
            // capture is retried once; the result comes from that second try.
            oposSigCap.BinaryConversion = 1;
            oposSigCap.EndCapture();
            if (oposSigCap.BeginCapture(sFormName) != 0)
            {
                int nFormCmd = 0;
                string bsFormName = _sFormPath + sFormName;
                oposSigCap.DirectIO(145, ref nFormCmd, ref bsFormName);

                return (oposSigCap.BeginCapture(sFormName) == 0);
            }
            else
                return true;
        }

        #region FormEvents
        /// <summary>
        /// Republishes the line display's DirectIO event as FormDataEvent, passing pData as the key
        /// value; EventNumber and pString are not forwarded.
        /// </summary>
        private void oposLineDisplay_DirectIOEvent(int EventNumber, ref int pData, ref string pString)
        {
            if (FormDataEvent != null)
                FormDataEvent(this, new IngenicoEventArgs(pData));
        }
        #endregion

        public override string DeviceName()
        {
            return "iSC250";
        }

        /// <summary>
        /// Same rollback pattern as the i6780, with signature capture as a fourth step. A failure
        /// there closes the form, MSR and PIN pad.
        /// </summary>
        public override bool OpenAllDevices()
        {
            if (!_IsValid)
                return false;

            bool bResult = OpenForm();

            if (bResult)
            {
                bResult = OpenMSR();

                if (!bResult)
                {
                    CloseForm();
                }
                else
                {
                    bResult = OpenPinpad();
                    if (!bResult)
                    {
                        CloseForm();
                        CloseMSR();
                    }
                    else
                    {
                        bResult = OpenSigcap();
                        if (!bResult)
                        {
                            CloseForm();
                            CloseMSR();
                            ClosePinpad();
                        }
                    }
                }
            }
            return bResult;
        }


        public override void CloseAllDevices()
        {
            if (!_IsValid) { return; }

            CloseForm();
            CloseMSR();
            ClosePinpad();
            CloseSigcap();
        }

        public override bool OpenForm()
        {
            if (!_IsValid) { return false; }

            bool bResult = true;

            if (oposLineDisplay.Open(sDevice) == 0)
            {
                if (oposLineDisplay.ClaimDevice(nClaimTimeOut) != 0)
                    bResult = false;
                else
                    oposLineDisplay.DeviceEnabled = true;
            }
            else
                bResult = false;

            // As on the i6780, set whether or not opening succeeded.
            oposLineDisplay.BinaryConversion = 1;

            return bResult;
        }

        public override void CloseForm()
        {
            // Unlike the i6780 version, errors are swallowed here and data events are left as they
            // are.
            try
            {
                if (!_IsValid)
                    return;

                oposLineDisplay.DeviceEnabled = false;

                if (oposLineDisplay.Claimed)
                    oposLineDisplay.ReleaseDevice();

                oposLineDisplay.Close();
            }
            catch
            {
            }
        }

        public override bool DisplayForm(int FormID, string sFormName)
        {
            if (!_IsValid) { return false; }

            bool bResult = true;

            // Only whether FormID is positive is passed: 31 sends 1 and 0 sends 0. The slot number
            // itself does not reach command 146.
            int nDataFormCmd = FormID > 0 ? 1 : 0;
            string bsFormName = sFormName;

            // Shows the form by bare name first. On failure it sends the file with command 145
            // using the full path, then retries 146. Both values are reset before each call
            // because DirectIO takes them by reference.
            if (oposLineDisplay.DirectIO(146, ref nDataFormCmd, ref bsFormName) != 0)
            {
                nDataFormCmd = 0;
                bsFormName = _sFormPath + sFormName;
                oposLineDisplay.DirectIO(145, ref nDataFormCmd, ref bsFormName);

                nDataFormCmd = FormID > 0 ? 1 : 0;
                bsFormName = sFormName;

                if (oposLineDisplay.DirectIO(146, ref nDataFormCmd, ref bsFormName) != 0)
                    bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Does nothing on this model; form input arrives through the DirectIO event hooked in the
        /// constructor.
        /// </summary>
        public override void EnableFormDataEvents(bool bEnable)
        {
        }

        public override void QueryFormCheckbox(int nControlId, out int nState)
        {
            nState = 0;

            if (_IsValid)
            {
                string sStates = string.Empty;
                int nData = 0;

                // Command 18 fills sStates with character pairs, and control n is read at index
                // 2n-1. For example, control 2 needs at least 4 characters and reads index 3.
                // nState receives the character's numeric code, not a parsed digit.
                if (oposLineDisplay.DirectIO(18, ref nData, ref sStates) == 0)
                {
                    char[] states = sStates.ToCharArray();

                    if (states.Length >= nControlId * 2)
                        nState = states[nControlId * 2 - 1];
                }
            }
        }

        public override void QueryRadioButtonState(int nGroupId, int nControlId, out int nState)
        {
            nState = 0;

            // Any exception, such as an index past the end of an odd-length reply, is swallowed
            // below and leaves nState at 0.
            try
            {
                if (_IsValid)
                {
                    string sStates = string.Empty;

                    // Command 19 takes the group by reference, so the comparison below uses its
                    // value after the call. The reply is scanned as (group, state) character
                    // pairs, and the code of the state character in the first matching pair is
                    // returned.
                    if (oposLineDisplay.DirectIO(19, ref nGroupId, ref sStates) == 0)
                    {
                        char[] states = sStates.ToCharArray();

                        for (int i = 0; i < states.Length; i += 2)
                        {
                            if (states[i] == nGroupId)
                            {
                                nState = states[i + 1];
                                return;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        public override int FormRows
        {
            get
            {
                if (_IsValid && oposLineDisplay != null)
                    return oposLineDisplay.Rows;

                return 0;
            }
        }

        public override int FormColumns
        {
            get
            {
                if (_IsValid && oposLineDisplay != null)
                    return oposLineDisplay.Columns;

                return 0;
            }
        }

        public override int SetFontTypeface(int nID)
        {
            // Not supported on this model; the result is always 0.
            return 0;
        }

        public override void DisplayTextAt(int nRow, int nCol, string sText)
        {
            if (_IsValid && oposLineDisplay != null)
                oposLineDisplay.DisplayTextAt(nRow, nCol, sText, 0);
        }

        public override void DisplayText(string sText)
        {
            if (_IsValid && oposLineDisplay != null)
                oposLineDisplay.DisplayText(sText, 0);
        }

        public override bool DownloadForm(int FormID, string sFormName)
        {
            if (_IsValid && oposLineDisplay != null)
            {
                // Unlike DisplayForm, sends the FormID itself as the data value along with the
                // full file path.
                int nFormCmd = FormID;
                string bsFormName = _sFormPath + sFormName;
                return (oposLineDisplay.DirectIO(145, ref nFormCmd, ref bsFormName) == 0);
            }
            return false;
        }

        public override string ClearScreen()
        {
            // Returns an empty string whether or not the display was cleared.
            string sResult = string.Empty;

            if (_IsValid && oposLineDisplay != null)
                oposLineDisplay.ClearText();

            return sResult;
        }

        public override bool OpenMSR()
        {
            if (!_IsValid)
                return false;

            bool bResult = true;

            if (oposMSR.Open(sDevice) == 0)
            {
                if (oposMSR.ClaimDevice(nClaimTimeOut) != 0)
                    bResult = false;
                else
                {
                    oposMSR.DeviceEnabled = true;
                    oposMSR.TransmitSentinels = true;
                }
            }
            else
                bResult = false;

            return bResult;
        }

        public override void CloseMSR()
        {
            // Guarded by IsValid; the claim is released before disabling and closing.
            if (_IsValid)
            {
                if (oposMSR.Claimed)
                    oposMSR.ReleaseDevice();

                oposMSR.DeviceEnabled = false;
                oposMSR.Close();
            }
        }

        public override void EnableMSRDataEvents(bool bEnable)
        {
            if (_IsValid)
                oposMSR.DataEventEnabled = bEnable;
        }

        public override void EnableMSR(bool bEnable)
        {
            if (_IsValid)
                oposMSR.DeviceEnabled = bEnable;
        }

        public override string ExpirationDate
        {
            get
            {
                if (_IsValid)
                {
                    if (oposMSR.ExpirationDate.Length == 4)
                        return oposMSR.ExpirationDate.Substring(2, 2) + oposMSR.ExpirationDate.Substring(0, 2);
                    else
                        return oposMSR.ExpirationDate;
                }

                return string.Empty;
            }
        }

        public override string AccountNumber
        {
            get
            {
                if (_IsValid)
                    return oposMSR.AccountNumber;

                return string.Empty;
            }
        }

        public override string FirstName
        {
            get
            {
                if (_IsValid)
                    return oposMSR.FirstName;

                return string.Empty;
            }
        }

        public override string MiddleInitial
        {
            get
            {
                if (_IsValid)
                    return oposMSR.MiddleInitial;

                return string.Empty;
            }
        }

        public override string LastName
        {
            get
            {
                if (_IsValid)
                    return oposMSR.Surname;

                return string.Empty;
            }
        }

        public override string Track1Data
        {
            get
            {
                if (_IsValid)
                    return oposMSR.Track1Data;

                return string.Empty;
            }
        }

        public override string Track2Data
        {
            get
            {
                if (_IsValid)
                    return oposMSR.Track2Data;

                return string.Empty;
            }
        }

        public override string Track3Data
        {
            get
            {
                if (_IsValid)
                    return oposMSR.Track3Data;

                return string.Empty;
            }
        }

        public override bool OpenPinpad()
        {
            if (!_IsValid)
                return false;

            bool bResult = true;

            if (oposPinpad.Open(sDevice) == 0)
            {
                if (oposPinpad.ClaimDevice(nClaimTimeOut) != 0)
                    bResult = false;
                else
                    oposPinpad.DeviceEnabled = true;
            }
            else
                bResult = false;

            return bResult;
        }

        public override void ClosePinpad()
        {
            if (oposPinpad != null)
            {
                oposPinpad.ReleaseDevice();
                oposPinpad.Close();
            }
        }

        public override void EnablePinDataEvents(bool bEnable)
        {
            if (oposPinpad != null)
                oposPinpad.DataEventEnabled = bEnable;
        }

        public override string GetEncryptedPin()
        {
            if (oposPinpad != null)
                return oposPinpad.EncryptedPIN;

            return string.Empty;
        }

        public override string GetKeySerialNumber()
        {
            return oposPinpad.AdditionalSecurityInformation;
        }

        /// <summary>
        /// Same sequence as the i6780, except that PIN data events are turned on after a successful
        /// BeginEFTTransaction even when bEnableDataEvents was false.
        /// </summary>
        public override void SetupMSRData(decimal dAmount, bool bEnablePinEntry, bool bEnableDataEvents)
        {
            if (oposPinpad != null)
            {
                EnablePinDataEvents(bEnableDataEvents);
                oposPinpad.Amount = dAmount;
                oposPinpad.Track1Data = oposMSR.Track1Data;
                oposPinpad.Track2Data = oposMSR.Track2Data;
                oposPinpad.AccountNumber = oposMSR.AccountNumber;

                if (oposPinpad.BeginEFTTransaction("DUKPT", 0) == 0)
                {
                    oposPinpad.DataEventEnabled = true;
                    if (bEnablePinEntry)
                        oposPinpad.EnablePINEntry();
                }
            }
        }

        /// <summary>
        /// This class's own backing delegates for the virtual events; the raising methods below
        /// read these.
        /// </summary>
        public override event IngenicoEventHandler FormDataEvent;
        public override event IngenicoEventHandler MSRDataEvent;
        public override event IngenicoEventHandler PinpadDataEvent;
        public override event IngenicoEventHandler SigcapDataEvent;

        public override void oposSigcap_DataEvent(int Status)
        {
            SigcapDataEvent(this, new IngenicoEventArgs(Status));
        }

        /// <summary>
        /// Hooked to the CCO PIN pad DataEvent in the constructor; skips raising when nothing has
        /// subscribed.
        /// </summary>
        public override void oposPinpad_DataEvent(int Status)
        {
            if (PinpadDataEvent != null)
                PinpadDataEvent(this, new IngenicoEventArgs(Status));
        }

        public override void oposMSR_DataEvent(int Status)
        {
            MSRDataEvent(this, new IngenicoEventArgs(Status));
        }

        /// <summary>
        /// Not hooked by this class's constructor; form input on this model reaches subscribers
        /// through oposLineDisplay_DirectIOEvent instead.
        /// </summary>
        public override void ivicForm_FormDataEvent(int Status)
        {
            FormDataEvent(this, new IngenicoEventArgs(Status));
        }
    }
}
