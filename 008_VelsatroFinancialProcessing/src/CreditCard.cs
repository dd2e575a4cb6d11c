/*
 * Holds one payment card's account, cardholder and magnetic-stripe data as a data contract, and
 * derives the rest of its fields from that data. Raw swipe text goes through SplitRawIntoTracks
 * into TrackI, TrackII and TrackIII. ParseTrackI or ParseTrackII then fill Account, names,
 * ExpDate, FirstFour and LastFour. ParseTrackIII fills private encrypted-reader fields that the
 * E-prefixed properties expose. Card brand comes from the device-supplied CardTypeFromDevice or
 * from the account's leading digits, through a string-returning CardType and an enum-returning
 * GetCardType that apply parallel prefix rules. CleanCreditCardData normalizes the name and
 * address fields.
 */
using System;
using System.Linq;

using System.Runtime.Serialization;

namespace Velsatro.Financial.Processing
{
    /// <summary>
    /// Under the data contract only members marked DataMember are serialized, and that includes the
    /// private underscore fields, so state filled by ParseTrackIII survives a round trip even
    /// though most E-prefixed setters discard assignments.
    /// </summary>
    [Serializable()]
    [DataContract]
    public class CreditCard
    {
        [DataMember]
        public string Account = string.Empty;

        [DataMember]
        public string Address = string.Empty;

        [DataMember]
        public string BusinessName = string.Empty;

        /// <summary>
        /// Brand reported by the reading device; GetCardType prefers it over the account prefix
        /// whenever it differs from the enum's default value.
        /// </summary>
        [DataMember]
        public CardType CardTypeFromDevice;

        [DataMember]
        public string CardholderLanguagePreference { get; set; }

        /// <summary>
        /// Filled only by ParseTrackIII from field 10, and no member of this class reads it.
        /// </summary>
        [DataMember]
        string _CRC = string.Empty;

        [DataMember]
        string _DeviceSerialNumber = string.Empty;

        [DataMember]
        string _DUKPTKeySerialNumber = string.Empty;

        [DataMember]
        public string Country = string.Empty;

        [DataMember]
        public string CVV2 = string.Empty;

        /// <summary>
        /// The setter discards assignments; the value comes from _DeviceSerialNumber, which
        /// ParseTrackIII sets or deserialization restores.
        /// </summary>
        [DataMember]
        public string EDeviceSerialNumber
        {
            get { 
                return _DeviceSerialNumber; 
            }
            set { }
        }

        /// <summary>
        /// Unlike the other E-properties, this setter writes through, so the key serial number can
        /// be assigned directly as well as parsed from TrackIII field 9.
        /// </summary>
        [DataMember]
        public string EDUKPTKeySerialNumber
        {
            get { 
                return _DUKPTKeySerialNumber;
            }
            set {
                _DUKPTKeySerialNumber = value;
            }
        }

        [DataMember]
        public string EMagnaPrintData
        {
            get { 
                return _MagnaPrintData; 
            }
            set { }
        }

        [DataMember]
        public string EMagnaPrintStatus
        {
            get { return _MagnaPrintStatus; }
            set { }
        }

        [DataMember]
        public string EReaderStatus
        {
            get { 
                return _ReaderStatus; 
            }
            set { }
        }

        [DataMember]
        public string ESessionID
        {
            get {    
                return _SessionID; 
            }
            set { }
        }

        [DataMember]
        public string ETrackI
        {
            get { 
                return _ETrackI; 
            }
            set { }
        }

        [DataMember]
        public string ETrackII
        {
            get { 
                return _ETrackII; 
            }
            set { }
        }

        [DataMember]
        public string ETrackIII
        {
            get { 
                return _ETrackIII; 
            }
            set { }
        }

        [DataMember]
        public string ExpDate = string.Empty;

        [DataMember]
        public string FirstFour = string.Empty;

        [DataMember]
        public string FirstName = string.Empty;

        [DataMember]
        string _ETrackI = string.Empty;

