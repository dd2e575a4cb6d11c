/*
 * Submits credit card, debit card and ACH check payments through the Paygateway TransactionClient
 * and records each outcome in state inherited from ProcessorBase. Callers set Amount, OrderId,
 * Merchant and the card or check object, call one request method, and then read m_Response, the
 * response text and the extra results exposed here, such as BatchId and PayerIdentifier. Each
 * request method builds a request inside a try block and sends it with doTransaction. When a card
 * send throws, the card methods resend the same request as a payment query to learn what happened.
 * Response codes are mapped onto ResponseType with one shared case table, and only the ACH method
 * adds a default. The sale path also maps CVV and AVS codes.
 */
using System;

using Paygateway;

namespace Velsatro.Financial.Processing
{
    /// <summary>
    /// Holds one payment's inputs and results at a time. Request methods read Amount, OrderId,
    /// Merchant and m_creditCard, m_debitCard or m_checks, and they write m_Response,
    /// m_sResponseText and the fields below. A later request replaces the earlier results wherever
    /// it sets the same fields.
    /// </summary>
    public class PayMoverII : ProcessorBase, IWelcome
    {
        #region Definitions

        /// <summary>
        /// Of these fields, only transactionDescription is read here. AchRequest sends it as the
        /// order description when it is neither null nor empty, and uses a fixed text otherwise.
        /// </summary>
        public string routingNumber, accountNumber, checkNumber, transactionDescription;
        /// <summary>
        /// Set from the ACH response's transaction status whenever AchRequest receives a non-null
        /// response. A later failed call does not clear it.
        /// </summary>
        public string achTransactionStatus;

        #endregion

        #region Member Variables

        /// <summary>
        /// Payer identifier taken from the last sale, void or token-removal response. It starts as
        /// an empty string.
        /// </summary>
        private string _PayerIdentifier;
        /// <summary>
        /// MPD result code from the last sale, void or removal response. It stays zero until one
        /// arrives.
        /// </summary>
        private int _mpdResponseCode;
        /// <summary>
        /// MPD result text matching _mpdResponseCode. It stays empty until a response sets it.
        /// </summary>
        private string _mpdResponseText;
        /// <summary>
        /// Null until a sale, void or removal response supplies a payer authentication object.
        /// </summary>
        private PayerAuthenticationResponse _payerAuthenticationResponse;
        /// <summary>
        /// _span is sent together with the payer token on card-not-present token sales, and each
        /// sale response replaces it with getSpan. RemoveMPDToken sends m_creditCard.LastFour
        /// instead, which SaleRequest sets to the same value.
        /// </summary>
        private string _span;
        /// <summary>
        /// Batch id from the last debit, sale, void or removal response. AchRequest only prints the
        /// ACH batch id to the console and does not store it here.
        /// </summary>
        private string _batchId;
        #endregion

        #region Life Cycle

        /// <summary>
        /// The defaults describe a swiped, cardholder-present, non-recurring sale with managed
        /// payer data turned on. Callers change these before calling a request method.
        /// </summary>
        public PayMoverII()
        {
            // SetSecurity is called once here. Each request method calls UnsetSecurity before it
            // returns normally.
            SetSecurity();

            // New card and check objects are created here, so members that read them, such as
            // customerName, find them non-null right after construction.
            m_debitCard = new DebitCard();
            m_creditCard = new CreditCard();
            m_checks = new Check();

            // UseMPD is passed to setManagePayerData on every sale or authorization. Manual starts
            // false, so a track-II read is expected until SaleRequest finds the track empty.
            UseMPD = true;
            Merchant = "";
            Manual = false;
            cardholderPresent = true;
            bRecurringCharge = false;

            _mpdResponseCode = 0;
            _mpdResponseText = "";
            _PayerIdentifier = "";
        }

        #endregion

        #region Public Operators

        public override bool UseMPD { get; set; }

        /// <summary>
        /// Reports this processor as the PayMoverII charge engine. The value is fixed.
        /// </summary>
        public override ChargeEngine Processor
        {
            get { return ChargeEngine.PayMoverII; }
        }

        /// <summary>
        /// Merchant is passed as the second argument of every doTransaction call in this class.
        /// </summary>
        public override string Merchant { get; set; }

        /// <summary>
        /// Debit, sale, authorization and void requests return Error unless OrderId is greater than
        /// zero. The id is always sent as text.
        /// </summary>
        public override int OrderId { get; set; }

        public override string TransId { get; set; }

        /// <summary>
        /// Amount is cast to double for the gateway. Debit and sale requests require it above zero,
        /// while an authorization-only call skips that check.
        /// </summary>
        public override decimal Amount { get; set; }

        /// <summary>
        /// cardholderPresent and Manual together choose the transaction condition code in
        /// SaleRequest.
        /// </summary>
        public override bool cardholderPresent { get; set; }

        /// <summary>
        /// SaleRequest sets this flag to true whenever it sends a payer token or _span. It then
        /// stays set on this instance for later calls.
        /// </summary>
        public override bool bRecurringCharge { get; set; }

        /// <summary>
        /// Backed by the credit card's Name. With no credit card, the getter returns an empty
        /// string and the setter drops the value.
        /// </summary>
        public override string customerName
        {
            get
            {
                if (m_creditCard != null)
                {
                    return m_creditCard.Name;
                }

                return string.Empty;
            }
            set
            {
                if (m_creditCard != null)
                {
                    m_creditCard.Name = value;
                }
            }
        }
        /// <summary>
        /// Setting this does not change what SaleRequest or VoidTransactionRequest send. Both read
        /// the token from m_creditCard.PayerIdentifierToken.
        /// </summary>
        public override string PayerIdentifier
        {
            get { return _PayerIdentifier; }
            set { _PayerIdentifier = value; }
        }

        /// <summary>
        /// Read-only. Filled from getMpdResponseCode after a sale, void or removal response.
        /// </summary>
        public int MpdResponseCode
        {
            get { return _mpdResponseCode; }
        }

        public string MpdResponseText
        {
            get { return _mpdResponseText; }
        }

        /// <summary>
        /// Read-only view of the payer authentication object stored by the last card response that
        /// reached the result-copying step.
        /// </summary>
        public PayerAuthenticationResponse PayerAuthenticationResponse
        {
            get { return _payerAuthenticationResponse; }
        }

        /// <summary>
        /// Reads and writes _span directly. SaleRequest both sends this value and overwrites it
        /// from the response.
        /// </summary>
        public override string SecurePrimaryAccountNumber
        {
            get
            {
                return _span;
            }
            set
            {
                _span = value;
            }
        }

