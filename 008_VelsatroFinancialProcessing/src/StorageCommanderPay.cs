using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using FullsteamPayJson;
using Newtonsoft.Json;

namespace Velsatro.Financial.Processing
{
    /// <summary>
    /// Our implementation of SC Pay (Fullsteam). With IsUsingDevice the card is read, charged or
    /// tokenized on the merchant's terminal (SetAuthenticationData's terminal id); otherwise the sale
    /// charges the stored token in PayerIdentifier. Bank accounts are tokenized from m_checks and
    /// debited through their token. Every call carries the Username and Password headers (appSettings
    /// Fullsteam.Username and Fullsteam.Password) and the merchant id in the Merchant header.
    /// </summary>
    public class StorageCommanderPay : ProcessorBase, IWelcome
    {
        /// <summary>
        /// Why an ACH debit is made, sent with the debit as its number.
        /// </summary>
        public enum AchEntryContext
        {
            /// <summary>
            /// Sent as its number. AchRequest leaves None out of the body entirely.
            /// </summary>
            None = 0,
            ProcessRecurringTransactions = 1
        }

        private const string UrlLive = "https://api.fullsteampay.net/";
        private const string UrlDebug = "https://api-ext.fullsteampay.net/";

        private string _baseUrl;
        /// <summary>
        /// Stays 0 unless the two-argument SetAuthenticationData runs. IsTerminalReady refuses 0 or
        /// less.
        /// </summary>
        private long TerminalId;

        /// <summary>
        /// Sent as Accept-Language on every call; a blank value sends no header.
        /// </summary>
        public string LanguagePreferenceMerchant = "en-US";
        public bool AllowDuplicateTransactions = false;
        public bool IsCvvPromptDisabled = false;
        public bool IsManualEntryRequired = false;
        public bool IsUsingDevice = false;
        public AchEntryContext achEntryContext = AchEntryContext.None;

        public StorageCommanderPay()
        {
            m_debitCard = new DebitCard();
            m_creditCard = new CreditCard();
            m_checks = new Check();

            // With UseMPD true, a terminal sale asks for a token back (ReturnToken).
            UseMPD = true;
            Merchant = string.Empty;
            Manual = false;
            cardholderPresent = true;
            bRecurringCharge = false;
        }

        public override ChargeEngine Processor
        {
            get { return ChargeEngine.StorageCommanderPay; }
        }

        /// <summary>
        /// The gateway's address: the live or the test host by IsDebug (or the appSetting Fullsteam.Url's host), unless set.
        /// </summary>
        public string BaseUrl
        {
            // Evaluated on each read while no address is set, so IsDebug and the appSetting take
            // effect when they change. Setting null returns to this.
            get { return _baseUrl ?? GatewayUrl("Fullsteam.Url", IsDebug ? UrlDebug : UrlLive); }
            set { _baseUrl = value; }
        }

        public void SetAuthenticationData(string merchantId)
        {
            Merchant = merchantId;
        }

        public void SetAuthenticationData(string merchantId, int terminalId)
        {
            Merchant = merchantId;
            TerminalId = terminalId;
        }

        public override void SendSaleRequest()
        {
            Log("SendSaleRequest start");

            // Checked before the terminal or token path, so Amount 0 ends in Error with no call
            // made.
            if (Amount <= 0)
            {
                SetError("The sale amount must be greater than 0.");
                return;
            }

            string reply;
            if (IsUsingDevice)
            {
                if (!IsTerminalReady())
                {
                    return;
                }

                // Manual entry on the terminal is off unless IsManualEntryRequired is true.
                reply = Post("api/terminal/charge", new TerminalChargeRequest
                {
                    TerminalId = TerminalId,
                    TotalAmount = Amount,
                    RequestId = OrderId.ToString(CultureInfo.InvariantCulture),
                    BillingInformation = GetBillingInformation(),
                    DisableDuplicateDetection = AllowDuplicateTransactions,
                    DisableCvvPrompt = IsCvvPromptDisabled,
                    DisableManualEntry = !IsManualEntryRequired,
                    ReturnToken = UseMPD
                });
            }
            else
            {
                if (string.IsNullOrWhiteSpace(PayerIdentifier))
                {
                    SetError("There is no card token to charge.");
                    return;
                }

                reply = Post("api/token/charge", new TokenChargeRequest
                {
                    Token = PayerIdentifier,
                    TotalAmount = Amount,
                    RequestId = OrderId.ToString(CultureInfo.InvariantCulture),
                    DisableDuplicateDetection = AllowDuplicateTransactions
                });
            }

            // A null reply means Post already set the Error, which ReadChargeResponse then leaves
            // in place.
            ReadChargeResponse(reply);
            Log("SendSaleRequest end: " + m_Response.ToString());
        }

