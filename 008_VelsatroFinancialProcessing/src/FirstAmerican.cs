/*
 * Runs card and ACH payments two ways: through a WCF gateway client built by GetClient, and
 * through a card-reading device reached over a WebSocket. Card-on-file sales and auths check the
 * amount and turn a 16-digit device token into a vault key (CheckForDeviceToken, GenerateToken).
 * QueryVaultKey then confirms the key before the gateway call, and the result is copied into the
 * base-class response fields. Device transactions serialize a request object, reshape it with
 * FormatJson and send it, then block in VerifyDeviceIsDone. The wait ends when the socket's event
 * handlers or ProcessOnMessage set TransactionOnDeviceIsDone. Hosted-page payments use
 * GetHostedUrl to build the page address and ProcessResponse to parse the returned query string.
 * The constructor must configure the socket before any connect, and most methods share
 * PayerIdentifier, m_creditCard and the response fields as mutable state.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web;
using WebSocketSharp;
using ErrorEventArgs = WebSocketSharp.ErrorEventArgs;
using CloseEventArgs = WebSocketSharp.CloseEventArgs;

namespace Velsatro.Financial.Processing
{
    /// <summary>
    /// Implements the ProcessorBase request hooks (AchRequest, AuthOnlyRequest, SendSaleRequest,
    /// VoidTransactionRequest, ProcessResponse). Callers read results from the inherited fields
    /// m_Response, m_sResponseText, m_sApprovalCode, TransId and OrderId after each call returns.
    /// </summary>
    public class FirstAmerican : ProcessorBase, IWelcome
    {
        private WebSocket ws = null;
        private static UTF8Encoding encoding = new UTF8Encoding();

        /// <summary>
        /// Substituted into the {Port} placeholder of host by the Configure operation; a value of 0
        /// is replaced by 9999 there.
        /// </summary>
        private ushort Port = 9999;
        /// <summary>
        /// When non-empty, GenerateToken sends this value as creditCardCryptogram instead of a
        /// token, unless a card number with at least 13 digits is known. Reset clears it.
        /// </summary>
        public string Cryptogram = string.Empty;
        /// <summary>
        /// Reader mode sent in the EnableCardReader request: AuthOnlyRequest and SendSaleRequest
        /// set "H" when IsKeyed is true and "MS" otherwise, and Reset restores "MS".
        /// </summary>
        private string Readers = "MS";
        /// <summary>
        /// Text shown by the device, switched together with Readers so that the two always describe
        /// the same entry mode.
        /// </summary>
        private string Prompt = "Please Tap, Insert or Swipe";
        /// <summary>
        /// Template for the device socket address. Configure replaces {Port} in place and then
        /// passes the result to GatewayUrl with a setting name, keeping whatever string comes back.
        /// A second Configure would find no placeholder left, so the port is fixed once per
        /// instance.
        /// </summary>
        private string host = @"wss://secure.wsstxn.com:{Port}";
        /// <summary>
        /// Chooses keyed entry on the device; it only affects the Readers and Prompt values of the
        /// next device request.
        /// </summary>
        public bool IsKeyed = false;
        /// <summary>
        /// Selects the device path in AuthOnlyRequest and SendSaleRequest; when false they charge
        /// the vault key in PayerIdentifier through the gateway client. VoidTransactionRequest only
        /// sends anything when this is false.
        /// </summary>
        public bool IsUsingDevice = false;
        /// <summary>
        /// Only Reset touches this flag in this class.
        /// </summary>
        public bool IsUsingHostedPage = false;
        /// <summary>
        /// Two-character parts filled by SetExpirationDate from m_creditCard.ExpDate and sent to
        /// the vault by GenerateToken; GenerateToken only derives them when both are empty.
        /// </summary>
        private string ExpMonth = string.Empty;
        private string ExpYear = string.Empty;
        /// <summary>
        /// Filled from the Token of an approved device AuthorizationResponse. GenerateToken prefers
        /// it over PayerIdentifier when choosing what to vault, and it stays set until Reset.
        /// </summary>
        private string OneTimeToken = string.Empty;
        /// <summary>
        /// Created in SetTimer. It is enabled by OnOpen and after each handled frame, and disabled
        /// by OnClose, OnError, ConnectionClose and while a frame is being handled.
        /// </summary>
        private System.Timers.Timer pingTimer;
        /// <summary>
        /// Completion flag shared between the calling thread and the WebSocket event handlers.
        /// SendMessage, ConnectionOpen and ConnectionClose set it false before starting work, and
        /// VerifyDeviceIsDone polls until OnOpen, OnClose, OnError or ProcessOnMessage sets it
        /// true, or until the timeout runs out. While it is true ProcessOnMessage drops incoming
        /// frames and PingWebSocket is allowed to check the socket.
        /// </summary>
        private bool TransactionOnDeviceIsDone = true;
        public bool IsLoggingDetailed = true;
        /// <summary>
        /// Static, so every instance shares it; it is set from the STIN of device authorization
        /// replies. Reset on any instance clears it for all of them.
        /// </summary>
        public static string LastAuthResponseStin = "";

        /// <summary>
        /// Set true only by the OnOpen handler and false by OnClose and OnError. ConnectionOpen,
        /// PingWebSocket and SendMessage all gate on it.
        /// </summary>
        private bool IsConnectedToTheWebSocketServer = false;
        /// <summary>
        /// SendMessage refuses to send unless this is true or the caller passes
        /// IgnoreDeviceAttachedError. The sale, auth and cancel paths set it true before sending,
        /// and a TerminalStatus reply that reports the device missing sets it false.
        /// </summary>
        private bool IsDeviceAttached = false;
        /// <summary>
        /// Marks a pending GetStatus, so that only a TerminalStatus arriving for that request ends
        /// the wait; it is cleared when that reply is handled.
        /// </summary>
        private bool IsGetStatusRequest = false;
        /// <summary>
        /// Sent as merchantKey (in its default string form) in every gateway input. GetHostedUrl
        /// returns an empty string while it is Guid.Empty.
        /// </summary>
        private Guid CredentialsGatewayId = Guid.Empty;
        private string CredentialsProcessorId = string.Empty;

        /// <summary>
        /// Only the seven-argument SetAuthenticationData fills this; AchRequest fails with an Error
        /// while it is blank, and every ACH gateway call uses it as processorId.
        /// </summary>
        private string CredentialsProcessorIdAch = string.Empty;

        private string CredentialsTerminalId = string.Empty;
        private string CredentialsTransactionCenterId = string.Empty;
        private string CredentialsBankId = string.Empty;

        /// <summary>
        /// Set true only when QueryVaultKey finds at least one card record; only Reset sets it back
        /// to false.
        /// </summary>
        private bool QueryVaultKeyResult = false;

        //Construstors
        public FirstAmerican()
        {
            // The field initializer already holds 9999, so this repeats the default before
            // FirstAmericanStart uses Port to build the socket address.
            Port = 9999;
            FirstAmericanStart();
        }

        public FirstAmerican(ushort port)
        {
            // Must be assigned before FirstAmericanStart, because the Configure operation inside
            // it writes Port into host once and for all.
            Port = port;
            FirstAmericanStart();
        }

        //Methods
        private void FirstAmericanStart()
        {
            // Runs once from each constructor. It creates fresh debit, credit and check holders,
            // sets base-class defaults, builds the ping timer and configures the socket without
            // connecting it; the actual connection is opened later by ConnectionOpen.
            SetSecurity();

            m_debitCard = (new DebitCard());
            m_creditCard = (new CreditCard());
            m_checks = (new Check());

            UseMPD = true;
            Merchant = string.Empty;
            Manual = false;
            cardholderPresent = true;
            bRecurringCharge = false;
            IsDebug = false;

            Log("-------------------First American interface started-------------------");
            // pingTimer must exist before the socket handlers wired by Configure, or
            // ConnectionClose, touch it. The timer is therefore created first, and it is not
            // started here.
            SetTimer();
            // Configure only builds the WebSocket object, its TLS and compression settings and its
            // four event handlers. The first device transaction connects through ConnectionOpen
            // because its ping finds no connection.
            WebSocketOperation("Configure");

            UnsetSecurity();
        }

        public override void AchRequest()
        {
            // Debits a bank account through the ACH vault. It checks the amount and the ACH
            // processor ID, makes sure the Personal and Corporate categories exist, and vaults the
            // routing and account numbers when no PayerIdentifier is set. It then calls
            // CreateAchDebitUsing1stPayVault and maps the reply into m_Response, OrderId and
            // TransId.
            Log("AchRequest start");
            SetSecurity();
            //Verify amount
            if (!VerifyAmount())
            {
                UnsetSecurity();
                return;
            }

            // A blank ACH processor ID ends the request with an Error before any gateway call; the
            // six-argument SetAuthenticationData always leaves it blank.
            if (string.IsNullOrWhiteSpace(CredentialsProcessorIdAch))
            {
                UnsetSecurity();
                m_Response = ResponseType.Error;
                m_sResponseText = "Error: The client did not set the ACH processor ID.";
                return;
            }

            try
            {
                //Verify required ACH categories exist
                AchCategoriesVerifyExistance();

                //Generate a vault token if needed
                if (string.IsNullOrWhiteSpace(PayerIdentifier))
                {
                    // Routing and account numbers are only checked when a new ACH vault entry must
                    // be created; an existing PayerIdentifier is used as the vault key without
                    // them.
                    if (string.IsNullOrWhiteSpace(m_checks.m_RoutingNumber))
                    {
                        m_Response = ResponseType.Error;
                        m_sResponseText = "You must supply the check's routing number.";
                        UnsetSecurity();
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(m_checks.m_AccountNumber))
                    {
                        m_Response = ResponseType.Error;
                        m_sResponseText = "You must supply the check's account number.";
                        UnsetSecurity();
                        return;
                    }

                    // GenerateTokenAch writes PayerIdentifier on success and clears it on a
                    // gateway failure or exception. The blank check below is how its outcome is
                    // read, and any error text it gathered stays in m_sResponseText.
                    GenerateTokenAch();

                    if (string.IsNullOrWhiteSpace(PayerIdentifier))
                    {
                        UnsetSecurity();
                        return;
                    }
                }

                var gc = GetClient();
                var gi = new FirstAmericanService.GatewayInput();

                var accountClass = "";

                // The category text must equal one of the two names that
                // AchCategoriesVerifyExistance creates: Business maps to "Corporate" and every
                // other class to "Personal".
                if (m_checks.m_AccountClass == AccountClass.Business)
                {
                    accountClass = "Corporate";
                }
                else
                {
                    accountClass = "Personal";
                }

                Log(Environment.NewLine + "Creating AchDebitOrAchCreditVaultInput..." + Environment.NewLine + "merchantKey=" + CredentialsGatewayId + Environment.NewLine +
                    "&processorId=" + CredentialsProcessorIdAch + Environment.NewLine +
                    "&transactionAmount=" + Convert.ToString(Amount) + Environment.NewLine +
                    "&vaultKey=" + PayerIdentifier + Environment.NewLine +
                    "&categoryText=" + accountClass + Environment.NewLine +
                    "&autoGenerateorderId=false" + Environment.NewLine +
                    "&orderIdIsUnique=true" + Environment.NewLine +
                    "&orderId=" + OrderId);

                // The order ID comes from OrderId as text with autoGenerateorderId false and
                // orderIdIsUnique true; the amount is Amount in its default decimal string form.
                var adod = new FirstAmericanService.AchDebitOrAchCreditVaultInput
                {
                    merchantKey = CredentialsGatewayId.ToString(),
                    processorId = CredentialsProcessorIdAch,
                    transactionAmount = Convert.ToString(Amount),
                    vaultKey = PayerIdentifier,
                    categoryText = accountClass,
                    autoGenerateorderId = false,
                    orderIdIsUnique = true,
                    orderId = OrderId.ToString()
                };

                Log("Calling CreateAchDebitUsing1stPayVault");
                SetSecurity();
                var result = gc.CreateAchDebitUsing1stPayVault(adod);
                UnsetSecurity();
                // The response starts as Error with empty text. A null result, or a failure that
                // is neither isError nor validationHasFailed, therefore ends as Error with no
                // message; this also drops any text the category check left behind.
                m_Response = ResponseType.Error;
                m_sResponseText = string.Empty;

                if (result != null)
                {
                    if (result.isSuccess)
                    {
                        Log("Success");

                        if (result.data != null)
                        {
                            if (result.data.authResponse != null)
                            {
                                // m_Response comes only from authResponse through GetResponseType,
                                // so a success whose data has no authResponse stays Error.
                                m_Response = GetResponseType(result.data.authResponse);
                            }
                            else
                            {
                                Log("Result auth response is null!");
                            }

                            if (result.data.orderId != null)
                            {
                                // The gateway's order ID replaces OrderId. A non-numeric value
                                // makes Convert.ToInt32 throw, which the catch below handles as a
                                // fatal error.
                                OrderId = Convert.ToInt32(result.data.orderId);
                            }
                            else
                            {
                                Log("Result order ID is null!");
                            }

                            if (result.data.referenceNumber != null)
                            {
                                TransId = result.data.referenceNumber;
                            }
                            else
                            {
                                Log("Result reference number is null!");
                            }

                            Log("Finished processing result data.");
                        }
                    }
                    else
                    {
                        if (result.isError)
                        {
                            Log("Is Error");
                            m_Response = ResponseType.Error;
                            AddToResponseText("Error while processing the ACH debit:");

                            // After the heading line, each gateway message is appended on its own
                            // line by AddToResponseText.
                            foreach (string error in result.errorMessages)
                            {
                                AddToResponseText(error);
                            }

                            Log("Finished processing result data.");
                        }

                        if (result.validationHasFailed)
                        {
                            Log("Validation Has Failed");
                            AddToResponseText("Validation failure while processing the ACH debit:");
                            m_Response = ResponseType.Error;

                            // Failures that carry a key are shown as "key: message"; keyless
                            // failures are shown only when they have a message, and empty ones are
                            // skipped.
                            foreach (var failure in result.validationFailures)
                            {
                                if (!string.IsNullOrEmpty(failure.key))
                                {
                                    AddToResponseText(failure.key + ": " + failure.message);
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(failure.message))
                                    {
                                        AddToResponseText(failure.message);
                                    }
                                }
                            }

                            Log("Finished processing result data.");
                        }
                    }
                }
                UnsetSecurity();
            }
            catch (Exception exception)
            {
                UnsetSecurity();
                // HandleException with IsFatal true replaces whatever response was set with a
                // generic Error text and logs the exception.
                HandleException(exception, true);
            }
            Log("AchRequest end");
        }

        public override void AuthOnlyRequest()
        {
            // Authorizes without capture in one of two ways. On the device it sends an
            // EnableCardReader AUTH request and waits for the AuthorizationResponse that
            // ProcessOnMessage handles. For a card on file it calls CreateAuthUsing1stPayVault
            // with the vault key in PayerIdentifier. Either way the outcome is left in the
            // base-class response fields.
            try
            {
                Log("PayerIdentifier: " + PayerIdentifier);
                Log("PayerIdentifierToken:" + m_creditCard.PayerIdentifierToken);

                SetSecurity();

                if (IsLoggingDetailed)
                {
                    Log("Entered AuthOnlyRequest");
                }

                //Verify amount
                if (!VerifyAmount())
                {
                    UnsetSecurity();
                    return;
                }

                if (IsLoggingDetailed)
                {
                    Log("Entered AuthOnlyRequest Try");
                }

                if (IsUsingDevice == true)
                {
                    // Marking the device attached before sending lets SendMessage pass its
                    // attached check; only a TerminalStatus reply that reports the device missing
                    // sets it back to false.
                    IsDeviceAttached = true;

                    // A false ping means no flagged connection, a dead socket, or a failed socket
                    // check. When not connected, ConnectionOpen reconnects and waits; when flagged
                    // connected it only pings up to three more times. A false result from it ends
                    // the request.
                    if (!PingWebSocket())
                    {
                        if (!ConnectionOpen(false))
                        {
                            UnsetSecurity();
                            return;
                        }
                    }

                    //Start processing the device transaction
                    SetTransactionStatus(false);

                    // The chosen reader mode and prompt stay in the fields, so they carry into
                    // later requests until set here again or by Reset.
                    if (IsKeyed)
                    {
                        Readers = "H";
                        Prompt = "Please Enter Card Number";
                    }
                    else
                    {
                        Readers = "MS";
                        Prompt = "Please Tap, Insert or Swipe";
                    }

                    // Merchant, terminal and bank identifiers and OrderId travel in
                    // AdditionalData; cashBack and stin are sent empty. FormatJson later turns
                    // this nested object into an array of one-property objects.
                    FirstAmerican.ClassSaleRequestAdditionalData aData = new FirstAmerican.ClassSaleRequestAdditionalData();
                    aData.mid = Merchant;
                    aData.tid = CredentialsTerminalId;
                    aData.bankId = CredentialsBankId;
                    aData.cashBack = string.Empty;
                    aData.stin = string.Empty;
                    aData.transId = OrderId.ToString();

                    FirstAmerican.ClassSaleRequest Request = new FirstAmerican.ClassSaleRequest();
                    Request.Request = "EnableCardReader";
                    Request.readers = Readers;
                    Request.prompt = Prompt;
                    Request.transactionType = "AUTH";
                    Request.transactionSuperType = "Credit";
                    // The amount always has at least one integer digit and exactly two decimals,
                    // e.g. 5 becomes "5.00" and 1234.5 becomes "1234.50"; the decimal separator
                    // follows the current culture.
                    Request.amount = Amount.ToString("#0.00");
                    Request.ManualMode = "0";
                    Request.SigFlag = "1";
                    Request.A = "1";
                    Request.D = "1";
                    Request.accountId = string.Empty;
                    Request.AdditionalData = aData;

                    var sRequest = JsonConvert.SerializeObject(Request, Formatting.None);
                    // SendMessage uses its default of 300 one-second polls, so this call blocks
                    // until ProcessOnMessage or a socket event marks the transaction done, or
                    // about five minutes pass. On timeout the response fields keep whatever they
                    // held before.
                    SendMessage(FormatJson(sRequest));
                }
                else
                {
                    if (IsLoggingDetailed)
                    {
                        Log("Is not using device");
                    }

                    Log("About to create an auth request.");

                    //Confirm that a payer ID was supplied
                    if (string.IsNullOrWhiteSpace(PayerIdentifier))
                    {
                        // The card-on-file path has nothing to charge without a vault key, so it
                        // fails here before any gateway call.
                        m_Response = ResponseType.Error;
                        m_sResponseText = "Error: This card on file is not valid.  Please use another card. [Empty payer identifier]";
                        Log(m_sResponseText);
                        return;
                    }

                    // CheckForDeviceToken replaces a 16-digit device token in PayerIdentifier with
                    // a newly generated vault key. QueryVaultKey then confirms the key holds at
                    // least one card and copies that card's name, street, zip and digits into
                    // m_creditCard for the auth input below.
                    CheckForDeviceToken();
                    QueryVaultKey(PayerIdentifier);

                    // QueryVaultKeyResult is only ever set true by a query that found records, so
                    // this rejects keys that the query cleared or that hold no cards.
                    if (!QueryVaultKeyResult)
                    {
                        m_Response = ResponseType.Error;
                        m_sResponseText = "Error: This card on file is not valid.  Please use another card. [Query payer ID failed]";
                        Log(m_sResponseText);
                        return;
                    }

                    var gc = GetClient();

                    if (IsLoggingDetailed)
                    {
                        Log("About to create GatewayInput");
                    }

                    var gi = new FirstAmericanService.GatewayInput();

                    Log(Environment.NewLine + "Creating AuthInputUsingVault..." + Environment.NewLine + "merchantKey=" + CredentialsGatewayId + Environment.NewLine +
                        "processorId=" + CredentialsProcessorId + Environment.NewLine +
                        "vaultKey=" + PayerIdentifier + Environment.NewLine +
                        "transactionAmount=" + Convert.ToString(Amount) + Environment.NewLine +
                        "cVV=" + Environment.NewLine +
                        "ownerName=" + m_creditCard.Name + Environment.NewLine +
                        "ownerStreet=" + m_creditCard.Address + Environment.NewLine +
                        "ownerStreet2=" + Environment.NewLine +
                        "ownerCity=" + Environment.NewLine +
                        "ownerState=" + Environment.NewLine +
                        "ownerCountry=" + Environment.NewLine +
                        "ownerEmail=" + Environment.NewLine +
                        "ownerPhone=" + Environment.NewLine +
                        "ownerZip=" + m_creditCard.Zip + Environment.NewLine +
                        "preventPartial=true" + Environment.NewLine +
                        "orderIdIsUnique=true" + Environment.NewLine +
                        "orderId=" + OrderId);

                    // Only the owner name, street and zip come from the vaulted card; street2,
                    // city, state, country, email, phone and cVV are sent empty. recurring is
                    // "custom" for a recurring charge and empty otherwise.
                    var aivd = new FirstAmericanService.AuthInputUsingVault
                    {
                        merchantKey = CredentialsGatewayId.ToString(),
                        processorId = CredentialsProcessorId,
                        vaultKey = PayerIdentifier,
                        transactionAmount = Convert.ToString(Amount),
                        cVV = string.Empty,
                        ownerName = m_creditCard.Name,
                        ownerStreet = m_creditCard.Address,
                        ownerStreet2 = string.Empty,
                        ownerCity = string.Empty,
                        ownerState = string.Empty,
                        ownerCountry = string.Empty,
                        ownerEmail = string.Empty,
                        ownerPhone = string.Empty,
                        ownerZip = m_creditCard.Zip,
                        preventPartial = true,
                        orderIdIsUnique = true,
                        orderId = OrderId.ToString(),
                        recurring = bRecurringCharge ? "custom" : ""
                    };

                    Log("Calling CreateAuthUsing1stPayVault");
                    SetSecurity();
                    var result = gc.CreateAuthUsing1stPayVault(aivd);
                    UnsetSecurity();
                    // Same defaults as the ACH path: any outcome not matched below leaves Error
                    // with empty text.
                    m_Response = ResponseType.Error;
                    m_sResponseText = string.Empty;

                    // A null result throws here and lands in the catch as a fatal error.
                    if (result.isSuccess)
                    {
                        Log("Success");
                        // The vault is re-read after the auth to refresh card details. That call
                        // also rewrites m_Response and m_sResponseText, which is why both are
                        // assigned from the auth result only after it.
                        QueryVaultKey(PayerIdentifier);

                        Log("authResponse: " + result.data.authResponse);
                        m_Response = GetResponseType(result.data.authResponse);
                        m_sResponseText = result.data.authResponse;

                        Log("authCode: " + result.data.authCode);
                        m_sApprovalCode = result.data.authCode;

                        Log("avsResponse: " + result.data.avsResponse);
                        m_AvsResult = GetAvsResult(result.data.avsResponse);

                        Log("cvv2Response: " + result.data.cvv2Response);
                        m_CvvResponse = GetCvvResponse(result.data.cvv2Response);

                        Log("last4: " + result.data.last4);
                        //Saving the SPAN
                        m_creditCard.LastFour = SecurePrimaryAccountNumber = result.data.last4;

                        Log("maskedPan: " + result.data.maskedPan);
                        //Saving the masked Pan
                        m_creditCard.Account = result.data.maskedPan;
                        // FirstFour takes the first four characters of the masked PAN, and only
                        // when at least four are present; otherwise FirstFour keeps the value from
                        // the vault query.
                        if (!string.IsNullOrEmpty(result.data.maskedPan) && result.data.maskedPan.Length >= 4)
                        {
                            m_creditCard.FirstFour = result.data.maskedPan.Substring(0, 4);
                        }

                        Log("orderId: " + result.data.orderId);
                        // A non-numeric order ID throws and is handled as fatal, after the earlier
                        // fields have already been written.
                        OrderId = Convert.ToInt32(result.data.orderId);

                        Log("referenceNumber: " + result.data.referenceNumber);
                        TransId = result.data.referenceNumber;

                        Log("originalFullAmount: " + result.data.originalFullAmount.ToString());
                        // Amount is replaced with the gateway's originalFullAmount, converted to
                        // decimal.
                        Amount = Convert.ToDecimal(result.data.originalFullAmount);
                    }
                    else
                    {
                        if (result.isError)
                        {
                            Log("Is Error");
                            AddToResponseText("Error while authorizing the tokenized credit card:");
                            m_Response = ResponseType.Error;
                            foreach (string error in result.errorMessages)
                            {
                                AddToResponseText(error);
                            }
                        }

                        if (result.validationHasFailed)
                        {
                            Log("Validation Has Failed");
                            AddToResponseText("Validation failure while authorizing the tokenized credit card.");
                            m_Response = ResponseType.Error;
                            foreach (var failure in result.validationFailures)
                            {
                                if (!string.IsNullOrEmpty(failure.key))
                                {
                                    AddToResponseText(failure.key + ": " + failure.message);
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(failure.message))
                                    {
                                        AddToResponseText(failure.message);
                                    }
                                }
                            }
                        }
                    }
                    Log("AuthOnlyRequest done");
                    UnsetSecurity();
                }
                UnsetSecurity();
            }
            catch (Exception exception)
            {
                UnsetSecurity();
                // A fatal exception overwrites the response with the generic Error text, whatever
                // the device or gateway had already reported.
                HandleException(exception, true);
            }
        }

        public void ConnectionClose()
        {
            // Stops the ping timer and, if connected, cancels any unfinished device transaction.
            // It then starts an asynchronous close and waits up to 20 one-second polls for OnClose
            // or OnError to mark the operation done.
            Log("Close the web socket server connection.");
            pingTimer.Enabled = false;

            if (IsConnectedToTheWebSocketServer)
            {
                if (!TransactionOnDeviceIsDone)
                {
                    // SendCancelRequest waits up to 10 polls of its own and sets the response to
                    // Cancelled before the close begins.
                    SendCancelRequest();
                }

                // Clearing the flag before the close gives VerifyDeviceIsDone something to wait
                // for; OnClose or OnError sets it back to true.
                SetTransactionStatus(false);
                WebSocketOperation("Close");
                VerifyDeviceIsDone(20);
            }
            else
            {
                Log("Not connected to the web socket server.");
            }
        }

        public void GenerateToken()
        {
            try
            {
                // Creates a credit card vault entry keyed by a new GUID in braces form. It sends
                // the raw card number when at least 13 digits are known, else the Cryptogram, else
                // a token. On success PayerIdentifier and the card's token both become that key,
                // and QueryVaultKey reads the card back, setting Approved when found.
                Log("GenerateToken start");
                var sToken = string.Empty;

                //Verify needed data is present
                if (string.IsNullOrWhiteSpace(OneTimeToken) && string.IsNullOrWhiteSpace(PayerIdentifier) && string.IsNullOrWhiteSpace(m_creditCard.PayerIdentifierToken) && string.IsNullOrWhiteSpace(Cryptogram) && string.IsNullOrWhiteSpace(m_creditCard.Account))
                {
                    // With nothing to vault it returns early without touching the response fields,
                    // so the caller sees whatever result was there before.
                    Log("Did not set a required field!");
                    return;
                }

                // Token precedence is OneTimeToken from the device, then PayerIdentifier, then the
                // card's stored token. When only a cryptogram or a card number is present, sToken
                // stays empty.
                if (!string.IsNullOrWhiteSpace(OneTimeToken))
                {
                    sToken = OneTimeToken;
                }
                else if (!string.IsNullOrWhiteSpace(PayerIdentifier))
                {
                    sToken = PayerIdentifier;
                }
                else if (!string.IsNullOrWhiteSpace(m_creditCard.PayerIdentifierToken))
                {
                    sToken = m_creditCard.PayerIdentifierToken;
                }

                // Expiration parts are derived from m_creditCard.ExpDate only when both are empty,
                // so values left from an earlier call are reused as they are.
                if (string.IsNullOrEmpty(ExpMonth) && string.IsNullOrEmpty(ExpYear))
                {
                    SetExpirationDate();
                }

                // The vault key is chosen on this side. ToString("B") gives the 38-character
                // braces form, the same string that later becomes PayerIdentifier, and
                // IsDeviceToken never mistakes it for a device token.
                var vaultKey = Guid.NewGuid();
                var gc = GetClient();
                Log("Creating VaultCreateCreditCardInput...");

                if (string.IsNullOrEmpty(Cryptogram))
                {
                    // The token and the cryptogram are logged as [hidden]; the other fields appear
                    // exactly as they are sent.
                    Log(Environment.NewLine + "merchantKey=" + CredentialsGatewayId + Environment.NewLine + "processorId=" + CredentialsProcessorId + Environment.NewLine + "cardExpMonth=" + ExpMonth + Environment.NewLine + "cardExpYear=" + ExpYear + Environment.NewLine + "creditCardToken=[hidden]" + Environment.NewLine + "vaultKey=" + vaultKey.ToString("B") + Environment.NewLine + "ownerName=" + m_creditCard.Name + Environment.NewLine + "ownerStreet=" + m_creditCard.Address + Environment.NewLine + "ownerZip=" + m_creditCard.Zip);
                }
                else
                {
                    Log(Environment.NewLine + "merchantKey=" + CredentialsGatewayId + Environment.NewLine + "processorId=" + CredentialsProcessorId + Environment.NewLine + "cardExpMonth=" + ExpMonth + Environment.NewLine + "cardExpYear=" + ExpYear + Environment.NewLine + "creditCardCryptogram=[hidden]" + Environment.NewLine + "vaultKey=" + vaultKey.ToString("B") + Environment.NewLine + "ownerName=" + m_creditCard.Name + Environment.NewLine + "ownerStreet=" + m_creditCard.Address + Environment.NewLine + "ownerZip=" + m_creditCard.Zip);
                }

                Log("About to setup VaultCreateCreditCardInput");
                var vcci = new FirstAmericanService.VaultCreateCreditCardInput();

                // Exactly one of creditCardToken and creditCardCryptogram is set: the cryptogram
                // when present, the token otherwise.
                if (string.IsNullOrEmpty(Cryptogram))
                {
                    vcci = new FirstAmericanService.VaultCreateCreditCardInput
                    {
                        merchantKey = CredentialsGatewayId.ToString(),
                        processorId = CredentialsProcessorId,
                        cardExpMonth = ExpMonth,
                        cardExpYear = ExpYear,
                        creditCardToken = sToken,
                        vaultKey = vaultKey.ToString("B"),
                        ownerName = m_creditCard.Name,
                        ownerStreet = m_creditCard.Address,
                        ownerZip = m_creditCard.Zip
                    };
                }
                else
                {
                    vcci = new FirstAmericanService.VaultCreateCreditCardInput
                    {
                        merchantKey = CredentialsGatewayId.ToString(),
                        processorId = CredentialsProcessorId,
                        cardExpMonth = ExpMonth,
                        cardExpYear = ExpYear,
                        creditCardCryptogram = Cryptogram,
                        vaultKey = vaultKey.ToString("B"),
                        ownerName = m_creditCard.Name,
                        ownerStreet = m_creditCard.Address,
                        ownerZip = m_creditCard.Zip
                    };
                }

                Log("Getting known card length");
                // Only digits are counted, so separators and mask characters are ignored. A
                // 16-digit number written with spaces counts 16, while a masked value showing six
                // leading and four trailing digits counts 10 and keeps the token or cryptogram
                // input.
                int cardDigits = 0;
                if (!string.IsNullOrEmpty(m_creditCard.Account))
                {
                    foreach (char c in m_creditCard.Account)
                    {
                        if (Char.IsDigit(c))
                        {
                            cardDigits += 1;
                        }
                    }
                }

                // Thirteen or more digits replace the input built above with one that carries the
                // card number and its type from GetCardType, dropping any token or cryptogram.
                if (cardDigits >= 13)
                {
                    vcci = new FirstAmericanService.VaultCreateCreditCardInput
                    {
                        merchantKey = CredentialsGatewayId.ToString(),
                        processorId = CredentialsProcessorId,
                        cardExpMonth = ExpMonth,
                        cardExpYear = ExpYear,
                        cardNumber = m_creditCard.Account,
                        cardType = m_creditCard.GetCardType().ToString(),
                        vaultKey = vaultKey.ToString("B"),
                        ownerName = m_creditCard.Name,
                        ownerStreet = m_creditCard.Address,
                        ownerZip = m_creditCard.Zip
                    };
                }

                Log("About to create the vault entry");
                SetSecurity();
                var result = gc.CreateVaultCreditCardRecord(vcci);
                UnsetSecurity();
                // The response starts as Error with empty text; a success becomes Approved only
                // through the QueryVaultKey call below.
                m_Response = ResponseType.Error;
                m_sResponseText = string.Empty;

                if (result.isSuccess)
                {
                    Log("Success");
                    // The braces-form key is stored on both PayerIdentifier and the card's token
                    // before the read-back. QueryVaultKey then sets m_Response to Approved and
                    // fills the card details when the new entry is found.
                    PayerIdentifier = m_creditCard.PayerIdentifierToken = vaultKey.ToString("B");
                    QueryVaultKey(PayerIdentifier);
                }
                else
                {
                    if (result.isError)
                    {
                        // A gateway error clears both identifiers, while a validation failure
                        // clears only PayerIdentifier; both append their messages under a heading.
                        PayerIdentifier = m_creditCard.PayerIdentifierToken = string.Empty;
                        Log("Error");
                        AddToResponseText("Error while generating the credit card vault key:");

                        foreach (string errorMessage in result.errorMessages)
                        {
                            AddToResponseText(errorMessage);
                        }
                    }

                    if (result.validationHasFailed)
                    {
                        PayerIdentifier = string.Empty;
                        Log("Validation has failed");
                        AddToResponseText("Validation failure while generating the credit card vault key:");

                        foreach (var failure in result.validationFailures)
                        {
                            if (!string.IsNullOrEmpty(failure.key))
                            {
                                AddToResponseText(failure.key + ": " + failure.message);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(failure.message))
                                {
                                    AddToResponseText(failure.message);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception clears both identifiers. HandleException with IsFatal false only
                // logs, so m_Response keeps its last value.
                PayerIdentifier = m_creditCard.PayerIdentifierToken = string.Empty;
                HandleException(exception, false);
            }
        }

        public void GenerateTokenAch()
        {
            // Vaults the check's routing number (aba) and account number (dda) under a new
            // braces-form GUID, using the ACH processor ID. Missing owner name, street, city,
            // state or zip is replaced by "Unknown" before sending.
            SetSecurity();
            try
            {
                var vaultKey = Guid.NewGuid();
                var gc = GetClient();
                Log("Creating VaultCreateAchInput...");

                Log(Environment.NewLine + "merchantKey=" + CredentialsGatewayId + Environment.NewLine + "processorId=" + CredentialsProcessorIdAch + Environment.NewLine + "vaultKey=" + vaultKey.ToString("B") + Environment.NewLine + "ownerName=" + m_creditCard.Name + Environment.NewLine + "ownerStreet=" + m_creditCard.Address + Environment.NewLine + "ownerZip=" + m_creditCard.Zip);

                string sAccountType = string.Empty;

                // Checking gives "C" and Savings gives "S"; any other account type is sent as an
                // empty string.
                if (m_checks.m_AccountType == AccountType.Checking)
                {
                    sAccountType = "C";
                }

                if (m_checks.m_AccountType == AccountType.Savings)
                {
                    sAccountType = "S";
                }

                Log("About to setup VaultCreateAchInput");

                string sOwnerName = string.Empty;
                string sOwnerCompanyName = string.Empty;
                string sOwnerStreet = string.Empty;
                string sOwnerCity = string.Empty;
                string sOwnerState = string.Empty;
                string sOwnerZip = string.Empty;

                // The owner is the company name when one is set, otherwise first and last name
                // joined by a space. If both names are empty that yields a single space, which the
                // whitespace check below turns into "Unknown".
                if (string.IsNullOrEmpty(m_checks.m_CompanyName))
                {
                    sOwnerName = m_checks.m_FirstName + " " + m_checks.m_LastName;
                }
                else
                {
                    sOwnerName = m_checks.m_CompanyName;
                }

                if (string.IsNullOrWhiteSpace(sOwnerName))
                {
                    sOwnerName = "Unknown";
                }

                sOwnerStreet = m_checks.m_AddressStreet;
                if (string.IsNullOrWhiteSpace(sOwnerStreet))
                {
                    sOwnerStreet = "Unknown";
                }

                sOwnerCity = m_checks.m_AddressCity;
                if (string.IsNullOrWhiteSpace(sOwnerCity))
                {
                    sOwnerCity = "Unknown";
                }

                sOwnerState = m_checks.m_AddressState;
                if (string.IsNullOrWhiteSpace(sOwnerState))
                {
                    sOwnerState = "Unknown";
                }

                sOwnerZip = m_checks.m_AddressZip;
                if (string.IsNullOrWhiteSpace(sOwnerZip))
                {
                    sOwnerZip = "Unknown";
                }

                var vcai = new FirstAmericanService.VaultCreateAchInput
                {
                    merchantKey = CredentialsGatewayId.ToString(),
                    processorId = CredentialsProcessorIdAch,
                    vaultKey = vaultKey.ToString("B"),
                    ownerName = sOwnerName,
                    ownerStreet = sOwnerStreet,
                    ownerCity = sOwnerCity,
                    ownerState = sOwnerState,
                    ownerZip = sOwnerZip,
                    aba = m_checks.m_RoutingNumber,
                    dda = m_checks.m_AccountNumber,
                    accountType = sAccountType
                };

                Log("About to create the vault entry");
                SetSecurity();
                var result = gc.CreateVaultAchRecord(vcai);
                UnsetSecurity();
                // Error with empty text is the starting point; only isSuccess changes the
                // identifiers to the new key.
                m_Response = ResponseType.Error;
                m_sResponseText = string.Empty;

                if (result.isSuccess)
                {
                    Log("Success");
                    // Success stores the key on PayerIdentifier and the check's token; AchRequest
                    // reads PayerIdentifier to decide whether to continue with the debit.
                    PayerIdentifier = m_checks.PayerIdentifierToken = vaultKey.ToString("B");
                }
                else
                {
                    if (result.isError)
                    {
                        PayerIdentifier = m_creditCard.PayerIdentifierToken = string.Empty;
                        AddToResponseText("Error while generating the ACH vault key:");

                        foreach (string errorMessage in result.errorMessages)
                        {
                            AddToResponseText(errorMessage);
                        }
                    }

                    if (result.validationHasFailed)
                    {
                        PayerIdentifier = m_creditCard.PayerIdentifierToken = string.Empty;
                        AddToResponseText("Validation failure while generating the ACH vault key:");

                        foreach (var failure in result.validationFailures)
                        {
                            if (!string.IsNullOrEmpty(failure.key))
                            {
                                AddToResponseText(failure.key + ": " + failure.message);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(failure.message))
                                {
                                    AddToResponseText(failure.message);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                PayerIdentifier = m_creditCard.PayerIdentifierToken = string.Empty;
                // A fatal exception leaves PayerIdentifier blank, so AchRequest stops right after
                // this call with the generic Error text.
                HandleException(exception, true);
                return;
            }
        }

        public string GetHostedUrl(bool IsAuthOnlyRequest, decimal Amount, int OrderId, string UrlAfterHostedPage, bool IsVaultOnlyRequest)
        {
            // Builds the hosted payment page address in UrlHostedPage and returns it. It returns
            // an empty string as soon as a required part is missing: a positive amount, the
            // processor ID, the transaction center ID, the gateway ID or a positive order ID.
            // UrlHostedPage then keeps the partial address built so far. The Amount and OrderId
            // parameters hide the inherited members of the same names.
            UrlHostedPage = "https://ehp.hosted-payments.example/?";
            UrlHostedPage += "&mp=fa";

            // The amount is sent as whole cents by keeping only the digits of its two-decimal
            // form: 12.5 becomes "12.50" and then "1250". This also drops any culture-specific
            // separator.
            if (Amount > 0.00M)
            {
                UrlHostedPage += "&a=";
                var sAmount = Amount.ToString("#0.00");
                for (var i = 0; i < sAmount.Length; i++)
                {
                    var c = sAmount[i];

                    if (char.IsDigit(c))
                    {
                        UrlHostedPage += c;
                    }
                }
            }
            else
            {
                return string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(CredentialsProcessorId))
            {
                UrlHostedPage += "&c1=" + CredentialsProcessorId;
            }
            else
            {
                return string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(CredentialsTransactionCenterId))
            {
                UrlHostedPage += "&c2=" + CredentialsTransactionCenterId;
            }
            else
            {
                return string.Empty;
            }

            if (CredentialsGatewayId != Guid.Empty)
            {
                UrlHostedPage += "&c3=" + CredentialsGatewayId;
            }
            else
            {
                return string.Empty;
            }

            UrlHostedPage += "&k=YOUR_HOSTED_PAGE_KEY";

            if (OrderId > 0)
            {
                UrlHostedPage += "&o=" + OrderId;
            }
            else
            {
                return string.Empty;
            }

            // The return address is optional and URL-encoded, so its own "?", "&" and "=" do not
            // split this query string.
            if (!string.IsNullOrWhiteSpace(UrlAfterHostedPage))
            {
                UrlHostedPage += "&r=" + HttpUtility.UrlEncode(UrlAfterHostedPage);
            }

            // Mode selection: vault-only wins over auth-only, giving t=v, then t=a for an auth; a
            // sale, t=s, is the default.
            if (IsVaultOnlyRequest)
            {
                UrlHostedPage += "&t=v";
            }
            else
            {
                if (IsAuthOnlyRequest)
                {
                    UrlHostedPage += "&t=a";
                }
                else
                {
                    UrlHostedPage += "&t=s";
                }
            }

            // In debug mode one more flag, d=t, is appended.
            if (IsDebug)
            {
                UrlHostedPage += "&d=t";
            }
            return UrlHostedPage;
        }

        public ResponseType GetResponseType(string response)
        {
            // Maps a gateway or device status to ResponseType using only its first word,
            // uppercased: "Approved 123" becomes "APPROVED". Numeric codes map 1 to Approved, 0
            // and 3 to Declined and 2 to Error. PENDING counts as Approved, and anything else,
            // including an empty string, becomes Cancelled; a null argument throws at ToUpper.
            Log("Response: " + response);
            response = response.ToUpper().Trim();

            if (response.Contains(" "))
            {
                response = response.Substring(0, response.IndexOf(' '));
            }

            switch (response)
            {
                case "APPROVE":
                case "PENDING":
                case "APPROVED":
                case "1":
                    return ResponseType.Approved;

                case "DECLINE":
                case "DECLINED":
                case "0":
                case "3":
                    return ResponseType.Declined;

                case "ERROR":
                case "2":
                    return ResponseType.Error;

                default:
                    return ResponseType.Cancelled;
            }
        }

        public void ProcessOnMessage(string strMessage)
        {
            // Handles each non-empty text frame from the device socket on the WebSocket event
            // thread while a caller is blocked in VerifyDeviceIsDone. Frames that arrive while no
            // operation is pending are dropped before being logged.
            if (TransactionOnDeviceIsDone) return;
            Log(strMessage.Trim());

            // Only frames containing the word Response anywhere are parsed; other frames are
            // logged and leave the wait running.
            if (strMessage.LastIndexOf("Response") != -1)
            {
                //Verify the return is valid
                if (!ValidateJSON(strMessage))
                {
                    // When ValidateJSON returns false and the frame mentions AdditionalData, every
                    // quote that wraps a bracketed value is removed before parsing. For example
                    // "AdditionalData":"[...]" becomes "AdditionalData":[...].
                    if (strMessage.LastIndexOf("AdditionalData") != -1)
                    {
                        strMessage = strMessage.Replace("\"[", "[");
                        strMessage = strMessage.Replace("]\"", "]");
                    }
                }

                try
                {
                    var jsonResult = JObject.Parse(strMessage);
                    // A parse failure or a missing Response key throws into the catch below, which
                    // also ends the wait.
                    var response = jsonResult["Response"].ToString();

                    switch (response)
                    {
                        case "CardRead":
                            // A CardRead frame only finishes the transaction, as Cancelled, for
                            // ResponseCode 2002 or one of the two listed messages. Any other
                            // CardRead leaves the caller waiting.
                            bool ResponseIsOk = false;
                            if (jsonResult["ResponseCode"] != null)
                            {
                                if (jsonResult["ResponseCode"].ToString() == "2002")
                                {
                                    ResponseIsOk = true;
                                }
                            }

                            // The Message key must be present, or ToString on the missing token
                            // throws and the catch ends the wait.
                            if (jsonResult["Message"].ToString() == "Operation Cancelled - Terminal Reset" || jsonResult["Message"].ToString() == "Transaction Cancelled")
                            {
                                ResponseIsOk = true;
                            }

                            if (ResponseIsOk)
                            {
                                m_Response = ResponseType.Cancelled;
                                m_sResponseText = "Transaction Cancelled";
                                SetTransactionStatus(true);
                            }
                            break;

                        case "CardData":
                            // First6 is cut to four characters for FirstFour; a shorter value is
                            // kept whole.
                            if (jsonResult["First6"].ToString().Length >= 4)
                            {
                                m_creditCard.FirstFour = jsonResult["First6"].ToString().Substring(0, 4);
                            }
                            else
                            {
                                m_creditCard.FirstFour = jsonResult["First6"].ToString();
                            }
                            m_creditCard.LastFour = jsonResult["Last4"].ToString();
                            m_creditCard.Account = jsonResult["MaskedPan"].ToString();
                            // ReceiptInfo only grows: each frame appends lines to it, and it is
                            // emptied only when Reset replaces the card object.
                            m_creditCard.ReceiptInfo += "ServiceCode =" + jsonResult["ServiceCode"].ToString() + Environment.NewLine;
                            m_creditCard.CardTypeFromDevice = GetCardType(jsonResult["CardType"].ToString());

                            m_creditCard.ExpDate = jsonResult["ExpDate"].ToString();
                            // The device's ExpDate is split by SetExpirationDate into ExpMonth and
                            // ExpYear and written back month-first, ready for GenerateToken.
                            SetExpirationDate();

                            if (jsonResult["CardHolderName"] != null)
                            {
                                m_creditCard.Name = jsonResult["CardHolderName"].ToString();
                            }
                            break;

                        case "AuthorizationResponse":
                            // m_Response comes from Status through GetResponseType, so "1" is
                            // Approved, "0" and "3" Declined, "2" Error, and any other value
                            // Cancelled.
                            m_Response = GetResponseType(jsonResult["Status"].ToString());
                            if (jsonResult["Status"].ToString() == "1")
                            {
                                if (jsonResult.Property("CardBrand") != null)
                                {
                                    m_creditCard.CardTypeFromDevice = GetCardType(jsonResult["CardBrand"].ToString());
                                }

                                if (jsonResult.Property("CardEntryMethod") != null)
                                {
                                    m_creditCard.ReceiptInfo += "Card Entry Method: " + jsonResult["CardEntryMethod"].ToString() + Environment.NewLine;
                                }

                                if (jsonResult.Property("PinVerified") != null)
                                {
                                    m_creditCard.ReceiptInfo += "PIN Verified: " + jsonResult["PinVerified"].ToString() + Environment.NewLine;
                                }

                                // PartialAuth "1" takes the approved AuthAmount and "0" takes
                                // OriginalAuthAmount. Without a PartialAuth key,
                                // OriginalAuthAmount is used if present, and any other PartialAuth
                                // value leaves Amount unchanged.
                                if (jsonResult.Property("PartialAuth") != null)
                                {
                                    if (jsonResult["PartialAuth"].ToString() == "1")
                                    {
                                        // A value with a decimal point is read as dollars, one
                                        // without as cents: "12.34" stays 12.34 while "1234"
                                        // becomes 12.34.
                                        if (jsonResult["AuthAmount"].ToString().Contains("."))
                                        {
                                            Amount = Convert.ToDecimal(jsonResult["AuthAmount"].ToString());
                                        }
                                        else
                                        {
                                            Amount = Convert.ToDecimal(jsonResult["AuthAmount"].ToString()) / 100;
                                        }
                                    }
                                    else
                                    {
                                        if (jsonResult["PartialAuth"].ToString() == "0")
                                        {
                                            if (jsonResult["OriginalAuthAmount"].ToString().Contains("."))
                                            {
                                                Amount = Convert.ToDecimal(jsonResult["OriginalAuthAmount"].ToString());
                                            }
                                            else
                                            {
                                                Amount = Convert.ToDecimal(jsonResult["OriginalAuthAmount"].ToString()) / 100;
                                            }
                                        }
                                    }
                                }
                                else if (jsonResult.Property("OriginalAuthAmount") != null)
                                {
                                    if (jsonResult["OriginalAuthAmount"].ToString().Contains("."))
                                    {
                                        Amount = Convert.ToDecimal(jsonResult["OriginalAuthAmount"].ToString());
                                    }
                                    else
                                    {
                                        Amount = Convert.ToDecimal(jsonResult["OriginalAuthAmount"].ToString()) / 100;
                                    }
                                }

                                if (jsonResult.Property("Token") != null)
                                {
                                    // This token is what GenerateToken vaults after the switch; it
                                    // takes precedence over any PayerIdentifier.
                                    OneTimeToken = jsonResult["Token"].ToString();
                                }

                                if (jsonResult.Property("ApprovalCode") != null)
                                {
                                    m_sApprovalCode = jsonResult["ApprovalCode"].ToString();
                                }

                                if (jsonResult.Property("TVR") != null)
                                {
                                    m_creditCard.ReceiptInfo += jsonResult["TVR"].ToString() + Environment.NewLine;
                                }

                                if (jsonResult.Property("MaskedPan") != null)
                                {
                                    m_creditCard.Account = jsonResult["MaskedPan"].ToString();
                                }

                                // The approval text replaces whatever m_sResponseText held, such
                                // as the connection message written by OnOpen.
                                if (jsonResult.Property("AuthResponseText") != null)
                                {
                                    m_sResponseText = jsonResult["AuthResponseText"].ToString();
                                }

                                if (jsonResult.Property("ApplicationName") != null)
                                {
                                    m_creditCard.ReceiptInfo += "Application Name: " + jsonResult["ApplicationName"].ToString() + Environment.NewLine;
                                }

                                if (jsonResult.Property("AIDCard") != null)
                                {
                                    m_creditCard.ReceiptInfo += "AID Card: " + jsonResult["AIDCard"].ToString() + Environment.NewLine;
                                }

                                if (jsonResult.Property("AIDTerminal") != null)
                                {
                                    m_creditCard.ReceiptInfo += "AID Terminal: " + jsonResult["AIDTerminal"].ToString() + Environment.NewLine;
                                }

                                if (jsonResult.Property("TVR") != null)
                                {
                                    m_creditCard.ReceiptInfo += "TVR: " + jsonResult["TVR"].ToString() + Environment.NewLine;
                                }

                                if (jsonResult.Property("IAD") != null)
                                {
                                    m_creditCard.ReceiptInfo += "IAD =" + jsonResult["IAD"].ToString() + Environment.NewLine;
                                }

                                if (jsonResult.Property("CVR") != null)
                                {
                                    m_creditCard.ReceiptInfo += "CVR =" + jsonResult["CVR"].ToString() + Environment.NewLine;
                                }

                                if (jsonResult.Property("TSI") != null)
                                {
                                    m_creditCard.ReceiptInfo += "TSI: " + jsonResult["TSI"].ToString() + Environment.NewLine;
                                }

                                if (jsonResult.Property("ARC") != null)
                                {
                                    m_creditCard.ReceiptInfo += "ARC: " + jsonResult["ARC"].ToString() + Environment.NewLine;
                                }

                                if (jsonResult.Property("TC") != null)
                                {
                                    m_creditCard.ReceiptInfo += "TC: " + jsonResult["TC"].ToString() + Environment.NewLine;
                                }

                                if (jsonResult.Property("AdditionalData") != null)
                                {
                                    // JProperty.ToString() returns the whole indented property,
                                    // name included. The code keeps the text from the first "{" up
                                    // to, but not including, the character just before the first
                                    // "}", trims it and wraps it in braces again. When the value
                                    // is an array, only its first object survives.
                                    var sAdditionalData = jsonResult.Property("AdditionalData").ToString().Trim();

                                    if (sAdditionalData.Contains("{") && sAdditionalData.Contains("}"))
                                    {
                                        sAdditionalData = sAdditionalData.Substring(sAdditionalData.IndexOf("{") + 1);
                                        sAdditionalData = sAdditionalData.Substring(0, sAdditionalData.IndexOf("}") - 1);
                                        sAdditionalData = "{" + sAdditionalData.Trim() + "}";
                                    }

                                    var resultAdditionalData = JObject.Parse(sAdditionalData);
                                    if (resultAdditionalData.Property("reference_number") != null)
                                    {
                                        // The gateway reference number from AdditionalData becomes
                                        // TransId, which VoidTransactionRequest later uses as
                                        // refNumber.
                                        TransId = resultAdditionalData["reference_number"].ToString();
                                    }

                                    // In the approved branch STIN is recorded only when
                                    // AdditionalData is also present, and it is appended without a
                                    // label.
                                    if (jsonResult.Property("STIN") != null)
                                    {
                                        LastAuthResponseStin = jsonResult["STIN"].ToString();
                                        m_creditCard.ReceiptInfo += jsonResult["STIN"].ToString() + Environment.NewLine;
                                    }
                                }
                            }
                            else
                            {
                                // A declined reply requires AuthResponseText, or ToString on the
                                // missing token throws into the catch.
                                if (jsonResult["Status"].ToString() == "0") // Declined
                                {
                                    m_sResponseText = jsonResult["AuthResponseText"].ToString();

                                    if (jsonResult.Property("CardBrand") != null)
                                    {
                                        m_creditCard.CardTypeFromDevice = GetCardType(jsonResult["CardBrand"].ToString());
                                    }

                                    if (jsonResult.Property("ApplicationName") != null)
                                    {
                                        m_creditCard.ReceiptInfo += jsonResult["ApplicationName"].ToString() + Environment.NewLine;
                                    }

                                    if (jsonResult.Property("CardEntryMethod") != null)
                                    {
                                        m_creditCard.ReceiptInfo += "Card Entry Method: " + jsonResult["CardEntryMethod"].ToString() + Environment.NewLine;
                                    }

                                    if (jsonResult.Property("PinVerified") != null)
                                    {
                                        m_creditCard.ReceiptInfo += "PIN Verified: " + jsonResult["PinVerified"].ToString() + Environment.NewLine;
                                    }

                                    if (jsonResult.Property("PartialAuth") != null)
                                    {
                                        if (jsonResult["PartialAuth"].ToString() == "1")
                                        {
                                            if (jsonResult["AuthAmount"].ToString().Contains("."))
                                            {
                                                Amount = Convert.ToDecimal(jsonResult["AuthAmount"].ToString());
                                            }
                                            else
                                            {
                                                Amount = Convert.ToDecimal(jsonResult["AuthAmount"].ToString()) / 100;
                                            }
                                        }
                                        else
                                        {
                                            if (jsonResult["PartialAuth"].ToString() == "0")
                                            {
                                                if (jsonResult["OriginalAuthAmount"].ToString().Contains("."))
                                                {
                                                    Amount = Convert.ToDecimal(jsonResult["OriginalAuthAmount"].ToString());
                                                }
                                                else
                                                {
                                                    Amount = Convert.ToDecimal(jsonResult["OriginalAuthAmount"].ToString()) / 100;
                                                }
                                            }
                                        }
                                    }
                                    else if (jsonResult.Property("OriginalAuthAmount") != null)
                                    {
                                        if (jsonResult["OriginalAuthAmount"].ToString().Contains("."))
                                        {
                                            Amount = Convert.ToDecimal(jsonResult["OriginalAuthAmount"].ToString());
                                        }
                                        else
                                        {
                                            Amount = Convert.ToDecimal(jsonResult["OriginalAuthAmount"].ToString()) / 100;
                                        }
                                    }

                                    if (jsonResult.Property("ApprovalCode") != null)
                                    {
                                        m_sApprovalCode = jsonResult["ApprovalCode"].ToString();
                                    }

                                    if (jsonResult.Property("TVR") != null)
                                    {
                                        m_creditCard.ReceiptInfo += "TVR: " + jsonResult["TVR"].ToString() + Environment.NewLine;
                                    }

                                    if (jsonResult.Property("MaskedPan") != null)
                                    {
                                        m_creditCard.Account = jsonResult["MaskedPan"].ToString();
                                    }

                                    if (jsonResult.Property("AuthResponseText") != null)
                                    {
                                        m_sResponseText = jsonResult["AuthResponseText"].ToString();
                                    }

                                    if (jsonResult.Property("STIN") != null)
                                    {
                                        LastAuthResponseStin = jsonResult["STIN"].ToString();
                                        m_creditCard.ReceiptInfo += "STIN: " + jsonResult["STIN"].ToString();
                                    }
                                }
                                else if (jsonResult["Status"].ToString() == "2") // Error
                                {
                                    m_sResponseText = jsonResult["AuthResponseText"].ToString();

                                    if (jsonResult.Property("CardBrand") != null)
                                    {
                                        m_creditCard.CardTypeFromDevice = GetCardType(jsonResult["CardBrand"].ToString());
                                    }

                                    if (jsonResult.Property("AuthResponseText") != null)
                                    {
                                        m_sResponseText = jsonResult["AuthResponseText"].ToString();
                                    }

                                    if (jsonResult.Property("ErrorText") != null && jsonResult.Property("ErrorText").ToString().Length > 0)
                                    {
                                        m_sResponseText = jsonResult["ErrorText"].ToString();
                                    }

                                    if (jsonResult.Property("MaskedPan") != null)
                                    {
                                        m_creditCard.Account = jsonResult["MaskedPan"].ToString();
                                    }
                                }
                                else if (jsonResult["Status"].ToString() == "3") // unknown
                                {
                                    m_sResponseText = jsonResult["AuthResponseText"].ToString();

                                    if (jsonResult.Property("CardBrand") != null)
                                    {
                                        m_creditCard.CardTypeFromDevice = GetCardType(jsonResult["CardBrand"].ToString());
                                    }

                                    if (jsonResult.Property("CardEntryMethod") != null)
                                    {
                                        m_creditCard.ReceiptInfo += "Card Entry Method: " + jsonResult["CardEntryMethod"].ToString() + Environment.NewLine;
                                    }

                                    if (jsonResult.Property("MaskedPan") != null)
                                    {
                                        m_creditCard.Account = jsonResult["MaskedPan"].ToString();
                                    }

                                    if (jsonResult.Property("AuthResponseText") != null)
                                    {
                                        m_sResponseText = jsonResult["AuthResponseText"].ToString();
                                    }

                                    if (jsonResult.Property("ErrorText") != null && !string.IsNullOrEmpty(jsonResult["ErrorText"].ToString()))
                                    {
                                        m_sResponseText = jsonResult["ErrorText"].ToString();
                                    }

                                    if (jsonResult.Property("STIN") != null)
                                    {
                                        LastAuthResponseStin = jsonResult["STIN"].ToString();
                                        m_creditCard.ReceiptInfo += "STIN: " + jsonResult["STIN"].ToString();
                                    }
                                }
                            }
                            // After any authorization reply, a vault entry is generated when a
                            // payer ID or a device token exists, so a device approval also leaves
                            // a reusable key in PayerIdentifier. GenerateToken and its
                            // QueryVaultKey call rewrite m_Response and m_sResponseText, so the
                            // vault outcome then replaces the device's own status and text.
                            if (!string.IsNullOrWhiteSpace(PayerIdentifier) || !string.IsNullOrWhiteSpace(OneTimeToken))
                            {
                                GenerateToken();
                            }
                            // The done flag is set only after all result fields are written, so
                            // the caller polling in VerifyDeviceIsDone reads complete data.
                            SetTransactionStatus(true);
                            break;

                        case "SettleResponse":
                            // A settle frame only adds the CVM line to the receipt and does not
                            // end the wait; CVM must be present or the frame throws.
                            m_creditCard.ReceiptInfo += "CVM: " + jsonResult["CVM"].ToString() + Environment.NewLine;
                            break;

                        case "SignatureData":
                            // Signature data only replaces the response text and leaves the
                            // transaction pending.
                            m_sResponseText = jsonResult["Message"].ToString();
                            break;

                        case "TerminalStatus":
                            // Every listed key must be present, or ToString on a missing token
                            // throws and the catch ends the wait.
                            m_sResponseText = jsonResult["Message"].ToString();

                            m_creditCard.ReceiptInfo += m_sResponseText + Environment.NewLine;
                            m_creditCard.ReceiptInfo += "Online Status: " + jsonResult["Online"].ToString() + Environment.NewLine;
                            m_creditCard.ReceiptInfo += "Terminal Type: " + jsonResult["terminalType"].ToString() + Environment.NewLine;
                            m_creditCard.ReceiptInfo += "Serial Number: " + jsonResult["serialNumber"].ToString() + Environment.NewLine;
                            m_creditCard.ReceiptInfo += "Terminal App Name: " + jsonResult["SM_VER"].ToString() + Environment.NewLine;
                            m_creditCard.ReceiptInfo += "Terminal App Ver: " + jsonResult["OS_VER"].ToString() + Environment.NewLine;
                            m_creditCard.ReceiptInfo += "APP_VER: " + jsonResult["APP_VER"].ToString() + Environment.NewLine;
                            m_creditCard.ReceiptInfo += "SDK_Version: " + jsonResult["SDK_Version"].ToString() + Environment.NewLine + Environment.NewLine;

                            Log(m_creditCard.ReceiptInfo.Trim());

                            // The check reads the accumulated ReceiptInfo. Text from an earlier
                            // status on the same card object is searched as well, until Reset
                            // replaces the card.
                            if (m_creditCard.ReceiptInfo.Contains("Device Not Attached"))
                            {
                                IsDeviceAttached = false;
                                m_Response = ResponseType.Error;
                                m_sResponseText = "The device is not attached.";
                                Log("Error: The device is not attached.");
                                SetTransactionStatus(true);
                            }
                            else
                            {
                                m_sResponseText = "Online Status: " + jsonResult["Online"].ToString();
                                IsDeviceAttached = true;

                                // A status reply ends the wait only when SendStatusRequest asked
                                // for it; a status frame arriving during a sale leaves the sale
                                // pending.
                                if (IsGetStatusRequest)
                                {
                                    SetTransactionStatus(true);
                                    IsGetStatusRequest = false;
                                }
                            }
                            break;

                        case "SignaturePoints":
                            // Each point's x and y must convert to Int32, or the frame fails into
                            // the catch; the wait ends once all points are read.
                            var sPoints = JArray.Parse(jsonResult["sigpoints"].ToString());

                            foreach (JToken sigPoint in sPoints)
                            {
                                var x = sigPoint["x"].ToString();
                                var y = sigPoint["y"].ToString();

                                var mySolidBrush = new SolidBrush(Color.Black);
                                var newPoint = new Point(Convert.ToInt32(sigPoint["x"].ToString()), Convert.ToInt32(sigPoint["y"].ToString()));
                                var myRec = new Rectangle(newPoint, new Size(2, 2));
                            }
                            var jpegFormat = ImageFormat.Bmp;
                            var iTotalPoints = sPoints.Count();
                            SetTransactionStatus(true);
                            break;
                    }
                }
                catch (Exception exception)
                {
                    // Any failure while handling a frame is logged without changing the response,
                    // and it ends the wait so the caller is not held for the full timeout.
                    HandleException(exception, false);
                    SetTransactionStatus(true);
                }
            }
        }

        public override void ProcessResponse()
        {
            try
            {
                // Parses the hosted page's return query string with a character scanner. Braces
                // and a leading "?" are removed and a trailing "&" is ensured. Characters then
                // collect into the key until "=" and into the value until "&", and the Order,
                // Status, Details, Token and Approval pairs are acted on. For example
                // "Order=12&Status=Approved&Details=OK" sets OrderId 12, Approved and the text
                // "OK".
                SetSecurity();
                if (!string.IsNullOrEmpty(QueryString))
                {
                    Log("Query string is not null");
                    Log("QueryString: " + QueryString);

                    // All literal braces are removed, including any inside values; encoded braces
                    // such as %7B survive until the Token value is URL-decoded.
                    QueryString = QueryString.Replace("{", "");
                    QueryString = QueryString.Replace("}", "");

                    if (QueryString.Length > 0)
                    {
                        if (QueryString.Substring(0, 1) == "?")
                        {
                            QueryString = QueryString.Substring(1);
                        }
                    }

                    // The appended "&" completes the last pair; without it the final key and value
                    // would never be handled.
                    if (!QueryString.EndsWith("&"))
                    {
                        QueryString += "&";
                    }

                    // lastChar starts as '&' so that the first characters collect into the key.
                    var lastChar = '&';
                    var newKey = "";
                    var newValue = "";

                    var newResponseType = ResponseType.Error;
                    var newResponseText = string.Empty;
                    var newOrderId = string.Empty;

                    var newToken = string.Empty;
                    var newApproval = string.Empty;

                    foreach (char character in QueryString)
                    {
                        // Separators are never stored. A second "=" inside a value keeps lastChar
                        // at '=', so "a=b=c&" gives key "a" and value "bc".
                        if (character == '&' || character == '=')
                        {
                            lastChar = character;
                            if (character == '&')
                            {
                                //We found the end of a name/value set
                                if (!string.IsNullOrEmpty(newKey) && !string.IsNullOrEmpty(newValue))
                                {
                                    Log("Key: " + newKey);
                                    Log("Value: " + newValue);

                                    // OrderId is updated as soon as the pair is read; a
                                    // non-numeric value throws into the catch, which only logs.
                                    if (newKey == "Order")
                                    {
                                        if (!string.IsNullOrEmpty(newValue) && newValue != "null")
                                        {
                                            OrderId = Convert.ToInt32(newValue);
                                        }
                                    }

                                    // Any Status other than exactly "Approved" counts as Declined,
                                    // and without a Status pair the result stays Error.
                                    if (newKey == "Status")
                                    {
                                        if (!string.IsNullOrEmpty(newValue) && newValue != "null")
                                        {
                                            if (newValue == "Approved")
                                            {
                                                newResponseType = ResponseType.Approved;
                                            }
                                            else
                                            {
                                                newResponseType = ResponseType.Declined;
                                            }
                                        }
                                    }

                                    if (newKey == "Details")
                                    {
                                        if (!string.IsNullOrEmpty(newValue) && newValue != "null")
                                        {
                                            newResponseText = newValue;
                                        }
                                    }

                                    if (newKey == "Token")
                                    {
                                        if (!string.IsNullOrEmpty(newValue) && newValue != "null")
                                        {
                                            // Splitting happens before decoding, so an encoded "&"
                                            // or "=" inside the token stays within the value.
                                            newValue = HttpUtility.UrlDecode(newValue);
                                            Log("Value after URL decode: " + newValue);
                                            newToken = PayerIdentifier = m_creditCard.PayerIdentifierToken = newValue;
                                            // QueryVaultKey rewrites the response fields here, but
                                            // all of them are overwritten from the collected
                                            // values after the loop.
                                            QueryVaultKey(PayerIdentifier);
                                        }
                                    }

                                    if (newKey == "Approval")
                                    {
                                        if (!string.IsNullOrEmpty(newValue) && newValue != "null")
                                        {
                                            newApproval = newValue;
                                        }
                                    }
                                }

                                // A pair with an empty key or an empty value is skipped, and both
                                // buffers reset at every "&".
                                newKey = newValue = string.Empty;
                            }
                        }
                        else
                        {
                            if (lastChar == '&')
                            {
                                newKey += character;
                            }
                            else
                            {
                                if (lastChar == '=')
                                {
                                    newValue += character;
                                }
                            }
                            continue;
                        }
                    }

                    // The token is assigned even when empty, so a response without a Token pair
                    // clears PayerIdentifier and the card's token.
                    PayerIdentifier = m_creditCard.PayerIdentifierToken = newToken;
                    m_sResponseText = newResponseText;
                    m_sApprovalCode = newApproval;
                    m_Response = newResponseType;

                    if (!string.IsNullOrWhiteSpace(newOrderId))
                    {
                        OrderId = Convert.ToInt32(newOrderId);
                    }
                }
                UnsetSecurity();
            }
            catch (Exception exception)
            {
                UnsetSecurity();
                HandleException(exception, false);
            }
        }

        public void QueryVaultKey(string VaultKey)
        {
            try
            {
                // Asks the gateway for the default card stored under a vault key, after turning a
                // 16-digit device token into a new key through CheckForDeviceToken. When records
                // come back it sets PayerIdentifier, Approved and QueryVaultKeyResult and copies
                // the card fields. An empty result or a failure clears both identifiers and leaves
                // Error.
                Log("QueryVaultKey Start");
                Log("VaultKey: " + VaultKey);
                Log("PayerIdentifier:" + PayerIdentifier);
                Log("PayerIdentifierToken:" + m_creditCard.PayerIdentifierToken);

                // A blank key fails without a gateway call and leaves both identifiers unchanged.
                if (string.IsNullOrWhiteSpace(VaultKey))
                {
                    m_Response = ResponseType.Error;
                    m_sResponseText = "You must supply a vault key.";
                    return;
                }

                var sVaultKey = VaultKey;

                if (IsDeviceToken(sVaultKey))
                {
                    // GenerateToken, called inside, picks its own token from OneTimeToken,
                    // PayerIdentifier or the card's token, and calls QueryVaultKey again with the
                    // new braces-form key. That key is not 16 digits, so the recursion stops
                    // there; the returned string is not used and the key is read from
                    // PayerIdentifier.
                    CheckForDeviceToken(sVaultKey);//Reset the vault if the vault key is a device token

                    if (string.IsNullOrWhiteSpace(PayerIdentifier))
                    {
                        m_Response = ResponseType.Error;
                        m_sResponseText = "You must supply a vault key.";
                        return;
                    }

                    VaultKey = PayerIdentifier;
                }
                else
                {
                    // A non-device key is adopted as the current identifier before the query; it
                    // is cleared again below if the query fails.
                    PayerIdentifier = m_creditCard.PayerIdentifierToken = sVaultKey;
                    VaultKey = sVaultKey;
                }

                var gc = GetClient();
                Log(Environment.NewLine + "merchantKey = " + CredentialsGatewayId + Environment.NewLine + "processorId  = " + CredentialsProcessorId + Environment.NewLine + "queryDefault = true" + Environment.NewLine + "queryVaultKey = " + VaultKey + Environment.NewLine);

                // queryDefault is always true, and the key goes in queryVaultKey.
                var ivci = new FirstAmericanService.VaultQueryForCreditCardInput
                {
                    merchantKey = CredentialsGatewayId.ToString(),
                    processorId = CredentialsProcessorId,
                    queryDefault = true,
                    queryVaultKey = VaultKey
                };

                SetSecurity();
                var result = gc.QueryVaultForCreditCardRecords(ivci);
                UnsetSecurity();
                // The response starts as Error with empty text, so only a success with at least
                // one record becomes Approved.
                m_Response = ResponseType.Error;
                m_sResponseText = string.Empty;

                if (result.isSuccess)
                {
                    if (result.data.creditCardRecords.Count() > 0)
                    {
                        PayerIdentifier = m_creditCard.PayerIdentifierToken = VaultKey;
                        Log("Success");
                        m_Response = ResponseType.Approved;

                        // Every returned record is logged and copied into m_creditCard in turn, so
                        // with several records the last one's values win for each field it
                        // carries.
                        foreach (var record in result.data.creditCardRecords)
                        {
                            var sLogEntry = Environment.NewLine;
                            sLogEntry += "Vault card information..." + Environment.NewLine;

                            if (record.cardExpMM != null)
                            {
                                sLogEntry += "cardExpMM: " + record.cardExpMM + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "cardExpMM has no value" + Environment.NewLine;
                            }

                            if (record.cardExpYY != null)
                            {
                                sLogEntry += "cardExpYY: " + record.cardExpYY + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "cardExpYY has no value" + Environment.NewLine;
                            }

                            if (record.cardNoFirst6 != null)
                            {
                                sLogEntry += "cardNoFirst6: " + record.cardNoFirst6 + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "cardNoFirst6 has no value" + Environment.NewLine;
                            }

                            if (record.cardNoLast4 != null)
                            {
                                sLogEntry += "cardNoLast4: " + record.cardNoLast4 + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "cardNoLast4 has no value" + Environment.NewLine;
                            }

                            if (record.cardType != null)
                            {
                                sLogEntry += "cardType: " + record.cardType + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "cardType has no value" + Environment.NewLine;
                            }

                            if (record.city != null)
                            {
                                sLogEntry += "city: " + record.city + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "city has no value" + Environment.NewLine;
                            }

                            if (record.country != null)
                            {
                                sLogEntry += "country: " + record.country + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "country has no value" + Environment.NewLine;
                            }

                            if (record.email != null)
                            {
                                sLogEntry += "email: " + record.email + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "email has no value" + Environment.NewLine;
                            }

                            sLogEntry += "id: " + record.id.ToString() + Environment.NewLine;

                            if (record.isDefault)
                            {
                                sLogEntry += "isDefault is true" + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "isDefault is false" + Environment.NewLine;
                            }

                            if (record.name != null)
                            {
                                sLogEntry += "name: " + record.name + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "name has no value" + Environment.NewLine;
                            }

                            if (record.phone != null)
                            {
                                sLogEntry += "phone: " + record.phone + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "phone has no value" + Environment.NewLine;
                            }

                            if (record.sortOrder != null)
                            {
                                sLogEntry += "sortOrder: " + record.sortOrder + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "sortOrder has no value" + Environment.NewLine;
                            }

                            if (record.state != null)
                            {
                                sLogEntry += "state: " + record.state + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "state has no value" + Environment.NewLine;
                            }

                            if (record.status != null)
                            {
                                sLogEntry += "status: " + record.status + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "status has no value" + Environment.NewLine;
                            }

                            if (record.street != null)
                            {
                                sLogEntry += "street: " + record.street + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "street has no value" + Environment.NewLine;
                            }

                            if (record.street2 != null)
                            {
                                sLogEntry += "street2: " + record.street2 + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "street2 has no value" + Environment.NewLine;
                            }

                            if (record.token != null)
                            {
                                sLogEntry += "token: " + record.token + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "token has no value" + Environment.NewLine;
                            }

                            if (record.updatedBy != null)
                            {
                                sLogEntry += "updatedBy: " + record.updatedBy + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "updatedBy has no value" + Environment.NewLine;
                            }

                            if (record.updatedOn != null)
                            {
                                sLogEntry += "updatedOn: " + record.updatedOn + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "updatedOn has no value" + Environment.NewLine;
                            }

                            if (record.userDef1 != null)
                            {
                                sLogEntry += "userDef1: " + record.userDef1 + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "userDef1 has no value" + Environment.NewLine;
                            }

                            if (record.userDef2 != null)
                            {
                                sLogEntry += "userDef2: " + record.userDef2 + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "userDef2 has no value" + Environment.NewLine;
                            }

                            if (record.userDef3 != null)
                            {
                                sLogEntry += "userDef3: " + record.userDef3 + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "userDef3 has no value" + Environment.NewLine;
                            }

                            if (record.vaultKey != null)
                            {
                                sLogEntry += "vaultKey: " + record.vaultKey + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "vaultKey has no value" + Environment.NewLine;
                            }

                            if (record.zip != null)
                            {
                                sLogEntry += "zip: " + record.zip + Environment.NewLine;
                            }
                            else
                            {
                                sLogEntry += "zip has no value" + Environment.NewLine;
                            }

                            if (!string.IsNullOrEmpty(record.cardNoFirst6))
                            {
                                // A fully masked first-six value clears FirstFour; otherwise all
                                // six characters are stored in FirstFour, not just four.
                                if (record.cardNoFirst6 == "******")
                                {
                                    m_creditCard.FirstFour = string.Empty;
                                }
                                else
                                {
                                    m_creditCard.FirstFour = record.cardNoFirst6;
                                }
                            }

                            if (!string.IsNullOrEmpty(record.cardNoLast4))
                            {
                                m_creditCard.LastFour = record.cardNoLast4;
                            }

                            if (!string.IsNullOrEmpty(record.cardExpMM) && !string.IsNullOrEmpty(record.cardExpYY))
                            {
                                // Expiration is stored month first, e.g. month "08" and year "29"
                                // give "0829".
                                m_creditCard.ExpDate = record.cardExpMM + record.cardExpYY;
                            }

                            if (!string.IsNullOrEmpty(record.cardType))
                            {
                                // An empty card type still goes through GetCardType, which falls
                                // back to the first digit of FirstFour or to Visa.
                                m_creditCard.CardTypeFromDevice = GetCardType(record.cardType);
                            }
                            else
                            {
                                m_creditCard.CardTypeFromDevice = GetCardType(string.Empty);
                            }

                            if (!string.IsNullOrEmpty(record.name))
                            {
                                m_creditCard.Name = record.name;
                            }

                            if (!string.IsNullOrWhiteSpace(record.zip))
                            {
                                m_creditCard.Zip = record.zip;
                            }

                            if (!string.IsNullOrWhiteSpace(record.street))
                            {
                                m_creditCard.Address = record.street;
                            }

                            Log(sLogEntry.Trim());
                        }
                        // This is the only place that sets the flag true; the card-on-file sale
                        // and auth paths read it right after their query.
                        QueryVaultKeyResult = true;
                        Log("VaultKey: " + VaultKey);
                        Log("PayerIdentifier:" + PayerIdentifier);
                        Log("PayerIdentifierToken:" + m_creditCard.PayerIdentifierToken);
                        return;
                    }
                    else
                    {
                        Log("This vault key has no cards in it.");
                        // A key with no cards clears both identifiers, so the caller's next blank
                        // check fails.
                        PayerIdentifier = m_creditCard.PayerIdentifierToken = string.Empty;
                        m_Response = ResponseType.Error;
                        m_sResponseText = "There were no credit cards associated with this vault key.";
                    }
                }
                else
                {
                    if (result.isError)
                    {
                        PayerIdentifier = m_creditCard.PayerIdentifierToken = string.Empty;
                        Log("Error");
                        AddToResponseText("Error while gathering information on the vault key:");
                        m_Response = ResponseType.Error;

                        foreach (string errorMessage in result.errorMessages)
                        {
                            AddToResponseText(errorMessage);
                        }
                    }

                    if (result.validationHasFailed)
                    {
                        PayerIdentifier = m_creditCard.PayerIdentifierToken = string.Empty;
                        Log("Validation has failed");
                        AddToResponseText("Validation failure while gathering information on the vault key:");
                        m_Response = ResponseType.Error;

                        foreach (var failure in result.validationFailures)
                        {
                            if (!string.IsNullOrEmpty(failure.key))
                            {
                                AddToResponseText(failure.key + ": " + failure.message);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(failure.message))
                                {
                                    AddToResponseText(failure.message);
                                }
                            }
                        }
                    }
                }
                Log("QueryVaultKey End");
            }
            catch (Exception exception)
            {
                // An exception clears both identifiers and is only logged, so m_Response keeps its
                // last value.
                PayerIdentifier = m_creditCard.PayerIdentifierToken = string.Empty;
                HandleException(exception, false);
            }
        }

        public CreditCard GetCreditCard()
        {
            return m_creditCard;
        }

        public void Reset()
        {
            // Gives the instance fresh card, debit and check holders and clears the transaction
            // fields, including the static LastAuthResponseStin shared by every instance.
            // Credentials, Merchant, IsDebug, IsLoggingDetailed, IsDeviceAttached, the timer and
            // the socket connection are left as they are.
            m_creditCard = null; m_creditCard = new CreditCard();
            m_debitCard = null; m_debitCard = new DebitCard();
            m_checks = null; m_checks = new Check();
            DeviceIpAddress = customerName = m_sApprovalCode = m_sResponseText = m_sTicket = m_sTroutD = OneTimeToken = PayerIdentifier = QueryString = SecurePrimaryAccountNumber = TransId = UrlAfterHostedPage = UrlHostedPage = Cryptogram = ExpMonth = ExpYear = LastAuthResponseStin = string.Empty; Amount = 0;
            UseMPD = bRecurringCharge = cardholderPresent = Manual = IsUsingHostedPage = QueryVaultKeyResult = IsKeyed = IsUsingDevice = false;
            m_Response = ResponseType.Error; m_AvsResult = AvsResultType.None; m_CvvResponse = CvvResultType.None; OrderId = 0;
            // Leaves the done flag false, so ProcessOnMessage accepts frames again until an event
            // or reply sets it true.
            SetTransactionStatus(false);
            Readers = "MS";
            Prompt = "Please Tap, Insert or Swipe";
        }

        public void SendCancelRequest()
        {
            try
            {
                // Sends a TransCancel frame and waits up to 10 polls for a reply. It is sent as
                // serialized, without FormatJson, and IsDeviceAttached is forced true so that
                // SendMessage does not refuse it.
                Log("About to send the cancel request...");
                IsDeviceAttached = true;
                SetTransactionStatus(false);

                FirstAmerican.ClassTransCancelRequest Request = new FirstAmerican.ClassTransCancelRequest();

                var sRequest = JsonConvert.SerializeObject(Request, Formatting.None);
                SendMessage(sRequest, 10);
                // These fields are set after the wait, so they replace anything ProcessOnMessage
                // stored while the cancel was pending.
                m_Response = ResponseType.Cancelled;
                m_sResponseText = "Cancel request was sent to the device.";
                Log("Finished sending the cancel request.");
            }
            catch (Exception exception)
            {
                HandleException(exception, false);
            }
        }

        public override void SendDebitRequest(bool bRefund)
        {
            // Debit requests are not handled here; the call returns without changing any result
            // field.
            return;
        }

        public override void SendSaleRequest()
        {
            try
            {
                // Follows the same steps as AuthOnlyRequest, but sends transactionType SALE to the
                // device and calls CreateSaleUsing1stPayVault for a card on file.
                Log("PayerIdentifier: " + PayerIdentifier);
                Log("PayerIdentifierToken:" + m_creditCard.PayerIdentifierToken);

                SetSecurity();
                if (IsLoggingDetailed)
                {
                    Log("SendSaleRequest start");
                }

                //Verify amount
                if (!VerifyAmount())
                {
                    UnsetSecurity();
                    return;
                }

                // Error is set before either path starts, so a device sale that times out without
                // any frame reports Error rather than a leftover result.
                m_Response = ResponseType.Error;

                if (IsUsingDevice == true)
                {
                    IsDeviceAttached = true;

                    // As in the auth path: a failed ping leads to ConnectionOpen, and a false
                    // result from it ends the sale.
                    if (!PingWebSocket())
                    {
                        if (!ConnectionOpen(false))
                        {
                            UnsetSecurity();
                            return;
                        }
                    }

                    //****************************
                    //Start processing the device transaction
                    //****************************
                    SetTransactionStatus(false);

                    if (IsKeyed)
                    {
                        Readers = "H";
                        Prompt = "Please Enter Card Number";
                    }
                    else
                    {
                        Readers = "MS";
                        Prompt = "Please Tap, Insert or Swipe";
                    }
                    FirstAmerican.ClassSaleRequestAdditionalData aData = new FirstAmerican.ClassSaleRequestAdditionalData();
                    aData.mid = Merchant;
                    aData.tid = CredentialsTerminalId;
                    aData.bankId = CredentialsBankId;
                    aData.cashBack = string.Empty;
                    aData.stin = string.Empty;
                    aData.transId = OrderId.ToString();

                    FirstAmerican.ClassSaleRequest Request = new FirstAmerican.ClassSaleRequest();
                    Request.Request = "EnableCardReader";
                    Request.readers = Readers;
                    Request.prompt = Prompt;
                    // Only transactionType differs from the device auth request; every other field
                    // is filled the same way.
                    Request.transactionType = "SALE";
                    Request.transactionSuperType = "Credit";
                    Request.amount = Amount.ToString("#0.00");
                    Request.ManualMode = "0";
                    Request.SigFlag = "1";
                    Request.A = "1";
                    Request.D = "1";
                    Request.accountId = string.Empty;
                    Request.AdditionalData = aData;

                    var sRequest = JsonConvert.SerializeObject(Request, Formatting.None);
                    SendMessage(FormatJson(sRequest));
                    //****************************
                    //End processing the device transaction
                    //****************************
                }
                else
                {
                    if (IsLoggingDetailed)
                    {
                        Log("Is not using device");
                    }

                    Log("About to create a sale request.");

                    //Confirm that a payer ID was supplied
                    if (string.IsNullOrWhiteSpace(PayerIdentifier))
                    {
                        m_Response = ResponseType.Error;
                        m_sResponseText = "Error: This card on file is not valid.  Please use another card. [Empty payer identifier]";
                        Log(m_sResponseText);
                        return;
                    }

                    // Turns a 16-digit device token into a vault key, then confirms the key holds
                    // a card and refreshes the owner fields used below.
                    CheckForDeviceToken();
                    QueryVaultKey(PayerIdentifier);

                    if (!QueryVaultKeyResult)
                    {
                        m_Response = ResponseType.Error;
                        m_sResponseText = "Error: This card on file is not valid.  Please use another card. [Query payer ID failed]";
                        Log(m_sResponseText);
                        return;
                    }

                    FirstAmericanService.RestGWClient gc = GetClient();
                    
                    if (IsLoggingDetailed)
                    {
                        Log("About to create GatewayInput");
                    }

                    FirstAmericanService.GatewayInput gi = new FirstAmericanService.GatewayInput();

                    Log(Environment.NewLine + "Creating SaleInputUsingVault..." + Environment.NewLine + "merchantKey=" + CredentialsGatewayId + Environment.NewLine + "processorId=" + CredentialsProcessorId + Environment.NewLine + "vaultKey=" + PayerIdentifier + Environment.NewLine + "transactionAmount=" + Convert.ToString(Amount) + Environment.NewLine + "ownerName=" + m_creditCard.Name + Environment.NewLine + "ownerStreet=" + m_creditCard.Address + Environment.NewLine + "ownerStreet2=" + Environment.NewLine + "ownerCity=" + Environment.NewLine + "ownerState=" + Environment.NewLine + "ownerCountry=" + Environment.NewLine + "ownerEmail=" + Environment.NewLine + "ownerPhone=" + Environment.NewLine + "ownerZip=" + m_creditCard.Zip + Environment.NewLine + "preventPartial=true" + Environment.NewLine + "orderIdIsUnique=true" + Environment.NewLine + "orderId=" + OrderId);

                    FirstAmericanService.SaleInputUsingVault siuv = new FirstAmericanService.SaleInputUsingVault
                    {
                        merchantKey = CredentialsGatewayId.ToString(),
                        processorId = CredentialsProcessorId,
                        vaultKey = PayerIdentifier,
                        transactionAmount = Convert.ToString(Amount),
                        cVV = string.Empty,
                        ownerName = m_creditCard.Name,
                        ownerStreet = m_creditCard.Address,
                        ownerStreet2 = string.Empty,
                        ownerCity = string.Empty,
                        ownerState = string.Empty,
                        ownerCountry = string.Empty,
                        ownerEmail = string.Empty,
                        ownerPhone = string.Empty,
                        ownerZip = m_creditCard.Zip,
                        preventPartial = true,
                        orderIdIsUnique = true,
                        orderId = OrderId.ToString(),
                        recurring = bRecurringCharge ? "custom" : ""
                    };


                    Log("Calling CreateSaleUsing1stPayVault");
                    SetSecurity();
                    // A null result throws on the next line and lands in the catch as a fatal
                    // error.
                    FirstAmericanService.SaleResult result = gc.CreateSaleUsing1stPayVault(siuv);
                    UnsetSecurity();
                    m_Response = ResponseType.Error;
                    m_sResponseText = string.Empty;

                    if (result.isSuccess)
                    {
                        Log("Success");
                        // Re-reading the vault rewrites m_Response and m_sResponseText, so the
                        // sale result is copied into them only after this call.
                        QueryVaultKey(PayerIdentifier);

                        Log("authResponse: " + result.data.authResponse);
                        m_Response = GetResponseType(result.data.authResponse);
                        m_sResponseText = result.data.authResponse;

                        Log("authCode: " + result.data.authCode);
                        m_sApprovalCode = result.data.authCode;

                        Log("avsResponse: " + result.data.avsResponse);
                        m_AvsResult = GetAvsResult(result.data.avsResponse);

                        Log("cvv2Response: " + result.data.cvv2Response);
                        m_CvvResponse = GetCvvResponse(result.data.cvv2Response);

                        Log("last4: " + result.data.last4);
                        //Saving the SPAN
                        m_creditCard.LastFour = SecurePrimaryAccountNumber = result.data.last4;

                        Log("maskedPan: " + result.data.maskedPan);
                        //Saving the masked Pan
                        m_creditCard.Account = result.data.maskedPan;
                        if (!string.IsNullOrEmpty(result.data.maskedPan) && result.data.maskedPan.Length >= 4)
                        {
                            m_creditCard.FirstFour = result.data.maskedPan.Substring(0, 4);
                        }

                        Log("orderId: " + result.data.orderId);
                        // A non-numeric order ID throws and is handled as fatal after the earlier
                        // fields are already written.
                        OrderId = Convert.ToInt32(result.data.orderId);

                        Log("referenceNumber: " + result.data.referenceNumber);
                        TransId = result.data.referenceNumber;

                        Log("originalFullAmount: " + result.data.originalFullAmount.ToString());
                        // Amount is replaced with the gateway's originalFullAmount.
                        Amount = Convert.ToDecimal(result.data.originalFullAmount);
                    }
                    else
                    {
                        if (result.isError)
                        {
                            Log("Is Error");
                            AddToResponseText("Error while charging the tokenized credit card:");
                            m_Response = ResponseType.Error;
                            foreach (string error in result.errorMessages)
                            {
                                AddToResponseText(error);
                            }
                        }

                        if (result.validationHasFailed)
                        {
                            Log("Validation Has Failed");
                            AddToResponseText("Validation failure while charging the tokenized credit card:");
                            m_Response = ResponseType.Error;
                            foreach (var failure in result.validationFailures)
                            {
                                if (!string.IsNullOrEmpty(failure.key))
                                {
                                    AddToResponseText(failure.key + ": " + failure.message);
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(failure.message))
                                    {
                                        AddToResponseText(failure.message);
                                    }
                                }
                            }
                        }
                    }
                    Log("SendSaleRequest done");
                    UnsetSecurity();
                }
                UnsetSecurity();
            }
            catch (Exception exception)
            {
                UnsetSecurity();
                HandleException(exception, true);
            }
        }

        public void SendStatusRequest()
        {
            // Asks the device for a TerminalStatus frame with a wait of only 2 polls. The send
            // ignores the attached flag, because the reply is what sets it: IsDeviceAttached
            // starts false and becomes true only when the status does not report the device
            // missing.
            IsDeviceAttached = false;
            IsGetStatusRequest = true;
            SetTransactionStatus(false);

            FirstAmerican.ClassGetStatusRequest Request = new FirstAmerican.ClassGetStatusRequest();

            var sRequest = JsonConvert.SerializeObject(Request, Formatting.None);
            // FormatJson returns JSON that contains "GetStatus" unchanged, so this request is sent
            // as serialized.
            SendMessage(FormatJson(sRequest), 2, true);
        }

        public void SetAuthenticationData(Guid GatewayId, string MerchantId, string ProcessorId, string TransactionCenterId, string TerminalId, string BankId)
        {
            // The six-argument form also clears the ACH processor ID, so AchRequest refuses ACH
            // debits until the seven-argument form is called.
            Merchant = MerchantId;
            CredentialsGatewayId = GatewayId;
            CredentialsTerminalId = TerminalId;
            CredentialsProcessorId = ProcessorId;
            CredentialsTransactionCenterId = TransactionCenterId;
            CredentialsBankId = BankId;
            CredentialsProcessorIdAch = string.Empty;
        }

        public void SetAuthenticationData(Guid GatewayId, string MerchantId, string ProcessorId, string TransactionCenterId, string TerminalId, string BankId, string ProcessorIdAch)
        {
            // MerchantId becomes the base-class Merchant, which the device requests send as mid.
            Merchant = MerchantId;
            CredentialsGatewayId = GatewayId;
            CredentialsTerminalId = TerminalId;
            CredentialsProcessorId = ProcessorId;
            CredentialsTransactionCenterId = TransactionCenterId;
            CredentialsBankId = BankId;
            CredentialsProcessorIdAch = ProcessorIdAch;
        }

        public override void VoidTransactionRequest()
        {
            try
            {
                // Voids the gateway transaction whose reference number is in TransId. When
                // IsUsingDevice is true nothing is sent and the response fields keep their earlier
                // values.
                SetSecurity();
                Log("Void started.");

                if (IsUsingDevice == false)
                {
                    try
                    {
                        // Without a TransId there is nothing to void, so the request fails before
                        // any gateway call.
                        if (string.IsNullOrWhiteSpace(TransId))
                        {
                            m_Response = ResponseType.Error;
                            m_sResponseText = "Error: The transaction ID was not set.";
                            Log("Error: The transaction ID was not set, so the void was not processed.");
                            UnsetSecurity();
                            return;
                        }
                        Log("TransId: " + TransId);

                        var gc = GetClient();
                        var vi = new FirstAmericanService.VoidInput
                        {
                            merchantKey = CredentialsGatewayId.ToString(),
                            processorId = CredentialsProcessorId,
                            refNumber = TransId.ToString()
                        };
                        SetSecurity();
                        var result = gc.PerformVoid(vi);
                        UnsetSecurity();
                        // Error with empty text is the starting point; only a success changes
                        // m_Response.
                        m_Response = ResponseType.Error;
                        m_sResponseText = string.Empty;

                        if (result.isSuccess)
                        {
                            Log("Void: Success");
                            m_Response = GetResponseType(result.data.authResponse);
                            // On success, m_Response comes from authResponse and the void's
                            // reference number is stored in m_sApprovalCode, not in TransId.
                            m_sApprovalCode = result.data.referenceNumber;
                        }
                        else
                        {
                            if (result.isError)
                            {
                                Log("Void: Error");
                                m_Response = ResponseType.Error;
                                AddToResponseText("Error while processing the void:");

                                foreach (string error in result.errorMessages)
                                {
                                    AddToResponseText(error);
                                }
                            }

                            if (result.validationHasFailed)
                            {
                                Log("Void: Validation failure");
                                AddToResponseText("Validation failure while processing the void:");
                                m_Response = ResponseType.Error;

                                foreach (var failure in result.validationFailures)
                                {
                                    if (!string.IsNullOrEmpty(failure.key))
                                    {
                                        AddToResponseText(failure.key + ": " + failure.message);
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(failure.message))
                                        {
                                            AddToResponseText(failure.message);
                                        }
                                    }
                                }
                            }
                        }
                        UnsetSecurity();

                        Console.WriteLine("DONE");
                        Console.ReadLine();

                        Log("Void end.");
                    }
                    catch (Exception exception)
                    {
                        UnsetSecurity();
                        HandleException(exception, true);
                    }
                }
                UnsetSecurity();
            }
            catch (Exception exception)
            {
                UnsetSecurity();
                HandleException(exception, true);
            }
        }

        //Support functions
        private void AchCategoriesAdd(AccountClass inputAccountClass)
        {
            // Creates one ACH category for the ACH processor. Business sends text "Corporate",
            // class code "CCD" and entry "CORPORATE"; Personal sends "Personal", "PPD" and
            // "PERSONAL". Any other class sends empty strings.
            try
            {
                var gc = GetClient();
                var gi = new FirstAmericanService.GatewayInput();

                Log(Environment.NewLine + "Creating AchDebitOrAchCreditVaultInput..." + Environment.NewLine + "merchantKey=" + CredentialsGatewayId + Environment.NewLine +
                    "&processorId=" + CredentialsProcessorIdAch + Environment.NewLine +
                    "&transactionAmount=" + Convert.ToString(Amount) + Environment.NewLine +
                    "&autoGenerateorderId=false" + Environment.NewLine +
                    "&vaultKey=" + PayerIdentifier + Environment.NewLine +
                    "&orderIdIsUnique=true" + Environment.NewLine +
                    "&orderId=" + OrderId);

                var accountClass = "";
                var achClassCode = "";
                var achCode = "";

                if (inputAccountClass == AccountClass.Business)
                {
                    accountClass = "Corporate";
                    achClassCode = "CCD";
                    achCode = "CORPORATE";
                }

                if (inputAccountClass == AccountClass.Personal)
                {
                    accountClass = "Personal";
                    achClassCode = "PPD";
                    achCode = "PERSONAL";
                }

                var acci = new FirstAmericanService.AchCreateCategoryInput
                {
                    merchantKey = CredentialsGatewayId.ToString(),
                    processorId = CredentialsProcessorIdAch,
                    achCategoryText = accountClass,
                    achClassCode = achClassCode,
                    achEntry = achCode
                };

                Log("Calling CreateAchCategory");
                SetSecurity();
                var result = gc.CreateAchCategory(acci);
                UnsetSecurity();
                // The response is reset here, and AchRequest resets it again before its debit
                // call, so category errors are only logged unless the request stops earlier.
                m_Response = ResponseType.Error;
                m_sResponseText = string.Empty;

                if (result.isSuccess)
                {
                    Log("Success");
                }
                else
                {
                    if (result.isError)
                    {
                        Log("Is Error");
                        AddToResponseText("Error while creating the ACH category:");

                        foreach (string error in result.errorMessages)
                        {
                            AddToResponseText(error);
                        }
                    }

                    if (result.validationHasFailed)
                    {
                        Log("Validation Has Failed");
                        AddToResponseText("Validation failure while creating the ACH category:");
                        m_Response = ResponseType.Error;

                        foreach (var failure in result.validationFailures)
                        {
                            if (!string.IsNullOrEmpty(failure.key))
                            {
                                AddToResponseText(failure.key + ": " + failure.message);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(failure.message))
                                {
                                    AddToResponseText(failure.message);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures are only logged, so AchRequest continues to the debit even when a
                // category could not be created.
                HandleException(exception, false);
            }
        }

        private void AchCategoriesVerifyExistance()
        {
            // Lists the ACH categories for the ACH processor and creates whichever of "Personal"
            // and "Corporate" is missing. Names are compared exactly and case-sensitively, and
            // failures are non-fatal.
            try
            {
                var gc = GetClient();
                var gi = new FirstAmericanService.GatewayInput();

                Log(Environment.NewLine + "Creating AchDebitOrAchCreditVaultInput..." + Environment.NewLine + "merchantKey=" + CredentialsGatewayId + Environment.NewLine +
                    "&processorId=" + CredentialsProcessorIdAch + Environment.NewLine +
                    "&transactionAmount=" + Convert.ToString(Amount) + Environment.NewLine +
                    "&autoGenerateorderId=false" + Environment.NewLine +
                    "&vaultKey=" + PayerIdentifier + Environment.NewLine +
                    "&orderIdIsUnique=true" + Environment.NewLine +
                    "&orderId=" + OrderId);

                // Only merchantKey and processorId are needed to list categories.
                var gcri = new FirstAmericanService.GatewayInput
                {
                    merchantKey = CredentialsGatewayId.ToString(),
                    processorId = CredentialsProcessorIdAch
                };

                Log("Calling CreateAchDebitUsing1stPayVault");
                SetSecurity();
                var result = gc.GetAchCategories(gcri);
                UnsetSecurity();

                var FoundPersonal = false;
                var FoundCorporate = false;

                m_Response = ResponseType.Error;
                m_sResponseText = string.Empty;

                if (result.isSuccess)
                {
                    Log("Success");

                    // Both flags start false each call, so an empty list creates both categories.
                    foreach (var achCategory in result.data)
                    {
                        if (achCategory.achCategoryText == "Personal")
                        {
                            FoundPersonal = true;
                        }

                        if (achCategory.achCategoryText == "Corporate")
                        {
                            FoundCorporate = true;
                        }
                    }

                    if (!FoundPersonal)
                    {
                        AchCategoriesAdd(AccountClass.Personal);
                    }

                    if (!FoundCorporate)
                    {
                        AchCategoriesAdd(AccountClass.Business);
                    }
                }
                else
                {
                    if (result.isError)
                    {
                        Log("Is Error");
                        AddToResponseText("Error while gathering the ACH categories:");

                        foreach (string error in result.errorMessages)
                        {
                            AddToResponseText(error);
                        }
                    }

                    if (result.validationHasFailed)
                    {
                        Log("Validation Has Failed");
                        AddToResponseText("Validation failure while gathering the ACH categories:");
                        m_Response = ResponseType.Error;

                        foreach (var failure in result.validationFailures)
                        {
                            if (!string.IsNullOrEmpty(failure.key))
                            {
                                AddToResponseText(failure.key + ": " + failure.message);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(failure.message))
                                {
                                    AddToResponseText(failure.message);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                HandleException(exception, false);
            }
        }

        private void AddToResponseText(string Message)
        {
            // Appends a message on a new line and trims the text before and after, so the first
            // message has no leading break: an empty text plus "A" gives "A", then "B" gives "A",
            // a line break, "B". Blank messages are logged but not appended.
            Log(Message);

            if (!string.IsNullOrWhiteSpace(m_sResponseText))
            {
                m_sResponseText = m_sResponseText.Trim();
            }

            if (!string.IsNullOrWhiteSpace(Message))
            {
                if (!string.IsNullOrWhiteSpace(m_sResponseText))
                {
                    m_sResponseText += Environment.NewLine;
                }
                m_sResponseText += Message;
            }

            if (!string.IsNullOrWhiteSpace(m_sResponseText))
            {
                m_sResponseText = m_sResponseText.Trim();
            }
        }

        private void CheckForDeviceToken()
        {
            // Replaces a 16-digit device token in PayerIdentifier with a new vault key through
            // GenerateToken. If the identifier is still a 16-digit value afterwards, an Error is
            // recorded, but the caller carries on to QueryVaultKey.
            Log("CheckForDeviceToken start");

            if (IsDeviceToken(PayerIdentifier))
            {
                Log("Found 16 digit payer identifier.  About to create a new vault...");

                // A failed GenerateToken clears PayerIdentifier, which then no longer looks like a
                // device token; the branch below logs success and the caller's QueryVaultKey
                // rejects the blank key.
                GenerateToken();

                if (IsDeviceToken(PayerIdentifier))
                {
                    m_Response = ResponseType.Error;
                    m_sResponseText = "Error: This card on file is not valid.  Please use another card. [Generate new payer ID failed]";
                    Log(m_sResponseText);
                }
                else
                {
                    Log("New vault was created.");
                }
            }
        }

        private string CheckForDeviceToken(string VaultKey)
        {
            // Returns the new vault key when VaultKey is a device token, an empty string when the
            // identifier is still a device token afterwards, and VaultKey unchanged otherwise.
            Log("CheckForDeviceToken(VaultKey) start");

            if (IsDeviceToken(VaultKey))
            {
                Log("Found 16 digit payer identifier.  About to create a new vault...");
                // GenerateToken vaults OneTimeToken, PayerIdentifier or the card's token, not the
                // VaultKey argument, and when it fails it clears PayerIdentifier, so this returns
                // an empty string.
                GenerateToken();

                if (IsDeviceToken(PayerIdentifier))
                {
                    m_Response = ResponseType.Error;
                    m_sResponseText = "Error: This card on file is not valid.  Please use another card. [Generate new payer ID failed]";
                    Log(m_sResponseText);
                    return string.Empty;
                }
                else
                {
                    Log("New vault was created.");
                    return PayerIdentifier;
                }
            }
            return VaultKey;
        }

        private bool ConnectionOpen(bool IsProgramStart)
        {
            // Opens the device socket when no connection is flagged. Unless called at program
            // start it closes first, then starts an asynchronous connect and waits up to 5 polls
            // for OnOpen, OnClose or OnError to set the done flag. It finishes by confirming with
            // up to three pings.
            try
            {
                if (!IsConnectedToTheWebSocketServer)
                {
                    if (!IsConnectedToTheWebSocketServer && !IsProgramStart)
                    {
                        Log("Detected web socket connection problem.  Attempting to close and open the connection to the web socket server.");

                        // ConnectionClose stops the timer, and since no connection is flagged it
                        // only logs and sends no cancel or close.
                        ConnectionClose();
                    }

                    Log("Connecting to the web socket.");
                    SetTransactionStatus(false);
                    WebSocketOperation("Connect");
                    VerifyDeviceIsDone(5);

                    // A flag still false after the wait means no open, close or error event fired.
                    // The flag is forced back to true, which PingWebSocket requires before it
                    // checks the socket, and an Error is reported.
                    if (TransactionOnDeviceIsDone == false)
                    {
                        TransactionOnDeviceIsDone = true;
                        m_Response = ResponseType.Error;
                        m_sResponseText = "Failed to connect to the The First American SDK.  Please restart your computer.  If this problem persists, please call First American at (844) 898-0341.";
                        Log("Failed to connect to the The web socket server.");
                        return false;
                    }

                    // When OnError or OnClose ended the wait, no connection is flagged and this
                    // returns false without setting a response.
                    return PingWebSocket(true);
                }
                Log("Already connected.");
                return PingWebSocket(true);
            }
            catch (Exception exception)
            {
                HandleException(exception, true);
                return false;
            }
        }

        private string FormatJson(string Json)
        {
            // Reshapes serialized JSON for the device by turning the single nested object into an
            // array of one-property objects. For example "AdditionalData":{"mid":"m","tid":"t"}}
            // becomes "AdditionalData":[{"mid":"m"}, {"tid":"t"}]}. Only the part from ":[{"
            // onward is split, so top-level commas stay as they are. The input must contain ":{",
            // or Substring(-1) throws.
            if (!Json.Contains("GetStatus"))
            {
                var sNewJson = Json.Replace("}}", "}]}").Replace(":{", ":[{");
                var sJsonSaleRequestAdditionalData = sNewJson.Substring(sNewJson.IndexOf(":[{"));

                // Every quote-comma-quote after the nested object starts a new object; this works
                // because every member of the nested object is a string value.
                sJsonSaleRequestAdditionalData = sJsonSaleRequestAdditionalData.Replace("\",\"", "\"}, {\"");
                sNewJson = sNewJson.Substring(0, sNewJson.IndexOf(":[{"));
                return sNewJson + sJsonSaleRequestAdditionalData;
            }
            return Json;
        }

        private AvsResultType GetAvsResult(string avs)
        {
            // Maps one AVS letter, uppercased and trimmed, to AvsResultType. S and E both give
            // NotSupported, any unlisted value including a longer string gives Unavailable, and
            // null throws at ToUpper.
            Log("AVS Response: " + avs);
            avs = avs.ToUpper().Trim();

            switch (avs)
            {
                case "D":
                case "F":
                case "M":
                case "X":
                case "Y":
                    return AvsResultType.MatchBoth;

                case "A":
                case "B":
                    return AvsResultType.MatchAddr;

                case "P":
                case "T":
                case "W":
                case "Z":
                    return AvsResultType.MatchZip;

                case "S":
                    return AvsResultType.NotSupported;

                case "R":
                case "U":
                    return AvsResultType.Unavailable;

                case "G":
                case "I":
                case "N":
                    return AvsResultType.NoMatch;

                case "C":
                    return AvsResultType.Error;

                case "E":
                    return AvsResultType.NotSupported;

                default:
                    return AvsResultType.Unavailable;
            }
        }

        private CardType GetCardType(string cardType)
        {
            // Normalizes a brand name by uppercasing and removing "DEBIT", "CREDIT" and every
            // space, so "Visa Debit" becomes "VISA" and "American Express" becomes
            // "AMERICANEXPRESS". An empty name falls back to the first digit of FirstFour when it
            // is 4, 5, 3 or 6. With no FirstFour the result is Visa, and any unmatched name also
            // returns Visa.
            Log("Original card type: " + cardType);

            if (string.IsNullOrEmpty(cardType))
            {
                if (!string.IsNullOrEmpty(m_creditCard.FirstFour))
                {
                    if (m_creditCard.FirstFour.Substring(0, 1) == "4" || m_creditCard.FirstFour.Substring(0, 1) == "5" || m_creditCard.FirstFour.Substring(0, 1) == "3" || m_creditCard.FirstFour.Substring(0, 1) == "6")
                    {
                        cardType = m_creditCard.FirstFour.Substring(0, 1);
                    }
                    Log("Card type: " + cardType + " (set value because it was empty)");
                }
                else
                {
                    return CardType.Visa;
                }
            }

            // After the fallback, a FirstFour starting with another digit leaves cardType empty,
            // which reaches the default and returns Visa.
            cardType = cardType.ToUpper().Trim();
            cardType = cardType.Replace("DEBIT", string.Empty);
            cardType = cardType.Replace("CREDIT", string.Empty);
            cardType = cardType.Replace(" ", string.Empty);
            cardType = cardType.Trim();
            Log("Evaluated card type: " + cardType);

            switch (cardType)
            {
                case "VISA":
                case "VISA CREDIT":
                case "4":
                    Log("Returned Visa");
                    return CardType.Visa;

                case "MASTERCARD CREDIT":
                case "MASTERCARD":
                case "MASTER":
                case "5":
                    Log("Returned MasterCard");
                    return CardType.MasterCard;

                case "DISCOVER CREDIT":
                case "DISCOVER":
                case "6":
                    Log("Returned Discover");
                    return CardType.Discover;

                case "AMEX":
                case "AMEX CREDIT":
                case "AMERICANEXPRESS":
                case "AMERICAN EXPRESS":
                case "AMERICAN EXPRESS CREDIT":
                case "3":
                    Log("Returned American Express");
                    return CardType.AmericanExpress;

                default:
                    Log("Returned Unknown");
                    return CardType.Visa;
            }
        }

        private FirstAmericanService.RestGWClient GetClient()
        {
            try
            {
                // Builds a new WCF client on every call, with transport security, no client
                // credential, Unicode text encoding and int.MaxValue size limits. Open, close and
                // receive timeouts are unlimited. A construction failure is logged and gives null,
                // and the caller's next gateway call on it then throws into that caller's catch.
                var wb = new System.ServiceModel.WSHttpBinding(System.ServiceModel.SecurityMode.Transport)
                {
                    Security =
                    {
                        Mode = System.ServiceModel.SecurityMode.Transport,
                        Transport =
                        {
                            ClientCredentialType = System.ServiceModel.HttpClientCredentialType.None,
                            ProxyCredentialType = System.ServiceModel.HttpProxyCredentialType.None,
                            Realm = string.Empty
                        },
                        Message =
                        {
                            ClientCredentialType = System.ServiceModel.MessageCredentialType.UserName
                        }
                    },
                    Name = "WSHttpBinding_RestGW",
                    MaxBufferPoolSize = 2147483647,
                    MaxReceivedMessageSize = 2147483647,
                    MessageEncoding = System.ServiceModel.WSMessageEncoding.Text,
                    TextEncoding = System.Text.Encoding.Unicode,
                    UseDefaultWebProxy = true,
                ReaderQuotas =
                    {
                        MaxArrayLength = int.MaxValue,
                        MaxBytesPerRead = 4096,
                        MaxDepth = 32,
                        MaxNameTableCharCount = int.MaxValue,
                        MaxStringContentLength = int.MaxValue
                    },
                    OpenTimeout = TimeSpan.MaxValue,
                    CloseTimeout = TimeSpan.MaxValue,
                    ReceiveTimeout = TimeSpan.MaxValue,
                    // The longest wait Mono's WCF accepts (it waits for the reply with WaitHandle.WaitOne, whose
                    // limit is Int32.MaxValue milliseconds, about 24 days); TimeSpan.MaxValue throws there.
                    SendTimeout = TimeSpan.FromMilliseconds(int.MaxValue)
                };
                
                // The endpoint comes from GetServiceUrl, which chooses the test or the production
                // service by IsDebug.
                var ea = new System.ServiceModel.EndpointAddress(GetServiceUrl());
                return new FirstAmericanService.RestGWClient(wb, ea);
            }
            catch (Exception exception)
            {
                Log(exception.ToString());
                return null;
            }
        }

        private CvvResultType GetCvvResponse(string cvv)
        {
            // Maps the CVV reply, either a word or a single letter, uppercased and trimmed, to
            // CvvResultType. Both "MERCHANTINDNOCODEPRESENT" and "S" give NotPresent, any unlisted
            // value gives UnknownResponse, and null throws at ToUpper.
            Log("CVV Response: " + cvv);
            cvv = cvv.ToUpper().Trim();

            switch (cvv)
            {
                case "MATCH":
                case "M":
                    return CvvResultType.Match;

                case "NOMATCH":
                case "N":
                    return CvvResultType.Mismatch;

                case "NOTPROCESSED":
                case "P":
                case "U":
                    return CvvResultType.NotProcessed;

                case "MERCHANTINDNOCODEPRESENT":
                    return CvvResultType.NotPresent;

                case "SHOULDHAVEBEENPRESENT":
                case "S":
                    return CvvResultType.NotPresent;

                case "ISSUERNOTCERTIFIED":
                    return CvvResultType.NotCertified;

                case "INVALID":
                case "NORESPONSEFROMCARDASSOCIATION":
                    return CvvResultType.Error;

                case "NOTAPPLICABLE":
                    return CvvResultType.None;

                default:
                    return CvvResultType.UnknownResponse;
            }
        }

        private string GetServiceUrl()
        {
            // Picks the production default when IsDebug is false and the test default otherwise.
            // GatewayUrl receives the setting name and that default, and its result is logged and
            // used.
            string sUrl = string.Empty;

            if (IsDebug == false)
            {
                sUrl = GatewayUrl("FirstAmerican.Url", "https://secure.goemerchant.com/secure/RestGW/RestGWSrv.svc");
            }
            else
            {
                sUrl = GatewayUrl("FirstAmerican.Url", "https://secure-v.goemerchant.com/secure/RestGW/RestGWSrv.svc");
            }

            Log(sUrl);

            return sUrl;
        }

        private void HandleException(Exception e, bool IsFatal)
        {
            // Fatal calls replace the response with a generic Error text; non-fatal calls only
            // log, keeping whatever the failing method had set. Both log the full exception under
            // the same heading.
            if (IsFatal)
            {
                m_Response = ResponseType.Error;
                m_sResponseText = "An unhandled error has been detected.";
            }

            Log("Encountered fatal exception!");
            Log(e.ToString());
        }

        private bool IsDeviceToken(string Token)
        {
            // A value is treated as a device token only when it is exactly 16 characters, all
            // digits. "1234567890123456" qualifies, while a braces-form vault key or a 16-digit
            // number with spaces does not; null throws in the loop.
            int cardDigits = 0;
            foreach (char c in Token)
            {
                if (Char.IsDigit(c))
                {
                    cardDigits += 1;
                }
            }

            if (cardDigits == 16 && Token.Length == 16)
            {
                Log("Found 16 digit payer identifier.");
                return true;
            }
            return false;
        }

        private void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread every two minutes while the timer is enabled and checks
            // the socket with up to three pings; the result is discarded.
            PingWebSocket(true);
        }

        private bool PingWebSocket()
        {
            // Reports false when no connection is flagged, and true without checking while a
            // device operation is pending. Otherwise it returns the socket's IsAlive through the
            // Ping operation.
            if (IsLoggingDetailed)
            {
                Log("PingWebSocket()");
            }

            if (IsConnectedToTheWebSocketServer)
            {
                if (TransactionOnDeviceIsDone)
                {
                    bool blnPingResult = WebSocketOperation("Ping");

                    if (!blnPingResult)
                    {
                        Log("Ping Failed");
                        return blnPingResult;
                    }

                    Log("Ping Successful");
                    return blnPingResult;
                }
                else
                {
                    Log("Ping not attempted because we are waiting for a transaction to finish.");
                }
                return true;
            }
            Log("Ping not attempted because there is no connection to the web socket server.");
            return false;
        }

        private bool PingWebSocket(bool PingAgainOnFailure)
        {
            // With PingAgainOnFailure it tries up to three times back to back, with no delay
            // between attempts, and returns true on the first success.
            if (IsLoggingDetailed)
            {
                Log("PingWebSocket(bool PingAgainOnFailure)");
            }

            if (IsConnectedToTheWebSocketServer)
            {
                if (PingAgainOnFailure)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (IsLoggingDetailed)
                        {
                            Log("Attempt " + (i + 1).ToString());
                        }

                        if (PingWebSocket())
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else
                {
                    return PingWebSocket();
                }
            }
            Log("Ping not attempted because there is no connection to the web socket server.");
            return false;
        }

        private void SendMessage(string Message)
        {
            // The default wait is 300 polls, about five minutes, long enough for a customer to use
            // the device.
            SendMessage(Message, 300);
        }

        private void SendMessage(string Message, int Timeout)
        {
            // Sends with the attached check in force; only SendStatusRequest skips it.
            SendMessage(Message, Timeout, false);
        }

        private void SendMessage(string Message, int Timeout, bool IgnoreDeviceAttachedError)
        {
            Log("About to send a message to the web socket server.");
            Log(Message);
            // The done flag is cleared before the send, so a quick reply is not dropped by
            // ProcessOnMessage and VerifyDeviceIsDone has something to wait for.
            SetTransactionStatus(false);
            if (IsConnectedToTheWebSocketServer)
            {
                // Without a flagged connection, or with the device not attached, nothing is sent
                // and no wait happens; only the detached case writes an Error.
                if (IsDeviceAttached || IgnoreDeviceAttachedError)
                {
                    WebSocketOperation("Send", Message);
                    VerifyDeviceIsDone(Timeout);
                }
                else
                {
                    m_Response = ResponseType.Error;
                    m_sResponseText = "The device is not attached.";
                    Log("Request not sent because the device is not attached.");
                }
            }
            else
            {
                Log("Did not send a message to the web socket server because there is no connection to the web socket server");
            }
        }

        private void SetExpirationDate()
        {
            // Reads ExpDate year first: "2912" gives year "29" and month "12" and is written back
            // as "1229". Six or more characters take the first two as year and the next two as
            // month. Shorter than four leaves both parts empty and ExpDate unchanged.
            string sExpiration = m_creditCard.ExpDate;
            ExpMonth = string.Empty;
            ExpYear = string.Empty;

            if (!string.IsNullOrEmpty(sExpiration))
            {
                if (sExpiration.Length >= 6)
                {
                    ExpYear = sExpiration.Substring(0, 2);
                    ExpMonth = sExpiration.Substring(2, 2);
                }
                else if (sExpiration.Length >= 4)
                {
                    ExpYear = sExpiration.Substring(0, 2);
                    ExpMonth = sExpiration.Substring(sExpiration.Length - 2, 2);
                }
            }

            if (!string.IsNullOrEmpty(ExpYear) && !string.IsNullOrEmpty(ExpMonth))
            {
                //Fix expiration dates that have backwards numbers
                if (Convert.ToInt16(ExpYear) < 17 && Convert.ToInt16(ExpMonth) > 12)
                {
                    var temp = ExpYear;
                    var temp2 = ExpMonth;
                    ExpYear = temp2;
                    ExpMonth = temp;
                }

                m_creditCard.ExpDate = ExpMonth + ExpYear;
            }
        }

        private void SetTimer()
        {
            //2 minutes
            pingTimer = new System.Timers.Timer(120000);
            // AutoReset keeps the timer firing every two minutes once started; it starts only when
            // OnOpen or OnMessage sets Enabled.
            pingTimer.Elapsed += OnTimedEvent;
            pingTimer.AutoReset = true;
        }

        private void SetTransactionStatus(bool IsDone)
        {
            // Writes the flag that VerifyDeviceIsDone polls and that ProcessOnMessage and
            // PingWebSocket check; the socket event threads call this too, and ConnectionOpen also
            // writes the field directly.
            TransactionOnDeviceIsDone = IsDone;

            if (IsLoggingDetailed)
            {
                if (IsDone)
                {
                    Log("Transaction is marked as complete.");
                }
                else
                {
                    Log("Transaction is marked as not complete.");
                }
            }
        }

        private void Sleep(int milliseconds)
        {
            if (IsLoggingDetailed)
            {
                Log("Sleep for " + milliseconds.ToString() + " milliseconds.");
            }

            Thread.Sleep(milliseconds);

            if (IsLoggingDetailed)
            {
                Log("Sleep complete.");
            }
        }

        private bool VerifyAmount()
        {
            // Zero and negative amounts set Error with a message and return false; every caller
            // returns at once on false.
            if (!(Amount > 0.00M))
            {
                m_Response = ResponseType.Error;
                m_sResponseText = "The transaction amount must be greater than $0.00";
                Log("The transaction was not allowed because the amount was not greater than $0.00.");
                return false;
            }

            return true;
        }

        private void VerifyDeviceIsDone()
        {
            // Uses the same 300-poll default as SendMessage.
            VerifyDeviceIsDone(300);
        }

        private void VerifyDeviceIsDone(int time)
        {
            if (IsLoggingDetailed)
            {
                Log("Waiting for an operation to finish... (" + time.ToString() + " second max wait time)");
            }

            int x = 0;
            // Each poll sleeps 999 ms, so time is roughly in seconds: 20 means about 20 seconds,
            // with a progress line every 10 polls. It returns silently on timeout, and callers
            // tell the outcomes apart by TransactionOnDeviceIsDone or the response fields.
            while (!TransactionOnDeviceIsDone && x < time)
            {
                Sleep(999);
                x += 1;

                if ((x % 10) == 0)
                {
                    Log("Waiting for a response. Seconds elapsed: " + x.ToString());
                }
            }

            if (IsLoggingDetailed)
            {
                Log("Finished waiting.");
            }
        }

        private bool WebSocketOperation(string Operation)
        {
            return WebSocketOperation(Operation, string.Empty);
        }

        private bool WebSocketOperation(string Operation, string Message)
        {
            // Dispatches on the operation name. Connect, Close and Send are started on the thread
            // pool and return true at once without waiting, which is why callers follow them with
            // VerifyDeviceIsDone. Ping reports IsAlive, and Configure builds the socket. An
            // unknown name does nothing and returns true.
            SetSecurity();

            if (IsLoggingDetailed)
            {
                Log("WebSocketOperation(" + Operation + ", " + Message + ")");
            }

            try
            {
                if (Operation == "Connect")
                {
                    Task.Run(() => ws.Connect());
                }

                if (Operation == "Close")
                {
                    Task.Run(() => ws.Close(CloseStatusCode.Normal, "Normal"));
                }

                if (Operation == "Send")
                {
                    Task.Run(() => ws.Send(Message));
                }

                if (Operation == "Ping")
                {
                    if (!ws.IsAlive)
                    {
                        return false;
                    }
                    return true;
                }

                if (Operation == "Configure")
                {
                    // A port of 0 falls back to 9999. The replacement happens in place, so it
                    // applies only the first time Configure runs.
                    if (Port == 0)
                    {
                        host = host.Replace("{Port}", "9999");
                    }
                    else
                    {
                        host = host.Replace("{Port}", Port.ToString());
                    }
                    host = GatewayUrl("FirstAmerican.DeviceUrl", host);

                    Log("Web Socket Server URL: " + host);
                    ws = new WebSocket(host);

                    // The socket's TLS handshake is limited to TLS 1.2.
                    ws.SslConfiguration.EnabledSslProtocols = System.Security.Authentication.SslProtocols.Tls12;

                    // Deflate compression is requested for frames; websocket-sharp's own log
                    // records only errors, to a fixed file.
                    ws.Compression = CompressionMethod.Deflate;
                    ws.Log.File = @"C:\ProgramData\sc_cache\FinancialProcessing.log";
                    ws.Log.Level = LogLevel.Error;

                    // A close, clean or not, ends any wait and clears the connection flag. Its
                    // text stays in m_sResponseText unless a later step replaces it.
                    ws.OnClose += (sender, e) =>
                    {
                        m_sResponseText = string.Format("Disconnected with Web Socket Server {0}", host);

                        if (e.WasClean)
                        {
                            m_sResponseText += " [clean]";
                        }
                        else
                        {
                            m_sResponseText += " [not clean]";
                        }

                        Log(m_sResponseText);
                        SetTransactionStatus(true);
                        IsConnectedToTheWebSocketServer = false;
                        pingTimer.Enabled = false;
                    };

                    // An error also ends any wait and clears the connection flag, so the next ping
                    // fails and the next device request reconnects.
                    ws.OnError += (sender, e) =>
                    {
                        m_sResponseText = string.Format("Error: {0}", e.Message);
                        Log(m_sResponseText);
                        IsConnectedToTheWebSocketServer = false;
                        SetTransactionStatus(true);
                        pingTimer.Enabled = false;
                    };

                    // The timer is disabled while a frame is handled and re-enabled afterwards,
                    // which also restarts its two-minute interval; binary frames are ignored.
                    ws.OnMessage += (sender, e) =>
                    {
                        pingTimer.Enabled = false;

                        if (e.IsText)
                        {
                            //We received a string
                            if (!string.IsNullOrWhiteSpace(e.Data))
                            {
                                ProcessOnMessage(e.Data);
                            }
                            else
                            {
                                Log("Empty message returned!");
                            }
                        }
                        pingTimer.Enabled = true;
                    };

                    // Marks the connection open, ends the wait in ConnectionOpen and starts the
                    // ping timer; this handler is the only place that sets the connection flag
                    // true.
                    ws.OnOpen += (sender, e) =>
                    {
                        m_sResponseText = string.Format("Connected to Web Socket Server {0} successfully ", host);
                        Log(m_sResponseText);
                        SetTransactionStatus(true);
                        IsConnectedToTheWebSocketServer = true;
                        pingTimer.Enabled = true;
                    };
                }
                UnsetSecurity();
                return true;
            }
            catch (WebSocketException webSocketException)
            {
                UnsetSecurity();
                Log("Encountered WebSocketException");
                Log(webSocketException.ToString());
                return false;
            }
            catch (Exception exception)
            {
                UnsetSecurity();
                HandleException(exception, true);
                return false;
            }
        }

        /// <summary>
        /// Newtonsoft.Json honors DataContract and DataMember, so these internal fields are
        /// serialized under their own names. This class becomes {"Request":"GetStatus"}, which
        /// FormatJson passes through unchanged.
        /// </summary>
        [DataContract]
        internal class ClassGetStatusRequest
        {
            [DataMember]
            internal string Request = "GetStatus";
        }

        /// <summary>
        /// Payload for EnableCardReader, filled by AuthOnlyRequest and SendSaleRequest. After
        /// serialization FormatJson turns its nested AdditionalData into an array of one-property
        /// objects.
        /// </summary>
        [DataContract]
        internal class ClassSaleRequest
        {
            [DataMember]
            internal string Request = string.Empty;

            [DataMember]
            internal string readers = string.Empty;

            [DataMember]
            internal string prompt = string.Empty;

            [DataMember]
            internal string transactionType = string.Empty;

            [DataMember]
            internal string transactionSuperType = string.Empty;

            /// <summary>
            /// Callers overwrite this default with Amount formatted as "#0.00".
            /// </summary>
            [DataMember]
            internal string amount = "0.00";

            [DataMember]
            internal string ManualMode = "0";

            [DataMember]
            internal string SigFlag = string.Empty;

            [DataMember]
            internal string A = "0";

            [DataMember]
            internal string M = "1";

            [DataMember]
            internal string V = "1";

            [DataMember]
            internal string D = "0";

            [DataMember]
            internal string accountId = string.Empty;

            [DataMember]
            internal ClassSaleRequestAdditionalData AdditionalData = new ClassSaleRequestAdditionalData();
        }

        /// <summary>
        /// transId carries OrderId as text; both callers send cashBack and stin empty.
        /// </summary>
        [DataContract]
        internal class ClassSaleRequestAdditionalData
        {
            [DataMember]
            internal string mid = string.Empty;

            [DataMember]
            internal string tid = string.Empty;

            [DataMember]
            internal string bankId = string.Empty;

            [DataMember]
            internal string transId = string.Empty;

            [DataMember]
            internal string cashBack = string.Empty;

            [DataMember]
            internal string stin = string.Empty;
        }

        /// <summary>
        /// Shape of a device authorization reply, with PartialAuth and OriginalAuthAmount typed as
        /// decimals and TransId, Status and ARC as integers.
        /// </summary>
        [DataContract]
        internal class ClassSaleResponse
        {
            [DataMember]
            internal string Response = string.Empty;

            [DataMember]
            internal int TransId = 0;

            [DataMember]
            internal int Status = 0;

            [DataMember]
            internal int ARC = 0;

            [DataMember]
            internal string AuthResponseText = string.Empty;

            [DataMember]
            internal string ApprovalCode = string.Empty;

            [DataMember]
            internal string ApplicationName = string.Empty;

            [DataMember]
            internal string AidCard = string.Empty;

            [DataMember]
            internal string AidTerminal = string.Empty;

            [DataMember]
            internal string TVR = string.Empty;

            [DataMember]
            internal string IAD = string.Empty;

            [DataMember]
            internal string CVR = string.Empty;

            [DataMember]
            internal string TSI = string.Empty;

            [DataMember]
            internal string TC = string.Empty;

            [DataMember]
            internal string CVM = string.Empty;

            [DataMember]
            internal string AdditionalData = string.Empty;

            [DataMember]
            internal decimal PartialAuth = 0.00M;

            [DataMember]
            internal decimal OriginalAuthAmount = 0.00M;

            [DataMember]
            internal string CardBrand = string.Empty;

            [DataMember]
            internal string MaskedPan = string.Empty;

            [DataMember]
            internal string CardEntryMethod = string.Empty;

            [DataMember]
            internal string Token = string.Empty;

            [DataMember]
            internal string Signature = string.Empty;
        
            [DataMember]
            internal string STIN = string.Empty;

            [DataMember]
            internal string PinVerified = string.Empty;
        }

        /// <summary>
        /// Serialized as {"Request":"TransCancel"} and sent by SendCancelRequest without
        /// FormatJson.
        /// </summary>
        [DataContract]
        internal class ClassTransCancelRequest
        {
            [DataMember]
            internal string Request = "TransCancel";
        }

        [DataContract]
        internal class ClassVoidRequest
        {
            [DataMember]
            internal string Request = string.Empty;

            [DataMember]
            internal string transactionType = string.Empty;

            [DataMember]
            internal string transactionSuperType = string.Empty;

            [DataMember]
            internal string amount = "0.00";

            [DataMember]
            internal ClassVoidRequestAdditionalData AdditionalData = new ClassVoidRequestAdditionalData();
        }

        [DataContract]
        internal class ClassVoidRequestAdditionalData
        {
            [DataMember]
            internal string mid = string.Empty;

            [DataMember]
            internal string tid = string.Empty;

            [DataMember]
            internal string bankId = string.Empty;

            [DataMember]
            internal string authCode = string.Empty;

            [DataMember]
            internal string stin = string.Empty;
        }

        [DataContract]
        internal class ProcessTransaction
        {
            [DataMember]
            internal string Request = string.Empty;

            [DataMember]
            internal decimal amount = 0.00M;

            [DataMember]
            internal decimal ServiceFee = 0.00M;

            [DataMember]
            internal decimal TotalAmount = 0.00M;

            [DataMember]
            internal int ManualMode = 0;
        }
    }
}
