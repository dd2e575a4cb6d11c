/*
 * Holds one flag that records whether a signature was gathered.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class TransactionResponseSignatureDetails
    {
        public bool signatureGathered { get; set; }
    }
}