        /// <summary>
        /// Null until a debit, sale, void or removal response sets it.
        /// </summary>
        public string BatchId { get { return _batchId; } }

        /// <summary>
        /// Returns the same CreditCard instance this processor uses, so changes made through it
        /// affect the next request.
        /// </summary>
        public CreditCard GetCreditCard()
        {
            return m_creditCard;
        }

        /// <summary>
        /// Builds a prearranged-payment debit from m_checks in USD, sends it, and maps the response
        /// code into m_Response. The base class's AchRequest runs first. A setup or send failure
        /// ends with Error, and no payment query follows.
        /// </summary>
        public override void AchRequest()
        {
            base.AchRequest();
            AchRequest achRequest = new AchRequest();
            AchResponse achResponse = null;
            try
            {

                // Setup Request Variables
                achRequest.setAccountClass((int)m_checks.m_AccountClass);
                achRequest.setAccountType((int)m_checks.m_AccountType);
                achRequest.setCurrency("USD");
                // The condition code and the DEBIT charge type are fixed, so this method only
                // pulls funds from the check account.
                achRequest.setTransactionConditionCode(Paygateway.AchRequest.TCC_ACH_PREARRANGED_PAYMENT_AND_DEPOSIT);
                achRequest.setChargeType(Paygateway.AchRequest.DEBIT);

                // Routing, account and check numbers come from m_checks, not from the public
                // fields of the same names on this class.
                achRequest.setRoutingNumber(m_checks.m_RoutingNumber);
                achRequest.setAccountNumber(m_checks.m_AccountNumber);
                achRequest.setCheckNumber(m_checks.m_CheckNumber);
                // The decimal Amount is converted to double here, as in the card methods.
                achRequest.setChargeTotal((double)this.Amount);
                // The same OrderId text is sent as the order id, the reference id and the invoice
                // number.
                achRequest.setOrderId(this.OrderId.ToString());
                achRequest.setReferenceId(this.OrderId.ToString());
                achRequest.setInvoiceNumber(this.OrderId.ToString());

                // A null description and an empty one both fall back to "Check Payment". The null
                // test comes first, so Length is never read on null.
                if (this.transactionDescription == null)
                {
                    achRequest.setOrderDescription("Check Payment");
                }
                else if (this.transactionDescription.Length == 0)
                {
                    achRequest.setOrderDescription("Check Payment");
                }
                else
                {
                    achRequest.setOrderDescription(this.transactionDescription);
                }

                // Personal accounts bill to first and last name. Any other account class bills to
                // the company name only.
                if (m_checks.m_AccountClass == AccountClass.Personal)
                {
                    achRequest.setBillFirstName(m_checks.m_FirstName);
                    achRequest.setBillLastName(m_checks.m_LastName);
                }
                else
                {
                    achRequest.setBillCompany(m_checks.m_CompanyName);
                }
            }
            catch (TransactionProtocolException e)
            {

                // A setter rejected its data. The failure is printed and logged with a null
                // response, and the method returns Error before anything is sent.
                System.Console.WriteLine("There was a problem setting ACH request data:");
                System.Console.WriteLine(e.Message);
                System.Console.WriteLine(e.StackTrace);
                m_Response = ResponseType.Error;
                m_sResponseText = "Error setting request data.";
                logACHRequest(achRequest, achResponse, e);
                UnsetSecurity();
                return;
            }

            // Perform the request
            // Note that doTransaction wraps any exceptions in a TransactionApiException and
            // thows it back to the caller, thus the try/catch block.
            try
            {
                // A null return is handled further down as Error, separately from a thrown
                // exception.
                achResponse = (AchResponse)TransactionClient.doTransaction(achRequest, Merchant);
            }
            catch (Exception e)
            {

                // A send failure here is final. The exception is printed and logged, and the
                // result is Error.
                System.Console.WriteLine("There was a problem performing the transaction:");
                System.Console.WriteLine(e.Message);
                System.Console.WriteLine(e.StackTrace);
                m_Response = ResponseType.Error;
                m_sResponseText = "Error processing transaction.";
                logACHRequest(achRequest, achResponse, e);
                UnsetSecurity();
                return;
            }

            // Print out the transaction response.
            if (achResponse != null)
            {
                // Response fields are printed to the console before mapping. Only the response
                // text and the transaction status are kept on this object.
                System.Console.WriteLine("Response Code          : {0}", achResponse.getResponseCode());
                System.Console.WriteLine("Response Text          : {0}", achResponse.getResponseCodeText());
                System.Console.WriteLine("Timestamp              : {0}", achResponse.getTimeStamp());
                System.Console.WriteLine("Retry Recommended      : {0}", achResponse.getRetryRecommended());
                System.Console.WriteLine("Order ID               : {0}", achResponse.getOrderId());
                System.Console.WriteLine("Reference ID           : {0}", achResponse.getReferenceId());
                System.Console.WriteLine("Billing Customer ID    : {0}", achResponse.getBillingCustomerId());
                System.Console.WriteLine("Transaction Status     : {0}", achResponse.getTransactionStatus());
                System.Console.WriteLine("Batch ID               : {0}", achResponse.getBatchId());
                System.Console.WriteLine("Is Resubmittable       : {0}", achResponse.getIsResubmittable());
                System.Console.WriteLine("Original Reference ID  : {0}", achResponse.getOriginalReferenceId());
                System.Console.WriteLine("Amount                 : {0}", achResponse.getAmount());
                this.m_sResponseText = achResponse.getResponseCodeText();
                this.achTransactionStatus = achResponse.getTransactionStatus();

                // Code 1 maps to Approved, codes 2 to 10 and 101 to 102 map to Error, and 100 and
                // every other code map to Declined. For example, a code of 50 gives Declined.
                switch (achResponse.getResponseCode())
                {
                    case 1:
                        {
                            this.m_Response = ResponseType.Approved;
                            break;
                        }
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                        {
                            this.m_Response = ResponseType.Error;
                            break;
                        }
                    case 100:
                        {
                            this.m_Response = ResponseType.Declined;
                            break;
                        }
                    case 101:
                    case 102:
                        {
                            this.m_Response = ResponseType.Error;
                            break;
                        }
                    default:
                        {
                            this.m_Response = ResponseType.Declined;
                            break;
                        }
                }
            }
            else
            {
                // A null response without an exception counts as Error and is logged with no
                // exception attached.
                System.Console.WriteLine("Error occured performing transaction.  Null response object.");
                this.m_Response = ResponseType.Error;
                this.m_sResponseText = "Error setting request data.";
                logACHRequest(achRequest, achResponse, null);
            }
            // Reached by every path that did not return early above.
            UnsetSecurity();
        }