        /// <summary>
        /// Voids the charge named by TransId (the transaction id its reply gave), for Amount when one
        /// is set; the reply is read as a charge's.
        /// </summary>
        public override void VoidTransactionRequest()
        {
            Log("VoidTransactionRequest start");

            long transactionId;
            // TransId must be whole-number text such as "123456". Empty or "abc" ends in Error
            // with no call made.
            if (!long.TryParse(TransId, NumberStyles.Integer, CultureInfo.InvariantCulture, out transactionId))
            {
                SetError("There is no transaction id to void.");
                return;
            }

            string reply = Post("api/transaction/void", new VoidRequest
            {
                TransactionId = transactionId,
                TotalAmount = Amount > 0 ? Amount : (decimal?)null
            });

            ReadChargeResponse(reply);
            Log("VoidTransactionRequest end: " + m_Response.ToString());
        }

        /// <summary>
        /// Debits the bank account behind PayerIdentifier; an account without a token is tokenized
        /// from m_checks first.
        /// </summary>
        public override void AchRequest()
        {
            Log("AchRequest start");

            if (Amount <= 0)
            {
                SetError("The debit amount must be greater than 0.");
                return;
            }

            if (string.IsNullOrWhiteSpace(PayerIdentifier))
            {
                // Reading the token's reply sets Amount to its approved amount (nothing), so the
                // debit's amount is kept across it.
                decimal amount = Amount;
                GenerateToken();
                Amount = amount;
                // GenerateToken clears PayerIdentifier first and sets Error on each failure. An
                // empty token here means the debit stops with that error.
                if (string.IsNullOrWhiteSpace(PayerIdentifier))
                {
                    return;
                }
            }

            // The debit goes through the same token charge endpoint as a card sale.
            string reply = Post("api/token/charge", new TokenChargeRequest
            {
                Token = PayerIdentifier,
                TotalAmount = Amount,
                RequestId = OrderId.ToString(CultureInfo.InvariantCulture),
                DisableDuplicateDetection = AllowDuplicateTransactions,
                AchEntryContext = achEntryContext == AchEntryContext.None ? (long?)null : (long)achEntryContext
            });

            ReadChargeResponse(reply);
            Log("AchRequest end: " + m_Response.ToString());
        }

        /// <summary>
        /// Stores the card read on the terminal (IsUsingDevice) or the bank account in m_checks and
        /// puts the token in PayerIdentifier.
        /// </summary>
        public void GenerateToken()
        {
            Log("GenerateToken start");
            // Cleared first so a failed call never leaves an earlier token behind; AchRequest
            // tests it for success.
            PayerIdentifier = string.Empty;

            string reply;
            if (IsUsingDevice)
            {
                if (!IsTerminalReady())
                {
                    return;
                }

                reply = Post("api/terminal/token", new TerminalTokenRequest
                {
                    TerminalId = TerminalId,
                    BillingInformation = GetBillingInformation(),
                    DisableManualEntry = !IsManualEntryRequired,
                    PerformAccountVerification = true,
                    CustomerId = OrderId > 0 ? OrderId.ToString(CultureInfo.InvariantCulture) : null
                });
            }
            else if (m_checks != null && !string.IsNullOrWhiteSpace(m_checks.m_AccountNumber) && !string.IsNullOrWhiteSpace(m_checks.m_RoutingNumber))
            {
                // Reached only without the device and with both account and routing numbers
                // non-blank. The device path takes precedence.
                reply = Post("api/token/ach", new AchTokenRequest
                {
                    RoutingNumber = m_checks.m_RoutingNumber,
                    AccountNumber = m_checks.m_AccountNumber,
                    BankAccountType = (long)m_checks.m_AccountType,
                    BillingInformation = new Information
                    {
                        FirstName = m_checks.m_FirstName,
                        LastName = m_checks.m_LastName,
                        BusinessName = m_checks.m_AccountClass == AccountClass.Business ? m_checks.m_CompanyName : null
                    }
                });
            }
            else
            {
                SetError("There is no card reader or bank account to tokenize.");
                return;
            }

            ReadChargeResponse(reply);
            // An approval without a token becomes Error, so Approved here always comes with
            // PayerIdentifier set.
            if (m_Response == ResponseType.Approved && string.IsNullOrWhiteSpace(PayerIdentifier))
            {
                SetError("The gateway returned no token.");
            }
            Log("GenerateToken end: " + m_Response.ToString());
        }

