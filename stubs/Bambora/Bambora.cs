// Stand-in for the parts of the Bambora North America .NET SDK (Bambora.NA.SDK.dll) that TD uses
// to read a failed REST call: the typed API exceptions and HttpsWebRequest.BamboraApiException,
// which turns a WebException into one of them from the HTTP status and the JSON error body.
using System;
using System.IO;
using System.Net;

namespace Bambora.NA.SDK.Exceptions
{
    public class BaseApiException : Exception
    {
        public BaseApiException(string message, string response) : base(message)
        {
            Response = response;
        }

        /// <summary>The gateway's JSON error body.</summary>
        public string Response { get; private set; }
    }

    /// <summary>HTTP 400: the request was malformed or a field is invalid.</summary>
    public class InvalidRequestException : BaseApiException
    {
        public InvalidRequestException(string message, string response) : base(message, response) { }
    }

    /// <summary>HTTP 402: the gateway refused the payment (e.g. a decline).</summary>
    public class BusinessRuleException : BaseApiException
    {
        public BusinessRuleException(string message, string response) : base(message, response) { }
    }

    /// <summary>HTTP 404: the payment, profile or batch does not exist.</summary>
    public class NotFoundException : BaseApiException
    {
        public NotFoundException(string message, string response) : base(message, response) { }
    }
}

namespace Bambora.NA.SDK.Requests
{
    using Bambora.NA.SDK.Exceptions;

    public static class HttpsWebRequest
    {
        /// <summary>Set when the last error body rejected the batch's processing date.</summary>
        public static bool IsProcessingDateInvalid;

        public static Exception BamboraApiException(WebException ex)
        {
            var response = ex.Response as HttpWebResponse;
            if (response == null)
            {
                return ex;
            }

            string body;
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                body = reader.ReadToEnd();
            }

            string lower = body.ToLowerInvariant();
            if (lower.Contains("process") && lower.Contains("date"))
            {
                IsProcessingDateInvalid = true;
            }

            switch ((int)response.StatusCode)
            {
                case 400:
                    return new InvalidRequestException(ex.Message, body);
                case 402:
                    return new BusinessRuleException(ex.Message, body);
                case 404:
                    return new NotFoundException(ex.Message, body);
                default:
                    return ex;
            }
        }
    }
}
