/*
 * Records one deposit that funded a transaction: the received date, deposit and transaction ids,
 * and gross, net and fee amounts as double.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class TransactionDeposit
    {
        public DateTime depositReceivedDate { get; set; }

        public double grossFundedAmount { get; set; }

        public int merchantDepositId { get; set; }

        public double netFundedAmount { get; set; }

        public double totalFeeAmount { get; set; }

        public int transactionId { get; set; }
    }
}
