/*
 * Holds a transaction's EMV chip fields as strings: application identifier and name, cryptogram
 * type and value, and verification type.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class TransactionResponseEMVDetails
    {
        public string emvApplicationIdentifer { get; set; }

        public string emvApplicationName { get; set; }

        public string emvCryptogramType { get; set; }

        public string emvCryptogramValue { get; set; }

        public string emvVerificationType { get; set; }
    }
}