        [DataMember]
        string _ETrackII = string.Empty;

        [DataMember]
        string _ETrackIII = string.Empty;

        [DataMember]
        bool _IsEncrypted;

        /// <summary>
        /// Reports whether ParseTrackIII recognized an encrypted record; the setter ignores
        /// assignments, so only ParseTrackIII or deserialization of _IsEncrypted changes it.
        /// </summary>
        [DataMember]
        public bool IsEncrypted
        {
            get { 
                return _IsEncrypted; 
            }
            set { }
        }

        [DataMember]
        public string LastFour = string.Empty;

        [DataMember]
        public string LastName = string.Empty;

        [DataMember]
        public string Name = string.Empty;

        [DataMember]
        string _MagnaPrintData = string.Empty;

        [DataMember]
        string _MagnaPrintStatus = string.Empty;

        [DataMember]
        public string PayerIdentifierToken = string.Empty;

        [DataMember]
        public string RawData = string.Empty;

        [DataMember]
        string _ReaderStatus = string.Empty;

        [DataMember]
        public string ReceiptInfo = string.Empty;

        [DataMember]
        string _SessionID = string.Empty;

        [DataMember]
        public byte[] Signature = new byte[] { };

        [DataMember]
        public string TrackI = string.Empty;

        [DataMember]
        public string TrackII = string.Empty;

        [DataMember]
        public string TrackIII = string.Empty;

        [DataMember]
        public string Zip = string.Empty;

        public CreditCard()
        { }

        /// <summary>
        /// Maps an account's leading digits to a brand display name and returns "Visa" when the
        /// account is null, shorter than four characters, or matches no rule. For a leading 3 the
        /// two-digit test runs first: 37 lies in 34–37 and gives "American Express"; 3056 gives
        /// 305, inside 300–305, so "Diners/Carte Blanche"; 3528 matches neither and falls to "JCB".
        /// </summary>
        public static string CardType(string sAccount)
        {
            string sCardType = "Visa";
            if (sAccount != null && sAccount.Length >= 4)
            {
                switch (sAccount.Substring(0, 1))
                {
                    case "1":
                        if (sAccount.Substring(0, 4) == "1800" || sAccount.Substring(0, 4) == "2131")
                        {
                            sCardType = "JCB";
                        }

                        break;
                    case "2":
                        if (sAccount.Substring(0, 4) == "2014" || sAccount.Substring(0, 4) == "2149")
                        {
                            sCardType = "enRoute";
                        }
                        break;
                    case "3":
                        // Convert.ToInt16 needs the leading characters to be digits; a non-numeric
                        // prefix here throws FormatException instead of falling back to Visa.
                        if (Convert.ToInt16(sAccount.Substring(0, 2)) > 33 && Convert.ToInt16(sAccount.Substring(0, 2)) < 38)
                        {
                            sCardType = "American Express";
                        }
                        else if ((Convert.ToInt16(sAccount.Substring(0, 3)) > 299 && Convert.ToInt16(sAccount.Substring(0, 3)) < 306) ||
                            (sAccount.Substring(0, 2) == "36") || (sAccount.Substring(0, 2) == "38"))
                        {
                            sCardType = "Diners/Carte Blanche";
                        }
                        else
                        {
                            sCardType = "JCB";
                        }
                        break;
                    case "4":
                        sCardType = "Visa";
                        break;
                    case "5":
                        // Two-digit prefixes 51 through 55 give MasterCard; other accounts
                        // starting with 5 keep the Visa default.
                        if (Convert.ToInt16(sAccount.Substring(0, 2)) > 50 && Convert.ToInt16(sAccount.Substring(0, 2)) < 56)
                        {
                            sCardType = "MasterCard";
                        }
                        break;
                    case "6":
                        if (sAccount.Substring(0, 4) == "6011")
                        {
                            sCardType = "Discover";
                        }
                        break;
                }
            }
            return sCardType;
        }

