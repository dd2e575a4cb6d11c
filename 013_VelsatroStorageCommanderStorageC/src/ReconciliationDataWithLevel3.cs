/*
 * Groups an invoice number with its Level3Data and LineItemWithLevel3 array;
 * TransactionReportDetails holds it as reconciliationData.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class ReconciliationDataWithLevel3
    {
        public string invoiceNumber { get; set; }

        public Level3Data level3Data { get; set; }

        public LineItemWithLevel3[] lineItems { get; set; }
    }
}
