/*
 * Wraps a transaction report result: the transactions array with status, timing, nextSkip and
 * totalCount fields, plus three private enums.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class TransactionsReportResponse
    {
        public string actionGuid { get; set; }

        public int durationInMilliseconds { get; set; }

        public bool isSuccessful { get; set; }

        public int nextSkip { get; set; }

        public int responseCode { get; set; }

        public ResponseDetails[] responseDetails { get; set; }

        public int totalCount { get; set; }

        public TransactionReportDetails[] transactions { get; set; }

        /// <summary>
        /// These nested enums are private, so only code inside this class can name them; each
        /// member has an explicit integer, so its number stays the same if members are reordered.
        /// </summary>
        private enum TimeZones
        {
            UTC = 0,
            Atlantic = 1,
            Eastern = 2,
            Central = 3,
            Mountain = 4,
            Arizona = 5,
            Pacfic = 6,
            Alask = 7,
            Hawaii = 8,
        }

        private enum TransactionDateFilter
        {
            CreateDate = 0,
            DepositReceivedDate = 1,
        }

        private enum TransactionSucessFilter
        {
            All = 0,
            Successful = 1,
            Failed = 2,
        }
    }
}
