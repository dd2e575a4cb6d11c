/*
 * Removes a card stored at TrustCommerce. RemoveMPDToken builds the request pairs, and Send posts
 * them as a URL-encoded form to GatewayUrl and parses the name=value reply lines into a
 * dictionary. RemoveMPDToken then maps the reply's status into m_Response and m_sResponseText. Any
 * failure inside Send sets the error result itself and returns null, so the caller only has to
 * return.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Velsatro.Financial.Processing
{
    /// <summary>
    /// Our implementation of a TrustCommerce processor. The front desk uses it to remove stored
    /// cards (billing ids) at move-out: RemoveMPDToken sends TrustCommerce's "unstore" action for
    /// PayerIdentifier under merchantId and password, as name=value pairs posted to the gateway.
    /// </summary>
    public class TrustCommerce : ProcessorBase, IWelcome
    {
        public string merchantId = string.Empty;
        public string password = string.Empty;

        /// <summary>
        /// The gateway's address (TrustCommerce's transaction host unless set).
        /// </summary>
        public string GatewayUrl = "https://vault.trustcommerce.com/trans/";

        /// <summary>
        /// Creates the card and check objects and sets the processor flags to their starting
        /// values; stored-card (MPD) use is on from the start.
        /// </summary>
        public TrustCommerce()
        {
            m_debitCard = new DebitCard();
            m_creditCard = new CreditCard();
            m_checks = new Check();

            UseMPD = true;
            Merchant = string.Empty;
            Manual = false;
            cardholderPresent = true;
            bRecurringCharge = false;
        }

        public override ChargeEngine Processor
        {
            get { return ChargeEngine.TrustCommerce; }
        }

        public override void RemoveMPDToken()
        {
            // Without a billing id no request is made, so the result here is Error with a fixed
            // text.
            if (string.IsNullOrEmpty(PayerIdentifier))
            {
                m_Response = ResponseType.Error;
                m_sResponseText = "Payer Identifier not defined.";
                return;
            }

            var result = Send(new Dictionary<string, string>
            {
                { "custid", merchantId },
                { "password", password },
                { "action", "unstore" },
                { "billingid", PayerIdentifier }
            });
            // Send has already set Error and the exception's message, so nothing is overwritten
            // here.
            if (result == null)
            {
                return;
            }

            string status;
            result.TryGetValue("status", out status);
            // A reply with no status leaves status null and falls to Error, as does any value
            // other than accepted or decline.
            switch (status)
            {
                case "accepted":
                    m_Response = ResponseType.Approved;
                    break;
                case "decline":
                    m_Response = ResponseType.Declined;
                    break;
                default:
                    m_Response = ResponseType.Error;
                    break;
            }

            string text;
            // The text is the status, then the decline type or, when that is absent, the error,
            // then the offenders in brackets. For example, status=baddata, error=missingfields,
            // offenders=billingid gives "baddata: missingfields (billingid)".
            m_sResponseText = status
                + (result.TryGetValue("declinetype", out text) || result.TryGetValue("error", out text) ? ": " + text : string.Empty)
                + (result.TryGetValue("offenders", out text) ? " (" + text + ")" : string.Empty);
        }

        /// <summary>
        /// Posts the pairs and returns the reply's name=value lines; null when nothing came back.
        /// </summary>
        private Dictionary<string, string> Send(Dictionary<string, string> pairs)
        {
            try
            {
                // Security is set before the request and unset on both the success path and the
                // exception path.
                SetSecurity();
                // Reading pairs["action"] throws when that key is absent, which ends in the catch
                // and a null result.
                Log("TrustCommerce " + pairs["action"] + " for billing id " + PayerIdentifier);

                // Only the values are escaped, so the keys must already be form-safe; a null value
                // is sent as empty.
                byte[] body = Encoding.UTF8.GetBytes(string.Join("&", pairs.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value ?? string.Empty))));
                var request = (HttpWebRequest)WebRequest.Create(GatewayUrl);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }

                var result = new Dictionary<string, string>();
                using (WebResponse response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Each line is split at its first '=', so a value may itself contain '='.
                        // Lines with no '=' or starting with '=' are skipped, and a repeated name
                        // keeps its last value.
                        int eq = line.IndexOf('=');
                        if (eq > 0)
                        {
                            result[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                        }
                    }
                }
                Log("TrustCommerce reply: " + string.Join(", ", result.Select(r => r.Key + "=" + r.Value)));
                UnsetSecurity();
                return result;
            }
            catch (Exception ex)
            {
                UnsetSecurity();
                Log(ex.ToString());
                m_Response = ResponseType.Error;
                m_sResponseText = "Error while connecting to TrustCommerce: " + ex.Message;
                return null;
            }
        }
    }
}
