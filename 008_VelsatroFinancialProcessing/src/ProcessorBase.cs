using System;
using System.Configuration;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Velsatro.Financial.Processing
{
    /// <summary>
    /// The state and defaults every processor shares. A processor fills m_Response, m_sResponseText,
    /// m_sApprovalCode and the AVS/CVV results from its gateway's reply; the caller reads them back
    /// through IProcessor. The request methods here do nothing: each processor overrides the ones
    /// its gateway supports.
    /// </summary>
    public class ProcessorBase : IProcessor
    {
        private SecurityProtocolType _savedSecurityProtocol;
        private bool _securitySet;

        public virtual bool UseMPD { get; set; }

        public virtual ChargeEngine Processor
        {
            get { return ChargeEngine.UniversalEngine; }
        }

        public virtual bool SupportsHostedPage
        {
            get { return false; }
        }

        public virtual string Merchant { get; set; }

        public virtual int OrderId { get; set; }

        public virtual string TransId { get; set; }

        public virtual decimal Amount { get; set; }

        public virtual bool cardholderPresent { get; set; }

        public virtual bool bRecurringCharge { get; set; }

        public virtual string customerName { get; set; }

        public virtual string PayerIdentifier { get; set; }

        public virtual string SecurePrimaryAccountNumber { get; set; }

        public CreditCard m_creditCard { get; set; }

        public DebitCard m_debitCard { get; set; }

        public Check m_checks { get; set; }

        public ResponseType m_Response { get; set; }

        public string m_sResponseText { get; set; }

        public string m_sApprovalCode { get; set; }

        public AvsResultType m_AvsResult { get; set; }

        public CvvResultType m_CvvResponse { get; set; }

        public string m_sTroutD { get; set; }

        public string m_sTicket { get; set; }

        public string CurrencyCode { get; set; }

        public string UrlHostedPage { get; set; }

        public string UrlAfterHostedPage { get; set; }

        public string QueryString { get; set; }

        public string DeviceIpAddress { get; set; }

        public bool IsDebug { get; set; }

        public bool Manual { get; set; }

        /// <summary>
        /// Creates the processor for an engine. PayPros' engines (universal, ISO and Payments
        /// Plus) all charge through the PayGateway SDK, i.e. PayMoverII.
        /// </summary>
        public static IProcessor ProcessorByType(ChargeEngine engine)
        {
            switch (engine)
            {
                case ChargeEngine.Cayan:
                case ChargeEngine.CayanEngine:
                    return new Cayan();
                case ChargeEngine.OpenEdge:
                case ChargeEngine.OpenEdgeEngine:
                    return new OpenEdge();
                case ChargeEngine.ELTEREL:
                case ChargeEngine.ElterelPayments:
                    return new Elterel();
                case ChargeEngine.FirstAmericanBank:
                    return new FirstAmerican();
                case ChargeEngine.TD:
                case ChargeEngine.TDBank:
                    return new TD();
                case ChargeEngine.StorageCommanderPay:
                    return new StorageCommanderPay();
                case ChargeEngine.TrustCommerce:
                    return new TrustCommerce();
                case ChargeEngine.UniversalEngine:
                case ChargeEngine.ISOEngine:
                case ChargeEngine.PaymentsPlus:
                case ChargeEngine.PayMoverII:
                default:
                    return new PayMoverII();
            }
        }

        /// <summary>
        /// A gateway's address: when the appSetting names another host (e.g. a stand-in on this
        /// machine, "http://127.0.0.1:48008"), that host with the real address's path; else the
        /// real address.
        /// </summary>
        protected static string GatewayUrl(string setting, string url)
        {
            string host = ConfigurationManager.AppSettings[setting];
            if (string.IsNullOrWhiteSpace(host))
            {
                return url;
            }
            return host.TrimEnd('/') + url.Substring(new Uri(url).GetLeftPart(UriPartial.Authority).Length);
        }

        public virtual void SendSaleRequest()
        {
        }

        public virtual void AuthOnlyRequest()
        {
        }

        public virtual void VoidTransactionRequest()
        {
        }

        public virtual void SendDebitRequest(bool bRefund)
        {
        }

        public virtual void AchRequest()
        {
        }

        public virtual void ProcessResponse()
        {
        }

        public virtual void RemoveMPDToken()
        {
        }

        public virtual bool WaitForResponse()
        {
            return true;
        }

        /// <summary>
        /// Gateways accept TLS 1.2 only; the protocol in force before is put back by UnsetSecurity.
        /// </summary>
        public void SetSecurity()
        {
            if (!_securitySet)
            {
                _savedSecurityProtocol = ServicePointManager.SecurityProtocol;
                _securitySet = true;
            }
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        public void UnsetSecurity()
        {
            if (_securitySet)
            {
                ServicePointManager.SecurityProtocol = _savedSecurityProtocol;
                _securitySet = false;
            }
        }

        public bool ValidateJSON(string json)
        {
            if (string.IsNullOrWhiteSpace(json))
            {
                return false;
            }
            try
            {
                JToken.Parse(json);
                return true;
            }
            catch (JsonReaderException)
            {
                return false;
            }
        }

        /// <summary>
        /// Appends a time-stamped line to FinancialProcessing.log in the program data folder's
        /// sc_cache, where the processors' device logs also go.
        /// </summary>
        public void Log(string message)
        {
            try
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "sc_cache");
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, "FinancialProcessing.log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + GetType().Name + "] " + message + Environment.NewLine);
            }
            catch (Exception)
            {
                // Logging never stops a payment.
            }
        }

        public void Log(object value)
        {
            Log(value == null ? "(null)" : JsonConvert.SerializeObject(value, Formatting.Indented));
        }
    }
}