        /// <summary>
        /// Runs SaleRequest as a sale rather than an authorization, so Amount must be above zero,
        /// unlike in AuthOnlyRequest.
        /// </summary>
        public override void SendSaleRequest()
        {
            SaleRequest(false);
            UnsetSecurity();
        }

        /// <summary>
        /// Sends a PIN debit purchase, or a refund when bRefund is true, using the swiped track-II
        /// data and the encrypted PIN on m_debitCard. Validation failures return Error before any
        /// request is built. If the send throws, the same request is resent as a payment query, and
        /// the query's state decides the result.
        /// </summary>
        public override void SendDebitRequest(bool bRefund)
        {
            if (OrderId <= 0)
            {
                m_Response = ResponseType.Error;
                m_sResponseText = "Invalid order id, id must be > 0";
                UnsetSecurity();
                return;
            }

            if (Amount <= 0)
            {
                m_Response = ResponseType.Error;
                m_sResponseText = "Invalid amount, amount must be > 0";
                UnsetSecurity();
                return;
            }

            DebitCardRequest inReq = new DebitCardRequest();
            DebitCardResponse inRes = null;
            try
            {
                // Billing name, PIN block, key serial number and track-II all come from
                // m_debitCard. No account number is sent apart from the track.
                inReq.setBillFirstName(this.m_debitCard.FirstName);
                inReq.setBillLastName(this.m_debitCard.LastName);

                inReq.setChargeTotal((double)this.Amount);
                // The account type and the swiped-with-PIN condition code are fixed. This path has
                // no keyed or card-not-present variant.
                inReq.setAccountType(DebitCardRequest.ACCOUNTTYPE_DEFAULT);
                inReq.setChargeType(bRefund ? DebitCardRequest.REFUND : DebitCardRequest.PURCHASE);
                inReq.setTransactionConditionCode(DebitCardRequest.TCC_CARDHOLDER_PRESENT_SWIPED_PIN_SUPPLIED);
                inReq.setEncryptedPIN(this.m_debitCard.EncryptedPin);
                inReq.setKeySerialNumber(this.m_debitCard.KeySerialNumber);
                inReq.setTrack2(this.m_debitCard.TrackII);
                inReq.setOrderId(this.OrderId.ToString());
            }
            catch (TransactionProtocolException pe)
            {
                // A rejected setter is logged with no response and only its message is recorded.
                // The request is not sent.
                logDBRequest(inReq, null, null);
                m_sResponseText = pe.Message;
                Log("setup of dbRequest threw exception");
                UnsetSecurity();
                return;
            }

            // Note that doTransaction wraps any exceptions in a TransactionApiException and
            // thows it back to the caller, thus the try/catch block. Note also that this
            // is where the transaction is actually performed.
            try
            {
                inRes = (DebitCardResponse)TransactionClient.doTransaction(inReq, Merchant);
            }
            catch (Exception pe)
            {
                // The first send threw, so whether the debit went through is unknown. The charge
                // type is switched to a payment query and the same request is sent again to ask
                // for its state.
                inReq.setChargeType(CreditCardRequest.QUERY_PAYMENT);
                try
                {
                    inRes = (DebitCardResponse)TransactionClient.doTransaction(inReq, Merchant);
                }
                catch (Exception e2)
                {
                    // If the query also throws, the first exception's message is kept as the
                    // response text.
                    logDBRequest(inReq, inRes, e2);
                    m_sResponseText = pe.Message;
                    UnsetSecurity();
                    return;
                }

                logDBRequest(inReq, inRes, null);
                // A query answered with code 1 and state "payment_deposited" falls through to the
                // normal mapping below, which then reads the query's response. State
                // "payment_declined" gives Declined, and any other state or code gives Error.
                if (inRes.getResponseCode() == 1)
                {
                    if (inRes.getState() != "payment_deposited")
                    {
                        if (inRes.getState() == "payment_declined")
                        {
                            m_Response = ResponseType.Declined;
                            UnsetSecurity();
                            return;
                        }

                        m_Response = ResponseType.Error;
                        UnsetSecurity();
                        return;
                    }
                }
                else
                {
                    m_Response = ResponseType.Error;
                    UnsetSecurity();
                    return;
                }
            }

            // Uses the shared table: 1 is Approved, 2 to 10 and 101 to 102 are Error, and 100 is
            // Declined. Any code outside these cases leaves m_Response as it was.
            if (inRes != null)
            {
                switch (inRes.getResponseCode())
                {
                    case 1:
                        {
                            m_Response = ResponseType.Approved;
                            break;
                        }
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                        {
                            m_Response = ResponseType.Error;
                            break;
                        }
                    case 100:
                        {
                            m_Response = ResponseType.Declined;
                            break;
                        }
                    case 101:
                    case 102:
                        {
                            m_Response = ResponseType.Error;
                            break;
                        }
                }

                // Text, approval code and batch id come from whichever response reached this
                // point, either the first send's or the query's.
                m_sResponseText = inRes.getResponseCodeText();
                m_sApprovalCode = inRes.getBankApprovalCode();
                _batchId = inRes.getBatchId();
            }
            else
            {
                // A null response is only logged and printed here.
                logDBRequest(inReq, inRes, null);
                System.Console.WriteLine("An error occurred while performing transaction: null response object.");
            }
            UnsetSecurity();
        }
        #endregion

        #region Protected Members

