/*
 * Wraps a deposit summary result: the deposits array together with the actionGuid, timing, success
 * flag, response code, detail messages, nextSkip and totalCount fields.
 */
namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class DepositSummaryReportResponse
    {
        public string actionGuid { get; set; }

        public DepositSummaryReportLineItem[] deposits { get; set; }

        public int durationInMilliseconds { get; set; }

        public bool isSuccessful { get; set; }

        public int nextSkip { get; set; }

        public int responseCode { get; set; }

        public ResponseDetails[] responseDetails { get; set; }

        public int totalCount { get; set; }
    }
}
