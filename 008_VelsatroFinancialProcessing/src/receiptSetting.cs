/*
 * Holds receipt configuration: TID and MID values, their display names, five header lines, five
 * trailer lines and a receipt style, each exposed through an accessor method of the same name. The
 * fields are private and only the constructor assigns them, so within this class every accessor
 * returns an empty string.
 */
using System.Data.OleDb;

namespace Velsatro.Financial.Processing
{
    public class receiptSetting
    {
        string m_TID;
        string m_MID;
        string m_TIDName;
        string m_MIDName;
        string m_ReceiptHeader1;
        string m_ReceiptHeader2;
        string m_ReceiptHeader3;
        string m_ReceiptHeader4;
        string m_ReceiptHeader5;
        string m_receiptStyle;

        string m_ReceiptTrailer1;
        string m_ReceiptTrailer2;
        string m_ReceiptTrailer3;
        string m_ReceiptTrailer4;
        string m_ReceiptTrailer5;

        /// <summary>
        /// Sets every field to an empty string so that no accessor returns null.
        /// </summary>
        public receiptSetting()
        {
            m_TID = "";
            m_MID = "";
            m_ReceiptHeader1 = "";
            m_ReceiptHeader2 = "";
            m_ReceiptHeader3 = "";
            m_ReceiptHeader4 = "";
            m_ReceiptHeader5 = "";
            m_receiptStyle = "";
            m_TIDName = "";
            m_MIDName = "";
            m_ReceiptTrailer1 = "";
            m_ReceiptTrailer2 = "";
            m_ReceiptTrailer3 = "";
            m_ReceiptTrailer4 = "";
            m_ReceiptTrailer5 = "";
        }

        /// <summary>
        /// The accessors are methods rather than properties and there are no setters, so callers
        /// can only read these values.
        /// </summary>
        public string TID()
        {
            return m_TID;
        }
        public string MID()
        {
            return m_MID;
        }
        public string ReceiptHeader1()
        {
            return m_ReceiptHeader1;
        }
        public string ReceiptHeader2()
        {
            return m_ReceiptHeader2;
        }
        public string ReceiptHeader3()
        {
            return m_ReceiptHeader3;
        }
        public string ReceiptHeader4()
        {
            return m_ReceiptHeader4;
        }
        public string ReceiptHeader5()
        {
            return m_ReceiptHeader5;
        }
        public string ReceiptStyle()
        {
            return m_receiptStyle;
        }
        public string TIDName()
        {
            return m_TIDName;
        }
        public string MIDName()
        {
            return m_MIDName;
        }
        public string ReceiptTrailer1()
        {
            return m_ReceiptTrailer1;
        }
        public string ReceiptTrailer2()
        {
            return m_ReceiptTrailer2;
        }
        public string ReceiptTrailer3()
        {
            return m_ReceiptTrailer3;
        }
        public string ReceiptTrailer4()
        {
            return m_ReceiptTrailer4;
        }
        public string ReceiptTrailer5()
        {
            return m_ReceiptTrailer5;
        }
    }
}