        /// <summary>
        /// Sends a credit card sale, or an authorization when AuthorizeOnly is true. The card data
        /// and condition code are chosen from cardholderPresent, Manual, the stored payer token and
        /// _span. After a response, it stores the approval code, token, expiry, _span, MPD results
        /// and batch id, and maps the CVV and AVS codes into m_CvvResponse and m_AvsResult.
        /// </summary>
        private void SaleRequest(bool AuthorizeOnly)
        {
            if (OrderId <= 0)
            {
                m_Response = ResponseType.Error;
                m_sResponseText = "Invalid order id, id must be > 0";
                UnsetSecurity();
                return;
            }

            // An authorization may carry a zero amount, so only a sale is rejected when Amount is
            // zero or less.
            if (!AuthorizeOnly && Amount <= 0)
            {
                m_Response = ResponseType.Error;
                m_sResponseText = "Invalid amount, amount must be > 0";
                UnsetSecurity();
                return;
            }

            CreditCardRequest ccRequest = new CreditCardRequest();
            CreditCardResponse ccResponse = null;
            try
            {
                ccRequest.setBillFirstName(this.m_creditCard.FirstName);
                // Each billing value is logged as it is set, so the log shows the name, amount,
                // address and zip that went into the request.
                this.Log("First Name: " + this.m_creditCard.FirstName);
                ccRequest.setBillLastName(this.m_creditCard.LastName);
                this.Log("Last Name: " + this.m_creditCard.LastName);
                ccRequest.setChargeTotal((double)this.Amount);
                this.Log("Amount: $ " + ((double)this.Amount).ToString());

                if (AuthorizeOnly)
                {
                    Log("Authorize Only");
                    ccRequest.setChargeType(CreditCardRequest.AUTH);
                    ccRequest.setInvoiceNumber("0.01");
                }
                else
                {
                    Log("Sale Request");
                    ccRequest.setChargeType(CreditCardRequest.SALE);
                }

                this.Log("Address: " + this.m_creditCard.Address);
                ccRequest.setBillAddressOne(this.m_creditCard.Address);
                this.Log("Zip: : " + this.m_creditCard.Zip);
                ccRequest.setBillPostalCode(this.m_creditCard.Zip);
                // Retail is the default industry. The card-not-present branch below replaces it
                // with direct marketing.
                ccRequest.setIndustry(CreditCardRequest.RETAIL);

                // A missing or empty track-II string marks the card as keyed. Manual is only
                // raised here, never cleared, so it stays true on this instance afterwards.
                if (this.m_creditCard.TrackII == null)
                {
                    this.Manual = true;
                }
                else if (this.m_creditCard.TrackII.Length == 0)
                {
                    this.Manual = true;
                }


                this.Log("Manual: " + this.Manual.ToString());
                this.Log("Cardholder present? " + this.cardholderPresent.ToString());


                // Swiped with the cardholder present: both tracks are sent, with no account
                // number, expiry or CVV2. Every other case sends CVV2 and goes on to keyed or
                // card-not-present handling. The single & evaluates both flags, which has no side
                // effect here.
                if (this.cardholderPresent & !this.Manual)
                {
                    ccRequest.setTrack1(this.m_creditCard.TrackI);
                    ccRequest.setTrack2(this.m_creditCard.TrackII);
                    ccRequest.setTransactionConditionCode(CreditCardRequest.TCC_CARDHOLDER_PRESENT_RETAIL_ORDER);
                }
                else
                {

                    ccRequest.setCreditCardVerificationNumber(this.m_creditCard.CVV2);

                    if (this.cardholderPresent & this.Manual)
                    {
                        ccRequest.setTransactionConditionCode(CreditCardRequest.TCC_CARDHOLDER_PRESENT_RETAIL_ORDER_KEYED);
                        ccRequest.setCreditCardNumber(this.m_creditCard.Account);
                        // ExpDate holds the month in its first two characters and a two-digit year
                        // in the next two, and "20" is put in front of the year. An ExpDate
                        // shorter than four characters makes Substring throw an exception that the
                        // TransactionProtocolException handler does not catch.
                        ccRequest.setExpireMonth(this.m_creditCard.ExpDate.Substring(0, 2));
                        ccRequest.setExpireYear("20" + this.m_creditCard.ExpDate.Substring(2, 2));
                    }
                    else
                    {
                        // Cardholder not present: if neither a payer token nor _span is stored,
                        // the raw account number and expiry are sent. Otherwise the stored token
                        // and _span replace the card number, and the charge is marked recurring.
                        ccRequest.setIndustry(CreditCardRequest.DIRECT_MARKETING);
                        if (string.IsNullOrEmpty(this.m_creditCard.PayerIdentifierToken) && string.IsNullOrEmpty(this.SecurePrimaryAccountNumber))
                        {
                            ccRequest.setCreditCardNumber(this.m_creditCard.Account);
                            ccRequest.setExpireMonth(this.m_creditCard.ExpDate.Substring(0, 2));
                            ccRequest.setExpireYear("20" + this.m_creditCard.ExpDate.Substring(2, 2));
                        }
                        else
                        {
                            ccRequest.setPayerIdentifier(this.m_creditCard.PayerIdentifierToken);
                            ccRequest.setSecurePrimaryAccountNumber(_span);
                            // This write also selects the recurring-billing code just below, and
                            // it stays set for later calls on this instance.
                            bRecurringCharge = true;
                        }
                        // Recurring charges, whether flagged by the caller or forced above, get
                        // the recurring-billing code. All others are sent as telephone orders.
                        if (this.bRecurringCharge)
                        {
                            ccRequest.setTransactionConditionCode(CreditCardRequest.TCC_CARDHOLDER_NOT_PRESENT_RECURRING_BILLING);
                        }
                        else
                        {
                            ccRequest.setTransactionConditionCode(CreditCardRequest.TCC_CARDHOLDER_NOT_PRESENT_TELEPHONE_ORDER);
                        }
                    }
                }
                this.Log("Recurring Charge? " + this.bRecurringCharge.ToString());
                this.Log("Expiration Date: " + this.m_creditCard.ExpDate);
                this.Log("Order ID: " + this.OrderId);
                // Logged after all the branches, so the log shows the condition code finally
                // chosen.
                this.Log("Transaction Condition Code: " + ccRequest.getTransactionConditionCode());
                ccRequest.setOrderId(this.OrderId.ToString());

                // For an encrypted read, the encrypted tracks overwrite any plain tracks set
                // above, and the reader's signature and key serial data are added. This runs
                // whichever branch was taken.
                if (m_creditCard.IsEncrypted)
                {
                    ccRequest.setTrack1(this.m_creditCard.ETrackI);
                    ccRequest.setTrack2(this.m_creditCard.ETrackII);
                    ccRequest.setMagneticSignatureStatus(this.m_creditCard.EMagnaPrintStatus);
                    ccRequest.setMagneticSignature(this.m_creditCard.EMagnaPrintData);
                    ccRequest.setMSRDeviceSerialNumber(this.m_creditCard.EDeviceSerialNumber);
                    ccRequest.setMSRKeySerialNumber(this.m_creditCard.EDUKPTKeySerialNumber);
                    ccRequest.setMSREncryptionType("MAGENSA_V5");
                }
                // UseMPD is passed on as the manage-payer-data flag. The token and _span read back
                // from the response are what later token-based sales send.
                ccRequest.setManagePayerData(UseMPD);
                Log("Use Manage Payer Data? " + UseMPD.ToString());
            }
            catch (TransactionProtocolException pe)
            {
                // A rejected setter is logged and its message kept. Nothing is sent to the
                // gateway.
                logCCRequest(ccRequest, ccResponse, null);
                m_sResponseText = pe.Message;
                Log("setup of ccRequest threw exception");
                UnsetSecurity();
                return;
            }

            // Note that doTransaction wraps any exceptions in a TransactionApiException and
            // thows it back to the caller, thus the try/catch block. Note also that this
            // is where the transaction is actually performed.
            try
            {
                ccResponse = (CreditCardResponse)TransactionClient.doTransaction(ccRequest, Merchant);
            }
            catch (Exception pe)
            {
                // As in SendDebitRequest, an unknown outcome after a failed send is resolved by
                // resending the request as a payment query.
                ccRequest.setChargeType(CreditCardRequest.QUERY_PAYMENT);
                try
                {
                    ccResponse = (CreditCardResponse)TransactionClient.doTransaction(ccRequest, Merchant);
                }
                catch (Exception e2)
                {
                    // If the query also fails, its exception is logged, but the first exception's
                    // message becomes the response text.
                    logCCRequest(ccRequest, ccResponse, e2);
                    m_sResponseText = pe.Message;
                    UnsetSecurity();
                    return;
                }

                logCCRequest(ccRequest, ccResponse, null);
                // Code 1 with state "payment_deposited" continues below using the query response.
                // State "payment_declined" returns Declined, and any other state or code returns
                // Error.
                if (ccResponse.getResponseCode() == 1)
                {
                    if (ccResponse.getState() != "payment_deposited")
                    {
                        if (ccResponse.getState() == "payment_declined")
                        {
                            m_Response = ResponseType.Declined;
                            UnsetSecurity();
                            return;
                        }

                        m_Response = ResponseType.Error;
                        UnsetSecurity();
                        return;
                    }
                }
                else
                {
                    m_Response = ResponseType.Error;
                    UnsetSecurity();
                    return; ;
                }
            }

            if (ccResponse != null)
            {
                // The response is logged before mapping. A query response that reached this point
                // is logged a second time.
                logCCRequest(ccRequest, ccResponse, null);
                // Codes outside 1 to 10, 100, 101 and 102 leave m_Response unchanged. For example,
                // a code of 200 keeps the earlier value.
                switch (ccResponse.getResponseCode())
                {
                    case 1:
                        {
                            m_Response = ResponseType.Approved;
                            break;
                        }
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                        {
                            m_Response = ResponseType.Error;
                            break;
                        }
                    case 100:
                        {
                            m_Response = ResponseType.Declined;
                            break;
                        }
                    case 101:
                    case 102:
                        {
                            m_Response = ResponseType.Error;
                            break;
                        }
                }

                m_sResponseText = ccResponse.getResponseCodeText();
                m_sApprovalCode = ccResponse.getBankApprovalCode();
                // The returned payer identifier is stored both here and on the card, so a later
                // card-not-present sale or a void on this instance sends it.
                _PayerIdentifier = ccResponse.getPayerIdentifier();
                m_creditCard.PayerIdentifierToken = ccResponse.getPayerIdentifier();
                string expireMonth = ccResponse.getExpireMonth();
                string expireYear = ccResponse.getExpireYear();
                if (!string.IsNullOrEmpty(expireMonth) && !string.IsNullOrEmpty(expireYear))
                {
                    // The response's expiry is rebuilt as two month digits followed by two year
                    // digits. A one-digit month such as "4" gets a leading zero, and a four-digit
                    // year keeps only the characters after its first two. A year shorter than two
                    // characters makes Substring throw.
                    m_creditCard.ExpDate = (expireMonth.Trim().Length < 2 ? "0" : "") + expireMonth.Trim() + expireYear.Trim().Substring(2);
                }
                // LastFour and _span both take the value of getSpan, so RemoveMPDToken and later
                // token sales use it.
                m_creditCard.LastFour = _span = ccResponse.getSpan();
                _mpdResponseText = ccResponse.getMpdResponseCodeText();
                _mpdResponseCode = ccResponse.getMpdResponseCode();
                _payerAuthenticationResponse = ccResponse.getPayerAuthenticationResponse();
                _batchId = ccResponse.getBatchId();
                // Only a one-character CVV response is mapped. Null, other lengths and unlisted
                // characters leave m_CvvResponse as it was.
                string cvvResp = ccResponse.getCreditCardVerificationResponse();
                if (cvvResp != null)
                {
                    switch (cvvResp.Length)
                    {
                        case 1:
                            // 'M', '1' and 'a' count as Match; 'N' and '2' as Mismatch; 'S' and
                            // '4' as Error; and 'P', '3', '5', 'U' and '7' as NotProcessed.
                            switch (cvvResp[0])
                            {
                                case 'M':
                                case '1':
                                    {
                                        m_CvvResponse = CvvResultType.Match;
                                        break;
                                    }
                                case 'N':
                                case '2':
                                    {
                                        m_CvvResponse = CvvResultType.Mismatch;
                                        break;
                                    }
                                case 'S':
                                case '4':
                                    {
                                        m_CvvResponse = CvvResultType.Error;
                                        break;
                                    }
                                case 'P':
                                case '3':
                                    {
                                        m_CvvResponse = CvvResultType.NotProcessed;
                                        break;
                                    }
                                case '5':
                                case 'U':
                                case '7':
                                    {
                                        m_CvvResponse = CvvResultType.NotProcessed;
                                        break;
                                    }
                                // These characters are recognised but leave m_CvvResponse
                                // unchanged.
                                case '6':
                                case 'Q':
                                case 'O':
                                case 'R':
                                case 'T':
                                    {
                                        // Processing error occurred during the processing of the card verification number.
                                        break;
                                    }
                                // Only lower-case 'a' is listed. Upper-case 'A' matches no case
                                // and leaves the value unchanged.
                                case 'a':
                                    {
                                        m_CvvResponse = CvvResultType.Match;
                                        break;
                                    }
                            }
                            break;
                    }
                }
                // AVS codes are compared as whole strings, so two-character codes such as "10"
                // must match exactly. A code that is not listed, including null, leaves
                // m_AvsResult as it was.
                switch (ccResponse.getAvsCode())
                {
                    case "1":
                    case "C":
                    case "N":
                        {
                            // C,1,N  - No match. Neither street address nor ZIP matches.
                            m_AvsResult = AvsResultType.NoMatch;
                            break;
                        }
                    case "2":
                    case "3":
                    case "D":
                    case "M":
                    case "Y":
                        {
                            // D,M,Y  - Exact match. Street address and 9 digit ZIP match.
                            m_AvsResult = AvsResultType.MatchBoth;
                            break;
                        }
                    // For code "A" the result depends on the string returned by CardType(). One
                    // card type counts as a full match, and every other type counts as an
                    // address-only match.
                    case "A":
                        {
                            if (m_creditCard.CardType() == "Discover")
                            {
                                // A,Discover  - Match. Street address and ZIP match.
                                m_AvsResult = AvsResultType.MatchBoth;
                            }
                            else
                            {
                                // A,Visa/MasterCard  - Match. Street address matches, ZIP does not.
                                m_AvsResult = AvsResultType.MatchAddr;
                            }
                            break;
                        }
                    case "4":
                    case "6":
                    case "B":
                        {
                            // 4  - Match. Street address matches, ZIP not verified.
                            // 6  - Match. Street address matches, ZIP not verified.
                            // B  - Match. Street address matches, ZIP not verified.
                            m_AvsResult = AvsResultType.MatchAddr;
                            break;
                        }
                    case "5":
                    case "T":
                    case "W":
                    case "Z":
                        {
                            // 5  - Match. Street address does not match, but 5-digit ZIP code matches.
                            // W  - Match. Street address does not match, but 9-digit ZIP code matches.
                            // T  - Match. Street address does not match, but 5-digit ZIP code matches.
                            // Z  - Match. Either one digit off on address, or street address does not match but 5-digit ZIP code matches.
                            m_AvsResult = AvsResultType.MatchZip;
                            break;
                        }
                    // Codes "7", "10", "11", "12", "I" and "U" are also treated as unavailable,
                    // along with those described below.
                    case "7":
                    case "10":
                    case "11":
                    case "12":
                    case "8":
                    case "9":
                    case "G":
                    case "I":
                    case "S":
                    case "U":
                    case "R":
                        {
                            // G  - AVS not verified.Non - US card issuer does not support the AVS feature.
                            // 9  - AVS not verified.U.S. card, but the issuer didn't send an authorization response or send an invalid response.
                            // 8  - AVS not verified.U.S. card, but the issuer didn't send an authorization response or send an invalid authorization response.
                            // R  - AVS not verified.The issuer was unable to perform an AVS check distinct from risk management. Try again.
                            // S  - AVS not verified.U.S. card issuer does not support AVS feature.
                            m_AvsResult = AvsResultType.Unavailable;
                            break;
                        }
                }
            }
            else
            {
                // A null response with no exception counts as Error. The message asks the user to
                // check the gateway's portal, because the charge may still have gone through.
                logCCRequest(ccRequest, ccResponse, null);
                this.Log("Error: The response from OpenEdge was null/invalid");
                System.Console.WriteLine("An error occurred while performing transaction: null response object.");
                m_Response = ResponseType.Error;
                m_sResponseText = "Error: There was no response from OpenEdge for this payment request.  Please check the OpenEdge Web Portal to verify if this transaction was completed.";
            }
            UnsetSecurity();
        }