        /// <summary>
        /// Returns the portal's single sign-on link for the user, or an empty string (with the
        /// reason in m_sResponseText).
        /// </summary>
        public string GetSsoUrl(List<string> merchantIds, string firstName, string lastName, string email, string phone, string userId, List<long> roles)
        {
            string reply = Post("api/sso", new SsoRequest
            {
                MerchantIds = merchantIds,
                FirstName = firstName,
                LastName = lastName,
                Email = email,
                Phone = phone,
                UserId = userId,
                Roles = roles
            });
            // Post has already set Error and its text.
            if (reply == null)
            {
                return string.Empty;
            }

            try
            {
                SsoResponse response = SsoResponse.FromJson(reply);
                // A null IsSuccessful counts as failure.
                if (response != null && response.IsSuccessful == true && !string.IsNullOrWhiteSpace(response.SsoUrl))
                {
                    // Only m_Response is set on success; m_sResponseText keeps whatever it held.
                    m_Response = ResponseType.Approved;
                    return response.SsoUrl;
                }
                SetError(GetMessages(response == null ? null : response.ResponseDetails) ?? "The portal returned no sign-on link.");
            }
            catch (JsonException ex)
            {
                Log(ex.ToString());
                SetError("The reply from SC Pay could not be read.");
            }
            return string.Empty;
        }

        private bool IsTerminalReady()
        {
            if (TerminalId <= 0)
            {
                SetError("A terminal id is required to use the terminal.");
                return false;
            }
            // m_creditCard must be set, which the constructor does. Name, ZIP and address must all
            // be non-blank before any terminal call.
            if (string.IsNullOrWhiteSpace(m_creditCard.Name) || string.IsNullOrWhiteSpace(m_creditCard.Zip) || string.IsNullOrWhiteSpace(m_creditCard.Address))
            {
                SetError("The name on card, ZIP code and address are required.");
                return false;
            }
            return true;
        }

        private Information GetBillingInformation()
        {
            return new Information
            {
                NameOnAccount = m_creditCard.Name,
                FirstName = string.IsNullOrWhiteSpace(m_creditCard.FirstName) ? null : m_creditCard.FirstName,
                LastName = string.IsNullOrWhiteSpace(m_creditCard.LastName) ? null : m_creditCard.LastName,
                Address1 = m_creditCard.Address,
                Zip = m_creditCard.Zip
            };
        }

        /// <summary>
        /// Sends the body as JSON and returns the reply's text, also for an error status; null when
        /// nothing came back (m_Response is then Error).
        /// </summary>
        private string Post(string path, object body)
        {
            try
            {
                SetSecurity();
                string url = BaseUrl.TrimEnd('/') + "/" + path;
                Log("POST " + url);

                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/json";
                request.Accept = "application/json";
                // A missing appSetting sends an empty header value rather than none.
                request.Headers.Add("Username", ConfigurationManager.AppSettings["Fullsteam.Username"] ?? string.Empty);
                request.Headers.Add("Password", ConfigurationManager.AppSettings["Fullsteam.Password"] ?? string.Empty);
                request.Headers.Add("Merchant", Merchant ?? string.Empty);
                if (!string.IsNullOrWhiteSpace(LanguagePreferenceMerchant))
                {
                    request.Headers.Add(HttpRequestHeader.AcceptLanguage, LanguagePreferenceMerchant);
                }

                // Unset request fields are dropped, since every property ignores null.
                byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body, Converter.Settings));
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }

