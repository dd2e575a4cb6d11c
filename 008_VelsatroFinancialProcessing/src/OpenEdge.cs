/*
 * Builds and sends payment gateway requests for credit card, debit card and ACH charges, and reads
 * the replies into processor state inherited from ProcessorBase. Each public entry point sets
 * ChargeType and then does one of two things: it fetches a hosted pay page address through
 * GetUrlHostedPage, or it calls ProcessResponse, which posts the form string built by
 * GetParameters and parses the ampersand-delimited reply. ChargeType, Amount, OrderId,
 * PayerIdentifier, IsUsingHostedPage and FullResponse are instance fields read by several methods,
 * so a request must set them before GetParameters runs. Two XML requests create reusable card or
 * bank aliases on a separate endpoint. Results land in m_Response, m_sResponseText and the credit
 * card object, which gets a receipt built here when the gateway sends none.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace Velsatro.Financial.Processing
{
    /// <summary>
    /// Gateway processor that keeps one request's settings and results in instance fields. Reuse an
    /// instance only with care, because FullResponse, UrlHostedPage and PayerIdentifier change what
    /// later calls post.
    /// </summary>
    public class OpenEdge : ProcessorBase, IWelcome
    {

        public static string AdditionalHeaders = "Content-Type: application/x-www-form-urlencoded";
        /// <summary>
        /// Holds the raw text of the last gateway reply. ProcessResponse posts for a non-hosted
        /// charge type only while this is empty, so a reply set by the caller (for example from a
        /// hosted page post-back) or left over from an earlier call is parsed instead of being sent
        /// again. The XML token calls store their XML reply here too.
        /// </summary>
        public string FullResponse;
        /// <summary>
        /// Copy of the last string built by GetParameters, kept for inspection after the call.
        /// </summary>
        public string Parameters;
        /// <summary>
        /// The four card acceptance flags are read only when IsOnlinePayment is set and no payer
        /// identifier is on file. They then build the comma-separated card_brand list sent to the
        /// hosted page.
        /// </summary>
        public bool IsVisaAccepted;
        public bool IsMasterCardAccepted;
        public bool IsAmexAccepted;
        public bool IsDiscoverAccepted;
        /// <summary>
        /// Selects the hosted pay page endpoint over the direct transactions endpoint in
        /// GetUrlGateway. GetHostedUrl sets it to true. Void, ACH and the direct post in
        /// ProcessResponse set it to false before they build a URL.
        /// </summary>
        public bool IsUsingHostedPage;
        /// <summary>
        /// With IsUsingHostedPage, gates the hosted page fetch in GetUrlHostedPage. In
        /// GetParameters it also forces keyed entry and adds the page styling and billing field
        /// settings.
        /// </summary>
        public bool IsOnlinePayment;
        public bool IsCanada;
        /// <summary>
        /// EntryMode and PosDeviceModel are sent only for a hosted-page charge type with no payer
        /// identifier and IsOnlinePayment off. GetHostedUrl overwrites both with keyed entry and a
        /// fixed device.
        /// </summary>
        public EnumEntryMode EntryMode;
        public EnumChargeType ChargeType;
        public EnumPosDeviceModel PosDeviceModel;
        /// <summary>
        /// Sent only for ACH_DEBIT. If the field is never set, its value is 0, which matches no
        /// named member, so GetEnumAchTransactionConditionCode sends "0".
        /// </summary>
        public EnumAchTransactionConditionCode AchTransactionConditionCode;

        /// <summary>
        /// Tells callers of the base class that this processor can supply a hosted payment page.
        /// </summary>
        public override bool SupportsHostedPage
        {
            get { return true; }
        }

        /// <summary>
        /// Each member is turned into the charge_type text by GetEnumChargeTypeString and into its
        /// transaction family by GetTransactionType. ALIAS_CREATE_TRANSACTION has no case in either
        /// method, so it falls to their defaults, SALE and CREDIT_CARD.
        /// </summary>
        public enum EnumChargeType
        {
            [System.Runtime.Serialization.EnumMember]
            CREDIT_CARD_SALE,
            [System.Runtime.Serialization.EnumMember]
            CREDIT_CARD_FORCE_SALE,
            [System.Runtime.Serialization.EnumMember]
            CREDIT_CARD_AUTH,
            [System.Runtime.Serialization.EnumMember]
            CREDIT_CARD_CAPTURE,
            [System.Runtime.Serialization.EnumMember]
            CREDIT_CARD_VOID,
            [System.Runtime.Serialization.EnumMember]
            CREDIT_CARD_CREDIT,
            [System.Runtime.Serialization.EnumMember]
            CREDIT_CARD_ADJUSTMENT,
            [System.Runtime.Serialization.EnumMember]
            CREDIT_CARD_QUERY_PAYMENT,
            [System.Runtime.Serialization.EnumMember]
            CREDIT_CARD_QUERY_CREDIT,
            [System.Runtime.Serialization.EnumMember]
            DEBIT_CARD_PURCHASE,
            [System.Runtime.Serialization.EnumMember]
            DEBIT_CARD_REFUND,
            [System.Runtime.Serialization.EnumMember]
            DEBIT_CARD_QUERY_PURCHASE,
            [System.Runtime.Serialization.EnumMember]
            DEBIT_CARD_QUERY_REFUND,
            [System.Runtime.Serialization.EnumMember]
            ACH_DEBIT,
            [System.Runtime.Serialization.EnumMember]
            ACH_CREDIT,
            [System.Runtime.Serialization.EnumMember]
            ACH_QUERY,
            [System.Runtime.Serialization.EnumMember]
            ALIAS_CREATE_TRANSACTION
        }

        /// <summary>
        /// Derived from ChargeType by GetTransactionType and sent as transaction_type. It tells the
        /// two "CREDIT" charge strings, card credit and ACH credit, apart.
        /// </summary>
        public enum EnumTransactionType
        {
            [System.Runtime.Serialization.EnumMember]
            CREDIT_CARD,
            [System.Runtime.Serialization.EnumMember]
            DEBIT_CARD,
            [System.Runtime.Serialization.EnumMember]
            ACH
        }

        public enum EnumCardBrand
        {
            [System.Runtime.Serialization.EnumMember]
            IDTECH_MSR_KBE,
            [System.Runtime.Serialization.EnumMember]
            MAGTEK_DYNAMAG_KBE,
            [System.Runtime.Serialization.EnumMember]
            MAGTEK_IPAD_KBE,
            [System.Runtime.Serialization.EnumMember]
            MAGTEK_DYNAPRO_SC,
            [System.Runtime.Serialization.EnumMember]
            MAGTEK_IPAD_HID,
            [System.Runtime.Serialization.EnumMember]
            MAGTEK_IPAD_HID_SC,
            [System.Runtime.Serialization.EnumMember]
            MAGTEK_BULLET_KBE,
            [System.Runtime.Serialization.EnumMember]
            INGENICO_ISC250,
            [System.Runtime.Serialization.EnumMember]
            INGENICO_IPP320_CANADA,
            [System.Runtime.Serialization.EnumMember]
            INGENICO_IPP320_USA
        }

        /// <summary>
        /// Reader models for in-store entry. GetEnumPosDeviceModelString maps several of them,
        /// including all Ingenico members, to the same generic value.
        /// </summary>
        public enum EnumPosDeviceModel
        {
            [System.Runtime.Serialization.EnumMember]
            IDTECH_MSR_KBE,
            [System.Runtime.Serialization.EnumMember]
            MAGTEK_DYNAMAG_KBE,
            [System.Runtime.Serialization.EnumMember]
            MAGTEK_IPAD_KBE,
            [System.Runtime.Serialization.EnumMember]
            MAGTEK_DYNAPRO_SC,
            [System.Runtime.Serialization.EnumMember]
            MAGTEK_IPAD_HID,
            [System.Runtime.Serialization.EnumMember]
            MAGTEK_IPAD_HID_SC,
            [System.Runtime.Serialization.EnumMember]
            MAGTEK_BULLET_KBE,
            [System.Runtime.Serialization.EnumMember]
            INGENICO_ISC250,
            [System.Runtime.Serialization.EnumMember]
            INGENICO_IPP320_CANADA,
            [System.Runtime.Serialization.EnumMember]
            INGENICO_IPP320_USA
        }

        /// <summary>
        /// AUTO has no case of its own in GetEnumEntryModeString. It is returned there only as the
        /// default.
        /// </summary>
        public enum EnumEntryMode
        {
            [System.Runtime.Serialization.EnumMember]
            KEYED,
            [System.Runtime.Serialization.EnumMember]
            SWIPED,
            [System.Runtime.Serialization.EnumMember]
            AUTO,
            [System.Runtime.Serialization.EnumMember]
            EMV
        }

        /// <summary>
        /// The explicit numbers equal the strings that GetEnumAchTransactionConditionCode returns
        /// for each member.
        /// </summary>
        public enum EnumAchTransactionConditionCode
        {
            [System.Runtime.Serialization.EnumMember]
            PPD_PrearrangedPayment = 50,
            [System.Runtime.Serialization.EnumMember]
            TEL_PhoneAchPayment = 51, // Telephone ACH with consumer on the phone
            [System.Runtime.Serialization.EnumMember]
            WEB_EcommerceAchPayment = 52, // Ecommerce ACH standard or recurring
            [System.Runtime.Serialization.EnumMember]
            CCD_CorporateCreditOrDebit = 53 // Business/Corporate credit or debit
        }

        /// <summary>
        /// Shared body of sale and auth-only. ChargeType must be set first, because
        /// GetUrlHostedPage calls GetParameters, which reads it. The hosted page fetch happens
        /// before the amount check. A zero-amount sale then clears the fetched address. A
        /// zero-amount auth passes, because bAuth skips the check.
        /// </summary>
        private void SendPaymentRequest(bool bAuth)
        {
            if (bAuth)
                ChargeType = EnumChargeType.CREDIT_CARD_AUTH;
            else
                ChargeType = EnumChargeType.CREDIT_CARD_SALE;
            // Returns an address only when both IsUsingHostedPage and IsOnlinePayment are set.
            // Assigning the result back means a rejected or failed fetch leaves UrlHostedPage
            // empty, so the next call tries the gateway again.
            UrlHostedPage = GetUrlHostedPage();
            if (this.Amount == 0 && !bAuth)
            {
                m_Response = ResponseType.Cancelled;//Should be Error, but this then displays a request to correct error on the payment page.
                m_sResponseText = "The charge amount must be greater than 0.";
                // An empty UrlHostedPage makes GetHostedUrl return an empty string for this sale.
                UrlHostedPage = String.Empty;
            }
            else
            {
                // Without a payer identifier nothing is charged here. The caller is expected to
                // send the shopper to UrlHostedPage, and the post-back later goes through
                // ProcessResponse.
                if (!string.IsNullOrEmpty(this.PayerIdentifier))//they already have this customer on file, just process based on their Payer Identifier.
                    ProcessResponse();
            }
        }

        /// <summary>
        /// The card, debit card and check objects are created here because GetParameters and
        /// ProcessResponse read their fields without null checks. Merchant starts empty, so
        /// GetHostedUrl reports "Missing Merchant Token" until SetAuthenticationData is called.
        /// IsDebug starts false, so production endpoints are used by default.
        /// </summary>
        public OpenEdge()
        {
            SetSecurity();
            m_debitCard = new DebitCard();
            m_creditCard = new CreditCard();
            m_checks = new Check();
            this.UseMPD = true;
            this.Merchant = "";
            this.Manual = false;
            this.cardholderPresent = true;
            bRecurringCharge = false;
            IsDebug = false;
        }

        /// <summary>
        /// Returns the live card object, not a copy, so fields read after ProcessResponse reflect
        /// the parsed reply.
        /// </summary>
        public CreditCard GetCreditCard()
        {
            return m_creditCard;
        }

        /// <summary>
        /// A void never uses the hosted page. In GetParameters it skips the amount block and the
        /// duplicate-check, payer-data and protocol fields, so the body carries only account_token,
        /// transaction_type=CREDIT_CARD, charge_type=VOID, order_id when above 0, and
        /// full_detail_flag. ProcessResponse posts it only while FullResponse is empty.
        /// </summary>
        public override void VoidTransactionRequest()
        {
            this.IsUsingHostedPage = false;
            ChargeType = EnumChargeType.CREDIT_CARD_VOID;
            ProcessResponse();
        }

        /// <summary>
        /// Purchase or refund by debit card. Only DEBIT_CARD_PURCHASE counts as a hosted-page and
        /// token charge type, so a refund with no payer identifier posts nothing from here and gets
        /// no return_url. On a zero amount, UrlHostedPage is left as fetched, unlike
        /// SendPaymentRequest.
        /// </summary>
        public override void SendDebitRequest(bool bRefund)
        {
            ChargeType = bRefund ? EnumChargeType.DEBIT_CARD_REFUND : EnumChargeType.DEBIT_CARD_PURCHASE;

            UrlHostedPage = GetUrlHostedPage();
            if (this.Amount == 0)
            {
                m_Response = ResponseType.Cancelled;//Should be Error, but this then displays a request to correct error on the payment page.
                m_sResponseText = "The charge amount must be greater than 0.";
            }
            else
            {
                if (!string.IsNullOrEmpty(this.PayerIdentifier))//they already have this customer on file, just process based on their Payer Identifier.
                    ProcessResponse();
            }
        }

        /// <summary>
        /// Auth-only goes through the same path as a sale, with the zero-amount check skipped.
        /// </summary>
        public override void AuthOnlyRequest()
        {
            SendPaymentRequest(true);
        }

        /// <summary>
        /// Sale with the amount check enforced. A zero amount ends as Cancelled.
        /// </summary>
        public override void SendSaleRequest()
        {
            SendPaymentRequest(false);
        }

        /// <summary>
        /// Sends a blocking GET. The async begin is followed by an immediate wait on its handle, so
        /// the caller's thread stays held until the reply arrives. The whole body is read and also
        /// written to the console. Exceptions from EndGetResponse are not caught here.
        /// </summary>
        private string CallWebService(string url)
        {
            var _Request = (HttpWebRequest)WebRequest.Create(url);
            _Request.ContentType = "text/xml;charset=\"utf-8\"";
            _Request.Accept = "text/xml";
            _Request.Method = "GET";

            var _asyncResult = _Request.BeginGetResponse(null, null);

            _asyncResult.AsyncWaitHandle.WaitOne(); // wait for response

            using (var _Response = _Request.EndGetResponse(_asyncResult))
            {
                var _Result = "";
                using (var sr = new StreamReader(_Response.GetResponseStream()))
                {
                    _Result = sr.ReadToEnd();
                }
                Console.Write(_Result);
                return _Result;
            }

        }

        /// <summary>
        /// Serialises the XML document straight into the request body. Disposing the stream
        /// completes the body, so this must run before the response is requested.
        /// </summary>
        private static void InsertSoapEnvelopeIntoWebRequest(XmlDocument soapEnvelopeXml, HttpWebRequest webRequest)
        {
            using (Stream stream = webRequest.GetRequestStream())
                soapEnvelopeXml.Save(stream);
        }

        /// <summary>
        /// Maps the card_brand text from a reply to the shared CardType. Matching is
        /// case-sensitive. SWITCH, CARTEBLANCHE, any other text and an empty value all become Visa,
        /// so the receipt shows Visa for an unrecognised brand.
        /// </summary>
        private CardType GetCardType(string sCardType)
        {
            switch (sCardType)
            {
                case "AMEX":
                    return CardType.AmericanExpress;
                case "DISCOVER":
                    return CardType.Discover;
                case "JCB":
                    return CardType.JCB;
                case "MASTERCARD":
                    return CardType.MasterCard;
                case "VISA":
                    return CardType.Visa;
                case "ENROUTE":
                    return CardType.enRoute;
                case "DINERS":
                    return CardType.DinersClub;
                case "SWITCH":
                case "CARTEBLANCHE":
                default:
                    return CardType.Visa;
            }
        }

        /// <summary>
        /// Only "1" is Approved and only "100" is Declined. All other codes, such as "2" to "6",
        /// "101" and "102", and any unknown or empty code become Error. No code yields Cancelled,
        /// Pending or Settled.
        /// </summary>
        public ResponseType GetResponseType(string response)
        {
            switch (response)
            {
                case "1":
                    return ResponseType.Approved;
                case "100":
                    return ResponseType.Declined;
                default:
                    return ResponseType.Error;
            }
        }

        /// <summary>
        /// Short label for a gateway response code. The label matches the start of the matching
        /// text in GetResponseMessageDetailed. Any code not listed gives "UNKNOWN".
        /// </summary>
        private string GetResponseMessageSimple(string response)
        {
            switch (response)
            {
                case "1":
                    return "SUCCESSFUL TRANSACTION";
                case "100":
                    return "CREDIT CARD DECLINED";
                case "2":
                    return "MISSING REQUIRED REQUEST FIELD";
                case "3":
                    return "INVALID REQUEST FIELD";
                case "4":
                    return "ILLEGAL TRANSACTION REQUEST";
                case "5":
                    return "TRANSACTION SERVER ERROR";
                case "6":
                    return "TRANSACTION NOT POSSIBLE";
                case "101":
                    return "ACQUIRER GATEWAY ERROR";
                case "102":
                    return "PAYMENT ENGINE ERROR";
                default:
                    return "UNKNOWN";
            }
        }

        /// <summary>
        /// Long explanation for a gateway response code, with the same codes as
        /// GetResponseMessageSimple and "UNKNOWN" for all others.
        /// </summary>
        private string GetResponseMessageDetailed(string response)
        {
            switch (response)
            {
                case "1":
                    return "SUCCESSFUL TRANSACTION: Response code indicating the transaction was successfully processed.";
                case "100":
                    return "CREDIT CARD DECLINED: Response code indicating the transaction request was declined.";
                case "2":
                    return "MISSING REQUIRED REQUEST FIELD: Response code indicating that a required request field was not provided with the request. The required field will be identified in the response code text.";
                case "3":
                    return "INVALID REQUEST FIELD: Response code indicating that one of the values provided was not valid. The field will be identified in the response code text.";
                case "4":
                    return "ILLEGAL TRANSACTION REQUEST: Response code indicating the transaction request was illegal. This can happen if a transaction is sent for an account that does not exist or if the account has not been configured to perform the requested transaction type.";
                case "5":
                    return "TRANSACTION SERVER ERROR: Response code indicating that an error occurred within the transaction  server. This type of error is temporary. If one occurs, the gateway maintenance staff are immediately signaled to investigate the problem.";
                case "6":
                    return "TRANSACTION NOT POSSIBLE: Response code indicating that the requested transaction is not possible. This can occur if the transaction request refers to a previous transaction that does not exist. For example, one possible request is to perform a capture of funds previously authorized from a customer’s credit card. If a capture request is sent that refers to an authorization that does not exist, this response code will be returned. This can also occur if you perform a card authorization using an existing order ID, whether approved or declined.";
                case "101":
                    return "ACQUIRER GATEWAY ERROR: Response code indicating that the acquirer processor encountered an error. This is software that handles financial transactions and communicates with the private banking network.";
                case "102":
                    return "PAYMENT ENGINE ERROR: Response indicating that the payment service encountered an error.";
                default:
                    return "UNKNOWN";
            }
        }

        private AvsResultType GetAvsResult(string avs)
        {
            //Determine the AVS result. This indicates whether the street address and zip code supplied matched those stored 
            //for the customer in the cardholder’s issuing bank’s database.  Acceptable response values are:
            // 1 = The street address does not match. 
            // 2 = The full street address and zip code match. 
            // 3 = The full street address and zip code match. 
            // 4 = The street address matches, but the zip code does not match.
            // 5 = The entire nine-digit zip code matches, but the street address does not match. 
            // 6 = The five-digit zip code matches, but the street address does not match.
            // 7 = The AVS service is not available. 
            // 9 = The AVS service is not supported for this card type. 
            // 10 = The AVS service is not supported for this card type. 
            // 11 = The AVS service is not supported for this card type.
            switch (avs)
            {
                case "2":
                case "3":
                    return AvsResultType.MatchBoth;
                case "4":
                    return AvsResultType.MatchAddr;
                case "5":
                case "6":
                    return AvsResultType.MatchZip;
                case "1":
                    return AvsResultType.NoMatch;
                case "7":
                    return AvsResultType.Unavailable;
                case "10":
                case "11":
                case "9":
                    return AvsResultType.NotSupported;
                // Code 8 and any code not in the list above, including an empty value, end here as
                // Error.
                default:
                    return AvsResultType.Error;
            }
        }

        /// <summary>
        /// Maps the credit_card_verification_response code. Codes 3 and 5 both become NotProcessed.
        /// Code 7, code 6 and any other value become UnknownResponse.
        /// </summary>
        private CvvResultType GetCvvResponse(string CvResponse)
        {
            switch (CvResponse)
            {
                case "1":
                    return CvvResultType.Match;
                case "2":
                    return CvvResultType.Mismatch;
                case "3":
                    return CvvResultType.NotProcessed;
                case "4":
                    return CvvResultType.NotPresent;
                case "5":
                    return CvvResultType.NotProcessed;
                case "7":
                default:
                    return CvvResultType.UnknownResponse;
            }
        }

        /// <summary>
        /// Stores the account token in Merchant. GetParameters sends it escaped as account_token,
        /// and GetHostedUrl refuses to run while it is empty.
        /// </summary>
        public void SetAuthenticationData(string MerchantAccountToken)
        {
            this.Merchant = MerchantAccountToken;
        }

        /// <summary>
        /// Sends a request for a hosted page that accepts payments.
        /// </summary>
        /// <param name="IsAuthOnlyRequest">Determines if the hosted page is authorization only.</param>
        /// <param name="Amount">The charge amount that may be predefined within the hosted page.</param>
        /// <param name="OrderId">An id that you have created and maintain internally apart from the payment gateway.</param>
        /// <param name="UrlAfterHostedPage">The url for the to return to after the hosted page transaction is completed.</param>
        /// <returns>The URL for the hosted page.</returns>
        public string GetHostedUrl(bool IsAuthOnlyRequest, decimal Amount, int OrderId, String UrlAfterHostedPage)
        {
            // The values are stored on the instance first, because the validation and
            // GetParameters read the fields, not these arguments.
            this.Amount = Amount;
            this.OrderId = OrderId;
            this.UrlAfterHostedPage = UrlAfterHostedPage;
            return GetHostedUrl(IsAuthOnlyRequest);
        }

        /// <summary>
        /// Returns a hosted pay page address, or an empty string with m_Response set to Error and a
        /// message. The checks run in order (merchant token, order ID, amount, return URL), and the
        /// first failure returns. For example, OrderId 0 with no merchant token reports only
        /// "Missing Merchant Token". A non-empty UrlHostedPage from an earlier call is reused
        /// without a new fetch.
        /// </summary>
        public string GetHostedUrl(bool IsAuthOnlyRequest)
        {
            this.DeviceIpAddress = string.Empty;
            // These device and entry defaults reach the gateway only when IsOnlinePayment is off.
            // When it is on, GetParameters sends keyed entry regardless.
            this.PosDeviceModel = OpenEdge.EnumPosDeviceModel.INGENICO_IPP320_USA;
            this.EntryMode = OpenEdge.EnumEntryMode.KEYED;
            this.IsUsingHostedPage = true;

            if (string.IsNullOrEmpty(Merchant))
            {
                m_Response = ResponseType.Error;
                m_sResponseText = "Missing Merchant Token";
                return string.Empty;
            }
            if (OrderId == 0)
            {
                m_Response = ResponseType.Error;
                m_sResponseText = "Missing Order ID";
                return string.Empty;
            }
            // An auth-only page may be opened with a zero amount. A sale page may not.
            if (Amount == 0 && !IsAuthOnlyRequest)
            {
                m_Response = ResponseType.Error;
                m_sResponseText = "Missing Amount";
                return string.Empty;
            }
            if (string.IsNullOrEmpty(UrlAfterHostedPage))
            {
                m_Response = ResponseType.Error;
                m_sResponseText = "Missing UrlAfterHostedPage";
                return string.Empty;
            }

            // Both calls set ChargeType and fetch the page address. If PayerIdentifier is already
            // set, they also charge the stored token right away through ProcessResponse.
            if (IsAuthOnlyRequest)
                AuthOnlyRequest();
            else
                SendSaleRequest();

            // Empty when IsOnlinePayment was off, the post failed, the extracted text did not
            // start with "https:", or a zero-amount sale cleared it.
            return (!string.IsNullOrEmpty(UrlHostedPage) ? UrlHostedPage : string.Empty);
        }

        /// <summary>
        /// Returns the UTF-8 bytes of a freshly built parameter string. Calling it also updates
        /// Parameters and writes to the log, like any GetParameters call.
        /// </summary>
        public byte[] GetEncodedParameters()
        {
            ASCIIEncoding encoding = new ASCIIEncoding();
            string postData = GetParameters();
            return Encoding.UTF8.GetBytes(postData);
        }

        /// <summary>
        /// Posts a body to the given URL and returns the reply text, or null on any exception. On
        /// null, m_Response is Error and m_sResponseText holds the exception message followed by
        /// the URL in brackets, for example "Timed out [url]". Callers test for null before they
        /// parse.
        /// </summary>
        public string PostWebRequest(string url, string parameters)
        {
            try
            {
                Log("Posting request [URL: " + url + "]");
                var _url = url;
                WebRequest req = WebRequest.Create(_url);
                req.Method = "POST";
                string postData = parameters;

                byte[] byteArray = Encoding.UTF8.GetBytes(postData);

                // The form content type is set for every body, including the XML bodies from the
                // token requests.
                req.ContentType = "application/x-www-form-urlencoded";
                req.ContentLength = byteArray.Length;

                // Write the data to the request stream.
                Stream dataStream = req.GetRequestStream();
                dataStream.Write(byteArray, 0, byteArray.Length);
                // The request body must be written and closed before GetResponse is called.
                // Otherwise the request is not complete.
                dataStream.Close();

                // Get the associated response for the above request.
                WebResponse response = req.GetResponse();
                Stream respStream = response.GetResponseStream();
                StreamReader reader2 = new StreamReader(respStream);
                var responseFromServer = reader2.ReadToEnd();
                reader2.Close();
                respStream.Close();
                response.Close();

                // Root-relative src and href attributes in returned HTML are rewritten to the
                // gateway's absolute host, so a returned pay page still loads its images and
                // styles when shown from another origin. Replies without such attributes pass
                // through unchanged.
                responseFromServer = responseFromServer.Replace("src=\"/", "src=\"https://ws.paygateway.com/").Replace("href=\"/", "href=\"https://ws.paygateway.com/");

                return responseFromServer;
            }
            catch (Exception e)
            {
                Log(e.ToString());
                m_Response = ResponseType.Error;
                string sError = string.Empty;
                // The fallback text is used when the exception has a blank message. The bracketed
                // URL is appended in both cases.
                if (!string.IsNullOrWhiteSpace(e.Message))
                    sError = e.Message;
                else
                    sError = "There was an unknown error.";
                sError += " [" + url + "]";
                m_sResponseText = sError;
                return null;
            }
        }

        /// <summary>
        /// Picks one of four default endpoints from IsDebug (test or live) and IsUsingHostedPage
        /// (pay page or transactions API), so IsUsingHostedPage must be set before this is called.
        /// Each choice passes the same setting key and a default address to GatewayUrl. On an
        /// exception it returns an empty string with the error recorded, and a post to that empty
        /// URL then fails in PostWebRequest.
        /// </summary>
        public string GetUrlGateway()
        {
            try
            {
                string url = string.Empty;
                if (IsDebug)
                {
                    if (IsUsingHostedPage)
                        url = GatewayUrl("OpenEdge.Url", "https://ws.test.paygateway.com/HostPayService/v1/hostpay/paypage/");
                    else
                        url = GatewayUrl("OpenEdge.Url", "https://ws.test.paygateway.com/api/v1/transactions");
                }
                else
                {
                    if (IsUsingHostedPage)
                        url = GatewayUrl("OpenEdge.Url", "https://ws.paygateway.com/HostPayService/v1/hostpay/paypage/");
                    else
                        url = GatewayUrl("OpenEdge.Url", "https://ws.paygateway.com/api/v1/transactions");
                }
                Log("URL: " + url);
                return url;
            }
            catch (Exception ex)
            {
                this.m_Response = ResponseType.Error;
                if (!string.IsNullOrEmpty(ex.Message))
                    m_sResponseText = "Could not determine the URL gateway due to the following error: " + ex.Message;
                else
                    m_sResponseText = "Could not determine the URL gateway due to an unknown error.";
                return string.Empty;
            }
        }
        private string GetUrlHostedPage()
        {
            // Online hosted payments only. In-store or direct charges get an empty string with no
            // request sent.
            if (IsUsingHostedPage && IsOnlinePayment)
            {
                // A non-empty UrlHostedPage is taken as an already fetched address and is not
                // requested again.
                if (string.IsNullOrEmpty(UrlHostedPage))
                {
                    // The gateway returns an HTML pay page, not a bare URL. The URL is cut out of
                    // it in three steps: from "consumerPayPage", then 8 characters past "action="
                    // (which skips action=" and its quote), then up to two characters before
                    // "method", dropping the closing quote and the space. If the request fails,
                    // PostWebRequest returns null with the error in m_sResponseText, and the https
                    // check below then returns empty.
                    UrlHostedPage = PostWebRequest(GetUrlGateway(), GetParameters()) ?? string.Empty;
                    //Extract the hosted page URL from the action attribute of the returned consumer pay page.
                    int IndexOf = 0;
                    IndexOf = UrlHostedPage.IndexOf("consumerPayPage");
                    // The test is greater than 0, not -1, so a marker at the very start of the
                    // text is not cut. A marker that is missing leaves the text unchanged for the
                    // next step.
                    if (IndexOf > 0)
                        UrlHostedPage = UrlHostedPage.Substring(IndexOf);

                    IndexOf = UrlHostedPage.IndexOf("action=");
                    if (IndexOf > 0)
                        UrlHostedPage = UrlHostedPage.Substring(IndexOf + 8);

                    IndexOf = UrlHostedPage.IndexOf("method");//protect against the rest of the tag being attached at the tail of the URL.
                    if (IndexOf > 0)
                        UrlHostedPage = UrlHostedPage.Substring(0, IndexOf - 2);

                    // Collapses each doubled backslash into one before the result is checked.
                    UrlHostedPage = UrlHostedPage.Replace(@"\\", @"\");
                }

                // The length test keeps Substring from throwing on short text. The comparison is
                // case-sensitive, so anything that does not begin exactly with "https:" is
                // rejected, such as leftover HTML when a marker was missing.
                if (!string.IsNullOrEmpty(UrlHostedPage) && UrlHostedPage.Length >= 6 && UrlHostedPage.Substring(0, 6) == "https:")
                {
                    return UrlHostedPage;
                }
                else
                    return string.Empty;
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Void and the five query types send no charge_total. In GetParameters, this also skips
        /// every payment field nested under the amount block. All other types, including refunds
        /// and ACH credit, require an amount.
        /// </summary>
        private bool DoesChargeTypeRequireAmount()
        {
            switch (ChargeType)
            {
                case EnumChargeType.CREDIT_CARD_VOID:
                case EnumChargeType.CREDIT_CARD_QUERY_PAYMENT:
                case EnumChargeType.CREDIT_CARD_QUERY_CREDIT:
                case EnumChargeType.DEBIT_CARD_QUERY_PURCHASE:
                case EnumChargeType.DEBIT_CARD_QUERY_REFUND:
                case EnumChargeType.ACH_QUERY:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Charge types that ProcessResponse may post directly against a stored PayerIdentifier,
        /// even when FullResponse already holds text.
        /// </summary>
        private bool DoesChargeTypeUseTokens()
        {
            switch (ChargeType)
            {
                case EnumChargeType.CREDIT_CARD_SALE:
                case EnumChargeType.CREDIT_CARD_AUTH:
                case EnumChargeType.DEBIT_CARD_PURCHASE:
                case EnumChargeType.ACH_DEBIT:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True for the five query charge types, the same set that DoesChargeTypeRequireAmount
        /// excludes apart from void.
        /// </summary>
        private bool DoesChargeTypeUseQuery()
        {
            switch (ChargeType)
            {
                case EnumChargeType.CREDIT_CARD_QUERY_PAYMENT:
                case EnumChargeType.CREDIT_CARD_QUERY_CREDIT:
                case EnumChargeType.DEBIT_CARD_QUERY_PURCHASE:
                case EnumChargeType.DEBIT_CARD_QUERY_REFUND:
                case EnumChargeType.ACH_QUERY:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Charge types that a hosted page can collect. ProcessResponse does not post these itself
        /// unless a payer identifier is on file, and GetParameters adds return_url and entry mode
        /// only for them.
        /// </summary>
        private bool DoesChargeTypeUseHostedPage()
        {
            switch (ChargeType)
            {
                case EnumChargeType.CREDIT_CARD_SALE:
                case EnumChargeType.CREDIT_CARD_AUTH:
                case EnumChargeType.DEBIT_CARD_PURCHASE:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Builds the form-encoded body in fixed sections: account and type fields, then protocol
        /// fields unless the charge is a void, then order_id, then the amount block, then
        /// full_detail_flag. For a void with order 42 and a token, the result is
        /// "account_token=…&amp;transaction_type=CREDIT_CARD&amp;charge_type=VOID&amp;order_id=42&amp;full_detail_flag=true".
        /// With no Merchant, the string begins with "&amp;transaction_type". Each call also sets
        /// Parameters and writes to the log.
        /// </summary>
        public string GetParameters()
        {
            string sParameters = "";
            //NOT USED BY HOSTED PAGE OPENEDGE API, BUT is REQUIRED FOR TOKEN VAULT, AND WHEN VOIDING ON PAY GATEWAY SIDE
            //--v--
            if (!string.IsNullOrEmpty(Merchant))//not used by hosted page openedge sample code but is required for token vault
                sParameters += "account_token=" + Uri.EscapeDataString(Merchant);
            // transaction_type and charge_type are always sent and both come from ChargeType, so
            // ChargeType must be set before this call.
            sParameters += "&transaction_type=" + GetEnumTransactionTypeString(GetTransactionType(ChargeType));
            sParameters += "&charge_type=" + GetEnumChargeTypeString(ChargeType);
            if (ChargeType != EnumChargeType.CREDIT_CARD_VOID)
            {
                sParameters += "&duplicate_check=NO_CHECK";//Just to prevent unknown duplicates from happening, likely due to multiple tests in a row
                sParameters += "&manage_payer_data=true";
                //VOID is still on protocol 8 causing errors if you send this
                sParameters += "&protocol_version=13";//force the latest protocol, we won't be getting logins so this is safe.
            }
            //--^--

            if (this.OrderId > 0)
                sParameters += "&order_id=" + this.OrderId.ToString();//required value, but can only be 12 numeric digits, GUIDs do not work
            // Every payment-specific field below is nested here, so void and query requests carry
            // none of them.
            if (DoesChargeTypeRequireAmount())
            {
                // Invariant culture keeps a dot as the decimal separator whatever the server
                // locale, so 12.50m is sent as "12.50", never "12,50".
                sParameters += "&charge_total=" + this.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture);//required value for CC, but not for ACH

                // This fixed account_type value is sent only for a debit card purchase.
                if (ChargeType == EnumChargeType.DEBIT_CARD_PURCHASE)
                    sParameters += "&account_type=2";

                if (ChargeType == EnumChargeType.ACH_DEBIT)
                {
                    // Condition code taken from AchTransactionConditionCode, for example
                    // WEB_EcommerceAchPayment gives "52".
                    sParameters += "&transaction_condition_code=" + GetEnumAchTransactionConditionCode(this.AchTransactionConditionCode);

                    //Send the bank info only if there is no PayerIdentifier on file yet
                    if (string.IsNullOrEmpty(this.PayerIdentifier))
                    {
                        // Name precedence: a non-empty company name wins, otherwise first and last
                        // name joined and trimmed, and "Unknown" when all three are empty. For
                        // example, a first name alone is sent without the trailing space.
                        if (string.IsNullOrEmpty(m_checks.m_CompanyName) && string.IsNullOrEmpty(m_checks.m_FirstName) && string.IsNullOrEmpty(m_checks.m_LastName))
                            sParameters += "&name_on_account=Unknown";
                        else if (!(string.IsNullOrEmpty(m_checks.m_CompanyName)))
                            sParameters += "&name_on_account=" + Uri.EscapeDataString(m_checks.m_CompanyName.Trim());
                        else
                            sParameters += "&name_on_account=" + Uri.EscapeDataString((m_checks.m_FirstName + " " + m_checks.m_LastName).Trim());
                        // Convert.ToInt16 is applied to the check's account type and class, so
                        // each must convert to a 16-bit integer, or the conversion throws while
                        // the body is being built.
                        sParameters += "&account_type=" + System.Convert.ToInt16(m_checks.m_AccountType).ToString();
                        sParameters += "&account_class=" + System.Convert.ToInt16(m_checks.m_AccountClass).ToString();
                        if (!string.IsNullOrEmpty(m_checks.m_AccountNumber))
                            sParameters += "&account_number=" + Uri.EscapeDataString(m_checks.m_AccountNumber);
                        if (!string.IsNullOrEmpty(m_checks.m_RoutingNumber))
                            sParameters += "&routing_number=" + Uri.EscapeDataString(m_checks.m_RoutingNumber);
                    }
                    //--v--
                    //ACH is always sent as a keyed transaction
                    sParameters += "&entry_mode=" + GetEnumEntryModeString(EnumEntryMode.KEYED);
                    //--^--
                }

                // A stored payer identifier replaces all card entry and hosted page fields.
                // Neither return_url nor styling is sent in this case.
                if (!string.IsNullOrEmpty(this.PayerIdentifier))//then we are re-requesting a transaction via a vault_token
                {
                    sParameters += "&payer_identifier=" + Uri.EscapeDataString(this.PayerIdentifier);
                    //The digits are sent as "span" but returned as "bin" from within the post back from hosted page.
                    if (!string.IsNullOrEmpty(this.SecurePrimaryAccountNumber) && this.SecurePrimaryAccountNumber.Length == 4)
                        sParameters += "&span=" + Uri.EscapeDataString(this.SecurePrimaryAccountNumber);
                }
                else
                {
                    // Only sale, auth and debit purchase get return_url and an entry mode here.
                    // ACH debit already sent its keyed entry mode above.
                    if (DoesChargeTypeUseHostedPage())
                    {
                        if (!(string.IsNullOrEmpty(UrlAfterHostedPage)))
                            sParameters += "&return_url=" + Uri.EscapeDataString(UrlAfterHostedPage);

                        //Keyed: use keyed mode ONLY when entering the credit card manually.
                        //Swiped: use swiped mode ONLY when using a MSR for swiping the credit card (magnetic strip).
                        //EMV: use magnetic strip reader (MSR) with EMV chip reader interface.

                        if (!IsOnlinePayment)
                        {
                            // In-store entry sends the caller's chosen entry mode and reader
                            // model, mapped to the gateway's strings.
                            sParameters += "&entry_mode=" + GetEnumEntryModeString(EntryMode);
                            sParameters += "&pos_device_model=" + GetEnumPosDeviceModelString(PosDeviceModel);
                        }
                        else
                            sParameters += "&entry_mode=" + GetEnumEntryModeString(EnumEntryMode.KEYED);
                    }
                    // These page settings are sent for any online payment without a payer
                    // identifier, whatever the charge type. Their trailing semicolons are sent as
                    // part of each value.
                    if (IsOnlinePayment)
                    {
                        sParameters += "&font-family=Tahoma;";
                        sParameters += "&font-size=large;";
                        sParameters += "&color=#004772;";
                        sParameters += "&background-color=White;";
                        sParameters += "&btn-color=White;";
                        sParameters += "&btn-background-color=SlateGray;";
                        sParameters += "&btn-border-top-left-radius=0.5em;";
                        sParameters += "&btn-border-top-right-radius=0.5em;";
                        sParameters += "&btn-border-bottom-left-radius=0.5em;";
                        sParameters += "&btn-border-bottom-right-radius=0.5em;";
                        sParameters += "&btn-border-color=Black;";
                        sParameters += "&btn-border-style=solid;";
                        sParameters += "&btn-border-width=2px;";
                        sParameters += "&btn-font-size=large;";
                        sParameters += "&section-header-font-size=16px;";
                        sParameters += "&line-spacing-size=5px;";
                        sParameters += "&input-field-height=16px;";
                        //Allow up to 15 minutes for shopper to enter payment information on the form and submit
                        sParameters += "&timeout_milliseconds=900000";
                        sParameters += "&charge_total_label=Amount";
                        sParameters += "&charge_type_label=Type";
                        //list of card brands is comma delimited.
                        sParameters += "&card_brand=";
                        // The accepted brands are joined with commas, and the final comma is
                        // removed below. For example, Visa and Amex accepted gives
                        // "card_brand=VISA,AMEX". With none accepted the value stays empty,
                        // because the last character is then "=", not a comma.
                        if (IsVisaAccepted)
                            sParameters += "VISA,";
                        if (IsMasterCardAccepted)
                            sParameters += "MC,";
                        if (IsAmexAccepted)
                            sParameters += "AMEX,";
                        if (IsDiscoverAccepted)
                            sParameters += "DISCOVER,";
                        if (sParameters.Substring(sParameters.Length - 1, 1) == ",")
                            sParameters = sParameters.Substring(0, sParameters.Length - 1);
                        sParameters += "&bill_name_format=true";
                        sParameters += "&bill_customer_title_visible=false";
                        sParameters += "&bill_first_name_mandatory=true";
                        sParameters += "&bill_middle_name_visible=false";
                        sParameters += "&bill_last_name_mandatory=true";
                        sParameters += "&bill_company_visible=false";
                        sParameters += "&bill_address_one_label=Address";
                        sParameters += "&bill_address_one_mandatory=true";
                        sParameters += "&bill_address_two_visible=false";
                        sParameters += "&bill_city_visible=false";
                        sParameters += "&bill_state_or_province_visible=false";
                        sParameters += "&bill_country_code_visible=false";
                        sParameters += "&bill_postal_code_mandatory=true";
                        sParameters += "&credit_card_verification_number_mandatory=true";
                    }
                }
            }

            // Always sent, even for void and query requests.
            sParameters += "&full_detail_flag=true";
            // The values taken from the account, payer and return URL are escaped where they are
            // added; the fixed values above are sent as they are, with only spaces escaped here.
            sParameters = sParameters.Replace(" ", "%20");//Proper URL encoding to escape the parameters defined above
            Log("Request...");
            // Stores the final string that was also returned, so it can be read after the request.
            Parameters = sParameters;
            return sParameters;
        }

        /// <summary>
        /// CREDIT_CARD and any value outside the enum both give "CREDIT_CARD".
        /// </summary>
        private string GetEnumTransactionTypeString(EnumTransactionType e)
        {
            switch (e)
            {
                case EnumTransactionType.DEBIT_CARD:
                    return "DEBIT_CARD";
                case EnumTransactionType.ACH:
                    return "ACH";
                default://CREDIT_CARD
                    return "CREDIT_CARD";
            }
        }

        /// <summary>
        /// MAGTEK_DYNAPRO_SC shares the iPad HID string. INGENICO_ISC250, INGENICO_IPP320_CANADA
        /// and INGENICO_IPP320_USA all reach the generic value through the default.
        /// </summary>
        private string GetEnumPosDeviceModelString(EnumPosDeviceModel e)
        {
            switch (e)
            {
                case EnumPosDeviceModel.IDTECH_MSR_KBE:
                    return "idtech_msr_clr_kbe";
                case EnumPosDeviceModel.MAGTEK_BULLET_KBE:
                    return "magtek_bullet_kbe";
                case EnumPosDeviceModel.MAGTEK_DYNAMAG_KBE:
                    return "magtek_dynamag_kbe";
                case EnumPosDeviceModel.MAGTEK_DYNAPRO_SC:
                case EnumPosDeviceModel.MAGTEK_IPAD_HID:
                    return "magtek_ipad_hid";
                case EnumPosDeviceModel.MAGTEK_IPAD_HID_SC:
                    return "magtek_ipad_hid_sc";
                case EnumPosDeviceModel.MAGTEK_IPAD_KBE:
                    return "magtek_ipad_kbe";
                case EnumPosDeviceModel.INGENICO_IPP320_USA:
                default:
                    return "generic_msr_clr_kbe";//default to the generic model, the entry_mode tells how the card was read
            }
        }

        /// <summary>
        /// Maps entry mode to the gateway's upper-case text. AUTO, and any value outside the enum,
        /// gives "AUTO".
        /// </summary>
        private string GetEnumEntryModeString(EnumEntryMode e)
        {
            switch (e)
            {
                case EnumEntryMode.EMV:
                    return "EMV";
                case EnumEntryMode.KEYED:
                    return "KEYED";
                case EnumEntryMode.SWIPED:
                    return "SWIPED";
                default:
                    return "AUTO";
            }
        }

        /// <summary>
        /// A value that matches no named member, including the never-set value 0, gives "0".
        /// </summary>
        private string GetEnumAchTransactionConditionCode(EnumAchTransactionConditionCode e)
        {
            switch (e)
            {
                case EnumAchTransactionConditionCode.CCD_CorporateCreditOrDebit:
                    return "53";
                case EnumAchTransactionConditionCode.PPD_PrearrangedPayment:
                    return "50";
                case EnumAchTransactionConditionCode.TEL_PhoneAchPayment:
                    return "51";
                case EnumAchTransactionConditionCode.WEB_EcommerceAchPayment:
                    return "52";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Card credit and ACH credit both give "CREDIT", and ACH debit gives "DEBIT". The separate
        /// transaction_type field tells them apart. ALIAS_CREATE_TRANSACTION and any unlisted value
        /// give "SALE".
        /// </summary>
        private string GetEnumChargeTypeString(EnumChargeType e)
        {
            switch (e)
            {
                case EnumChargeType.CREDIT_CARD_SALE:
                    return "SALE";
                case EnumChargeType.CREDIT_CARD_FORCE_SALE:
                    return "FORCE_SALE";
                case EnumChargeType.CREDIT_CARD_AUTH:
                    return "AUTH";
                case EnumChargeType.CREDIT_CARD_CAPTURE:
                    return "CAPTURE";
                case EnumChargeType.CREDIT_CARD_VOID:
                    return "VOID";
                case EnumChargeType.CREDIT_CARD_CREDIT:
                    return "CREDIT";
                case EnumChargeType.CREDIT_CARD_ADJUSTMENT:
                    return "ADJUSTMENT";
                case EnumChargeType.CREDIT_CARD_QUERY_PAYMENT:
                    return "QUERY_PAYMENT";
                case EnumChargeType.CREDIT_CARD_QUERY_CREDIT:
                    return "QUERY_CREDIT";
                case EnumChargeType.DEBIT_CARD_PURCHASE:
                    return "PURCHASE";
                case EnumChargeType.DEBIT_CARD_REFUND:
                    return "REFUND";
                case EnumChargeType.DEBIT_CARD_QUERY_PURCHASE:
                    return "QUERY_PURCHASE";
                case EnumChargeType.DEBIT_CARD_QUERY_REFUND:
                    return "QUERY_REFUND";
                case EnumChargeType.ACH_DEBIT:
                    return "DEBIT";
                case EnumChargeType.ACH_CREDIT:
                    return "CREDIT";
                case EnumChargeType.ACH_QUERY:
                    return "QUERY";
                default:
                    return "SALE";
            }
        }

        /// <summary>
        /// The three ACH types and the four debit card types are picked out. Everything else,
        /// listed or not, counts as a credit card.
        /// </summary>
        private EnumTransactionType GetTransactionType(EnumChargeType ct)
        {
            switch (ct)
            {
                case EnumChargeType.ACH_DEBIT:
                case EnumChargeType.ACH_CREDIT:
                case EnumChargeType.ACH_QUERY:
                    return EnumTransactionType.ACH;
                case EnumChargeType.DEBIT_CARD_PURCHASE:
                case EnumChargeType.DEBIT_CARD_REFUND:
                case EnumChargeType.DEBIT_CARD_QUERY_PURCHASE:
                case EnumChargeType.DEBIT_CARD_QUERY_REFUND:
                    return EnumTransactionType.DEBIT_CARD;
                case EnumChargeType.CREDIT_CARD_SALE:
                case EnumChargeType.CREDIT_CARD_AUTH:
                case EnumChargeType.CREDIT_CARD_CAPTURE:
                case EnumChargeType.CREDIT_CARD_VOID:
                case EnumChargeType.CREDIT_CARD_CREDIT:
                case EnumChargeType.CREDIT_CARD_ADJUSTMENT:
                case EnumChargeType.CREDIT_CARD_QUERY_PAYMENT:
                case EnumChargeType.CREDIT_CARD_QUERY_CREDIT:
                default:
                    return EnumTransactionType.CREDIT_CARD;
            }
        }

        /// <summary>
        /// Creates a reusable card alias through an XML request and stores it both as the
        /// PayerIdentifier and as the card token. Response code "005" is the only code treated as
        /// approval; any other code is Declined with the gateway's description. The field values
        /// are XML-escaped.
        /// </summary>
        public void GenerateToken(string XWebID, string TerminalID, string AuthKey)
        {
            // No request is sent unless all three credentials are present. The Error set here is
            // the only result in that case.
            if (string.IsNullOrEmpty(XWebID) || string.IsNullOrEmpty(TerminalID) || string.IsNullOrEmpty(AuthKey))
            {
                m_Response = ResponseType.Error;
                m_sResponseText = "Missing required credentials: XWebID, TerminalID, or AuthKey.";
                return;
            }

            string sParameters = "<?xml version=\"1.0\"?><GatewayRequest>";
            sParameters += "<XWebID>" + System.Security.SecurityElement.Escape(XWebID) + "</XWebID>";
            sParameters += "<TerminalID>" + System.Security.SecurityElement.Escape(TerminalID) + "</TerminalID>";
            sParameters += "<AuthKey>" + System.Security.SecurityElement.Escape(AuthKey) + "</AuthKey>";

            // These fixed fields declare the spec version and a PC terminal without PIN or track
            // reading, so only keyed card data is sent.
            sParameters += "<SpecVersion>XWeb3.6</SpecVersion>";
            sParameters += "<POSType>PC</POSType>";
            sParameters += "<PinCapabilities>FALSE</PinCapabilities>";
            sParameters += "<TrackCapabilities>NONE</TrackCapabilities>";

            sParameters += "<TransactionType>AliasCreateTransaction</TransactionType>";
            // Each card field is added only when it is not blank. An alias request without an
            // account number is still posted, and the gateway's reply decides the result.
            if (!string.IsNullOrWhiteSpace(m_creditCard.Account))
                sParameters += "<AcctNum>" + System.Security.SecurityElement.Escape(m_creditCard.Account) + "</AcctNum>";
            if (!string.IsNullOrWhiteSpace(m_creditCard.ExpDate))
                sParameters += "<ExpDate>" + System.Security.SecurityElement.Escape(m_creditCard.ExpDate) + "</ExpDate>";//Must be an exact match

            if (!string.IsNullOrWhiteSpace(m_creditCard.Address))
                sParameters += "<Address>" + System.Security.SecurityElement.Escape(m_creditCard.Address) + "</Address>";//Must be an exact match
            if (!string.IsNullOrWhiteSpace(m_creditCard.Zip))
                sParameters += "<ZipCode>" + System.Security.SecurityElement.Escape(m_creditCard.Zip) + "</ZipCode>";//Must be an exact match

            sParameters += "</GatewayRequest>";

            // IsDebug chooses the test or live address. Both pass the same setting key to
            // GatewayUrl.
            if (IsDebug)
                FullResponse = PostWebRequest(GatewayUrl("OpenEdge.XWebUrl", "https://test.t3secure.net/x-chargeweb.dll"), sParameters);
            else
                FullResponse = PostWebRequest(GatewayUrl("OpenEdge.XWebUrl", "https://gw.t3secure.net/x-chargeweb.dll"), sParameters);
            Log(FullResponse);
            // After a failed post, PostWebRequest has already set Error and its message, and there
            // is nothing to parse.
            if (FullResponse == null)
                return;
            // DataSet.ReadXml turns the reply's elements into tables. The first row of the first
            // table is read as the reply fields.
            XmlReader xmlFile = XmlReader.Create(new StringReader(FullResponse), new XmlReaderSettings());
            DataSet dsXMLData = new DataSet();

            dsXMLData.ReadXml(xmlFile);
            DataView dvXMLData = new DataView(dsXMLData.Tables[0]);

            // If the reply has no ResponseCode column, m_Response and the token stay as they were
            // before this call.
            if (dvXMLData.Table.Columns.Contains("ResponseCode"))
            {
                //Store the extra variables
                switch (dvXMLData[0]["ResponseCode"].ToString())
                {
                    case "005":
                        m_Response = ResponseType.Approved;
                        // The alias becomes both PayerIdentifier and the card's token. Later token
                        // charges then post directly, and GetParameters sends payer_identifier in
                        // place of card data.
                        PayerIdentifier = m_creditCard.PayerIdentifierToken = dvXMLData[0]["Alias"].ToString();
                        break;
                    default:
                        m_Response = ResponseType.Declined;
                        m_sResponseText = dvXMLData[0]["ResponseDescription"].ToString();
                        break;
                }
            }
        }

        /// <summary>
        /// Bank account version of GenerateToken, with the same credential check, endpoint choice,
        /// XML parsing and "005" approval rule. The alias is stored in the same PayerIdentifier and
        /// card token fields. An ACH_DEBIT that follows then skips the bank details in
        /// GetParameters.
        /// </summary>
        public void GenerateTokenAch(string XWebID, string TerminalID, string AuthKey)
        {
            if (string.IsNullOrEmpty(XWebID) || string.IsNullOrEmpty(TerminalID) || string.IsNullOrEmpty(AuthKey))
            {
                m_Response = ResponseType.Error;
                m_sResponseText = "Missing required credentials: XWebID, TerminalID, or AuthKey.";
                return;
            }

            string sParameters = "<?xml version=\"1.0\"?><GatewayRequest>";
            sParameters += "<XWebID>" + System.Security.SecurityElement.Escape(XWebID) + "</XWebID>";
            sParameters += "<TerminalID>" + System.Security.SecurityElement.Escape(TerminalID) + "</TerminalID>";
            sParameters += "<AuthKey>" + System.Security.SecurityElement.Escape(AuthKey) + "</AuthKey>";

            sParameters += "<SpecVersion>XWeb3.6</SpecVersion>";
            sParameters += "<TransactionType>CheckAliasCreateTransaction</TransactionType>";
            if (!string.IsNullOrWhiteSpace(m_checks.m_AccountNumber))
                sParameters += "<AccountNumber>" + System.Security.SecurityElement.Escape(m_checks.m_AccountNumber) + "</AccountNumber>";

            if (!string.IsNullOrWhiteSpace(m_checks.m_RoutingNumber))
                sParameters += "<RoutingNumber>" + System.Security.SecurityElement.Escape(m_checks.m_RoutingNumber) + "</RoutingNumber>";

            // Company name wins. Otherwise first and last name are joined with a space and
            // trimmed, so a last name alone loses its leading space. With no names at all, an
            // empty NameOnAccount element is still sent, unlike the "Unknown" used in
            // GetParameters.
            string NameOnAccount = string.Empty;
            if (!(string.IsNullOrWhiteSpace(m_checks.m_CompanyName)))
                NameOnAccount = m_checks.m_CompanyName;
            else
            {
                if (!string.IsNullOrWhiteSpace(m_checks.m_FirstName))
                    NameOnAccount = m_checks.m_FirstName;
                if (!string.IsNullOrWhiteSpace(m_checks.m_LastName))
                    NameOnAccount = NameOnAccount + " " + m_checks.m_LastName;
                NameOnAccount = NameOnAccount.Trim();
            }

            sParameters += "<NameOnAccount>" + System.Security.SecurityElement.Escape(NameOnAccount) + "</NameOnAccount>";

            sParameters += "</GatewayRequest>";

            if (IsDebug)
                FullResponse = PostWebRequest(GatewayUrl("OpenEdge.XWebUrl", "https://test.t3secure.net/x-chargeweb.dll"), sParameters);
            else
                FullResponse = PostWebRequest(GatewayUrl("OpenEdge.XWebUrl", "https://gw.t3secure.net/x-chargeweb.dll"), sParameters);
            Log(FullResponse);
            // A failed post leaves the Error and message set by PostWebRequest.
            if (FullResponse == null)
                return;
            XmlReader xmlFile = XmlReader.Create(new StringReader(FullResponse), new XmlReaderSettings());
            DataSet dsXMLData = new DataSet();

            dsXMLData.ReadXml(xmlFile);
            DataView dvXMLData = new DataView(dsXMLData.Tables[0]);
            // A reply without a ResponseCode column leaves the earlier result untouched.
            if (dvXMLData.Table.Columns.Contains("ResponseCode"))
            {
                //Store the extra variables
                switch (dvXMLData[0]["ResponseCode"].ToString())
                {
                    case "005":
                        m_Response = ResponseType.Approved;
                        PayerIdentifier = m_creditCard.PayerIdentifierToken = dvXMLData[0]["Alias"].ToString();
                        break;
                    default:
                        m_Response = ResponseType.Declined;
                        m_sResponseText = dvXMLData[0]["ResponseDescription"].ToString();
                        break;
                }
            }
        }

        /// <summary>
        /// ACH debits always use the direct endpoint. ProcessResponse posts when FullResponse is
        /// empty, or whenever a payer identifier is on file, since ACH_DEBIT is a token charge
        /// type.
        /// </summary>
        public override void AchRequest()
        {
            this.IsUsingHostedPage = false;
            ChargeType = EnumChargeType.ACH_DEBIT;
            ProcessResponse();
        }

        /// <summary>
        /// Works in four phases. It reads order_id from any QueryString. It posts a request when
        /// the rules below call for one. It scans FullResponse for key=value pairs into the card
        /// object and result fields. It then sets the final status and builds a receipt when the
        /// gateway sent none. Both scans store a pair only when the next "&amp;" arrives, so a
        /// final pair with no trailing "&amp;" is ignored.
        /// </summary>
        public override void ProcessResponse()
        {
            ResponseType ResponseOriginal = ResponseType.Error;
            string OriginalResponseText = string.Empty;
            ResponseType ResponseNew = ResponseType.Error;
            string ResponseText = string.Empty;
            bool GotOriginalTag = false;

            // A query string from a hosted page return switches the charge to a payment query. If
            // FullResponse is empty, the post below then asks the gateway about the order ID read
            // here.
            if (!string.IsNullOrEmpty(this.QueryString))
            {
                this.QueryString = this.QueryString.Replace("{", "").Replace("}", "");
                // The length test keeps Substring from throwing when stripping the braces left an
                // empty string.
                if (this.QueryString.Length > 0 && this.QueryString.Substring(0, 1) == "?")
                    this.QueryString = this.QueryString.Substring(1);

                ChargeType = EnumChargeType.CREDIT_CARD_QUERY_PAYMENT;
                string sArg = "";
                string sValue = "";
                char cLastChar = Convert.ToChar("&");
                // Characters go to the name until an "=" and to the value until the next "&". For
                // example, "order_id=42&x=1" sets OrderId to 42, while the trailing "x=1" is never
                // stored because no "&" follows it.
                foreach (char c in this.QueryString)
                {
                    if (c == Convert.ToChar("&") || c == Convert.ToChar("="))
                    {
                        cLastChar = c;//remember the last delimiter
                        if (c == Convert.ToChar("&"))
                        {
                            if (!string.IsNullOrEmpty(sArg) && !string.IsNullOrEmpty(sValue))
                            {
                                // The text "null" is treated as no order ID. Any other value goes
                                // to Convert.ToInt32.
                                if (sArg == "order_id" && !string.IsNullOrEmpty(sValue) && sValue != "null")
                                    OrderId = Convert.ToInt32(sValue);
                            }
                            sArg = sValue = string.Empty;
                        }
                    }
                    else
                    {
                        if (cLastChar == Convert.ToChar("&"))
                            sArg += c.ToString();
                        if (cLastChar == Convert.ToChar("="))
                            sValue += c.ToString();
                    }
                }
            }

            // Posts when no reply is held and the charge is not a hosted-page type, or when a
            // token charge type has a payer identifier. For example, a SALE with a stored
            // identifier always posts, while a SALE without one only parses whatever FullResponse
            // already holds.
            if ((string.IsNullOrEmpty(FullResponse) && !(DoesChargeTypeUseHostedPage())) || (DoesChargeTypeUseTokens() && !string.IsNullOrEmpty(PayerIdentifier)))
            {
                // A zero amount is refused only for types that send charge_total. Void and query
                // requests pass through with Amount 0.
                if (Amount == 0 && DoesChargeTypeRequireAmount())
                {
                    m_Response = ResponseType.Cancelled;
                    m_sResponseText = "The charge amount must be greater than 0.";
                }
                else
                {
                    // IsUsingHostedPage is cleared so GetUrlGateway picks the transactions
                    // endpoint, not the pay page.
                    this.IsUsingHostedPage = false;
                    this.FullResponse = PostWebRequest(GetUrlGateway(), GetParameters());
                    // A failed post leaves the status Error with its message, and nothing to parse.
                    if (this.FullResponse == null)
                        return;
                }
            }
            // Values are used as received, without URL decoding, except customer_receipt. An extra
            // "=" inside a value is dropped, and the characters after it still join the value.
            if (!string.IsNullOrWhiteSpace(this.FullResponse))
            {
                Log("Response...");
                Log(this.FullResponse);

                string sArg = "";//handle overwriting values, arguments should not overlap and be the same name
                string sValue = "";
                char cLastChar = Convert.ToChar("&");
                string Expire_Month = "";

                foreach (char c in this.FullResponse)
                {
                    if (c == Convert.ToChar("&") || c == Convert.ToChar("="))
                    {
                        cLastChar = c;//remember the last delimiter
                        if (c == Convert.ToChar("&"))
                        {
                            if (!string.IsNullOrEmpty(sArg) && !string.IsNullOrEmpty(sValue))
                            {

                                // The original_response tags are tracked apart from response_code.
                                // When either is present, they decide the final status below.
                                if (sArg == "original_response_code" || sArg == "original_response_code_text")
                                {
                                    GotOriginalTag = true;
                                    if (sArg == "original_response_code")
                                        ResponseOriginal = GetResponseType(sValue);
                                    if (sArg == "original_response_code_text")
                                        OriginalResponseText = sValue;
                                }
                                if (sArg == "response_code")
                                    ResponseNew = GetResponseType(sValue);
                                if (sArg == "response_code_text")
                                    ResponseText = sValue;

                                // Month and year can arrive in either order. The first is held,
                                // and the second completes ExpDate as month then year. Month 07
                                // and year 27 give "0727" in both orders, because a late month is
                                // put in front.
                                if (sArg == "expire_month")
                                {
                                    if (Expire_Month.Length == 0)
                                        Expire_Month = sValue;
                                    else
                                    {
                                        Expire_Month = sValue + Expire_Month;
                                        this.m_creditCard.ExpDate = Expire_Month;
                                    }
                                }
                                // The gateway's own receipt is URL-decoded. When present, it stops
                                // the local receipt from being built below.
                                if (sArg == "customer_receipt")
                                    this.m_creditCard.ReceiptInfo = System.Web.HttpUtility.UrlDecode(sValue);
                                if (sArg == "billing_zip_code")
                                    this.m_creditCard.Zip = sValue;
                                if (sArg == "billing_address_1")
                                    this.m_creditCard.Address = sValue;
                                if (sArg == "card_brand")
                                    this.m_creditCard.CardTypeFromDevice = GetCardType(sValue);
                                if (sArg == "expire_year")
                                {
                                    if (Expire_Month.Length == 0)
                                        Expire_Month = sValue;
                                    else
                                    {
                                        Expire_Month = Expire_Month + sValue;
                                        this.m_creditCard.ExpDate = Expire_Month;
                                    }
                                }
                                if (sArg == "credit_card_verification_response")
                                    m_CvvResponse = GetCvvResponse(sValue);
                                if (sArg == "avs_code")
                                    this.m_AvsResult = GetAvsResult(sValue);
                                if (sArg == "order_id")
                                    OrderId = Convert.ToInt32(sValue);
                                if (sArg == "span")
                                    m_creditCard.LastFour = sValue;
                                // The authorized amount is used only when the text
                                // "captured_amount" appears nowhere in the reply. A reply carrying
                                // both always ends with the captured amount in Amount.
                                if (sArg == "original_authorized_amount" && FullResponse.Contains("captured_amount") == false && !string.IsNullOrEmpty(sValue))//the captured amount wins when present
                                    this.Amount = Convert.ToDecimal(sValue, System.Globalization.CultureInfo.InvariantCulture);
                                if (sArg == "captured_amount" && !string.IsNullOrEmpty(sValue))
                                    this.Amount = Convert.ToDecimal(sValue, System.Globalization.CultureInfo.InvariantCulture);
                                if (sArg == "bill_first_name")
                                    m_creditCard.FirstName = sValue;
                                if (sArg == "bill_last_name")
                                    m_creditCard.LastName = sValue;
                                // The masked account starts as the leading digits plus "..." and
                                // gets the last four appended after parsing. For example, bin 1234
                                // and span 5678 give "1234...5678".
                                if (sArg == "bin")
                                {
                                    m_creditCard.FirstFour = sValue;
                                    this.m_creditCard.Account = sValue + "...";//the last four digits are appended below to build the masked account
                                }
                                // A payer identifier in the reply is kept on both the card and the
                                // processor, so later token charges on this instance post
                                // directly.
                                if (sArg == "payer_identifier")
                                    this.m_creditCard.PayerIdentifierToken = this.PayerIdentifier = sValue;
                                if (sArg == "bank_approval_code")
                                    this.m_sApprovalCode = sValue;
                                // The gateway's receipt transaction ID becomes TransId.
                                if (sArg == "receipt_transaction_id")
                                    this.TransId = sValue;

                            }
                            sArg = "";
                            sValue = "";
                        }
                    }
                    else
                    {
                        if (cLastChar == Convert.ToChar("&"))
                            sArg += c.ToString();
                        if (cLastChar == Convert.ToChar("="))
                            sValue += c.ToString();
                    }
                }
            }
            int cnt = 0;
            string fname = string.Empty;
            string lname = string.Empty;
            bool found = false;
            //split the first name at the next capital letter when no last name is available
            if (!string.IsNullOrEmpty(m_creditCard.FirstName) && string.IsNullOrEmpty(m_creditCard.LastName))
            {
                foreach (char s in m_creditCard.FirstName)
                {
                    if (cnt != 0)
                    {
                        if (Char.IsUpper(s))
                            found = true;

                        if (!found)
                            fname += s.ToString();

                        else
                            lname += s.ToString();
                    }
                    else
                    {
                        fname += s.ToString();
                    }
                    cnt++;
                }
                m_creditCard.FirstName = fname;
                m_creditCard.LastName = lname;
            }
            // The original response tags take priority over response_code and its text when either
            // was seen. Otherwise the plain response_code sets the status, and Error remains when
            // neither arrived.
            if (GotOriginalTag)
            {
                m_Response = ResponseOriginal;
                m_sResponseText = OriginalResponseText;
            }
            else
            {
                m_Response = ResponseNew;
                m_sResponseText = ResponseText;
            }
            // The display name and customerName both come from the split first and last names,
            // trimmed so a missing part leaves no stray space.
            this.m_creditCard.Name = this.customerName = (m_creditCard.FirstName + " " + m_creditCard.LastName).Trim();

            // The last four digits are appended after parsing, completing the masked form started
            // by the bin field. With no bin in the reply, they are appended to whatever Account
            // already held.
            this.m_creditCard.Account += m_creditCard.LastFour;

            // The local receipt is built only when ReceiptInfo is still empty after parsing, so a
            // gateway customer_receipt is kept as sent.
            if (string.IsNullOrEmpty(m_creditCard.ReceiptInfo))//build up our own receipt data
            {
                if (OrderId > 0)
                    m_creditCard.ReceiptInfo += "Order ID: " + OrderId + System.Environment.NewLine;
                // The charge type picks the receipt label. A hosted page return was switched to
                // CREDIT_CARD_QUERY_PAYMENT above, so it prints as Sale. Debit, ACH credit and the
                // other query types print as Other.
                switch (ChargeType)
                {
                    case EnumChargeType.CREDIT_CARD_AUTH:
                        m_creditCard.ReceiptInfo += "Trans Type: Authorization" + System.Environment.NewLine;
                        break;
                    case EnumChargeType.CREDIT_CARD_CREDIT:
                        m_creditCard.ReceiptInfo += "Trans Type: Refund" + System.Environment.NewLine;
                        break;
                    case EnumChargeType.CREDIT_CARD_VOID:
                        m_creditCard.ReceiptInfo += "Trans Type: Void" + System.Environment.NewLine;
                        break;
                    case EnumChargeType.CREDIT_CARD_SALE:
                    case EnumChargeType.CREDIT_CARD_FORCE_SALE:
                    case EnumChargeType.CREDIT_CARD_QUERY_PAYMENT:
                        m_creditCard.ReceiptInfo += "Trans Type: Sale" + System.Environment.NewLine;
                        break;
                    case EnumChargeType.ACH_DEBIT:
                        m_creditCard.ReceiptInfo += "Trans Type: ACH Debit" + System.Environment.NewLine;
                        break;
                    default:
                        m_creditCard.ReceiptInfo += "Trans Type: Other" + System.Environment.NewLine;
                        break;
                }
                // The server's local clock and culture format this timestamp. It is not taken from
                // the gateway reply.
                m_creditCard.ReceiptInfo += "Date/Time: " + System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToLongTimeString() + System.Environment.NewLine;
                m_creditCard.ReceiptInfo += "Card Type: " + m_creditCard.CardType(m_creditCard.CardTypeFromDevice) + System.Environment.NewLine;
                if (!string.IsNullOrEmpty(m_creditCard.LastFour))
                    m_creditCard.ReceiptInfo += "Card Number: ..." + m_creditCard.LastFour + System.Environment.NewLine;
                if (m_creditCard.ExpDate != null && m_creditCard.CardTypeFromDevice != CardType.MasterCard && m_creditCard.CardTypeFromDevice != CardType.Visa && !string.IsNullOrEmpty(m_creditCard.ExpDate)) //MasterCard and Visa receipts leave out the expiration date
                    m_creditCard.ReceiptInfo += "Card Exp.: " + m_creditCard.ExpDate + System.Environment.NewLine;
                // The status line reflects m_Response as finally chosen above, so a gateway
                // receipt is never changed here.
                switch (m_Response)
                {
                    case ResponseType.Approved:
                        m_creditCard.ReceiptInfo += "Approval Status: Approved" + System.Environment.NewLine;
                        break;
                    case ResponseType.Cancelled:
                        m_creditCard.ReceiptInfo += "Approval Status: Cancelled" + System.Environment.NewLine;
                        break;
                    case ResponseType.Declined:
                        m_creditCard.ReceiptInfo += "Approval Status: Declined" + System.Environment.NewLine;
                        break;
                    case ResponseType.Pending:
                        m_creditCard.ReceiptInfo += "Approval Status: Pending" + System.Environment.NewLine;
                        break;
                    case ResponseType.Settled:
                        m_creditCard.ReceiptInfo += "Approval Status: Settled" + System.Environment.NewLine;
                        break;
                    default:
                        m_creditCard.ReceiptInfo += "Approval Status: Error" + System.Environment.NewLine;
                        break;
                }
                if (!string.IsNullOrEmpty(this.m_sApprovalCode))
                {
                    m_creditCard.ReceiptInfo += "Approval Code: " + m_sApprovalCode + System.Environment.NewLine;
                }
            }

            // The header is added to both the gateway's receipt and the local one. Because the
            // header comes first, a "Total Amount" label is always found past index 0, and
            // everything from it onward is cut.
            m_creditCard.ReceiptInfo = "Credit Card Details:" + System.Environment.NewLine + m_creditCard.ReceiptInfo;
            if (m_creditCard.ReceiptInfo.IndexOf("Total Amount") > 0)
                m_creditCard.ReceiptInfo = m_creditCard.ReceiptInfo.Substring(0, m_creditCard.ReceiptInfo.IndexOf("Total Amount"));

            // An ACH debit copies the finished receipt onto the check object, so either object
            // shows the same text.
            if (ChargeType == EnumChargeType.ACH_DEBIT)
            {
                m_checks.ReceiptInfo = m_creditCard.ReceiptInfo;
            }
        }
    }
}
