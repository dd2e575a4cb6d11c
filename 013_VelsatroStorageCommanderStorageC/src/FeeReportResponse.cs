/*
 * Wraps a fee report result: the fees array with the same status, timing and count fields that the
 * deposit and transaction report responses carry.
 */
namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class FeeReportResponse
    {
        public string actionGuid { get; set; }

        public int durationInMilliseconds { get; set; }

        public FeeReportLineItem[] fees { get; set; }

        public bool isSuccessful { get; set; }

        public int nextSkip { get; set; }

        public int responseCode { get; set; }

        public ResponseDetails[] responseDetails { get; set; }

        public int totalCount { get; set; }

    }
}
