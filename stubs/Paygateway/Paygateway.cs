// Stand-in for the PayGateway .NET API (Paygateway.dll), which PayMoverII charges through and which
// is not served here. Only the members PayMoverII calls. A request is a set of named fields;
// TransactionClient.doTransaction posts them, form-encoded, to the gateway named by the appSetting
// "Paygateway.Url" and reads the form-encoded reply into the matching response.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Paygateway
{
    public class TransactionProtocolException : Exception
    {
        public TransactionProtocolException(string message) : base(message) { }
    }

    public abstract class TransactionRequest
    {
        internal readonly Dictionary<string, string> Fields = new Dictionary<string, string>();

        protected void Set(string name, object value)
        {
            Fields[name] = Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        protected string Get(string name)
        {
            string value;
            return Fields.TryGetValue(name, out value) ? value : null;
        }

        internal abstract TransactionResponse NewResponse();

        public void setChargeType(string chargeType) { Set("charge_type", chargeType); }
        public string getChargeType() { return Get("charge_type"); }
        public void setChargeTotal(double chargeTotal) { Set("charge_total", chargeTotal.ToString("0.00", CultureInfo.InvariantCulture)); }
        public string getChargeTotal() { return Get("charge_total"); }
        public void setOrderId(string orderId) { Set("order_id", orderId); }
        public string getOrderId() { return Get("order_id"); }
        public void setTransactionConditionCode(int code) { Set("transaction_condition_code", code); }
        public string getTransactionConditionCode() { return Get("transaction_condition_code"); }
        public void setBillFirstName(string name) { Set("bill_first_name", name); }
        public void setBillLastName(string name) { Set("bill_last_name", name); }
    }

    public class CreditCardRequest : TransactionRequest
    {
        public const string SALE = "SALE";
        public const string AUTH = "AUTH";
        public const string VOID = "VOID";
        public const string QUERY_PAYMENT = "QUERY_PAYMENT";
        public const string DELETE_CUSTOMER = "DELETE_CUSTOMER";
        public const string RETAIL = "RETAIL";
        public const string DIRECT_MARKETING = "DIRECT_MARKETING";
        public const int TCC_CARDHOLDER_PRESENT_RETAIL_ORDER = 1;
        public const int TCC_CARDHOLDER_PRESENT_RETAIL_ORDER_KEYED = 2;
        public const int TCC_CARDHOLDER_NOT_PRESENT_TELEPHONE_ORDER = 3;
        public const int TCC_CARDHOLDER_NOT_PRESENT_RECURRING_BILLING = 4;

        internal override TransactionResponse NewResponse() { return new CreditCardResponse(); }

        public void setCreditCardNumber(string number) { Set("credit_card_number", number); }
        public string getCreditCardNumber() { return Get("credit_card_number"); }
        public void setCreditCardVerificationNumber(string cvv) { Set("credit_card_verification_number", cvv); }
        public void setExpireMonth(string month) { Set("expire_month", month); }
        public void setExpireYear(string year) { Set("expire_year", year); }
        public void setBillAddressOne(string address) { Set("bill_address_one", address); }
        public void setBillPostalCode(string zip) { Set("bill_postal_code", zip); }
        public void setIndustry(string industry) { Set("industry", industry); }
        public void setInvoiceNumber(string invoice) { Set("invoice_number", invoice); }
        public void setManagePayerData(bool manage) { Set("manage_payer_data", manage ? "true" : "false"); }
        public void setPayerIdentifier(string payerIdentifier) { Set("payer_identifier", payerIdentifier); }
        public void setSecurePrimaryAccountNumber(string span) { Set("span", span); }
        public void setTrack1(string track) { Set("track1", track); }
        public void setTrack2(string track) { Set("track2", track); }
        public void setMSRDeviceSerialNumber(string serial) { Set("msr_device_serial_number", serial); }
        public void setMSREncryptionType(string type) { Set("msr_encryption_type", type); }
        public void setMSRKeySerialNumber(string ksn) { Set("msr_key_serial_number", ksn); }
        public void setMagneticSignature(string signature) { Set("magnetic_signature", signature); }
        public void setMagneticSignatureStatus(string status) { Set("magnetic_signature_status", status); }
    }

    public class DebitCardRequest : TransactionRequest
    {
        public const string PURCHASE = "PURCHASE";
        public const string REFUND = "REFUND";
        public const int ACCOUNTTYPE_DEFAULT = 0;
        public const int TCC_CARDHOLDER_PRESENT_SWIPED_PIN_SUPPLIED = 5;

        internal override TransactionResponse NewResponse() { return new DebitCardResponse(); }

        public void setAccountType(int accountType) { Set("account_type", accountType); }
        public void setEncryptedPIN(string pin) { Set("encrypted_pin", pin); }
        public void setKeySerialNumber(string ksn) { Set("key_serial_number", ksn); }
        public void setTrack2(string track) { Set("track2", track); }
    }

    public class AchRequest : TransactionRequest
    {
        public const string DEBIT = "DEBIT";
        public const int TCC_ACH_PREARRANGED_PAYMENT_AND_DEPOSIT = 50;

        internal override TransactionResponse NewResponse() { return new AchResponse(); }

        public void setAccountClass(int accountClass) { Set("account_class", accountClass); }
        public void setAccountType(int accountType) { Set("account_type", accountType); }
        public void setAccountNumber(string number) { Set("account_number", number); }
        public void setRoutingNumber(string number) { Set("routing_number", number); }
        public void setCheckNumber(string number) { Set("check_number", number); }
        public void setCurrency(string currency) { Set("currency", currency); }
        public void setBillCompany(string company) { Set("bill_company", company); }
        public void setInvoiceNumber(string invoice) { Set("invoice_number", invoice); }
        public void setOrderDescription(string description) { Set("order_description", description); }
        public void setReferenceId(string referenceId) { Set("reference_id", referenceId); }
    }

    public abstract class TransactionResponse
    {
        internal readonly Dictionary<string, string> Fields = new Dictionary<string, string>();

        protected string Get(string name)
        {
            string value;
            return Fields.TryGetValue(name, out value) ? value : null;
        }

        protected int GetInt(string name)
        {
            int value;
            return int.TryParse(Get(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public int getResponseCode() { return GetInt("response_code"); }
        public string getResponseCodeText() { return Get("response_code_text"); }
        public string getSecondaryResponseCode() { return Get("secondary_response_code"); }
        public string getTimeStamp() { return Get("time_stamp"); }
        public string getOrderId() { return Get("order_id"); }
        public string getReferenceId() { return Get("reference_id"); }
        public string getBatchId() { return Get("batch_id"); }
    }

    public class PayerAuthenticationResponse
    {
    }

    public class CreditCardResponse : TransactionResponse
    {
        public string getState() { return Get("state"); }
        public string getBankApprovalCode() { return Get("bank_approval_code"); }
        public string getAuthorizedAmount() { return Get("authorized_amount"); }
        public string getCapturedAmount() { return Get("captured_amount"); }
        public string getCreditedAmount() { return Get("credited_amount"); }
        public string getAvsCode() { return Get("avs_code"); }
        public string getCreditCardVerificationResponse() { return Get("credit_card_verification_response"); }
        public string getExpireMonth() { return Get("expire_month"); }
        public string getExpireYear() { return Get("expire_year"); }
        public string getPayerIdentifier() { return Get("payer_identifier"); }
        public string getSpan() { return Get("span"); }
        public int getMpdResponseCode() { return GetInt("mpd_response_code"); }
        public string getMpdResponseCodeText() { return Get("mpd_response_code_text"); }
        public PayerAuthenticationResponse getPayerAuthenticationResponse() { return null; }
    }

    public class DebitCardResponse : TransactionResponse
    {
        public string getState() { return Get("state"); }
        public string getBankApprovalCode() { return Get("bank_approval_code"); }
    }

    public class AchResponse : TransactionResponse
    {
        public string getAmount() { return Get("amount"); }
        public string getBillingCustomerId() { return Get("billing_customer_id"); }
        public string getTransactionStatus() { return Get("transaction_status"); }
        public string getIsResubmittable() { return Get("is_resubmittable"); }
        public string getRetryRecommended() { return Get("retry_recommended"); }
        public string getOriginalReferenceId() { return Get("original_reference_id"); }
    }

    public static class TransactionClient
    {
        /// <summary>
        /// Posts the request's fields with the merchant's account token and returns the reply.
        /// </summary>
        public static TransactionResponse doTransaction(TransactionRequest request, string merchant)
        {
            string url = ConfigurationManager.AppSettings["Paygateway.Url"];
            if (string.IsNullOrEmpty(url))
            {
                throw new InvalidOperationException("The appSetting Paygateway.Url names no gateway.");
            }

            var fields = new List<KeyValuePair<string, string>>(request.Fields);
            fields.Insert(0, new KeyValuePair<string, string>("account_token", merchant));
            fields.Insert(1, new KeyValuePair<string, string>("transaction_type", request.GetType().Name));
            string body = string.Join("&", fields.Select(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value ?? string.Empty)));

            var web = (HttpWebRequest)WebRequest.Create(url);
            web.Method = "POST";
            web.ContentType = "application/x-www-form-urlencoded";
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            using (Stream s = web.GetRequestStream())
            {
                s.Write(bytes, 0, bytes.Length);
            }

            string reply;
            using (var res = (HttpWebResponse)web.GetResponse())
            using (var reader = new StreamReader(res.GetResponseStream()))
            {
                reply = reader.ReadToEnd();
            }

            TransactionResponse response = request.NewResponse();
            foreach (string pair in reply.Split(new[] { '&', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                {
                    response.Fields[Uri.UnescapeDataString(pair.Substring(0, eq).Trim())] = Uri.UnescapeDataString(pair.Substring(eq + 1).Trim().Replace('+', ' '));
                }
            }
            return response;
        }
    }
}
