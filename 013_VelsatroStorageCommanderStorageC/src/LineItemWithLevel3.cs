/*
 * Pairs a line item's amount with its description; ReconciliationDataWithLevel3 holds an array of
 * these.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class LineItemWithLevel3
    {
        public double amount { get; set; }

        public string description { get; set; }
    }
}