        /// <summary>
        /// Runs the authorization path of SaleRequest: Amount is not checked and the charge type is
        /// AUTH.
        /// </summary>
        public override void AuthOnlyRequest()
        {
            SaleRequest(true);
            UnsetSecurity();
        }

        /// <summary>
        /// Voids the payment identified by OrderId and the card's stored payer token. If the send
        /// fails, the outcome is resolved with a payment query, as in SaleRequest.
        /// </summary>
        public override void VoidTransactionRequest()
        {
            if (OrderId <= 0)
            {
                m_Response = ResponseType.Error;
                m_sResponseText = "Invalid order id, id must be > 0";
                UnsetSecurity();
                return;
            }

            CreditCardRequest ccRequest = new CreditCardRequest();
            CreditCardResponse ccResponse = null;

            try
            {
                // Only the token, order id and charge type are sent, with no amount or card data.
                ccRequest.setPayerIdentifier(m_creditCard.PayerIdentifierToken);
                ccRequest.setOrderId(this.OrderId.ToString());
                ccRequest.setChargeType(CreditCardRequest.VOID);
            }
            catch (TransactionProtocolException pe)
            {
                logCCRequest(ccRequest, ccResponse, null);
                m_sResponseText = pe.Message;
                Log("setup of ccRequest threw exception");
                UnsetSecurity();
                return;
            }

            // Note that doTransaction wraps any exceptions in a TransactionApiException and
            // thows it back to the caller, thus the try/catch block. Note also that this
            // is where the transaction is actually performed.
            try
            {
                ccResponse = (CreditCardResponse)TransactionClient.doTransaction(ccRequest, Merchant);
            }
            catch (Exception pe)
            {
                // The first void threw, so the same request is resent as a payment query to find
                // the payment's state.
                ccRequest.setChargeType(CreditCardRequest.QUERY_PAYMENT);
                try
                {
                    ccResponse = (CreditCardResponse)TransactionClient.doTransaction(ccRequest, Merchant);
                }
                catch (Exception e2)
                {
                    logCCRequest(ccRequest, ccResponse, e2);
                    m_sResponseText = pe.Message;
                    UnsetSecurity();
                    return;
                }

                logCCRequest(ccRequest, ccResponse, null);
                // The query's code and state decide the result in the same way as in SaleRequest.
                if (ccResponse.getResponseCode() == 1)
                {
                    if (ccResponse.getState() != "payment_deposited")
                    {
                        if (ccResponse.getState() == "payment_declined")
                        {
                            m_Response = ResponseType.Declined;
                            UnsetSecurity();
                            return;
                        }

                        m_Response = ResponseType.Error;
                        UnsetSecurity();
                        return;
                    }
                }
                else
                {
                    m_Response = ResponseType.Error;
                    UnsetSecurity();
                    return; ;
                }
            }

            if (ccResponse != null)
            {
                // Maps the void's response code. Codes outside the listed cases leave m_Response
                // as it was.
                switch (ccResponse.getResponseCode())
                {
                    case 1:
                        {
                            m_Response = ResponseType.Approved;
                            break;
                        }
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                        {
                            m_Response = ResponseType.Error;
                            break;
                        }
                    case 100:
                        {
                            m_Response = ResponseType.Declined;
                            break;
                        }
                    case 101:
                    case 102:
                        {
                            m_Response = ResponseType.Error;
                            break;
                        }
                }
                // Only an approved void starts the follow-up query. m_Response keeps the first
                // void's result even when the repeated void's response replaces ccResponse.
                if (m_Response == ResponseType.Approved)
                {
                    ccRequest.setChargeType(CreditCardRequest.QUERY_PAYMENT);
                    // An exception from this query or the repeated void is logged, and the first
                    // void's response supplies the fields below.
                    try
                    {
                        CreditCardResponse queryResponse = (CreditCardResponse)TransactionClient.doTransaction(ccRequest, Merchant);
                        if (queryResponse.getResponseCode() == 1)
                        {
                            if (queryResponse.getState() == "payment_approved")
                            {
                                ccRequest.setChargeType(CreditCardRequest.VOID);
                                ccResponse = (CreditCardResponse)TransactionClient.doTransaction(ccRequest, Merchant);
                            }
                        }
                    }
                    catch (Exception qe)
                    {
                        logCCRequest(ccRequest, ccResponse, qe);
                    }
                }
                // These fields come from the repeated void's response when one was sent and did
                // not throw, and otherwise from the first void's response.
                m_sResponseText = ccResponse.getResponseCodeText();
                m_sApprovalCode = ccResponse.getBankApprovalCode();
                _PayerIdentifier = ccResponse.getPayerIdentifier();
                m_creditCard.PayerIdentifierToken = ccResponse.getPayerIdentifier();
                _mpdResponseText = ccResponse.getMpdResponseCodeText();
                _mpdResponseCode = ccResponse.getMpdResponseCode();
                _payerAuthenticationResponse = ccResponse.getPayerAuthenticationResponse();
                _batchId = ccResponse.getBatchId();
            }
            else
            {
                // A null void response is only logged and printed.
                logCCRequest(ccRequest, ccResponse, null);
                System.Console.WriteLine("An error occurred while performing transaction: null response object.");
            }
            UnsetSecurity();
        }

