/*
 * Describes the payment account behind a transaction: card BIN, entry and payment method codes,
 * commercial card fields, the name on the account and the last four digits.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class TransactionReportAccountDetails
    {
        public string cardBIN { get; set; }

        public int cardEntryMethod { get; set; }

        public string commercialCardCustomerCode { get; set; }

        public string commercialCardType { get; set; }

        public string nameOnAccount { get; set; }

        /// <summary>
        /// A null value is written as xsi:nil by XmlSerializer instead of being omitted.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string paymentAccountLast4 { get; set; }

        public int paymentMethod { get; set; }

        public int transactionId { get; set; }
    }
}