                WebResponse response;
                try
                {
                    // GetResponse throws WebException on an error status. Taking wex.Response lets
                    // the gateway's error body be read as a reply. Without a response, e.g. a
                    // timeout, the outer catch handles it.
                    response = request.GetResponse();
                }
                catch (WebException wex) when (wex.Response != null)
                {
                    response = wex.Response;
                }

                string reply;
                using (response)
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    reply = reader.ReadToEnd();
                }
                Log("Reply: " + reply);
                // Both exits restore the protocol saved by SetSecurity.
                UnsetSecurity();
                return reply;
            }
            catch (Exception ex)
            {
                UnsetSecurity();
                Log(ex.ToString());
                SetError("Error while connecting to SC Pay: " + ex.Message);
                // Callers treat null as already reported and set nothing further.
                return null;
            }
        }

        /// <summary>
        /// Reads a charge or token reply into the result fields and the card.
        /// </summary>
        private void ReadChargeResponse(string reply)
        {
            if (reply == null)
            {
                return;
            }

            TerminalChargeResponse response;
            try
            {
                // The text "null" gives a null response, which is reported the same as unreadable
                // JSON.
                response = TerminalChargeResponse.FromJson(reply);
            }
            catch (JsonException ex)
            {
                Log(ex.ToString());
                response = null;
            }
            if (response == null)
            {
                SetError("The reply from SC Pay could not be read.");
                return;
            }

            GatewayResponseIssuerResponseDetails issuer = response.IssuerResponseDetails;
            // Approved needs IsSuccessful true. A failure carrying an issuer response code is
            // Declined; any other failure is Error.
            if (response.IsSuccessful == true)
            {
                m_Response = ResponseType.Approved;
            }
            else if (issuer != null && !string.IsNullOrEmpty(issuer.IssuerResponseCode))
            {
                m_Response = ResponseType.Declined;
            }
            else
            {
                m_Response = ResponseType.Error;
            }

            // Issuer description comes first, then the joined response details, then the fallback.
            // If every detail message is blank the join gives "", not null, so the fallback is
            // skipped.
            m_sResponseText = (issuer != null && !string.IsNullOrWhiteSpace(issuer.IssuerResponseDescription) ? issuer.IssuerResponseDescription : GetMessages(response.ResponseDetails))
                ?? (m_Response == ResponseType.Approved ? "APPROVED" : "The transaction was not completed.");

            if (response.TransactionId != null)
            {
                // Kept from earlier when no transaction id comes back; VoidTransactionRequest
                // reads it.
                TransId = response.TransactionId.Value.ToString(CultureInfo.InvariantCulture);
            }
            if (!string.IsNullOrWhiteSpace(response.Token))
            {
                // The token goes to both PayerIdentifier and the card.
                PayerIdentifier = m_creditCard.PayerIdentifierToken = response.Token;
            }

            if (issuer != null)
            {
                // Set only when issuer details come back; a null AuthCode then replaces the
                // earlier approval code.
                m_sApprovalCode = issuer.AuthCode;
                m_AvsResult = GetAvsResult(issuer.AvsResponseCode);
                m_CvvResponse = GetCvvResponse(issuer.CvvResponseCode);
            }

            decimal approved;
            // Amount becomes the approved total, e.g. "40.00" on a 50.00 sale leaves 40.00. A
            // missing or unreadable total leaves Amount as it was.
            if (response.AmountDetails != null && decimal.TryParse(response.AmountDetails.ApprovedTotalAmount, NumberStyles.Number, CultureInfo.InvariantCulture, out approved))
            {
                Amount = approved;
            }

            TerminalChargeResponseAccountDetails account = response.AccountDetails;
            if (account != null)
            {
                if (!string.IsNullOrEmpty(account.CardBin))
                {
                    m_creditCard.FirstFour = account.CardBin;
                }
                if (!string.IsNullOrEmpty(account.PaymentAccountLast4))
                {
                    m_creditCard.LastFour = SecurePrimaryAccountNumber = account.PaymentAccountLast4;
                }
                if (!string.IsNullOrEmpty(account.NameOnAccount))
                {
                    m_creditCard.Name = account.NameOnAccount;
                }
                if (account.ExpirationMonth != null && account.ExpirationYear != null)
                {
                    // Month and year are cut to two digits each as MMYY: month 7, year 2027 gives
                    // "0727".
                    m_creditCard.ExpDate = (account.ExpirationMonth.Value % 100).ToString("00") + (account.ExpirationYear.Value % 100).ToString("00");
                }
                // 1 to 4 map to these brands; null leaves the card type as it was; any other
                // number is Unknown.
                switch (account.PaymentMethod)
                {
                    case 1: m_creditCard.CardTypeFromDevice = CardType.Visa; break;
                    case 2: m_creditCard.CardTypeFromDevice = CardType.MasterCard; break;
                    case 3: m_creditCard.CardTypeFromDevice = CardType.Discover; break;
                    case 4: m_creditCard.CardTypeFromDevice = CardType.AmericanExpress; break;
                    case null: break;
                    default: m_creditCard.CardTypeFromDevice = CardType.Unknown; break;
                }
            }

            if (response.EmvDetails != null)
            {
                // A null EMV field shows as empty text in its line.
                m_creditCard.ReceiptInfo = "AID: " + response.EmvDetails.EmvApplicationIdentifier + Environment.NewLine
                    + "Application: " + response.EmvDetails.EmvApplicationName + Environment.NewLine
                    + "Cryptogram: " + response.EmvDetails.EmvCryptogramType + " " + response.EmvDetails.EmvCryptogramValue + Environment.NewLine
                    + "Verification: " + response.EmvDetails.EmvVerificationType;
            }
        }

        private static string GetMessages(List<ResponseDetail> details)
        {
            if (details == null || details.Count == 0)
            {
                return null;
            }
            // Per detail, MerchantMessage is preferred over Message; blank ones are dropped and
            // the rest joined with spaces.
            return string.Join(" ", details.Select(d => d.MerchantMessage ?? d.Message).Where(m => !string.IsNullOrWhiteSpace(m)));
        }

        private void SetError(string message)
        {
            // Overwrites any earlier result; callers return right after it.
            m_Response = ResponseType.Error;
            m_sResponseText = message;
            Log(message);
        }

        private AvsResultType GetAvsResult(string avs)
        {
            // Only a single-letter code is mapped. Null, empty or longer codes give None; an
            // unlisted letter gives Error.
            if (string.IsNullOrEmpty(avs) || avs.Length != 1)
            {
                return AvsResultType.None;
            }
            switch (avs[0])
            {
                case 'D': case 'M': case 'X': case 'Y': return AvsResultType.MatchBoth;
                case 'A': case 'B': return AvsResultType.MatchAddr;
                case 'P': case 'W': case 'Z': return AvsResultType.MatchZip;
                case 'C': case 'I': case 'N': return AvsResultType.NoMatch;
                case 'G': case 'U': return AvsResultType.Unavailable;
                case 'S': return AvsResultType.NotSupported;
                default: return AvsResultType.Error;
            }
        }

        private CvvResultType GetCvvResponse(string cvv)
        {
            // Only a single-letter code is mapped. Null, empty or longer codes give None; an
            // unlisted letter gives UnknownResponse.
            if (string.IsNullOrEmpty(cvv) || cvv.Length != 1)
            {
                return CvvResultType.None;
            }
            switch (cvv[0])
            {
                case 'M': case 'Y': return CvvResultType.Match;
                case 'N': return CvvResultType.Mismatch;
                case 'P': return CvvResultType.NotProcessed;
                case 'S': return CvvResultType.NotPresent;
                case 'U': return CvvResultType.NotCertified;
                default: return CvvResultType.UnknownResponse;
            }
        }
    }
}
