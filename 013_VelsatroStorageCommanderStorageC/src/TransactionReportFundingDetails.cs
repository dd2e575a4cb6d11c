/*
 * Sums a transaction's funding as gross, net and fee amounts and lists the TransactionDeposit
 * entries behind it.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class TransactionReportFundingDetails
    {
        public TransactionDeposit[] deposits { get; set; }

        public double grossFundingAmount { get; set; }

        public double netFundingAmount { get; set; }

        public double totalFeeAmount { get; set; }

        public int transactionId { get; set; }
    }
}
