/*
 * Holds the payer, bank-account and check details of one check payment as public serializable
 * fields, and fills the routing, account and check numbers by parsing a raw check line. ParseData
 * sets those three fields and records why it failed in a private message that LastError reads.
 */
using System;
using System.Linq;

namespace Velsatro.Financial.Processing
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class Check
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccountClass m_AccountClass;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayerIdentifierToken = string.Empty;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_CheckNumber = string.Empty;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_RoutingNumber = string.Empty;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_AccountNumber = string.Empty;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_BankNumber = string.Empty;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccountType m_AccountType = AccountType.Checking;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_FirstName = string.Empty;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_LastName = string.Empty;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_AddressStreet = string.Empty;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_AddressCity = string.Empty;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_AddressState = string.Empty;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_AddressZip = string.Empty;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_CompanyName = string.Empty;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_PhoneNumber = string.Empty;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_PhoneType = string.Empty;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool m_RequestPayerId = true;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReceiptInfo = string.Empty;

        /// <summary>
        /// Set by ParseData: empty after a successful parse, otherwise a short reason for the
        /// failure.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        private string m_lastError;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastError
        {
            get
            {
                return this.m_lastError;
            }
            set
            {
            }
        }

        /// <summary>
        /// Returns true only when the raw line yields exactly three number pieces. rawData must not
        /// be null, because ToUpper is called on it.
        /// </summary>
        public bool ParseData(string rawData)
        {
            m_lastError = "";
            // Clearing first means a failed parse leaves these fields empty rather than holding
            // values from an earlier call.
            m_CheckNumber = m_RoutingNumber = m_AccountNumber = m_BankNumber = "";
            // Uppercasing lets lowercase t and a act as delimiters too.
            rawData = rawData.ToUpper();
            if (rawData.Length == 0)
            {
                m_lastError = "No Data";
                return false;
            }
            // A line with only one of the two delimiter kinds is rejected before splitting.
            if ((!rawData.Contains("T")) || (!rawData.Contains("A")))
            {
                m_lastError = "Required delimiters do not exist";
                return false;
            }
            string[] thisCheck;
            // Both letters act alike and empty pieces are dropped. For example, "t123t456a789"
            // becomes ["123","456","789"], and a doubled delimiter such as "TT" adds no piece.
            thisCheck = rawData.Split(new char[] { 'T', 'A' }, StringSplitOptions.RemoveEmptyEntries);
            // Pieces are assigned by position, not by which letter precedes them, so "123A456T789"
            // gives the same result; four pieces, as from "T1T2A3A4", fail.
            if (thisCheck.Length == 3)
            {
                this.m_RoutingNumber = thisCheck[0];
                this.m_AccountNumber = thisCheck[1];
                this.m_CheckNumber = thisCheck[2];
            }
            else
            {
                m_lastError = "Not all data is present in raw data";
                return false;
            }
            return true;
        }

        public Check()
        {
        }
    }

}