        /// <summary>
        /// Every request method here finishes within its doTransaction call, so there is nothing to
        /// wait for. This releases security and returns true at once.
        /// </summary>
        public override bool WaitForResponse()
        {
            UnsetSecurity();
            return true;
        }

        /// <summary>
        /// Deletes the stored payer record identified by the card's token and LastFour, which
        /// SaleRequest fills from a sale response. A missing credit card object, LastFour or token
        /// each fails with Error and its own message before any request is built.
        /// </summary>
        public override void RemoveMPDToken()
        {

            if (m_creditCard == null)
            {
                m_Response = ResponseType.Error;
                m_sResponseText = "Creditcard Class not defined.";
                UnsetSecurity();
                return;
            }

            if (string.IsNullOrEmpty(m_creditCard.LastFour))
            {
                m_Response = ResponseType.Error;
                m_sResponseText = "Card SPAN required.";
                UnsetSecurity();
                return;
            }

            if (string.IsNullOrEmpty(m_creditCard.PayerIdentifierToken))
            {
                m_Response = ResponseType.Error;
                m_sResponseText = "Payer Token required.";
                UnsetSecurity();
                return;
            }


            CreditCardRequest ccRequest = new CreditCardRequest();
            CreditCardResponse ccResponse = null;

            ccRequest.setChargeType(CreditCardRequest.DELETE_CUSTOMER);
            // Manage-payer-data is forced on regardless of UseMPD, and LastFour is sent as the
            // secure account number.
            ccRequest.setManagePayerData(true);

            ccRequest.setSecurePrimaryAccountNumber(m_creditCard.LastFour);
            ccRequest.setPayerIdentifier(m_creditCard.PayerIdentifierToken);
            try
            {
                ccResponse = (CreditCardResponse)TransactionClient.doTransaction(ccRequest, Merchant);
            }
            catch (Exception pe)
            {
                // The failed delete is logged together with the request that was sent.
                logCCRequest(ccRequest, ccResponse, pe);

                if (ccResponse != null && ccResponse.getResponseCode() == 1)
                {
                    if (ccResponse.getState() != "payment_deposited")
                    {
                        if (ccResponse.getState() == "payment_declined")
                        {
                            m_Response = ResponseType.Declined;
                            UnsetSecurity();
                            return;
                        }

                        m_Response = ResponseType.Error;
                        UnsetSecurity();
                        return;
                    }
                }
                else
                {
                    m_Response = ResponseType.Error;
                    UnsetSecurity();
                    return; ;
                }
            }

            // Maps the delete's response code with the same table as the other card methods.
            // Unlisted codes leave m_Response unchanged.
            if (ccResponse != null)
            {
                switch (ccResponse.getResponseCode())
                {
                    case 1:
                        {
                            m_Response = ResponseType.Approved;
                            break;
                        }
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                        {
                            m_Response = ResponseType.Error;
                            break;
                        }
                    case 100:
                        {
                            m_Response = ResponseType.Declined;
                            break;
                        }
                    case 101:
                    case 102:
                        {
                            m_Response = ResponseType.Error;
                            break;
                        }
                }
                // After an approved delete, the payment is queried. If it is still in state
                // "payment_approved", a void is sent with the same token and account number, and
                // the void's response supplies the fields below. m_Response keeps the delete
                // result. An exception from the query or the void is logged, and the delete's
                // response supplies the fields.
                if (m_Response == ResponseType.Approved)
                {
                    ccRequest.setChargeType(CreditCardRequest.QUERY_PAYMENT);
                    try
                    {
                        CreditCardResponse queryResponse = (CreditCardResponse)TransactionClient.doTransaction(ccRequest, Merchant);
                        if (queryResponse.getResponseCode() == 1)
                        {
                            if (queryResponse.getState() == "payment_approved")
                            {
                                ccRequest.setChargeType(CreditCardRequest.VOID);
                                ccResponse = (CreditCardResponse)TransactionClient.doTransaction(ccRequest, Merchant);
                            }
                        }
                    }
                    catch (Exception qe)
                    {
                        logCCRequest(ccRequest, ccResponse, qe);
                    }
                }
                m_sResponseText = ccResponse.getResponseCodeText();
                m_sApprovalCode = ccResponse.getBankApprovalCode();
                _PayerIdentifier = ccResponse.getPayerIdentifier();
                m_creditCard.PayerIdentifierToken = ccResponse.getPayerIdentifier();
                _mpdResponseText = ccResponse.getMpdResponseCodeText();
                _mpdResponseCode = ccResponse.getMpdResponseCode();
                _payerAuthenticationResponse = ccResponse.getPayerAuthenticationResponse();
                _batchId = ccResponse.getBatchId();
            }
            else
            {
                // A null delete response is only logged and printed.
                logCCRequest(ccRequest, ccResponse, null);
                System.Console.WriteLine("An error occurred while performing transaction: null response object.");
            }
            UnsetSecurity();
        }
        /// <summary>
        /// Builds one log line for a card request: an order id, the charge type and total, the last
        /// four characters of the card number and the condition code. When an exception is passed,
        /// the response details and the exception message and stack trace are appended.
        /// </summary>
        private void logCCRequest(CreditCardRequest req, CreditCardResponse res, Exception e)
        {
            String orderId = (res != null) ? res.getOrderId() : "";
            String reqOrderId = req.getOrderId();
            // The longer id is logged. For example, with no response the response id is "" and the
            // request id is "42", so "42" is logged. If the response id were longer, it would be
            // logged instead.
            String orderIdToDisplay = (orderId.Length > reqOrderId.Length) ? orderId : reqOrderId;
            String account = req.getCreditCardNumber();
            // For an account "123456", pos is 2 and "3456" is logged. For a two-character account,
            // pos is -2, which is clamped to 0, so the whole string is logged.
            int pos = account.Length - 4; // Pull last four from account
            String lastFour = account.Substring((pos < 0) ? 0 : pos);
            string strExceptMessage = "";
            string strResponse = "";
            if (res != null)
            {
                strResponse = String.Format(",Response Code={0},Response Code Text={1},Secondary Response Code={2}," +
                    "AVS Response={3},CVV Response={4},ReferenceId={5},BatchId={6},State={7},Bank Approval Code={8}," +
                    "Authorized Amount={9},Captured Amount={10},Credited Amount={11},Time Stamp={12}",
                    res.getResponseCode(),
                    res.getResponseCodeText(),
                    res.getSecondaryResponseCode(),
                    res.getAvsCode(),
                    res.getCreditCardVerificationResponse(),
                    res.getReferenceId(),
                    res.getBatchId(),
                    res.getState(),
                    res.getBankApprovalCode(),
                    res.getAuthorizedAmount(),
                    res.getCapturedAmount(),
                    res.getCreditedAmount(),
                    res.getTimeStamp());
            }
            if (e != null)
            {
                strExceptMessage = String.Format("{0},Exception={1}{2}", strResponse, e.Message, e.StackTrace);
            }
            // Environment.NewLine ends each entry, so every call adds one line to the log.
            String logLine = String.Format("OrderId={0},Charge Type={1},Charge Total={2},CardNumber={3},TCC={4}{5}{6}",
                orderIdToDisplay,
                req.getChargeType(),
                req.getChargeTotal(),
                lastFour,
                req.getTransactionConditionCode(),
                strExceptMessage,
                Environment.NewLine);
            Log(logLine);
        }