        /// <summary>
        /// Luhn check: digits are walked from the right, every second digit is doubled, and a
        /// doubled value above 9 adds its digit sum; the account is valid when the total is a
        /// multiple of 10. Lengths outside 13–16 give false, and sAccount must not be null because
        /// Length is read first. Example: 4111111111111111 gives eight undoubled 1s (8), seven
        /// doubled 1s (14) and the doubled 4 (8), total 30, so true.
        /// </summary>
        public static bool CardValid(string sAccount)
        {
            // Sized 16 so every index up to the largest accepted length fits; the length check
            // below keeps i inside it.
            int[] arrayNum = new int[16];
            int numDigits = sAccount.Length;

            int iTotal = 0;
            bool isValid = false;

            // this will validate a credit card
            if (numDigits > 16) { return false; }

            if (numDigits >= 13)
            {
                // here accounts less than 13 will be removed
                for (int i = numDigits - 1; i >= 0; i--)
                {
                    // Subtracting 48 turns the character code of '0' through '9' into its digit
                    // value.
                    arrayNum[i] = (Convert.ToChar(sAccount.Substring(i, 1)) - 48);
                    if (arrayNum[i] > 9)
                    {
                        iTotal += 1 + (arrayNum[i] - 10);
                    }
                    else
                    {
                        iTotal = iTotal + arrayNum[i];
                    }

                    // A second decrement in the same pass, so each iteration consumes one
                    // undoubled and one doubled digit; the guard below stops at the left end for
                    // odd lengths.
                    i--;
                    if (i >= 0)
                    {
                        // here all even digits are multiplied by 2
                        arrayNum[i] = (Convert.ToChar(sAccount.Substring(i, 1)) - 48) * 2;
                        // A doubled digit of 5–9 yields 10–18, and 1 + (value − 10) is its digit
                        // sum; for example, 7 doubled is 14 and contributes 5.
                        if (arrayNum[i] > 9)
                        {
                            iTotal += 1 + (arrayNum[i] - 10);
                        }
                        else
                        {
                            iTotal = iTotal + arrayNum[i];
                        }
                    }
                }

                if (iTotal % 10 == 0)
                {
                    isValid = true;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Returns the first four characters of the trimmed account, or an empty string when
        /// Account is null or shorter than four characters after trimming; for example, "
        /// 4111111111111111 " gives "4111".
        /// </summary>
        public string AccountFirstFour()
        {
            string sFirstFour = string.Empty;
            if (this.Account != null && this.Account.Trim().Length > 3)
            {
                sFirstFour = this.Account.Trim().Substring(0, 4);
            }
            return sFirstFour;
        }

        /// <summary>
        /// Same guard as AccountFirstFour, but takes the final four characters of the trimmed
        /// account, so the same example gives "1111".
        /// </summary>
        public string AccountLastFour()
        {
            string sLastFour = string.Empty;
            if (this.Account != null && this.Account.Trim().Length > 3)
            {
                sLastFour = this.Account.Trim().Substring(this.Account.Trim().Length - 4);
            }
            return sLastFour;
        }

        /// <summary>
        /// Applies the static prefix rules to this card's Account, untrimmed.
        /// </summary>
        public string CardType()
        {
            return CardType(this.Account);
        }

        /// <summary>
        /// Converts a CardType value to a display name; DinersClub and DinersCarteBlanche both give
        /// "Diners Club", and any value not listed falls through to "Visa".
        /// </summary>
        public string CardType(CardType card)
        {
            switch (card)
            {
                case Processing.CardType.JCB:
                    return "JCB";
                case Processing.CardType.DinersClub:
                case Processing.CardType.DinersCarteBlanche:
                    return "Diners Club";
                case Processing.CardType.Visa:
                    return "Visa";
                case Processing.CardType.MasterCard:
                    return "MasterCard";
                case Processing.CardType.AmericanExpress:
                    return "American Express";
                case Processing.CardType.Discover:
                    return "Discover";
                case Processing.CardType.RevolutionCard:
                    return "Revolution";
                case Processing.CardType.enRoute:
                    return "enRoute";
            }
            return "Visa";
        }

        public bool CardValid()
        {
            return CardValid(this.Account);
        }

        /// <summary>
        /// Counts the characters for which Char.IsDigit is true; s must not be null, and
        /// CleanCreditCardData guarantees that by normalizing blanks first.
        /// </summary>
        private int CountNumbersInString(string s)
        {
            int countOfIntegers = 0;

            foreach (char c in s)
            {
                if (Char.IsDigit(c))
                {
                    countOfIntegers++;
                }
            }

            return countOfIntegers;
        }

        /// <summary>
        /// Null or whitespace-only fields become empty first. That step must come before the
        /// counting and stripping below, because both iterate the string and would fail on null.
        /// </summary>
        public void CleanCreditCardData()
        {
            if (String.IsNullOrWhiteSpace(this.Address))
                this.Address = string.Empty;
            if (String.IsNullOrWhiteSpace(this.BusinessName))
                this.BusinessName = string.Empty;
            if (String.IsNullOrWhiteSpace(this.FirstName))
                this.FirstName = string.Empty;
            if (String.IsNullOrWhiteSpace(this.LastName))
                this.LastName = string.Empty;
            if (String.IsNullOrWhiteSpace(this.Name))
                this.Name = string.Empty;
            if (String.IsNullOrWhiteSpace(this.Country))
                this.Country = string.Empty;
            if (String.IsNullOrWhiteSpace(this.Zip))
                this.Zip = string.Empty;

            // Address and BusinessName lose their digits only when they hold more than 13, so an
            // address with 13 or fewer digits keeps them.
            if (CountNumbersInString(this.Address) > 13)
                this.Address = RemoveNumbers(this.Address);
            if (CountNumbersInString(this.BusinessName) > 13)
                this.BusinessName = RemoveNumbers(this.BusinessName);

            // Name, Country, FirstName and LastName lose every digit unconditionally, and
            // RemoveNumbers also trims their ends.
            this.Name = RemoveNumbers(this.Name);
            this.Country = RemoveNumbers(this.Country);
            this.FirstName = RemoveNumbers(this.FirstName);
            if (CountNumbersInString(this.FirstName) > 13)
                this.FirstName = RemoveNumbers(this.FirstName);

            this.LastName = RemoveNumbers(this.LastName);
            if (CountNumbersInString(this.LastName) > 13)
                this.LastName = RemoveNumbers(this.LastName);
        }

        /// <summary>
        /// A device-reported brand wins whenever it differs from the enum's default value;
        /// otherwise the brand comes from the first four characters of the trimmed account.
        /// </summary>
        public CardType GetCardType()
        {
            if (CardTypeFromDevice != default(CardType))
                return CardTypeFromDevice;
            return GetCardType(AccountFirstFour());
        }

        /// <summary>
        /// Enum counterpart of the static CardType rules. It checks only the first four characters
        /// and returns Visa when the input is null, shorter than four, or unmatched. Here 2131 is
        /// tested under the leading-2 branch, and a leading 3 returns JCB when neither the American
        /// Express range nor the Diners ranges match.
        /// </summary>
        public CardType GetCardType(string firstfour)
        {
            if (firstfour != null && firstfour.Length >= 4)
            {
                switch (firstfour.Substring(0, 1))
                {
                    case "1":
                        if (firstfour == "1800")
                            return Processing.CardType.JCB;
                        break;
                    case "2":
                        if (firstfour == "2131")
                            return Processing.CardType.JCB;
                        if (firstfour == "2014" || firstfour == "2149")
                            return Processing.CardType.enRoute;
                        break;
                    case "3":
                        // As in the string version, Convert.ToInt16 requires numeric leading
                        // characters, and 34–37 is tested before the Diners ranges, so it takes
                        // precedence.
                        if (Convert.ToInt16(firstfour.Substring(0, 2)) > 33 && Convert.ToInt16(firstfour.Substring(0, 2)) < 38)
                        {
                            return Processing.CardType.AmericanExpress;
                        }
                        else if ((Convert.ToInt16(firstfour.Substring(0, 3)) > 299 && Convert.ToInt16(firstfour.Substring(0, 3)) < 306) ||
                                  (firstfour.Substring(0, 2) == "36") || (firstfour.Substring(0, 2) == "38"))
                        {
                            return Processing.CardType.DinersCarteBlanche;
                        }
                        return Processing.CardType.JCB;
                    case "4":
                        return Processing.CardType.Visa;
                    case "5":
                        if (Convert.ToInt16(firstfour.Substring(0, 2)) > 50 && Convert.ToInt16(firstfour.Substring(0, 2)) < 56)
                        {
                            return Processing.CardType.MasterCard;
                        }
                        break;
                    case "6":
                        if (firstfour == "6011")
                            return Processing.CardType.Discover;
                        break;


                }

            }
            return Processing.CardType.Visa;
        }

        /// <summary>
        /// Returns true only when the trimmed input has at least six letters or digits and contains
        /// at least one digit and at least one letter; for example, "A1B2C3" is true and "123456"
        /// is false. s must not be null because Trim runs before any check.
        /// </summary>
        public bool IsCanadianCard(string s)
        {
            s = s.Trim();

            bool bCardRecognized = false;
            bool bHasDigit = false;
            bool bHasLetter = false;

            if (!String.IsNullOrWhiteSpace(s))
            {
                int cntAlphaNumeric = 0;

                foreach (char c in s)
                {
                    if (Char.IsLetterOrDigit(c))
                        cntAlphaNumeric++;
                }
                if (cntAlphaNumeric >= 6)
                    bCardRecognized = true;

                if (bCardRecognized)
                {
                    foreach (char c in s)
                    {
                        if (Char.IsDigit(c))
                            bHasDigit = true;
                    }
                    foreach (char c in s)
                    {
                        if (Char.IsLetter(c))
                            bHasLetter = true;
                    }

                    if (bHasDigit & bHasLetter)
                        return true;
                }
            }
            return false;

        }

        /// <summary>
        /// Splits TrackI at '^'. Field 0 without its first two characters becomes the account,
        /// field 1 is read as LAST/FIRST, and the first four characters of field 2 are read year
        /// first, then month.
        /// </summary>
        public void ParseTrackI()
        {
            // B5454545454545454^DOE/JOHN         ^11121016000074500059?

            string[] arrTrackI = this.TrackI.Split('^');
            if (arrTrackI.Length > 0 && arrTrackI[0].Length > 1)
            {
                this.Account = arrTrackI[0].Substring(2);
            }

            if (!String.IsNullOrEmpty(this.Account) && this.Account.Length > 3)
            {
                this.FirstFour = Account.Substring(0, 4);
                this.LastFour = Account.Substring(this.Account.Length - 4, 4);
            }
            if (arrTrackI.Length > 1)
            {
                string[] arrName1 = arrTrackI[1].Split('/');
                if (arrName1.Length > 0)
                {
                    this.LastName = arrName1[0].Trim();
                }
                if (arrName1.Length > 1)
                {
                    this.FirstName = arrName1[1].Trim();
                }
                // Rebuilt as first name, then last name, joined by a single space even when one
                // part is empty.
                this.Name = this.FirstName + " " + this.LastName;

                // Swaps the first character pair with the second; for example, "2512..." becomes
                // ExpDate "1225".
                this.ExpDate = arrTrackI[2].Substring(2, 2) + arrTrackI[2].Substring(0, 2);
            }
        }

        /// <summary>
        /// Splits TrackII at '='. The account is field 0 without its first character, and ExpDate
        /// swaps the first two character pairs of field 1, so "2512" gives "1225". TrackII must
        /// contain '=', and field 1 must hold at least four characters, or indexing throws.
        /// FirstFour and LastFour are set only for accounts of four or more characters.
        /// </summary>
        public void ParseTrackII()
        {
            string[] arrTrackII = this.TrackII.Split('=');
            this.Account = arrTrackII[0].Substring(1);
            this.ExpDate = arrTrackII[1].Substring(2, 2) + arrTrackII[1].Substring(0, 2);

            if (!String.IsNullOrEmpty(this.Account) && this.Account.Length > 3)
            {
                this.FirstFour = Account.Substring(0, 4);
                this.LastFour = Account.Substring(this.Account.Length - 4, 4);
            }
        }

        /// <summary>
        /// When TrackIII starts with '|', it is split on '|' and fields 1 through 10 go, in order,
        /// into the reader status, three encrypted tracks, MagnaPrint status and data, device
        /// serial, session, key serial and CRC fields, and IsEncrypted becomes true. If TrackIII
        /// starts with anything else, nothing changes.
        /// </summary>
        public void ParseTrackIII()
        {

            try
            {
                if (TrackIII[0] == '|')
                {
                    this._IsEncrypted = true;
                    // Parse Track III Data
                    string[] arrTrackIIIData = this.TrackIII.Split('|');
                    this._ReaderStatus = arrTrackIIIData[1];
                    this._ETrackI = arrTrackIIIData[2];
                    this._ETrackII = arrTrackIIIData[3];
                    this._ETrackIII = arrTrackIIIData[4];
                    this._MagnaPrintStatus = arrTrackIIIData[5];
                    this._MagnaPrintData = arrTrackIIIData[6];
                    this._DeviceSerialNumber = arrTrackIIIData[7];
                    this._SessionID = arrTrackIIIData[8];
                    this._DUKPTKeySerialNumber = arrTrackIIIData[9];
                    this._CRC = arrTrackIIIData[10];
                }
            }
            catch
            {
                // Any exception, such as an empty TrackIII or fewer than eleven fields, resets
                // every parsed field and IsEncrypted, so a partly assigned record never remains.
                this._IsEncrypted = false;
                this._ReaderStatus = "";
                this._ETrackI = "";
                this._ETrackII = "";
                this._ETrackIII = "";
                this._MagnaPrintStatus = "";
                this._MagnaPrintData = "";
                this._DeviceSerialNumber = "";
                this._SessionID = "";
                this._DUKPTKeySerialNumber = "";
                this._CRC = "";
            }
        }

        /// <summary>
        /// Splits RawData at '?' and copies up to the first three pieces into TrackI, TrackII and
        /// TrackIII, which the ParseTrack methods then read. A piece that is absent leaves the
        /// existing track value unchanged, and RawData must not be null.
        /// </summary>
        public void SplitRawIntoTracks()
        {
            string[] arrTracks = this.RawData.Split('?');
            if (arrTracks.Length > 0)
            {
                this.TrackI = arrTracks[0];
            }
            if (arrTracks.Length > 1)
            {
                this.TrackII = arrTracks[1];
            }
            if (arrTracks.Length > 2)
            {
                this.TrackIII = arrTracks[2];
            }
        }

        /// <summary>
        /// Keeps only the characters for which Char.IsDigit is true, in their original order.
        /// </summary>
        private string RemoveNonNumbers(string s)
        {
            string good = string.Empty;

            foreach (char c in s)
            {
                if (Char.IsDigit(c))
                    good += c.ToString();

            }
            return good.Trim();
        }

        /// <summary>
        /// Keeps every non-digit character in order and trims the ends; for example, "Apt 12 Main"
        /// gives "Apt  Main", keeping the inner double space.
        /// </summary>
        private string RemoveNumbers(string s)
        {
            string good = string.Empty;

            foreach (char c in s)
            {
                if (!Char.IsDigit(c))
                    good += c.ToString();

            }
            return good.Trim();
        }
    }
}
