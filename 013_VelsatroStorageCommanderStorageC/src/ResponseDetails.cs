/*
 * Holds one message; each report response carries an array of these.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class ResponseDetails
    {
        public string message { get; set; }
    }
}