        /// <summary>
        /// Uses the same layout as logCCRequest but with no card number, adding ACH fields such as
        /// the resubmittable flag, the original reference id and the transaction status.
        /// </summary>
        private void logACHRequest(AchRequest req, AchResponse res, Exception e)
        {
            String orderId = (res != null) ? res.getOrderId() : "";
            String reqOrderId = req.getOrderId();
            String orderIdToDisplay = (orderId.Length > reqOrderId.Length) ? orderId : reqOrderId;
            string strExceptMessage = "";
            string strResponse = "";
            if (res != null)
            {
                strResponse = String.Format(",Response Code={0},Response Code Text={1},Secondary Response Code={2}," +
                    "ReferenceId={3},BatchId={4},Amount={5},Resubmittable={6},OrgReferenceId={7},TransactionStatus={8}," +
                    "Time Stamp={9}",
                    res.getResponseCode(),
                    res.getResponseCodeText(),
                    res.getSecondaryResponseCode(),
                    res.getReferenceId(),
                    res.getBatchId(),
                    res.getAmount(),
                    res.getIsResubmittable(),
                    res.getOriginalReferenceId(),
                    res.getTransactionStatus(),
                    res.getTimeStamp());
            }
            if (e != null)
            {
                strExceptMessage = String.Format("{0},Exception={1}{2}", strResponse, e.Message, e.StackTrace);
            }
            String logLine = String.Format("OrderId={0},Charge Type={1},Charge Total={2},TCC={3}{4}{5}",
                orderIdToDisplay,
                req.getChargeType(),
                req.getChargeTotal(),
                req.getTransactionConditionCode(),
                strExceptMessage,
                Environment.NewLine);
            Log(logLine);
        }

        /// <summary>
        /// Builds the debit version of the log line. Response details are included whenever a
        /// response exists, and an exception's message and stack trace are added after them.
        /// </summary>
        private void logDBRequest(DebitCardRequest req, DebitCardResponse res, Exception e)
        {
            String orderId = (res != null) ? res.getOrderId() : string.Empty;
            String reqOrderId = req.getOrderId();
            String orderIdToDisplay = (orderId.Length > reqOrderId.Length) ? orderId : reqOrderId;
            // AccountLastFour is read only when a response exists, so a setup failure or a failed
            // send logs an empty card number.
            String lastFour = (res == null) ? string.Empty : m_debitCard.AccountLastFour();
            string strResponse = string.Empty;
            if (res != null)
            {
                strResponse = String.Format("Response Code={0},Response Code Text={1},Secondary Response Code={2},ReferenceId={3},BatchId={4},State={5},Bank Approval Code={6},Time Stamp={7}",
                    res.getResponseCode(),
                    res.getResponseCodeText(),
                    res.getSecondaryResponseCode(),
                    res.getReferenceId(),
                    res.getBatchId(),
                    res.getState(),
                    res.getBankApprovalCode(),
                    res.getTimeStamp());
            }
            if (e != null)
            {
                strResponse = String.Format("{0},Exception={1}{2}", strResponse, e.Message, e.StackTrace);
            }
            String logLine = String.Format("OrderId={0},Charge Type={1},Charge Total={2},CardNumber={3},TCC={4}{5}{6}",
                orderIdToDisplay,
                req.getChargeType(),
                req.getChargeTotal(),
                lastFour,
                req.getTransactionConditionCode(),
                strResponse,
                Environment.NewLine);
            Log(logLine);
        }
        #endregion
    }
}
