using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Web;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using Velsatro.Financial.Processing.CayanCreditService;
using Velsatro.Financial.Processing.CayanReportService;
using Velsatro.Financial.Processing.CayanTransportService;
using System.Data;
using System.Threading;
using Newtonsoft.Json;

namespace Velsatro.Financial.Processing
{
    public class Cayan : ProcessorBase, IWelcome
    {
        public Bitmap SignatureBmp = null;

        public int Timeout = 120;

        public string FacilityNameDisplayedToCustomer;
        public string ClerkId;

        public string TerminalId;
        public string LogoLocation;
        public string MerchantTransactionId;

        public string Response_Xml;
        public Enum_ResponseCancel ResponseCancel;
        public Enum_ResponseKeyedSale ResponseKeyedSale;
        public Enum_ResponseStatusCheck ResponseStatusCheck;
        public LineItem.Enum_Response ResponseLineItem = LineItem.Enum_Response.Error;
        public DataTable DiscountsList = new DataTable();
        public PaymentResponse ResponsePayment = null;

        public string CED_SerialNumber;
        public string CED_ApplicationVersion;
        public string CED_OSVersion;
        public int CED_CurrentScreen;
        public string CED_CurrentScreenDescription;

        public string RegisterNumber;

        public override bool SupportsHostedPage => false;

        private string Required_MerchantName;
        private string Required_MerchantSiteId;
        private string Required_MerchantKey;

        public Cayan()
        {
            SetSecurity(); 
            m_debitCard     = new DebitCard();
            m_creditCard    = new CreditCard();
            m_checks        = new Processing.Check();

            UseMPD = true;
            Merchant = "";
            Manual = false;
            cardholderPresent = true;
            bRecurringCharge = false;
        }

        /// <summary>
        /// Return the credit card to the caller
        /// </summary>
        /// <returns></returns>
        public CreditCard GetCreditCard()
        {
            return m_creditCard;
        }

        /// <summary>
        /// Voids a sales, pre-auth, or repeat sales transaction
        /// </summary>
        public override void VoidTransactionRequest()
        {
            try
            {
                if (OrderId <= 0)
                {
                    m_sResponseText = "The Order Id must be greater than 0.";
                    m_Response = ResponseType.Error;
                    return;
                }

                CreditSoapClient client = new CreditSoapClient();
                CreditResponse4 response = new CreditResponse4();

                Thread aThread = new Thread(() =>
                {
                    // Submit Void request
                    // The sale is named by the token its reply gave (PayerIdentifier)
                    response = client.Void(Required_MerchantName,
                        Required_MerchantSiteId,
                        Required_MerchantKey,
                        PayerIdentifier,
                        RegisterNumber,
						MerchantTransactionId);
                });

                aThread.Start();

                // Lets wait for 120 seconds or until we get response
                for (var i = 0; string.IsNullOrEmpty(response.ApprovalStatus) && i <= Timeout; i++)
                {
                    Thread.Sleep(1000);
                }

                // Make sure we have an Approval Status to parse
                if (!(string.IsNullOrEmpty(response.ApprovalStatus)))
                {
                    // Get values from Xml
                    m_Response = GetResponseType(response.ApprovalStatus);
                    m_sApprovalCode = response.AuthorizationCode;
                    m_creditCard.CardTypeFromDevice = GetCardType(response.CardType.ToString());
                    m_creditCard.Name = response.Cardholder;
                    if (response.CardNumber.Length >= 4)
                    {
                        m_creditCard.LastFour = response.CardNumber.Substring(response.CardNumber.Length - 4, 4);
                    }
                    m_AvsResult = GetAvsResult(response.AvsResponse);
                    m_CvvResponse = GetCvvResponse(response.CvResponse);
                    m_sResponseText = response.ErrorMessage;

                    if (!string.IsNullOrEmpty(response.Amount))
                    {
                        Amount = Convert.ToDecimal(response.Amount);
                    }
                    else
                    {
                        Amount = 0;
                    }

                    m_AvsResult = GetAvsResult(response.AvsResponse);
                    m_creditCard.Name = response.Cardholder;
                    m_creditCard.Account = response.CardNumber;
                    m_creditCard.CardTypeFromDevice = GetCardType(response.CardType.ToString());
                    m_CvvResponse = GetCvvResponse(response.CvResponse);

                    PayerIdentifier = m_creditCard.PayerIdentifierToken = response.Token;
                }
                else
                {
                    SetError("Timeout");
                }
            }
            catch (Exception e)
            {
                // Not an approved response
                m_sResponseText = e.Message.ToString();

                while (e.InnerException != null)
                {
                    m_sResponseText += "|";
                    e = e.InnerException;
                    m_sResponseText += e.Message.ToString();
                }

                m_Response = ResponseType.Error;
                m_AvsResult = AvsResultType.Error;
                m_CvvResponse = CvvResultType.Error;
            }
        }

        /// <summary>
        /// Sends the pre-auth request
        /// </summary>
        public override void AuthOnlyRequest()
        {
            SendPaymentRequest(true);
        }

        /// <summary>
        /// Sends a sales request
        /// </summary>
        public override void SendSaleRequest()
        {
            SendPaymentRequest(false);
        }

        /// <summary>
        /// Sends a pre-auth or sale request
        /// </summary>
        /// <param name="bAuth">
        /// True if a pre-auth, false if a sale
        /// </param>
        private void SendPaymentRequest(bool bAuth)
        {
            SendPaymentRequest(bAuth, false);
        }

        /// <summary>
        /// Sends a pre-auth or sale request to the device, or to the
        /// credit service when no device ip address is set
        /// </summary>
        /// <param name="bAuth">
        /// True if a pre-auth, false if a sale
        /// </param>
        /// <param name="IsKeyed">
        /// True if the card number is keyed on the device
        /// </param>
        private void SendPaymentRequest(bool bAuth, bool IsKeyed)
        {
            try
            {
                // Make sure we are on the local network and have a device ip address
                if (!string.IsNullOrWhiteSpace(DeviceIpAddress))
                {
                    // Build our request URL
                    string fullurl = "http://";
                    fullurl += DeviceIpAddress;
                    fullurl += ":8080/v2/pos?TransportKey=";
                    fullurl += GetNewTransactionKey(bAuth);
                    fullurl += "&Format=XML";

                    if (IsKeyed)
                    {
                        Thread keyedThread = new Thread(() =>
                        {
                            SendKeyedSaleRequestAction();
                        });

                        keyedThread.Start();
                    }

                    // Send our request to the device
                    Response_Xml = CallWebServiceProtected(fullurl);

                    if (!string.IsNullOrEmpty(Response_Xml))
                    {
                        // Load byte array to xml document for parsing
                        XmlReader xmlFile = XmlReader.Create(new StringReader(Response_Xml), null);

                        DataSet dsResult = new DataSet();
                        dsResult.ReadXml(xmlFile);
                        DataView dvResponse = new DataView(dsResult.Tables[0]);

                        ResponsePayment = new PaymentResponse();
                        ResponsePayment.TransactionResult = new EmvInitiateResponseSchema.TransactionResult();
                        ResponsePayment.TransactionResult.AdditionalParameters = new EmvInitiateResponseSchema.TransactionResultAdditionalParameters();
                        ResponsePayment.TransactionResult.AdditionalParameters.AmountDetails = new EmvInitiateResponseSchema.TransactionResultAdditionalParametersAmountDetails();
                        ResponsePayment.EmvType = new EmvInitiateResponseSchema.EmvType();
                        ResponsePayment.EmvType.Amount = new EmvInitiateResponseSchema.EmvTypeAmount();
                        ResponsePayment.EmvType.ApplicationCryptogram = new EmvInitiateResponseSchema.EmvTypeApplicationCryptogram();
                        ResponsePayment.EmvType.ApplicationInformation = new EmvInitiateResponseSchema.EmvTypeApplicationInformation();
                        ResponsePayment.EmvType.CardInformation = new EmvInitiateResponseSchema.EmvTypeCardInformation();
                        ResponsePayment.EmvType.TerminalInformation = new EmvInitiateResponseSchema.EmvTypeTerminalInformation();
                        ResponsePayment.EmvType.TransactionInformation = new EmvInitiateResponseSchema.EmvTypeTransactionInformation();

                        if (dvResponse.Table.Columns.Contains("Status"))
                        {
                            m_Response = GetResponseType(dvResponse[0]["Status"].ToString());

                            switch (dvResponse[0]["Status"].ToString().ToUpper())
                            {
                                case "APPROVED":
                                    ResponsePayment.TransactionResult.Status = EmvInitiateResponseSchema.TransactionResultStatus.Approved;
                                    break;
                                case "DECLINED":
                                    ResponsePayment.TransactionResult.Status = EmvInitiateResponseSchema.TransactionResultStatus.Declined;
                                    break;
                                case "REFERRAL":
                                    ResponsePayment.TransactionResult.Status = EmvInitiateResponseSchema.TransactionResultStatus.Referral;
                                    break;
                                case "DECLINEDDUPLICATE":
                                case "DECLINED DUPLICATE":
                                case "DECLINED_DUPLICATE":
                                    ResponsePayment.TransactionResult.Status = EmvInitiateResponseSchema.TransactionResultStatus.DeclinedDuplicate;
                                    break;
                                case "FAILED":
                                    ResponsePayment.TransactionResult.Status = EmvInitiateResponseSchema.TransactionResultStatus.Failed;
                                    break;
                                case "POSCANCELED":
                                case "POSCANCELLED":
                                case "POS CANCELED":
                                case "POS_CANCELED":
                                case "POS CANCELLED":
                                case "POS_CANCELLED":
                                    ResponsePayment.TransactionResult.Status = EmvInitiateResponseSchema.TransactionResultStatus.PosCancelled;
                                    break;
                                case "USERCANCELED":
                                case "USERCANCELLED":
                                case "USER CANCELED":
                                case "USER_CANCELED":
                                case "USER CANCELLED":
                                case "USER_CANCELLED":
                                    ResponsePayment.TransactionResult.Status = EmvInitiateResponseSchema.TransactionResultStatus.UserCancelled;
                                    break;
                                default:
                                    ResponsePayment.TransactionResult.Status = EmvInitiateResponseSchema.TransactionResultStatus.Unknown;
                                    break;
                            }
                        }

                        if (dvResponse.Table.Columns.Contains("EntryMode"))
                        {
                            switch (dvResponse[0]["EntryMode"].ToString().ToUpper())
                            {
                                case "BARCODE":
                                    ResponsePayment.TransactionResult.EntryMode = EmvInitiateResponseSchema.TransactionResultEntryMode.BARCODE;
                                    break;
                                case "MANUAL":
                                    ResponsePayment.TransactionResult.EntryMode = EmvInitiateResponseSchema.TransactionResultEntryMode.MANUAL;
                                    break;
                                case "PROXIMITY":
                                    ResponsePayment.TransactionResult.EntryMode = EmvInitiateResponseSchema.TransactionResultEntryMode.PROXIMITY;
                                    break;
                                case "SWIPE":
                                    ResponsePayment.TransactionResult.EntryMode = EmvInitiateResponseSchema.TransactionResultEntryMode.SWIPE;
                                    break;
                                default:
                                    ResponsePayment.TransactionResult.EntryMode = EmvInitiateResponseSchema.TransactionResultEntryMode.UNKNOWN;
                                    break;
                            }
                        }

                        if (dvResponse.Table.Columns.Contains("TransactionDate") && !string.IsNullOrWhiteSpace(dvResponse[0]["TransactionDate"].ToString()) && dvResponse[0]["TransactionDate"].ToString().Length >= 6)
                        {
                            ResponsePayment.TransactionResult.TransactionDate = Convert.ToDateTime(dvResponse[0]["TransactionDate"].ToString());
                        }

                        if (dvResponse.Table.Columns.Contains("TransactionType"))
                        {
                            switch (dvResponse[0]["TransactionType"].ToString().ToUpper())
                            {
                                case "SALE":
                                    ResponsePayment.TransactionResult.TransactionType = EmvInitiateResponseSchema.TransactionResultTransactionType.SALE;
                                    break;
                                case "VOID":
                                    ResponsePayment.TransactionResult.TransactionType = EmvInitiateResponseSchema.TransactionResultTransactionType.VOID;
                                    break;
                                case "AUTHORIZATION":
                                    ResponsePayment.TransactionResult.TransactionType = EmvInitiateResponseSchema.TransactionResultTransactionType.AUTHORIZATION;
                                    break;
                                case "FORCE":
                                    ResponsePayment.TransactionResult.TransactionType = EmvInitiateResponseSchema.TransactionResultTransactionType.FORCE;
                                    break;
                                case "REFUND":
                                    ResponsePayment.TransactionResult.TransactionType = EmvInitiateResponseSchema.TransactionResultTransactionType.REFUND;
                                    break;
                                case "REPEATSALE":
                                case "REPEAT SALE":
                                    ResponsePayment.TransactionResult.TransactionType = EmvInitiateResponseSchema.TransactionResultTransactionType.REPEATSALE;
                                    break;
                                default:
                                    ResponsePayment.TransactionResult.TransactionType = EmvInitiateResponseSchema.TransactionResultTransactionType.UNKNOWN;
                                    break;
                            }
                        }

                        if (dvResponse.Table.Columns.Contains("ResponseType"))
                        {
                            switch (dvResponse[0]["ResponseType"].ToString().ToUpper())
                            {
                                case "COMPOUND":
                                    ResponsePayment.TransactionResult.ResponseType = EmvInitiateResponseSchema.TransactionResultResponseType.COMPOUND;
                                    break;
                                case "MULTI":
                                    ResponsePayment.TransactionResult.ResponseType = EmvInitiateResponseSchema.TransactionResultResponseType.MULTI;
                                    break;
                                case "SINGLE":
                                    ResponsePayment.TransactionResult.ResponseType = EmvInitiateResponseSchema.TransactionResultResponseType.SINGLE;
                                    break;
                                default:
                                    ResponsePayment.TransactionResult.ResponseType = EmvInitiateResponseSchema.TransactionResultResponseType.UNKNOWN;
                                    break;
                            }
                        }

                        if (dvResponse.Table.Columns.Contains("ValidationKey"))
                        {
                            ResponsePayment.TransactionResult.ValidationKey = dvResponse[0]["ValidationKey"].ToString();
                        }

                        if (dvResponse.Table.Columns.Contains("AuthorizationCode"))
                        {
                            m_sApprovalCode = ResponsePayment.TransactionResult.AuthorizationCode = dvResponse[0]["AuthorizationCode"].ToString();
                        }

                        if (dvResponse.Table.Columns.Contains("Cardholder"))
                        {
                            m_creditCard.Name = ResponsePayment.TransactionResult.CardHolder = dvResponse[0]["Cardholder"].ToString();
                        }

                        if (dvResponse.Table.Columns.Contains("AccountNumber"))
                        {
                            ResponsePayment.TransactionResult.AccountNumber = dvResponse[0]["AccountNumber"].ToString();
                            if (ResponsePayment.TransactionResult.AccountNumber.Length >= 4)
                            {
                                m_creditCard.LastFour = ResponsePayment.TransactionResult.AccountNumber.Substring(ResponsePayment.TransactionResult.AccountNumber.Length - 4);
                            }
                        }

                        if (dvResponse.Table.Columns.Contains("PaymentType"))
                        {
                            if (!string.IsNullOrEmpty(dvResponse[0]["PaymentType"].ToString()))
                            {
                                m_creditCard.CardTypeFromDevice = GetCardType(dvResponse[0]["PaymentType"].ToString());

                                switch (dvResponse[0]["PaymentType"].ToString().ToUpper())
                                {
                                    case "AMEX":
                                        ResponsePayment.TransactionResult.PaymentType = EmvInitiateResponseSchema.TransactionResultPaymentType.AMEX;
                                        break;
                                    case "GIFT":
                                        ResponsePayment.TransactionResult.PaymentType = EmvInitiateResponseSchema.TransactionResultPaymentType.GIFT;
                                        break;
                                    case "VISA":
                                        ResponsePayment.TransactionResult.PaymentType = EmvInitiateResponseSchema.TransactionResultPaymentType.VISA;
                                        break;
                                    case "CUP":
                                        ResponsePayment.TransactionResult.PaymentType = EmvInitiateResponseSchema.TransactionResultPaymentType.CUP;
                                        break;
                                    case "EBT":
                                        ResponsePayment.TransactionResult.PaymentType = EmvInitiateResponseSchema.TransactionResultPaymentType.EBT;
                                        break;
                                    case "EGC":
                                        ResponsePayment.TransactionResult.PaymentType = EmvInitiateResponseSchema.TransactionResultPaymentType.EGC;
                                        break;
                                    case "JCB":
                                        ResponsePayment.TransactionResult.PaymentType = EmvInitiateResponseSchema.TransactionResultPaymentType.JCB;
                                        break;
                                    case "WEX":
                                        ResponsePayment.TransactionResult.PaymentType = EmvInitiateResponseSchema.TransactionResultPaymentType.WEX;
                                        break;
                                    case "GROUPON":
                                        ResponsePayment.TransactionResult.PaymentType = EmvInitiateResponseSchema.TransactionResultPaymentType.GROUPON;
                                        break;
                                    case "LEVELUP":
                                        ResponsePayment.TransactionResult.PaymentType = EmvInitiateResponseSchema.TransactionResultPaymentType.LEVELUP;
                                        break;
                                    case "LOYALTY":
                                        ResponsePayment.TransactionResult.PaymentType = EmvInitiateResponseSchema.TransactionResultPaymentType.LOYALTY;
                                        break;
                                    case "VOYAGER":
                                        ResponsePayment.TransactionResult.PaymentType = EmvInitiateResponseSchema.TransactionResultPaymentType.VOYAGER;
                                        break;
                                    case "DEBIT":
                                        ResponsePayment.TransactionResult.PaymentType = EmvInitiateResponseSchema.TransactionResultPaymentType.DEBIT;
                                        break;
                                    case "DISCOVER":
                                        ResponsePayment.TransactionResult.PaymentType = EmvInitiateResponseSchema.TransactionResultPaymentType.DISCOVER;
                                        break;
                                    case "MASTERCARD":
                                        ResponsePayment.TransactionResult.PaymentType = EmvInitiateResponseSchema.TransactionResultPaymentType.MASTERCARD;
                                        break;
                                    default:
                                        ResponsePayment.TransactionResult.PaymentType = EmvInitiateResponseSchema.TransactionResultPaymentType.UNKNOWN;
                                        break;
                                }
                            }
                            else
                            {
                                m_creditCard.CardTypeFromDevice = CardType.Visa;
                            }
                        }

                        if (dvResponse.Table.Columns.Contains("ErrorMessage"))
                        {
                            m_sResponseText = ResponsePayment.TransactionResult.ErrorMessage = dvResponse[0]["ErrorMessage"].ToString();
                        }

                        if (dvResponse.Table.Columns.Contains("Token"))
                        {
                            PayerIdentifier = m_creditCard.PayerIdentifierToken = ResponsePayment.TransactionResult.Token = dvResponse[0]["Token"].ToString();
                        }

                        if (dvResponse.Table.Columns.Contains("AmountApproved") && !string.IsNullOrEmpty(dvResponse[0]["AmountApproved"].ToString()))
                        {
                            Amount = ResponsePayment.TransactionResult.AmountApproved = Convert.ToDecimal(dvResponse[0]["AmountApproved"].ToString());
                        }

                        if (dsResult.Tables.Contains("AdditionalParameters"))
                        {
                            DataView dvAdditional = new DataView(dsResult.Tables[dsResult.Tables.IndexOf("AdditionalParameters")]);

                            if (dvAdditional.Table.Columns.Contains("SignatureData"))
                            {
                                ResponsePayment.TransactionResult.AdditionalParameters.SignatureData = dvAdditional[0]["SignatureData"].ToString();
                                SignatureBmp = GetSignatureBitmap();
                            }

                            if (dsResult.Tables.Contains("AmountDetails"))
                            {
                                DataView dvAmountDetails = new DataView(dsResult.Tables[dsResult.Tables.IndexOf("AmountDetails")]);
                                ResponsePayment.TransactionResult.AdditionalParameters.AmountDetails.Cashback = Convert.ToDecimal(dvAmountDetails[0]["Cashback"].ToString());
                                ResponsePayment.TransactionResult.AdditionalParameters.AmountDetails.Donation = Convert.ToDecimal(dvAmountDetails[0]["Donation"].ToString());
                                ResponsePayment.TransactionResult.AdditionalParameters.AmountDetails.Surcharge = Convert.ToDecimal(dvAmountDetails[0]["Surcharge"].ToString());
                                ResponsePayment.TransactionResult.AdditionalParameters.AmountDetails.UserTip = Convert.ToDecimal(dvAmountDetails[0]["UserTip"].ToString());

                                if (dsResult.Tables.Contains("Discount"))
                                {
                                    DataView dvDiscount = new DataView(dsResult.Tables[dsResult.Tables.IndexOf("Discount")]);
                                    ResponsePayment.TransactionResult.AdditionalParameters.AmountDetails.Discount = new EmvInitiateResponseSchema.TransactionResultAdditionalParametersAmountDetailsDiscount();
                                    ResponsePayment.TransactionResult.AdditionalParameters.AmountDetails.Discount.Total = Convert.ToDecimal(dvDiscount[0]["Total"].ToString());

                                    if (dsResult.Tables.Contains("DiscountsApplied") && dsResult.Tables.Contains("DiscountApplied"))
                                    {
                                        DataView dvDiscountApplied = new DataView(dsResult.Tables[dsResult.Tables.IndexOf("DiscountApplied")]);

                                        DataColumn column = new DataColumn("Amount");
                                        column.DataType = Type.GetType("System.Decimal");
                                        if (!DiscountsList.Columns.Contains("Amount")) { DiscountsList.Columns.Add(column); }

                                        column = new DataColumn("Category");
                                        column.DataType = Type.GetType("System.String");
                                        if (!DiscountsList.Columns.Contains("Category")) { DiscountsList.Columns.Add(column); }

                                        column = new DataColumn("Description");
                                        column.DataType = Type.GetType("System.String");
                                        if (!DiscountsList.Columns.Contains("Description")) { DiscountsList.Columns.Add(column); }

                                        foreach (DataRow row in dvDiscountApplied.Table.Rows)
                                        {
                                            decimal dAmount = Convert.ToDecimal(row[0].ToString());
                                            string sCategory = row[1].ToString();
                                            string sDescription = row[2].ToString();
                                            DiscountsList.Rows.Add(new object[] { dAmount, sCategory, sDescription });
                                        }
                                    }
                                }
                            }
                        }

                        if (dsResult.Tables.Contains("EMV"))
                        {
                            DataView dvEmv = new DataView(dsResult.Tables[dsResult.Tables.IndexOf("EMV")]);

                            if (dvEmv.Table.Columns.Contains("Amount"))
                            {
                                DataView dvAmount = new DataView(dsResult.Tables[dsResult.Tables.IndexOf("Amount")]);

                                if (dvAmount.Table.Columns.Contains("AmountAuthorized"))
                                {
                                    ResponsePayment.EmvType.Amount.AmountAuthorized = Convert.ToDecimal(dvAmount[0]["AmountAuthorized"].ToString());
                                }

                                if (dvAmount.Table.Columns.Contains("AmountOther"))
                                {
                                    ResponsePayment.EmvType.Amount.AmountOther = Convert.ToDecimal(dvAmount[0]["AmountOther"].ToString());
                                }
                            }

                            if (dsResult.Tables.Contains("ApplicationCryptogram"))
                            {
                                DataView dvCryptogram = new DataView(dsResult.Tables[dsResult.Tables.IndexOf("ApplicationCryptogram")]);

                                if (dvCryptogram.Table.Columns.Contains("CryptogramType"))
                                {
                                    m_creditCard.ReceiptInfo += "Cryptogram Type: " + dvCryptogram[0]["CryptogramType"].ToString().ToUpper() + Environment.NewLine;

                                    switch (dvCryptogram[0]["CryptogramType"].ToString().ToUpper())
                                    {
                                        case "AAC":
                                            ResponsePayment.EmvType.ApplicationCryptogram.CryptogramType = EmvInitiateResponseSchema.EmvTypeApplicationCryptogramCryptogramType.AAC;
                                            break;
                                        case "ARQC":
                                            ResponsePayment.EmvType.ApplicationCryptogram.CryptogramType = EmvInitiateResponseSchema.EmvTypeApplicationCryptogramCryptogramType.ARQC;
                                            break;
                                        case "TC":
                                            ResponsePayment.EmvType.ApplicationCryptogram.CryptogramType = EmvInitiateResponseSchema.EmvTypeApplicationCryptogramCryptogramType.TC;
                                            break;
                                    }
                                }

                                if (dvCryptogram.Table.Columns.Contains("Cryptogram"))
                                {
                                    ResponsePayment.EmvType.ApplicationCryptogram.Cryptogram = dvCryptogram[0]["Cryptogram"].ToString();
                                    m_creditCard.ReceiptInfo += "Cryptogram: " + dvCryptogram[0]["Cryptogram"].ToString() + Environment.NewLine;
                                }
                            }

                            if (dsResult.Tables.Contains("ApplicationInformation"))
                            {
                                DataView dvApplication = new DataView(dsResult.Tables[dsResult.Tables.IndexOf("ApplicationInformation")]);

                                if (dvApplication.Table.Columns.Contains("Aid"))
                                {
                                    ResponsePayment.EmvType.ApplicationInformation.Aid = dvApplication[0]["Aid"].ToString();
                                    m_creditCard.ReceiptInfo += "AID: " + dvApplication[0]["Aid"].ToString() + Environment.NewLine;
                                }

                                if (dvApplication.Table.Columns.Contains("ApplicationEffectiveDate") && !string.IsNullOrWhiteSpace(dvApplication[0]["ApplicationEffectiveDate"].ToString()) && dvApplication[0]["ApplicationEffectiveDate"].ToString().Length >= 6)
                                {
                                    ResponsePayment.EmvType.ApplicationInformation.ApplicationEffectiveDate = Convert.ToDateTime(dvApplication[0]["ApplicationEffectiveDate"].ToString());
                                }

                                if (dvApplication.Table.Columns.Contains("ApplicationExpiryDate") && !string.IsNullOrWhiteSpace(dvApplication[0]["ApplicationExpiryDate"].ToString()) && dvApplication[0]["ApplicationExpiryDate"].ToString().Length >= 3)
                                {
                                    ResponsePayment.EmvType.ApplicationInformation.ApplicationExpiryDate = Convert.ToDateTime(dvApplication[0]["ApplicationExpiryDate"].ToString());
                                }

                                if (dvApplication.Table.Columns.Contains("ApplicationInterchangeProfile"))
                                {
                                    ResponsePayment.EmvType.ApplicationInformation.ApplicationInterchangeProfile = dvApplication[0]["ApplicationInterchangeProfile"].ToString();
                                }

                                if (dvApplication.Table.Columns.Contains("ApplicationLabel"))
                                {
                                    ResponsePayment.EmvType.ApplicationInformation.ApplicationLabel = dvApplication[0]["ApplicationLabel"].ToString();
                                    m_creditCard.ReceiptInfo += "Application Label: " + dvApplication[0]["ApplicationLabel"].ToString() + Environment.NewLine;
                                }

                                if (dvApplication.Table.Columns.Contains("ApplicationTransactionCounter"))
                                {
                                    ResponsePayment.EmvType.ApplicationInformation.ApplicationTransactionCounter = dvApplication[0]["ApplicationTransactionCounter"].ToString();
                                }

                                if (dvApplication.Table.Columns.Contains("ApplicationVersionNumber"))
                                {
                                    ResponsePayment.EmvType.ApplicationInformation.ApplicationVersionNumber = dvApplication[0]["ApplicationVersionNumber"].ToString();
                                }
                            }

                            if (dsResult.Tables.Contains("CardInformation"))
                            {
                                DataView dvCard = new DataView(dsResult.Tables[dsResult.Tables.IndexOf("CardInformation")]);

                                if (dvCard.Table.Columns.Contains("CardExpiryDate"))
                                {
                                    m_creditCard.ExpDate = ResponsePayment.EmvType.CardInformation.CardExpiryDate = dvCard[0]["CardExpiryDate"].ToString();
                                }

                                if (dvCard.Table.Columns.Contains("MaskedPan"))
                                {
                                    ResponsePayment.EmvType.CardInformation.MaskedPan = dvCard[0]["MaskedPan"].ToString();
                                }

                                if (dvCard.Table.Columns.Contains("PanSequenceNumber"))
                                {
                                    ResponsePayment.EmvType.CardInformation.PanSequenceNumber = Convert.ToInt32(dvCard[0]["PanSequenceNumber"].ToString());
                                }
                            }

                            if (dvEmv.Table.Columns.Contains("CryptogramInformationData"))
                            {
                                ResponsePayment.EmvType.CryptogramInformationData = dvEmv[0]["CryptogramInformationData"].ToString();
                            }

                            if (dvEmv.Table.Columns.Contains("CvmMethod"))
                            {
                                switch (dvEmv[0]["CvmMethod"].ToString().ToUpper())
                                {
                                    case "NONE":
                                        ResponsePayment.EmvType.CvmMethod = EmvInitiateResponseSchema.EmvTypeCvmMethod.NONE;
                                        break;
                                    case "OFFLINE PIN":
                                    case "OFFLINEPIN":
                                        ResponsePayment.EmvType.CvmMethod = EmvInitiateResponseSchema.EmvTypeCvmMethod.OFFLINEPIN;
                                        break;
                                    case "ONLINE PIN":
                                    case "ONLINEPIN":
                                        ResponsePayment.EmvType.CvmMethod = EmvInitiateResponseSchema.EmvTypeCvmMethod.ONLINEPIN;
                                        break;
                                    case "OTHER":
                                        ResponsePayment.EmvType.CvmMethod = EmvInitiateResponseSchema.EmvTypeCvmMethod.OTHER;
                                        break;
                                    case "SIGNATURE":
                                        ResponsePayment.EmvType.CvmMethod = EmvInitiateResponseSchema.EmvTypeCvmMethod.SIGNATURE;
                                        break;
                                }
                            }

                            if (dvEmv.Table.Columns.Contains("CvmResults"))
                            {
                                ResponsePayment.EmvType.CvmResults = dvEmv[0]["CvmResults"].ToString();
                            }

                            if (dvEmv.Table.Columns.Contains("IssuerApplicationData"))
                            {
                                ResponsePayment.EmvType.IssuerApplicationData = dvEmv[0]["IssuerApplicationData"].ToString();
                            }

                            if (dvEmv.Table.Columns.Contains("PINStatement"))
                            {
                                ResponsePayment.EmvType.PINStatement = dvEmv[0]["PINStatement"].ToString();
                            }

                            if (dvEmv.Table.Columns.Contains("PosEntryMode"))
                            {
                                ResponsePayment.EmvType.PosEntryMode = dvEmv[0]["PosEntryMode"].ToString();
                            }

                            if (dsResult.Tables.Contains("TerminalInformation"))
                            {
                                DataView dvTerminal = new DataView(dsResult.Tables[dsResult.Tables.IndexOf("TerminalInformation")]);

                                if (dvTerminal.Table.Columns.Contains("IfdSerialNumber"))
                                {
                                    ResponsePayment.EmvType.TerminalInformation.IfdSerialNumber = dvTerminal[0]["IfdSerialNumber"].ToString();
                                }

                                if (dvTerminal.Table.Columns.Contains("TerminalCountryCode"))
                                {
                                    ResponsePayment.EmvType.TerminalInformation.TerminalCountryCode = dvTerminal[0]["TerminalCountryCode"].ToString();
                                }

                                if (dvTerminal.Table.Columns.Contains("TerminalType"))
                                {
                                    ResponsePayment.EmvType.TerminalInformation.TerminalType = Convert.ToInt32(dvTerminal[0]["TerminalType"].ToString());
                                }
                            }

                            if (dvEmv.Table.Columns.Contains("TerminalVerificationResults"))
                            {
                                ResponsePayment.EmvType.TerminalVerificationResults = dvEmv[0]["TerminalVerificationResults"].ToString();
                            }

                            if (dsResult.Tables.Contains("TransactionInformation"))
                            {
                                DataView dvTransaction = new DataView(dsResult.Tables[dsResult.Tables.IndexOf("TransactionInformation")]);

                                if (dvTransaction.Table.Columns.Contains("TransactionCurrencyCode"))
                                {
                                    ResponsePayment.EmvType.TransactionInformation.TransactionCurrencyCode = dvTransaction[0]["TransactionCurrencyCode"].ToString();
                                }

                                if (dvTransaction.Table.Columns.Contains("TransactionType"))
                                {
                                    switch (dvTransaction[0]["TransactionType"].ToString().ToUpper())
                                    {
                                        case "CASHBACK":
                                        case "CASH BACK":
                                            ResponsePayment.EmvType.TransactionInformation.TransactionType = EmvInitiateResponseSchema.EmvTypeTransactionInformationTransactionType.CASHBACK;
                                            break;
                                        case "SERVICES":
                                            ResponsePayment.EmvType.TransactionInformation.TransactionType = EmvInitiateResponseSchema.EmvTypeTransactionInformationTransactionType.SERVICES;
                                            break;
                                        case "INQUIRY":
                                            ResponsePayment.EmvType.TransactionInformation.TransactionType = EmvInitiateResponseSchema.EmvTypeTransactionInformationTransactionType.INQUIRY;
                                            break;
                                        case "PAYMENT":
                                            ResponsePayment.EmvType.TransactionInformation.TransactionType = EmvInitiateResponseSchema.EmvTypeTransactionInformationTransactionType.PAYMENT;
                                            break;
                                        case "ADMINISTRATIVE":
                                            ResponsePayment.EmvType.TransactionInformation.TransactionType = EmvInitiateResponseSchema.EmvTypeTransactionInformationTransactionType.ADMINISTRATIVE;
                                            break;
                                        case "CASH":
                                            ResponsePayment.EmvType.TransactionInformation.TransactionType = EmvInitiateResponseSchema.EmvTypeTransactionInformationTransactionType.CASH;
                                            break;
                                        case "GOODS":
                                            ResponsePayment.EmvType.TransactionInformation.TransactionType = EmvInitiateResponseSchema.EmvTypeTransactionInformationTransactionType.GOODS;
                                            break;
                                    }
                                }
                            }

                            if (dvEmv.Table.Columns.Contains("UnpredictableNumber"))
                            {
                                ResponsePayment.EmvType.UnpredictableNumber = dvEmv[0]["UnpredictableNumber"].ToString();
                            }
                        }

                        if (ResponsePayment.TransactionResult.PaymentType == EmvInitiateResponseSchema.TransactionResultPaymentType.AMEX)
                        {
                            m_creditCard.ReceiptInfo += "Card Expiry Date: " + ResponsePayment.EmvType.CardInformation.CardExpiryDate + Environment.NewLine;
                        }
                    }
                    else
                    {
                        SetError("Timeout");
                    }
                }
                else
                {
                    Log("No device ip.  Using services.");

                    // Validate our information
                    if (string.IsNullOrEmpty(FacilityNameDisplayedToCustomer))
                    {
                        m_sResponseText = "You must specify a facility name to display to the customer.";
                        m_Response = ResponseType.Error;
                        return;
                    }

                    if (OrderId <= 0)
                    {
                        m_sResponseText = "The Order Id must be greater than 0.";
                        m_Response = ResponseType.Error;
                        return;
                    }

                    if (string.IsNullOrEmpty(ClerkId))
                    {
                        m_sResponseText = "You must specify a clerk/employee ID.";
                        m_Response = ResponseType.Error;
                        return;
                    }

                    if (!bAuth && Amount <= 0)
                    {
                        m_sResponseText = "The sale amount must be greater than 0.";
                        m_Response = ResponseType.Error;
                        return;
                    }

                    if (!bAuth && string.IsNullOrEmpty(PayerIdentifier))
                    {
                        m_sResponseText = "You must supply a payer identifier for repeat sales.";
                        m_Response = ResponseType.Error;
                        return;
                    }

                    if (!string.IsNullOrEmpty(PayerIdentifier))
                    {
                        PayerIdentifier = PayerIdentifier.Trim();
                        Log("Payer ID: " + PayerIdentifier);

                        // The payer identifier can only contain numbers
                        foreach (char c in PayerIdentifier)
                        {
                            if (!char.IsDigit(c))
                            {
                                Log("Found non-digit: " + c.ToString());
                                m_sResponseText = "The supplied payer identifier can only contain digits 0 to 9.";
                                m_Response = ResponseType.Error;
                                return;
                            }
                        }
                    }

                    Log("Validation checks done.");

                    CreditSoapClient client = new CreditSoapClient();
                    CreditResponse4 response = new CreditResponse4();

                    Thread aThread = new Thread(() =>
                    {
                        if (bAuth)
                        {
                            Log("Auth request.");

                            if (string.IsNullOrEmpty(PayerIdentifier))
                            {
                                Log("No payer id.");
                                Log("MerchantName=" + Required_MerchantName + Environment.NewLine +
                                    "MerchantSiteId=" + Required_MerchantSiteId + Environment.NewLine +
                                    "OrderId=" + OrderId.ToString() + Environment.NewLine +
                                    "Amount=" + Amount.ToString() + Environment.NewLine +
                                    "ExpDate=" + m_creditCard.ExpDate + Environment.NewLine +
                                    "Name=" + m_creditCard.Name + Environment.NewLine +
                                    "Address=" + m_creditCard.Address + Environment.NewLine +
                                    "Zip=" + m_creditCard.Zip + Environment.NewLine +
                                    "ClerkId=" + ClerkId + Environment.NewLine +
                                    "MerchantTransactionId =" + MerchantTransactionId);

                                response = client.PreAuthorizationKeyed(
                                    Required_MerchantName,
                                    Required_MerchantSiteId,
                                    Required_MerchantKey,
                                    OrderId.ToString(),
                                    Amount.ToString(CultureInfo.InvariantCulture),
                                    m_creditCard.Account,
                                    m_creditCard.ExpDate,
                                    m_creditCard.Name,
                                    m_creditCard.Address,
                                    m_creditCard.Zip,
                                    m_creditCard.CVV2,
                                    ClerkId,
                                    MerchantTransactionId);
                                return;
                            }

                            Log("Has payer id.");
                            response = client.PreAuthorizationVault(
                                Required_MerchantName,
                                Required_MerchantSiteId,
                                Required_MerchantKey,
                                OrderId.ToString(),
                                Amount.ToString(CultureInfo.InvariantCulture),
                                PayerIdentifier,
                                ClerkId,
                                MerchantTransactionId);
                            return;
                        }

                        response = client.RepeatSale(
                            Required_MerchantName,
                            Required_MerchantSiteId,
                            Required_MerchantKey,
                            OrderId.ToString(),
                            PayerIdentifier,
                            Amount.ToString(CultureInfo.InvariantCulture),
                            m_creditCard.ExpDate,
                            m_creditCard.Address,
                            m_creditCard.Zip,
                            ClerkId,
                            MerchantTransactionId);
                    });

                    aThread.Start();

                    // Sleep while we wait for the request to return some
                    // kind of response.
                    var i = 0;
                    while (string.IsNullOrEmpty(response.ApprovalStatus) && i <= Timeout)
                    {
                        Thread.Sleep(1000);
                        i++;
                        Log("Waiting one second...");

                        if (!string.IsNullOrWhiteSpace(response.ErrorMessage))
                        {
                            Log(response.ErrorMessage);
                            m_sResponseText = response.ErrorMessage;
                            m_Response = ResponseType.Error;
                            return;
                        }

                        if (!string.IsNullOrWhiteSpace(response.ApprovalStatus))
                        {
                            Log(response.ApprovalStatus);
                        }

                        if (!string.IsNullOrWhiteSpace(response.AuthorizationCode))
                        {
                            Log(response.AuthorizationCode);
                        }
                    }

                    // Make sure we have an Approval Status to parse
                    if (!string.IsNullOrEmpty(response.ApprovalStatus))
                    {
                        Log("ApprovalStatus=" + response.ApprovalStatus);

                        if (!string.IsNullOrWhiteSpace(response.ErrorMessage))
                        {
                            Log("ErrorMessage=" + response.ErrorMessage);
                            m_sResponseText = response.ErrorMessage;
                        }

                        // The approval status may hold the status and a message separated by ';'
                        string sStatus = string.Empty;
                        string sMessage = string.Empty;
                        if (response.ApprovalStatus.Contains(';'))
                        {
                            sStatus = response.ApprovalStatus.Substring(0, response.ApprovalStatus.IndexOf(';'));
                            sMessage = response.ApprovalStatus.Substring(response.ApprovalStatus.IndexOf(';') + 1);
                            sMessage = sMessage.Replace(";", ": ");
                        }
                        else
                        {
                            sStatus = response.ApprovalStatus;
                            sMessage = response.ErrorMessage;
                        }

                        m_Response = GetResponseType(sStatus);
                        m_sApprovalCode = response.AuthorizationCode;
                        m_creditCard.CardTypeFromDevice = GetCardType(response.CardType.ToString());
                        m_creditCard.Name = response.Cardholder;
                        if (response.CardNumber.Length >= 4)
                        {
                            m_creditCard.LastFour = response.CardNumber.Substring(response.CardNumber.Length - 4, 4);
                        }
                        m_AvsResult = GetAvsResult(response.AvsResponse);
                        m_CvvResponse = GetCvvResponse(response.CvResponse);
                        m_sResponseText = sMessage;

                        PayerIdentifier = m_creditCard.PayerIdentifierToken = response.Token;
                    }
                    else
                    {
                        SetError("Timeout");
                    }
                }

                // Build the receipt information
                if (OrderId > 0)
                {
                    m_creditCard.ReceiptInfo += "Trans ID: " + OrderId.ToString() + Environment.NewLine;
                }

                if (ResponsePayment != null && ResponsePayment.TransactionResult != null)
                {
                    switch (ResponsePayment.TransactionResult.TransactionType)
                    {
                        case EmvInitiateResponseSchema.TransactionResultTransactionType.AUTHORIZATION:
                            m_creditCard.ReceiptInfo += "Trans Type: Authorization" + Environment.NewLine;
                            break;
                        case EmvInitiateResponseSchema.TransactionResultTransactionType.REFUND:
                            m_creditCard.ReceiptInfo += "Trans Type: Refund" + Environment.NewLine;
                            break;
                        case EmvInitiateResponseSchema.TransactionResultTransactionType.VOID:
                            m_creditCard.ReceiptInfo += "Trans Type: Void" + Environment.NewLine;
                            break;
                        case EmvInitiateResponseSchema.TransactionResultTransactionType.SALE:
                        case EmvInitiateResponseSchema.TransactionResultTransactionType.FORCE:
                        case EmvInitiateResponseSchema.TransactionResultTransactionType.REPEATSALE:
                            m_creditCard.ReceiptInfo += "Trans Type: Sale" + Environment.NewLine;
                            break;
                        default:
                            m_creditCard.ReceiptInfo += "Trans Type: Unknown" + Environment.NewLine;
                            break;
                    }
                }
                else
                {
                    m_creditCard.ReceiptInfo += "Trans Type: Sale" + Environment.NewLine;
                }

                if (ResponsePayment != null && ResponsePayment.TransactionResult != null)
                {
                    m_creditCard.ReceiptInfo += "Date/Time: " + ResponsePayment.TransactionResult.TransactionDate.ToLocalTime().ToString() + Environment.NewLine;
                }
                else
                {
                    m_creditCard.ReceiptInfo += "Date/Time: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + Environment.NewLine;
                }

                m_creditCard.ReceiptInfo += "Card Type: " + m_creditCard.CardType(m_creditCard.CardTypeFromDevice) + Environment.NewLine;

                if (!string.IsNullOrEmpty(m_creditCard.LastFour))
                {
                    m_creditCard.ReceiptInfo += "Card Number: ..." + m_creditCard.LastFour + Environment.NewLine;
                }

                if (m_creditCard.ExpDate != null && m_creditCard.CardTypeFromDevice == CardType.AmericanExpress && !string.IsNullOrEmpty(m_creditCard.ExpDate))
                {
                    m_creditCard.ReceiptInfo += "Card Exp.: " + m_creditCard.ExpDate + Environment.NewLine;
                }

                switch (m_Response)
                {
                    case ResponseType.Approved:
                        m_creditCard.ReceiptInfo += "Approval Status: Approved" + Environment.NewLine;
                        break;
                    case ResponseType.Cancelled:
                        m_creditCard.ReceiptInfo += "Approval Status: Cancelled" + Environment.NewLine;
                        break;
                    case ResponseType.Declined:
                        m_creditCard.ReceiptInfo += "Approval Status: Declined" + Environment.NewLine;
                        break;
                    case ResponseType.Pending:
                        m_creditCard.ReceiptInfo += "Approval Status: Pending" + Environment.NewLine;
                        break;
                    case ResponseType.Settled:
                        m_creditCard.ReceiptInfo += "Approval Status: Settled" + Environment.NewLine;
                        break;
                    default:
                        m_creditCard.ReceiptInfo += "Approval Status: Error" + Environment.NewLine;
                        break;
                }

                if (!string.IsNullOrEmpty(m_sApprovalCode))
                {
                    m_creditCard.ReceiptInfo += "Approval Code: " + m_sApprovalCode + Environment.NewLine;
                }

                // Sort the receipt lines
                List<string> receiptLines = new List<string>();
                string receiptLine = string.Empty;
                string receiptText = m_creditCard.ReceiptInfo.Trim();
                m_creditCard.ReceiptInfo = string.Empty;
                bool bSkipNewLine = false;

                foreach (char c in receiptText)
                {
                    if (c == '\n' && bSkipNewLine)
                    {
                        bSkipNewLine = false;
                    }

                    if (c != '\r' && c != '\n' && !bSkipNewLine)
                    {
                        receiptLine += c.ToString();
                    }

                    if (c == '\r' && !bSkipNewLine)
                    {
                        bSkipNewLine = true;
                        if (!string.IsNullOrEmpty(receiptLine))
                        {
                            receiptLines.Add(receiptLine);
                            receiptLine = string.Empty;
                        }
                    }
                }

                if (!string.IsNullOrEmpty(receiptLine))
                {
                    receiptLines.Add(receiptLine);
                }

                receiptLines.Sort();
                foreach (string line in receiptLines)
                {
                    m_creditCard.ReceiptInfo += line + Environment.NewLine;
                }
            }
            catch (Exception e)
            {
                if (!string.IsNullOrEmpty(e.Message))
                {
                    SetError(e.Message, e);
                }
                else
                {
                    SetError(string.Empty, e);
                }
            }
        }

        /// <summary>
        /// Signature service
        /// </summary>
        /// <param name="sType"></param>
        /// <param name="sTitle"></param>
        public void SendSignatureRequest(string sType, string sTitle)
        {
            try
            {
                // Make sure we are on the local network and have a device ip address
                if (!string.IsNullOrWhiteSpace(DeviceIpAddress))
                {
                    Log("Device IP Address: " + DeviceIpAddress);
                    // MerchantWare only sends the first 40 characters
                    if (sType.Length > 40)
                    {
                        sType = sType.Substring(0, 40);
                    }

                    // MerchantWare only displays the first 36 characters on the pin pad screen
                    if (sTitle.Length > 36)
                    {
                        sTitle = sTitle.Substring(0, 36);
                    }

                    // Build our request
                    string fullurl = "http://";
                    fullurl += DeviceIpAddress;
                    fullurl += ":8080/v1/pos?Action=GetSignature";
                    fullurl += "&RequestID=" + sType;
                    fullurl += "&Title=" + sTitle;
                    fullurl += "&Format=XML";
                    Log("URL: " + fullurl);

                    // Send our request to the device
                    Response_Xml = CallWebServiceProtected(fullurl);

                    if (!string.IsNullOrEmpty(Response_Xml))
                    {
                        if (m_Response != ResponseType.Error)
                        {
                            // Load byte array to xml document for parsing
                            XmlReader xmlFile = XmlReader.Create(new StringReader(Response_Xml), null);

                            DataSet dsResult = new DataSet();
                            dsResult.ReadXml(xmlFile);
                            DataView dvResponse = new DataView(dsResult.Tables[0]);

                            // Status can be Denied, Error or Declined
                            if (dvResponse.Table.Columns.Contains("Status"))
                            {
                                m_Response = GetResponseType(dvResponse[0]["Status"].ToString());

                            }

                            if (ResponsePayment == null)
                            {
                                ResponsePayment = new PaymentResponse();
                            }

                            if (ResponsePayment.TransactionResult.AdditionalParameters == null)
                            {
                                ResponsePayment.TransactionResult.AdditionalParameters = new EmvInitiateResponseSchema.TransactionResultAdditionalParameters();
                            }

                            if (dvResponse.Table.Columns.Contains("SignatureData"))
                            {
                                ResponsePayment.TransactionResult.AdditionalParameters.SignatureData = dvResponse[0]["SignatureData"].ToString();
                                SignatureBmp = GetSignatureBitmap();
                            }

                            m_sResponseText = ResponsePayment.TransactionResult.AdditionalParameters.SignatureData;
                        }
                    }
                    else
                    {
                        SetError("Timeout");
                    }
                }
                else
                {
                    SetError("DeviceAddress");
                }
            }
            catch (Exception e)
            {
                if (!string.IsNullOrEmpty(e.Message))
                {
                    SetError(e.Message, e);
                }
                else
                {
                    SetError(string.Empty, e);
                }
            }
        }

        /// <summary>
        /// Get Agreement service
        /// </summary>
        /// <param name="sType"></param>
        /// <param name="sTitle"></param>
        /// <param name="sAgreementText"></param>
        /// <param name="sAcceptLabel"></param>
        /// <param name="sDeclineLabel"></param>
        public void SendGetAgreementRequest(string sType, string sTitle, string sAgreementText, string sAcceptLabel, string sDeclineLabel)
        {
            try
            {
                // Make sure we are on the local network and have a device ip address
                if (!string.IsNullOrWhiteSpace(DeviceIpAddress))
                {
                    if (sType.Replace(" ", "%20").Length > 40)
                    {
                        sType = sType.Substring(0, Math.Min(40, sType.Length));
                    }

                    if (sTitle.Replace(" ", "%20").Length > 36)
                    {
                        sTitle = sTitle.Substring(0, Math.Min(36, sTitle.Length));
                    }

                    if (HttpUtility.UrlEncode(sAgreementText).Length > 1000)
                    {
                        sAgreementText = HttpUtility.UrlEncode(sAgreementText).Substring(0, 1000);
                    }

                    if (sAcceptLabel.Replace(" ", "%20").Length > 18)
                    {
                        sAcceptLabel = sAcceptLabel.Substring(0, Math.Min(18, sAcceptLabel.Length));
                    }

                    if (sDeclineLabel.Length > 18)
                    {
                        sDeclineLabel = sDeclineLabel.Substring(0, 18);
                    }
                    // Build our request
                    string fullurl = "http://";
                    fullurl += DeviceIpAddress;
                    fullurl += ":8080/v1/pos?Action=GetAgreement";
                    fullurl += "&RequestID=" + HttpUtility.UrlEncode(sType);
                    fullurl += "&Title=" + HttpUtility.UrlEncode(sTitle);
                    fullurl += "&AgreementText=" + sAgreementText;
                    fullurl += "&AcceptLabel=" + HttpUtility.UrlEncode(sAcceptLabel);
                    fullurl += "&DeclineLabel=" + HttpUtility.UrlEncode(sDeclineLabel);
                    fullurl += "&Format=XML";

                    // Send our request to the device
                    Response_Xml = CallWebServiceProtected(fullurl);

                    if (!string.IsNullOrEmpty(Response_Xml))
                    {
                        // Load byte array to xml document for parsing
                        XmlReader xmlFile = XmlReader.Create(new StringReader(Response_Xml), null);

                        DataSet dsResult = new DataSet();
                        dsResult.ReadXml(xmlFile);
                        DataView dvResponse = new DataView(dsResult.Tables[0]);

                        // Status can be Denied, Error
                        if (dvResponse.Table.Columns.Contains("Status"))
                        {
                            m_Response = GetResponseType(dvResponse[0]["Status"].ToString());
                           
                        }

                        m_sResponseText = ResponsePayment?.TransactionResult?.ErrorMessage;
                    }
                    else
                    {
                        SetError("Timeout");
                    }
                }
                else
                {
                    SetError("DeviceAddress");
                }
            }
            catch (Exception e)
            {
                if (!string.IsNullOrEmpty(e.Message))
                {
                    SetError(e.Message, e);
                }
                else
                {
                    SetError(string.Empty, e);
                }
            }
        }

        /// <summary>
        /// Gets a TransportKey hosted URL that can be redirected to.  This
        /// URL can be used for pre-auths and sales.
        /// </summary>
        /// <param name="IsAuthOnlyRequest">
        /// True if a pre-auth, false if a sale
        /// </param>
        /// <returns></returns>
        public string GetHostedUrl(bool IsAuthOnlyRequest, decimal Amount, int OrderId, string UrlAfterHostedPage, string ClerkId, string FacilityNameDisplayedToCustomer)
        {
            this.ClerkId = ClerkId;
            this.FacilityNameDisplayedToCustomer = FacilityNameDisplayedToCustomer;
            return GetHostedUrl(IsAuthOnlyRequest, Amount, OrderId, UrlAfterHostedPage);
        }

        /// <summary>
        /// Gets a TransportKey hosted URL that can be redirected to.  This
        /// URL can be used for pre-auths and sales.
        /// </summary>
        /// <param name="IsAuthOnlyRequest">
        /// True if a pre-auth, false if a sale
        /// </param>
        /// <returns></returns>
        public string GetHostedUrl(bool IsAuthOnlyRequest, decimal Amount, int OrderId, string UrlAfterHostedPage)
        {
            this.Amount = Amount;
            this.OrderId = OrderId;
            this.UrlAfterHostedPage = UrlAfterHostedPage;
            return GetHostedUrl(IsAuthOnlyRequest);
        }

        /// <summary>
        /// Gets a TransportKey hosted URL that can be redirected to.  This
        /// URL can be used for pre-auths and sales.
        /// </summary>
        /// <param name="IsAuthOnlyRequest">
        /// True if a pre-auth, false if a sale
        /// </param>
        /// <returns></returns>
        public string GetHostedUrl(bool IsAuthOnlyRequest)
        {
            DeviceIpAddress = string.Empty;
            if (string.IsNullOrEmpty(ClerkId))
            {
                ClerkId = "Online Services";
            }

            if (string.IsNullOrEmpty(FacilityNameDisplayedToCustomer))
            {
                FacilityNameDisplayedToCustomer = "Velsatro Software Technologies, Inc.";
            }

            if (OrderId == 0)
            {
                m_Response = ResponseType.Error;
                m_sResponseText = "Missing Order ID";
                return string.Empty;
            }

            if (Amount == 0)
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

            string sTransportKey = GetNewTransactionKey(IsAuthOnlyRequest);
            if (!string.IsNullOrEmpty(sTransportKey))
            {
                m_Response = ResponseType.Approved;
                m_sResponseText = "The hosted URL was created.";
                return "https://transport.merchantware.net/v4/TransportWeb.aspx?transportKey=" + sTransportKey;
            }
            m_Response = ResponseType.Error;
            m_sResponseText = "There was an error while generating the transaction key.";
            return string.Empty;
        }

        /// <summary>
        /// Gets the CreditCard details from the TransportKey.
        /// </summary>
        /// <param name="thisTransportKey"></param>
        public void GetDetailsByTransportKey(Guid thisTransportKey)
        {
            try
            {
                if (thisTransportKey == new Guid("{00000000-0000-0000-0000-000000000000}"))
                {
                    SetError("You must provide a valid TransportKey for this request.");
                    return;
                }

                Log("GetDetailsByTransportKey Start.");

                // Give some time for this transaction to be posted to the database.
                Thread.Sleep(3000);

                Log("TransportKey=" + thisTransportKey.ToString());

                MustangReportingSoapClient CMS = new MustangReportingSoapClient("MustangReportingSoap");
                CayanReportService.TransactionResult tr = CMS.DetailsByTransportKey(
                    Required_MerchantName,
                    Required_MerchantSiteId,
                    Required_MerchantKey, thisTransportKey.ToString());


                if (tr != null)
                {
                    Log("Response:");
                    Log(tr);

                    m_sResponseText = tr.ErrorMessage;
                    Log("Error Message: " + tr.ErrorMessage);

                    m_Response = GetResponseType(tr.Status.ToString());
                    Log("Status Message: " + tr.Status.ToString());

                    if (tr.PaymentDetails != null)
                    {
                        if (tr.PaymentDetails.PaymentDetail != null)
                        {
                            if (!string.IsNullOrEmpty(tr.PaymentDetails.PaymentDetail.AuthorizationCode))
                            {
                                m_sApprovalCode = tr.PaymentDetails.PaymentDetail.AuthorizationCode;
                                Log("Approval Code: " + tr.PaymentDetails.PaymentDetail.Status.ToString());
                            }
                            else
                            {
                                Log("Approval Code:");
                            }

                            m_creditCard.CardTypeFromDevice = GetCardType(tr.PaymentDetails.PaymentDetail.PaymentType.ToString());

                            if (!string.IsNullOrEmpty(tr.PaymentDetails.PaymentDetail.Customer))
                            {
                                m_creditCard.Name = tr.PaymentDetails.PaymentDetail.Customer;
                            }

                            if (!string.IsNullOrEmpty(tr.PaymentDetails.PaymentDetail.AccountNumber))
                            {
                                if (tr.PaymentDetails.PaymentDetail.AccountNumber.Length >= 4)
                                {
                                    m_creditCard.LastFour = tr.PaymentDetails.PaymentDetail.AccountNumber.Substring(tr.PaymentDetails.PaymentDetail.AccountNumber.Length - 4, 4);
                                }
                            }

                            if (tr.PaymentDetails.PaymentDetail.AmountDetail != null)
                            {
                                Amount = tr.PaymentDetails.PaymentDetail.AmountDetail.AmountApproved;
                            }
                        }
                    }
                }
                else
                {
                    SetError("Timeout");
                }

                Log("GetDetailsByTransportKey End.");
            }
            catch (Exception e)
            {
                Log(e.ToString());

                // Not an approved response
                m_Response = ResponseType.Error;

                if (!string.IsNullOrEmpty(e.Message))
                {
                    Log(e.Message);
                    m_sResponseText = e.Message;
                }
            }
        }

        public string GetNewTransactionKey(bool bAuth)
        {
            Log("GetNewTransactionKey start");

            if (bAuth)
            {
                Log("Pre-auth");
            }
            else
            {
                Log("Sale");
            }

            if (string.IsNullOrEmpty(FacilityNameDisplayedToCustomer))
            {
                m_sResponseText = "You must specify a facility name to display to the customer.";
                m_Response = ResponseType.Error;
                return string.Empty;
            }

            if (OrderId <= 0)
            {
                m_sResponseText = "The Order Id must be greater than 0.";
                m_Response = ResponseType.Error;
                return string.Empty;
            }

            if (string.IsNullOrEmpty(ClerkId))
            {
                m_sResponseText = "You must specify a clerk/employee ID.";
                m_Response = ResponseType.Error;
                return string.Empty;
            }

            if (!bAuth)
            {
                if (Amount <= 0)
                {
                    m_sResponseText = "The sale amount must be greater than 0.";
                    m_Response = ResponseType.Error;
                    return string.Empty;
                }
            }

            try
            {
                // Create instances of our transport, 
                // request and response objects
                TransportServiceSoapClient client = new TransportServiceSoapClient();
                TransportResponse response = new TransportResponse();
                TransportRequest request = new TransportRequest();

                // Set the transport request properites
                request.SoftwareName = (Assembly.GetExecutingAssembly().GetName().Name);
                FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                request.SoftwareVersion = fileVersion.FileVersion;
                if (bAuth)
                {
                    request.TransactionType = "PREAUTH";
                }
                else
                {
                    request.TransactionType = "SALE";
                }

                Log("Amount: " + Amount.ToString());
                request.Amount = Amount;

                Log("Clerk: " + ClerkId);
                request.ClerkId = ClerkId;

                // Do not allow partial authorizations
                request.EnablePartialAuthorization = false;

                var sTerminalId = string.Empty;
                if (!string.IsNullOrEmpty(TerminalId))
                {
                    // Clean out un-allowed components of the terminal id
                    foreach (char c in TerminalId)
                    {
                        if (char.IsDigit(c))
                        {
                            sTerminalId += c;
                        }
                    }
                }

                // The terminal id can only contain numbers
                // and no more than 16 characters
                if (sTerminalId.Length > 16)
                {
                    sTerminalId = sTerminalId.Substring(0, 16);
                }

                Log("Terminal ID: " + sTerminalId);
                request.TerminalId = sTerminalId;

                request.OrderNumber = OrderId.ToString();
                Log("Order Number: " + request.OrderNumber);

                request.Dba = FacilityNameDisplayedToCustomer;
                Log("DBA: " + FacilityNameDisplayedToCustomer);

                Log("Device IP Address: " + DeviceIpAddress);
                if (string.IsNullOrWhiteSpace(DeviceIpAddress))
                {
                    // Send this stuff for portal/hosted purposes.
                    request.Cardholder = (customerName);
                    request.AddressLine1 = (m_creditCard.Address);
                    request.Cardholder = (m_creditCard.Name);
                    request.Zip = (m_creditCard.Zip);
                }

                if (!string.IsNullOrWhiteSpace(UrlAfterHostedPage))
                {
                    // Used by InitiateEmvTransaction for
                    // InteractionMode = Hosted and
                    // InteractionMode = Web
                    request.RedirectLocation = UrlAfterHostedPage;
                }

                if (!string.IsNullOrWhiteSpace(LogoLocation))
                {
                    // Used by InitiateEmvTransaction for
                    // InteractionMode = Hosted and
                    // InteractionMode = Web
                    request.LogoLocation = LogoLocation;
                }

                // Validate our information
                if (string.IsNullOrEmpty(FacilityNameDisplayedToCustomer))
                {
                    m_sResponseText = "You must specify a facility name to display to the customer.";
                    m_Response = ResponseType.Error;
                    return string.Empty;
                }

                if (OrderId <= 0)
                {
                    m_sResponseText = "The Order Id must be greater than 0.";
                    m_Response = ResponseType.Error;
                    return string.Empty;
                }

                if (string.IsNullOrEmpty(ClerkId))
                {
                    m_sResponseText = "You must specify a clerk/employee ID.";
                    m_Response = ResponseType.Error;
                    return string.Empty;
                }

                if (Amount <= 0)
                {
                    m_sResponseText = "The sale amount must be greater than 0.";
                    m_Response = ResponseType.Error;
                    return string.Empty;
                }

                Log("Request:");
                Log(request);

                Thread aThread = new Thread(() =>
                {
                    response = client.CreateTransaction(
                        Required_MerchantName,
                        Required_MerchantSiteId,
                        Required_MerchantKey,
                        request);
                });

                aThread.Start();

                // Sleep while we wait for the request to return some
                // kind of response.
                var i = 0;
                while (string.IsNullOrEmpty(response.TransportKey) && i <= Timeout)
                {
                    Thread.Sleep(1000);
                    i++;
                }

                // Did the service return a token?
                if (string.IsNullOrEmpty(response.TransportKey))
                {
                    // No, alert the user
                    foreach (CayanTransportService.Message m in response.Messages)
                    {
                        m_sResponseText += m.Information;
                        m_sResponseText += " ";
                    }
                    m_sResponseText.Trim();
                    if (string.IsNullOrEmpty(m_sResponseText))
                    {
                        m_sResponseText = "Timeout or unknown error while trying to request a TransportKey.";
                    }
                    m_Response = ResponseType.Error;
                    return string.Empty;
                }
                if (!string.IsNullOrEmpty(response.TransportKey))
                {
                    if (string.IsNullOrEmpty(UrlHostedPage))
                    {
                        UrlHostedPage = "https://transport.merchantware.net/v4/TransportWeb.aspx?transportKey=";

                        UrlHostedPage += response.TransportKey;
                    }
                }

                MerchantTransactionId = response.TransportKey;

                Log("Response:");
                Log(response);

                if (response.Messages != null)
                {
                    if (response.Messages.Length > 0)
                    {
                        Log(response.Messages);
                    }
                }

                Log("GetNewTransactionKey end");

                return response.TransportKey;
            }
            catch (Exception e)
            {
                Log(e.ToString());

                m_Response = ResponseType.Error;
                m_AvsResult = AvsResultType.Error;
                m_CvvResponse = CvvResultType.Error;
            }

            return string.Empty;
        }

        /// <summary>
        /// Updates the object with the Cayan authentication information.
        /// </summary>
        /// <param name="MerchantName">
        /// The merchant name.
        /// </param>
        /// <param name="MerchantSiteId">
        /// The merchant site id.
        /// </param>
        /// <param name="MerchantKey">
        /// The merchant key.
        /// </param>
        public void SetAuthenticationData(string MerchantName, string MerchantSiteId, string MerchantKey)
        {
            Required_MerchantName = MerchantName;
            Required_MerchantSiteId = MerchantSiteId;
            Required_MerchantKey = MerchantKey;
        }

        #region Line Item Methods.

        /// <summary>
        /// Send service
        /// </summary>
        public void SendLineItemStartOrderRequest()
        {
            try
            {
                // Make sure we are on the local network and have a device ip address
                if (!string.IsNullOrWhiteSpace(DeviceIpAddress))
                {
                    // Build our request
                    string fullurl = "http://";
                    fullurl += DeviceIpAddress;
                    fullurl += ":8080/v1/pos?Action=StartOrder" + "&Order=" + OrderId.ToString() + "&Format=XML";

                    // Send our request to the device
                    Response_Xml = CallWebServiceProtected(fullurl);

                    if (!string.IsNullOrEmpty(Response_Xml))
                    {
                        // Load byte array to xml document for parsing
                        XmlReader xmlFile = XmlReader.Create(new StringReader(Response_Xml), null);

                        DataSet dsResult = new DataSet();
                        dsResult.ReadXml(xmlFile);
                        DataView dvResponse = new DataView(dsResult.Tables[0]);

                        switch (dvResponse[0]["Status"].ToString().ToUpper())
                        {
                            case "DENIED":
                                ResponseLineItem = LineItem.Enum_Response.Denied;
                                break;
                            case "ERROR":
                                ResponseLineItem = LineItem.Enum_Response.Error;
                                break;
                            case "SUCCESS":
                                ResponseLineItem = LineItem.Enum_Response.Success;
                                break;
                        }

                        if (dvResponse.Table.Columns.Contains("ResponseMessage"))
                        {
                            m_sResponseText = dvResponse[0]["ResponseMessage"].ToString();
                        }
                    }
                    else
                    {
                        SetError("Timeout");
                    }
                }
                else
                {
                    SetError("DeviceAddress");
                }
            }
            catch (Exception e)
            {
                if (!string.IsNullOrEmpty(e.Message))
                {
                    SetError(e.Message, e);
                }
                else
                {
                    SetError(string.Empty, e);
                }
            }
        }

        /// <summary>
        /// Send service
        /// </summary>
        public void SendLineItemAddItem(LineItem.Add.Request.Required r, LineItem.Add.Request.Optional o)
        {
            try
            {
                // Make sure we are on the local network and have a device ip address
                if (!string.IsNullOrWhiteSpace(DeviceIpAddress))
                {
                    bool bInvalid = false;

                    if (OrderId <= 0)
                    {
                        m_sResponseText = "The Order Id must be greater than 0.";
                        bInvalid = true;
                    }

                    // Build our request URL.
                    string fullurl = "http://";
                    fullurl += DeviceIpAddress;
                    fullurl += ":8080/v1/pos?Action=AddItem" +
                        "&Order=" + OrderId.ToString() + "&Format=XML";

                    if (r.Amount.ToString().Length < 1 || r.Amount.ToString().Length > 9)
                    {
                        m_sResponseText = "Amount must be 1 to 9 characters.";
                        bInvalid = true;
                    }
                    else
                    {
                        fullurl += "&Amount=" + r.Amount.ToString(CultureInfo.InvariantCulture);
                    }

                    fullurl += "&Category=" + GetLineItemEnumCategoryString(r.Category);

                    if (!string.IsNullOrEmpty(r.Description))
                    {
                        if (r.Description.Length < 1 || r.Description.Length > 35)
                        {
                            m_sResponseText = "Description must be 1 to 35 characters.";
                            bInvalid = true;
                        }
                        else
                        {
                            fullurl += "&Description=" + Uri.EscapeDataString(r.Description);
                        }
                    }

                    if (r.OrderTax.ToString().Length < 1 || r.OrderTax.ToString().Length > 9)
                    {
                        m_sResponseText = "OrderTax must be 1 to 9 characters.";
                        bInvalid = true;
                    }
                    else
                    {
                        fullurl += "&OrderTax=" + r.OrderTax.ToString();
                    }

                    if (r.OrderTotal.ToString().Length < 1 || r.OrderTotal.ToString().Length > 9)
                    {
                        m_sResponseText = "OrderTotal must be 1 to 9 characters.";
                        bInvalid = true;
                    }
                    else
                    {
                        fullurl += "&OrderTotal=" + r.OrderTotal.ToString();
                    }

                    if (r.Quantity.ToString().Length < 1 || r.Quantity.ToString().Length > 3)
                    {
                        m_sResponseText = "Quantity must be 1 to 3 characters.";
                        bInvalid = true;
                    }
                    else
                    {
                        fullurl += "&Quantity=" + r.Quantity.ToString();
                    }

                    if (r.TaxAmount.ToString().Length < 1 || r.TaxAmount.ToString().Length > 9)
                    {
                        m_sResponseText = "TaxAmount must be 1 to 9 characters.";
                        bInvalid = true;
                    }
                    else
                    {
                        fullurl += "&TaxAmount=" + r.TaxAmount.ToString();
                    }

                    fullurl += "&Type=" + GetLineItemEnumTypeString(r.Type);

                    if (!string.IsNullOrEmpty(r.TypeValue))
                    {
                        if (r.TypeValue.Length < 1 || r.TypeValue.Length > 32)
                        {
                            m_sResponseText = "TypeValue must be 1 to 32 characters.";
                            bInvalid = true;
                        }
                        else
                        {
                            fullurl += "&TypeValue=" + r.TypeValue;
                        }
                    }

                    if (bInvalid)
                    {
                        m_Response = ResponseType.Error;
                        return;
                    }

                    if (!string.IsNullOrEmpty(o.ItemID))
                    {
                        fullurl += "&ItemID=" + o.ItemID;
                    }

                    if (!string.IsNullOrEmpty(o.UPC))
                    {
                        fullurl += "&UPC=" + o.UPC;
                    }

                    // Send our request to the device
                    Response_Xml = CallWebServiceProtected(fullurl);

                    if (!string.IsNullOrEmpty(Response_Xml))
                    {
                        // Load byte array to xml document for parsing
                        XmlReader xmlFile = XmlReader.Create(new StringReader(Response_Xml), null);

                        DataSet dsResult = new DataSet();
                        dsResult.ReadXml(xmlFile);
                        DataView dvResponse = new DataView(dsResult.Tables[0]);

                        ResponseLineItem = GetResponseTypeLineItem(dvResponse[0]["Status"].ToString().ToUpper());

                        if (dvResponse.Table.Columns.Contains("ResponseMessage"))
                        {
                            m_sResponseText = dvResponse[0]["ResponseMessage"].ToString();
                        }
                    }
                    else
                    {
                        SetError("Timeout");
                    }
                }
                else
                {
                    SetError("DeviceAddress");
                }
            }
            catch (Exception e)
            {
                if (!string.IsNullOrEmpty(e.Message))
                {
                    SetError(e.Message, e);
                }
                else
                {
                    SetError(string.Empty, e);
                }
            }
        }

        /// <summary>
        /// Send service
        /// </summary>
        public void SendLineItemUpdate(LineItem.Update.Request.Required r, LineItem.Update.Request.Optional o)
        {
            try
            {
                // Make sure we are on the local network and have a device ip address
                if (!string.IsNullOrWhiteSpace(DeviceIpAddress))
                {
                    bool bInvalid = false;

                    if (OrderId <= 0)
                    {
                        m_sResponseText = "The Order Id must be greater than 0.";
                        bInvalid = true;
                    }

                    // Build our request
                    string fullurl = "http://";
                    fullurl += DeviceIpAddress;
                    fullurl += ":8080/v1/pos?Action=UpdateItem" +
                        "&Order=" + OrderId.ToString() + "&Format=XML";

                    if (!string.IsNullOrEmpty(o.Amount.ToString()))
                    {
                        if (o.Amount.ToString().Length < 1 || o.Amount.ToString().Length > 9)
                        {
                            m_sResponseText = "Amount must be 1 to 9 characters.";
                            bInvalid = true;
                        }
                        else
                        {
                            fullurl += "&Amount=" + o.Amount.ToString();
                        }
                    }

                    fullurl += "&Category=" + GetLineItemEnumCategoryString(o.Category);

                    if (!string.IsNullOrEmpty(o.Description))
                    {
                        if (o.Description.Length < 1 || o.Description.Length > 35)
                        {
                            m_sResponseText = "Description must be 1 to 35 characters.";
                            bInvalid = true;
                        }
                        else
                        {
                            fullurl += "&Description=" + o.Description;
                        }
                    }

                    if (r.OrderTax.ToString().Length < 1 || r.OrderTax.ToString().Length > 9)
                    {
                        m_sResponseText = "OrderTax must be 1 to 9 characters.";
                        bInvalid = true;
                    }
                    else
                    {
                        fullurl += "&OrderTax=" + r.OrderTax.ToString();
                    }

                    if (r.OrderTotal.ToString().Length < 1 || r.OrderTotal.ToString().Length > 9)
                    {
                        m_sResponseText = "OrderTotal must be 1 to 9 characters.";
                        bInvalid = true;
                    }
                    else
                    {
                        fullurl += "&OrderTotal=" + r.OrderTotal.ToString();
                    }

                    if (!string.IsNullOrEmpty(o.Quantity.ToString()))
                    {
                        if (o.Quantity.ToString().Length < 1 || o.Quantity.ToString().Length > 3)
                        {
                            m_sResponseText = "Quantity must be 1 to 3 characters.";
                            bInvalid = true;
                        }
                        else
                        {
                            fullurl += "&Quantity=" + o.Quantity.ToString();
                        }
                    }

                    if (!string.IsNullOrEmpty(o.TaxAmount.ToString()))
                    {
                        if (o.TaxAmount.ToString().Length < 1 || o.TaxAmount.ToString().Length > 9)
                        {
                            m_sResponseText = "TaxAmount must be 1 to 9 characters.";
                            bInvalid = true;
                        }
                        else
                        {
                            fullurl += "&TaxAmount=" + o.TaxAmount.ToString();
                        }
                    }

                    fullurl += "&Type=" + GetLineItemEnumTypeString(o.Type);

                    if (!string.IsNullOrEmpty(o.TypeValue))
                    {
                        if (o.TypeValue.Length < 1 || o.TypeValue.Length > 32)
                        {
                            m_sResponseText = "TypeValue must be 1 to 32 characters.";
                            bInvalid = true;
                        }
                        else
                        {
                            fullurl += "&TypeValue=" + o.TypeValue;
                        }
                    }

                    if (bInvalid)
                    {
                        m_Response = ResponseType.Error;
                        return;
                    }

                    if (!string.IsNullOrEmpty(r.TargetItemID))
                    {
                        fullurl += "&TargetItemID=" + r.TargetItemID;
                    }

                    if (!string.IsNullOrEmpty(o.UPC))
                    {
                        fullurl += "&UPC=" + o.UPC;
                    }

                    // Send our request to the device
                    Response_Xml = CallWebServiceProtected(fullurl);

                    if (!string.IsNullOrEmpty(Response_Xml))
                    {
                        // Load byte array to xml document for parsing
                        XmlReader xmlFile = XmlReader.Create(new StringReader(Response_Xml), null);

                        DataSet dsResult = new DataSet();
                        dsResult.ReadXml(xmlFile);
                        DataView dvResponse = new DataView(dsResult.Tables[0]);

                        ResponseLineItem = GetResponseTypeLineItem(dvResponse[0]["Status"].ToString().ToUpper());

                        if (dvResponse.Table.Columns.Contains("ResponseMessage"))
                        {
                            m_sResponseText = dvResponse[0]["ResponseMessage"].ToString();
                        }
                    }
                    else
                    {
                        SetError("Timeout");
                    }
                }
                else
                {
                    SetError("DeviceAddress");
                }
            }
            catch (Exception e)
            {
                if (!string.IsNullOrEmpty(e.Message))
                {
                    SetError(e.Message, e);
                }
                else
                {
                    SetError(string.Empty, e);
                }
            }
        }

        /// <summary>
        /// Send service
        /// </summary>
        public void SendLineItemDiscount(LineItem.Discount.Request.Required r, LineItem.Discount.Request.Optional o)
        {
            try
            {
                // Make sure we are on the local network and have a device ip address
                if (!string.IsNullOrWhiteSpace(DeviceIpAddress))
                {
                    bool bInvalid = false;

                    if (OrderId <= 0)
                    {
                        m_sResponseText = "The Order Id must be greater than 0.";
                        bInvalid = true;
                    }

                    // Build our request URL.
                    string fullurl = "http://";
                    fullurl += DeviceIpAddress;
                    fullurl += ":8080/v1/pos?Action=DiscountItem" +
                               "&Order=" + OrderId.ToString() + "&Format=XML";

                    if (r.Amount.ToString().Length < 1 || r.Amount.ToString().Length > 9)
                    {
                        m_sResponseText = "Amount must be 1 to 9 characters.";
                        bInvalid = true;
                    }
                    else
                    {
                        fullurl += "&Amount=" + r.Amount.ToString(CultureInfo.InvariantCulture);
                    }

                    fullurl += "&Category=" + GetLineItemEnumCategoryString(r.Category);

                    if (!string.IsNullOrEmpty(r.Description))
                    {
                        if (r.Description.Length < 1 || r.Description.Length > 35)
                        {
                            m_sResponseText = "Description must be 1 to 35 characters.";
                            bInvalid = true;
                        }
                        else
                        {
                            fullurl += "&Description=" + Uri.EscapeDataString(r.Description);
                        }
                    }

                    if (r.OrderTax.ToString().Length < 1 || r.OrderTax.ToString().Length > 9)
                    {
                        m_sResponseText = "OrderTax must be 1 to 9 characters.";
                        bInvalid = true;
                    }
                    else
                    {
                        fullurl += "&OrderTax=" + r.OrderTax.ToString();
                    }

                    if (r.OrderTotal.ToString().Length < 1 || r.OrderTotal.ToString().Length > 9)
                    {
                        m_sResponseText = "OrderTotal must be 1 to 9 characters.";
                        bInvalid = true;
                    }
                    else
                    {
                        fullurl += "&OrderTotal=" + r.OrderTotal.ToString();
                    }

                    if (r.Quantity.ToString().Length < 1 || r.Quantity.ToString().Length > 3)
                    {
                        m_sResponseText = "Quantity must be 1 to 3 characters.";
                        bInvalid = true;
                    }
                    else
                    {
                        fullurl += "&Quantity=" + r.Quantity.ToString();
                    }

                    if (r.TaxAmount.ToString().Length < 1 || r.TaxAmount.ToString().Length > 9)
                    {
                        m_sResponseText = "TaxAmount must be 1 to 9 characters.";
                        bInvalid = true;
                    }
                    else
                    {
                        fullurl += "&TaxAmount=" + r.TaxAmount.ToString();
                    }

                    fullurl += "&Type=" + GetLineItemEnumTypeString(r.Type);

                    if (!string.IsNullOrEmpty(r.TypeValue))
                    {
                        if (r.TypeValue.Length < 1 || r.TypeValue.Length > 32)
                        {
                            m_sResponseText = "TypeValue must be 1 to 32 characters.";
                            bInvalid = true;
                        }
                        else
                        {
                            fullurl += "&TypeValue=" + r.TypeValue;
                        }
                    }

                    if (!string.IsNullOrEmpty(r.ItemID))
                    {
                        fullurl += "&ItemID=" + r.ItemID;
                    }
                    else
                    {
                        bInvalid = true;
                    }

                    if (!string.IsNullOrEmpty(r.TargetItemID))
                    {
                        fullurl += "&TargetItemID=" + r.TargetItemID;
                    }
                    else
                    {
                        bInvalid = true;
                    }

                    if (bInvalid)
                    {
                        m_Response = ResponseType.Error;
                        return;
                    }

                    if (!string.IsNullOrEmpty(o.UPC))
                    {
                        fullurl += "&UPC=" + o.UPC;
                    }

                    // Send our request to the device
                    Response_Xml = CallWebServiceProtected(fullurl);

                    if (!string.IsNullOrEmpty(Response_Xml))
                    {
                        // Load byte array to xml document for parsing
                        XmlReader xmlFile = XmlReader.Create(new StringReader(Response_Xml), null);

                        DataSet dsResult = new DataSet();
                        dsResult.ReadXml(xmlFile);
                        DataView dvResponse = new DataView(dsResult.Tables[0]);

                        ResponseLineItem = GetResponseTypeLineItem(dvResponse[0]["Status"].ToString().ToUpper());

                        if (dvResponse.Table.Columns.Contains("ResponseMessage"))
                        {
                            m_sResponseText = dvResponse[0]["ResponseMessage"].ToString();
                        }
                    }
                    else
                    {
                        SetError("Timeout");
                    }
                }
                else
                {
                    SetError("DeviceAddress");
                }
            }
            catch (Exception e)
            {
                if (!string.IsNullOrEmpty(e.Message))
                {
                    SetError(e.Message, e);
                }
                else
                {
                    SetError(string.Empty, e);
                }
            }
        }

        /// <summary>
        /// Send service
        /// </summary>
        public void SendLineItemDelete(LineItem.Delete.Request.Required r)
        {
            try
            {
                // Make sure we are on the local network and have a device ip address
                if (!string.IsNullOrWhiteSpace(DeviceIpAddress))
                {
                    bool bInvalid = false;

                    if (OrderId <= 0)
                    {
                        m_sResponseText = "The Order Id must be greater than 0.";
                        bInvalid = true;
                    }

                    // Build our request URL.
                    string fullurl = "http://";
                    fullurl += DeviceIpAddress;
                    fullurl += ":8080/v1/pos?Action=DeleteItem" +
                               "&Order=" + OrderId.ToString() + "&Format=XML";

                    if (r.OrderTax.ToString().Length < 1 || r.OrderTax.ToString().Length > 9)
                    {
                        m_sResponseText = "OrderTax must be 1 to 9 characters.";
                        bInvalid = true;
                    }
                    else
                    {
                        fullurl += "&OrderTax=" + r.OrderTax.ToString();
                    }

                    if (r.OrderTotal.ToString().Length < 1 || r.OrderTotal.ToString().Length > 9)
                    {
                        m_sResponseText = "OrderTotal must be 1 to 9 characters.";
                        bInvalid = true;
                    }
                    else
                    {
                        fullurl += "&OrderTotal=" + r.OrderTotal.ToString();
                    }

                    if (!string.IsNullOrEmpty(r.TargetItemID))
                    {
                        if (r.TargetItemID.Length < 1 || r.TargetItemID.Length > 8)
                        {
                            m_sResponseText = "TargetItemID must be 1 to 8 characters.";
                            bInvalid = true;
                        }
                        else
                        {
                            fullurl += "&TargetItemID=" + r.TargetItemID;
                        }
                    }

                    if (bInvalid)
                    {
                        m_Response = ResponseType.Error;
                        return;
                    }

                    // Send our request to the device
                    Response_Xml = CallWebServiceProtected(fullurl);

                    if (!string.IsNullOrEmpty(Response_Xml))
                    {
                        // Load byte array to xml document for parsing
                        XmlReader xmlFile = XmlReader.Create(new StringReader(Response_Xml), null);

                        DataSet dsResult = new DataSet();
                        dsResult.ReadXml(xmlFile);
                        DataView dvResponse = new DataView(dsResult.Tables[0]);

                        ResponseLineItem = GetResponseTypeLineItem(dvResponse[0]["Status"].ToString().ToUpper());

                        if (dvResponse.Table.Columns.Contains("ResponseMessage"))
                        {
                            m_sResponseText = dvResponse[0]["ResponseMessage"].ToString();
                        }
                    }
                    else
                    {
                        SetError("Timeout");
                    }
                }
                else
                {
                    SetError("DeviceAddress");
                }
            }
            catch (Exception e)
            {
                if (!string.IsNullOrEmpty(e.Message))
                {
                    SetError(e.Message, e);
                }
                else
                {
                    SetError(string.Empty, e);
                }
            }
        }

        /// <summary>
        /// Send service
        /// </summary>
        public void SendLineItemDeleteAll(LineItem.DeleteAll.Request.Required r)
        {
            try
            {
                // Make sure we are on the local network and have a device ip address
                if (!string.IsNullOrWhiteSpace(DeviceIpAddress))
                {
                    bool bInvalid = false;

                    if (OrderId <= 0)
                    {
                        m_sResponseText = "The Order Id must be greater than 0.";
                        bInvalid = true;
                    }

                    // Build our request URL.
                    string fulllrl = "http://";
                    fulllrl += DeviceIpAddress;
                    fulllrl += ":8080/v1/pos?Action=DeleteAllItems" +
                               "&Order=" + OrderId.ToString() + "&Format=XML" +
                               "&RetainPaymentData=false";

                    if (r.OrderTax.ToString().Length < 1 || r.OrderTax.ToString().Length > 9)
                    {
                        m_sResponseText = "OrderTax must be 1 to 9 characters.";
                        bInvalid = true;
                    }
                    else
                    {
                        fulllrl += "&OrderTax=" + r.OrderTax.ToString(CultureInfo.InvariantCulture);
                    }

                    if (r.OrderTotal.ToString().Length < 1 || r.OrderTotal.ToString().Length > 9)
                    {
                        m_sResponseText = "OrderTotal must be 1 to 9 characters.";
                        bInvalid = true;
                    }
                    else
                    {
                        fulllrl += "&OrderTotal=" + r.OrderTotal.ToString(CultureInfo.InvariantCulture);
                    }

                    if (bInvalid)
                    {
                        m_Response = ResponseType.Error;
                        return;
                    }

                    // Send our request to the device
                    Response_Xml = CallWebServiceProtected(fulllrl);

                    if (!string.IsNullOrEmpty(Response_Xml))
                    {
                        // Load byte array to xml document for parsing
                        XmlReader xmlFile = XmlReader.Create(new StringReader(Response_Xml), null);

                        DataSet dsResult = new DataSet();
                        dsResult.ReadXml(xmlFile);
                        DataView dvResponse = new DataView(dsResult.Tables[0]);

                        ResponseLineItem = GetResponseTypeLineItem(dvResponse[0]["Status"].ToString().ToUpper());

                        if (dvResponse.Table.Columns.Contains("ResponseMessage"))
                        {
                            m_sResponseText = dvResponse[0]["ResponseMessage"].ToString();
                        }
                    }
                    else
                    {
                        SetError("Timeout");
                    }
                }
                else
                {
                    SetError("DeviceAddress");
                }
            }
            catch (Exception e)
            {
                if (!string.IsNullOrEmpty(e.Message))
                {
                    SetError(e.Message, e);
                }
                else
                {
                    SetError(string.Empty, e);
                }
            }
        }

        /// <summary>
        /// Send service
        /// </summary>
        public void SendLineItemUpdateTotal(LineItem.UpdateTotal.Request.Required r)
        {
            try
            {
                // Make sure we are on the local network and have a device ip address
                if (!string.IsNullOrWhiteSpace(DeviceIpAddress))
                {
                    bool bInvalid = false;

                    if (OrderId <= 0)
                    {
                        m_sResponseText = "The Order Id must be greater than 0.";
                        bInvalid = true;
                    }

                    // Build our request URL.
                    string fulllrl = "http://";
                    fulllrl += DeviceIpAddress;
                    fulllrl += ":8080/v1/pos?Action=UpdateTotal" +
                               "&Order=" + OrderId.ToString() + "&Format=XML";

                    if (r.OrderTax.ToString().Length < 1 || r.OrderTax.ToString().Length > 9)
                    {
                        m_sResponseText = "OrderTax must be 1 to 9 characters.";
                        bInvalid = true;
                    }
                    else
                    {
                        fulllrl += "&OrderTax=" + r.OrderTax.ToString(CultureInfo.InvariantCulture);
                    }

                    if (r.OrderTotal.ToString().Length < 1 || r.OrderTotal.ToString().Length > 9)
                    {
                        m_sResponseText = "OrderTotal must be 1 to 9 characters.";
                        bInvalid = true;
                    }
                    else
                    {
                        fulllrl += "&OrderTotal=" + r.OrderTotal.ToString(CultureInfo.InvariantCulture);
                    }

                    if (bInvalid)
                    {
                        m_Response = ResponseType.Error;
                        return;
                    }

                    // Send our request to the device
                    Response_Xml = CallWebServiceProtected(fulllrl);

                    if (!string.IsNullOrEmpty(Response_Xml))
                    {
                        // Load byte array to xml document for parsing
                        XmlReader xmlFile = XmlReader.Create(new StringReader(Response_Xml), null);

                        DataSet dsResult = new DataSet();
                        dsResult.ReadXml(xmlFile);
                        DataView dvResponse = new DataView(dsResult.Tables[0]);

                        ResponseLineItem = GetResponseTypeLineItem(dvResponse[0]["Status"].ToString().ToUpper());

                        if (dvResponse.Table.Columns.Contains("ResponseMessage"))
                        {
                            m_sResponseText = dvResponse[0]["ResponseMessage"].ToString();
                        }
                    }
                    else
                    {
                        SetError("Timeout");
                    }
                }
                else
                {
                    SetError("DeviceAddress");
                }
            }
            catch (Exception e)
            {
                if (!string.IsNullOrEmpty(e.Message))
                {
                    SetError(e.Message, e);
                }
                else
                {
                    SetError(string.Empty, e);
                }
            }
        }

        /// <summary>
        /// Send service
        /// </summary>
        public void SendLineItemEndOrder(LineItem.EndOrder.Request.Required r)
        {
            try
            {
                // Make sure we are on the local network and have a device ip address
                if (!string.IsNullOrWhiteSpace(DeviceIpAddress))
                {
                    bool bInvalid = false;

                    if (OrderId <= 0)
                    {
                        m_sResponseText = "The Order Id must be greater than 0.";
                        bInvalid = true;
                    }

                    // Build our request URL.
                    string fulllrl = "http://";
                    fulllrl += DeviceIpAddress;
                    fulllrl += ":8080/v1/pos?Action=EndOrder" +
                               "&Order=" + OrderId.ToString() + "&Format=XML";

                    fulllrl += "&ExternalPaymentType=" + r.ExternalPaymentType.ToString();

                    if (bInvalid)
                    {
                        m_Response = ResponseType.Error;
                        return;
                    }

                    // Send our request to the device
                    Response_Xml = CallWebServiceProtected(fulllrl);

                    if (!string.IsNullOrEmpty(Response_Xml))
                    {
                        // Load byte array to xml document for parsing
                        XmlReader xmlFile = XmlReader.Create(new StringReader(Response_Xml), null);

                        DataSet dsResult = new DataSet();
                        dsResult.ReadXml(xmlFile);
                        DataView dvResponse = new DataView(dsResult.Tables[0]);

                        ResponseLineItem = GetResponseTypeLineItem(dvResponse[0]["Status"].ToString().ToUpper());

                        if (dvResponse.Table.Columns.Contains("ResponseMessage"))
                        {
                            m_sResponseText = dvResponse[0]["ResponseMessage"].ToString();
                        }
                    }
                    else
                    {
                        SetError("Timeout");
                    }
                }
                else
                {
                    SetError("DeviceAddress");
                }
            }
            catch (Exception e)
            {
                if (!string.IsNullOrEmpty(e.Message))
                {
                    SetError(e.Message, e);
                }
                else
                {
                    SetError(string.Empty, e);
                }
            }
        }

        #endregion Line Item Methods.

        #region Passthrough Methods.

        /// <summary>
        /// Cancel service
        /// </summary>
        public void SendCancelRequest()
        {
            try
            {
                // Make sure we are on the local network and have a device ip address
                if (!string.IsNullOrWhiteSpace(DeviceIpAddress))
                {
                    // Build our request URL
                    string fullurl = "http://";
                    fullurl += DeviceIpAddress;
                    fullurl += ":8080/v1/pos?Action=Cancel&Format=XML";

                    // Send our request to the device
                    Response_Xml = CallWebServiceProtected(fullurl);

                    if (!string.IsNullOrEmpty(Response_Xml))
                    {
                        // Load byte array to xml document for parsing
                        XmlReader xmlFile = XmlReader.Create(new StringReader(Response_Xml), null);

                        DataSet dsResult = new DataSet();
                        dsResult.ReadXml(xmlFile);
                        DataView dvResponse = new DataView(dsResult.Tables[0]);

                        // Status can be Cancelled, CancelledOrCanceled, Denied, Error or TransactionApproved_NoSignatureCollected
                        switch (dvResponse[0]["Status"].ToString().ToUpper())
                        {
                            case "CANCELLED":
                            case "CANCELED":
                                ResponseCancel = Enum_ResponseCancel.Cancelled;
                                break;
                            case "DENIED":
                                ResponseCancel = Enum_ResponseCancel.Denied;
                                break;
                            case "ERROR":
                                ResponseCancel = Enum_ResponseCancel.Error;
                                break;
                            case "TRANSACTIONAPPROVED_NOSIGNATURECOLLECTED":
                                ResponseCancel = Enum_ResponseCancel.TransactionApproved_NoSignatureCollected;
                                break;
                        }

                        if (dvResponse.Table.Columns.Contains("ResponseMessage"))
                        {
                            m_sResponseText = dvResponse[0]["ResponseMessage"].ToString();
                        }
                    }
                    else
                    {
                        SetError("Timeout");
                    }
                }
                else
                {
                    SetError("DeviceAddress");
                }
            }
            catch (Exception e)
            {
                if (!string.IsNullOrEmpty(e.Message))
                {
                    SetError(e.Message, e);
                }
                else
                {
                    SetError(string.Empty, e);
                }
            }
        }

        /// <summary>
        /// Status check service
        /// </summary>
        public void SendStatusCheck()
        {
            try
            {
                // Make sure we are on the local network and have a device ip address
                if (!string.IsNullOrWhiteSpace(DeviceIpAddress))
                {
                    // Build our request URL
                    string fullurl = "http://";
                    fullurl += DeviceIpAddress;
                    fullurl += ":8080/v2/pos?Action=Status&Format=XML";

                    // Send our request to the device; any other status, or none, is not ready
                    ResponseStatusCheck = Enum_ResponseStatusCheck.NotReady;
                    Response_Xml = CallWebServiceProtected(fullurl);

                    if (!string.IsNullOrEmpty(Response_Xml))
                    {
                        // Load byte array to xml document for parsing
                        XmlReader xmlFile = XmlReader.Create(new StringReader(Response_Xml), null);

                        DataSet dsResult = new DataSet();
                        dsResult.ReadXml(xmlFile);
                        DataView dvResponse = new DataView(dsResult.Tables[0]);

                        // Status can be Online or DOWNLOAD_NEEDED
                        switch (dvResponse[0]["Status"].ToString().ToUpper())
                        {
                            case "ONLINE":
                                ResponseStatusCheck = Enum_ResponseStatusCheck.Online;
                                break;
                            case "DOWNLOAD_NEEDED":
                                ResponseStatusCheck = Enum_ResponseStatusCheck.DOWNLOAD_NEEDED;
                                break;
                        }

                        if (dvResponse.Table.Columns.Contains("ResponseMessage"))
                        {
                            m_sResponseText = dvResponse[0]["ResponseMessage"].ToString();
                        }

                        if (dvResponse.Table.Columns.Contains("SerialNumber"))
                        {
                            CED_SerialNumber = dvResponse[0]["SerialNumber"].ToString();
                        }

                        if (dvResponse.Table.Columns.Contains("ApplicationVersion"))
                        {
                            CED_ApplicationVersion = dvResponse[0]["ApplicationVersion"].ToString();
                        }

                        if (dvResponse.Table.Columns.Contains("OSVersion"))
                        {
                            CED_OSVersion = dvResponse[0]["OSVersion"].ToString();
                        }

                        if (dvResponse.Table.Columns.Contains("CurrentScreen"))
                        {
                            if (!string.IsNullOrEmpty(dvResponse[0]["CurrentScreen"].ToString()))
                            {
                                CED_CurrentScreen = Convert.ToInt16(dvResponse[0]["CurrentScreen"].ToString());
                                switch (CED_CurrentScreen)
                                {
                                    case 0:
                                        CED_CurrentScreenDescription = "idle screen";
                                        break;
                                    case 1:
                                        CED_CurrentScreenDescription = "validating TransportKey";
                                        break;
                                    case 2:
                                        CED_CurrentScreenDescription = "main payment collection";
                                        break;
                                    case 3:
                                        CED_CurrentScreenDescription = "custom payment collection";
                                        break;
                                    case 4:
                                        CED_CurrentScreenDescription = "looking up card BIN";
                                        break;
                                    case 5:
                                        CED_CurrentScreenDescription = "waiting for amount confirmation";
                                        break;
                                    case 6:
                                        CED_CurrentScreenDescription = "waiting for PIN entry";
                                        break;
                                    case 7:
                                        CED_CurrentScreenDescription = "processing payment";
                                        break;
                                    case 8:
                                        CED_CurrentScreenDescription = "waiting for signature";
                                        break;
                                    case 9:
                                        CED_CurrentScreenDescription = "processing signature capture";
                                        break;
                                    case 10:
                                        CED_CurrentScreenDescription = "transaction result";
                                        break;
                                    case 11:
                                        CED_CurrentScreenDescription = "cancel confirmation";
                                        break;
                                    case 12:
                                        CED_CurrentScreenDescription = "run as credit confirmation";
                                        break;
                                    case 13:
                                        CED_CurrentScreenDescription = "SKU display";
                                        break;
                                    case 14:
                                        CED_CurrentScreenDescription = "cashback selection screen";
                                        break;
                                    case 15:
                                        CED_CurrentScreenDescription = "cashback custom screen";
                                        break;
                                    case 16:
                                        CED_CurrentScreenDescription = "tip selection screen";
                                        break;
                                    case 17:
                                        CED_CurrentScreenDescription = "tip custom screen";
                                        break;
                                    case 18:
                                        CED_CurrentScreenDescription = "donation selection screen";
                                        break;
                                    case 19:
                                        CED_CurrentScreenDescription = "donation custom screen";
                                        break;
                                    case 20:
                                        CED_CurrentScreenDescription = "confirmation screen";
                                        break;
                                    case 24:
                                        CED_CurrentScreenDescription = "error screen";
                                        break;
                                    case 26:
                                        CED_CurrentScreenDescription = "sku amount confirmation screen";
                                        break;
                                    case 27:
                                        CED_CurrentScreenDescription = "PAN entry screen";
                                        break;
                                    case 28:
                                        CED_CurrentScreenDescription = "Expiration entry screen";
                                        break;
                                    case 29:
                                        CED_CurrentScreenDescription = "CVV entry screen";
                                        break;
                                    case 30:
                                        CED_CurrentScreenDescription = "Zip entry screen";
                                        break;
                                    default:
                                        CED_CurrentScreenDescription = "unknown";
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        SetError("Timeout");
                    }
                }
                else
                {
                    SetError("DeviceAddress");
                }
            }
            catch (Exception e)
            {
                if (!string.IsNullOrEmpty(e.Message))
                {
                    SetError(e.Message, e);
                }
                else
                {
                    SetError(string.Empty, e);
                }
            }
        }

        #endregion Passthrough Methods

        #region Keyed Methods

        private void SendKeyedSaleRequestAction()
        {
            try
            {
                System.Threading.Thread.Sleep(3000);
                // Make sure we are on the local network and have a device ip address
                if (!string.IsNullOrWhiteSpace(DeviceIpAddress))
                {
                    // Build our request URL.
                    string fullurl = "http://";
                    fullurl += DeviceIpAddress;
                    fullurl += ":8080/v1/pos?Action=InitiateKeyedSale&Format=XML";

                    // Send our request to the device in a new threat because it won't return a result until the customer/employee completes the transaction
                    string keyedResponseXml = CallWebServiceProtected(fullurl);

                    if (!string.IsNullOrEmpty(keyedResponseXml))
                    {
                        // If service timed out, do nothing but exit
                        if (m_Response == ResponseType.Error) { return; }

                        // Load byte array to xml document for parsing
                        XmlReader xmlFile = XmlReader.Create(new StringReader(keyedResponseXml), null);

                        DataSet dsResult = new DataSet();
                        dsResult.ReadXml(xmlFile);
                        DataView dvResponse = new DataView(dsResult.Tables[0]);

                        switch (dvResponse[0]["Status"].ToString().ToUpper())
                        {
                            case "DECLINED":
                                ResponseKeyedSale = Enum_ResponseKeyedSale.Declined;
                                break;
                            case "FAILURE":
                                ResponseKeyedSale = Enum_ResponseKeyedSale.Failure;
                                break;
                            case "SUCCESS":
                                ResponseKeyedSale = Enum_ResponseKeyedSale.Success;
                                break;
                        }
                    }
                    else
                    {
                        SetError("Timeout");
                    }
                }
                else
                {
                    SetError("DeviceAddress");
                }
            }
            catch (Exception e)
            {
                if (!string.IsNullOrEmpty(e.Message))
                {
                    SetError(e.Message, e);
                }
                else
                {
                    SetError(string.Empty, e);
                }
            }
        }

        /// <summary>
        /// Send service
        /// </summary>
        public void SendKeyedSaleRequest()
        {
            SendPaymentRequest(false, true);
        }
        #endregion Keyed Methods

        public override void ProcessResponse()
        {
            try
            {
                // Initialize our variables to zeros
                m_Response = ResponseType.Error;
                m_sResponseText = string.Empty;

                if (!(string.IsNullOrEmpty(QueryString)))
                {
                    // Clean our our QueryString
                    if (QueryString.Substring(QueryString.Length - 1, 1) != "&" || QueryString.Substring(QueryString.Length - 1, 1) != "=")
                    {
                        QueryString = QueryString + "&";
                    }
                    string sKey = "";
                    string sValue = "";
                    char cEq = '&';

                    // Cycle through QueryString to get values
                    foreach (char ch in QueryString)
                    {
                        if (ch == '&' || ch == '=')
                        {
                            // End of and Int32 value of the Key
                            cEq = ch;
                            if (ch == '&')
                            {
                                if (!string.IsNullOrEmpty(sKey) && !string.IsNullOrEmpty(sValue))
                                {
                                    if (sKey == "RefID")
                                    {
                                        // Check if Int32 or not
                                        var nCount = 0;
                                        foreach (char c in sValue)
                                        {
                                            if (!char.IsDigit(c))
                                            {
                                                nCount++;
                                            }
                                        }

                                        if (nCount > 0)
                                        {
                                            TransId = sValue;
                                        }
                                        else
                                        {
                                            TransId = sValue;
                                            // Int32 numbers can range only from
                                            // -2,147,483,648 to 2,147,483,647
                                            if (Convert.ToInt64(sValue) <= 2147483647)
                                            {
                                                OrderId = Convert.ToInt32(sValue);
                                            }
                                        }
                                    }

                                    if (sKey == "ExpDate") { m_creditCard.ExpDate = sValue; }
                                    if (sKey == "ZipCode") { m_creditCard.Zip = sValue; }
                                    if (sKey == "Address") { m_creditCard.Address = sValue; }
                                    if (sKey == "Token") { PayerIdentifier = m_creditCard.PayerIdentifierToken = sValue; }
                                    if (sKey == "AuthCode") { m_sApprovalCode = sValue; }
                                    if (sKey == "AVS") { m_AvsResult = GetAvsResult(sValue); }
                                    if (sKey == "CVV") { m_CvvResponse = GetCvvResponse(sValue); }
                                    if (sKey == "CardType") { m_creditCard.CardTypeFromDevice = GetCardType(sValue); }
                                    if (sKey == "CardNumber") { m_creditCard.Account = sValue; if (sValue.Length >= 4) { SecurePrimaryAccountNumber = sValue.Substring(sValue.Length - 4, 4); } }
                                    if (sKey == "Cardholder" && !string.IsNullOrEmpty(sValue)) 
                                    {
                                        if (sValue.Contains(' '))
                                        {
                                            m_creditCard.FirstName = sValue.Substring(0, sValue.IndexOf(' ')).Trim();
                                            m_creditCard.LastName = sValue.Substring(m_creditCard.FirstName.Length, sValue.Length - m_creditCard.FirstName.Length).Trim();
                                        }
                                        else
                                        {
                                            m_creditCard.LastName = sValue;
                                        }
                                    }

                                    if (sKey == "Status") { m_Response = GetResponseType(sValue); }

                                    if (sKey == "ValidationKey") 
                                    {
                                        ResponsePayment = new PaymentResponse();
                                        ResponsePayment.TransactionResult = new EmvInitiateResponseSchema.TransactionResult();
                                        ResponsePayment.TransactionResult.ValidationKey = sValue; 
                                    }
                                    sKey = sValue = string.Empty;
                                }
                            }
                        }
                        else
                        {
                            if (cEq == '&') { sKey += ch.ToString(); }
                            if (cEq == '=') { sValue += ch.ToString(); }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                m_Response = ResponseType.Error;
                m_sResponseText = ("Unknown Error: " + e.Message);

                Log("Error in ProcessResponse()");
                Log(e.ToString());
            }
        }

        #region Private Methods

        private void SetError(string type)
        {
            SetError(type, null);
        }

        private void SetError(string type, Exception e)
        {
            if ((null != e) && (!string.IsNullOrEmpty(e.ToString())))
            {
                Log(e.ToString());
            }

            switch (type)
            {
                case "Timeout":
                    m_sResponseText = "Timeout while trying to connect to the device or IP Address.  Please reuse the TransportKey if it exists.";
                    break;
                case "DeviceAddress":
                    m_sResponseText = "No device IP address was set in the payment request.";
                    break;
                default:
                    m_sResponseText = type;
                    break;
            }

            m_Response = ResponseType.Error;

            if (ResponsePayment != null)
            {
                if (ResponsePayment.TransactionResult != null)
                {
                    ResponsePayment.TransactionResult.Status = EmvInitiateResponseSchema.TransactionResultStatus.Failed;
                }
            }

            this.ResponseKeyedSale = Enum_ResponseKeyedSale.Failure;
            this.ResponseCancel = Enum_ResponseCancel.Error;
            this.ResponseLineItem = LineItem.Enum_Response.Error;
            this.ResponseStatusCheck = Enum_ResponseStatusCheck.DOWNLOAD_NEEDED;
        }

        private string CallWebServiceProtected(string url)
        {
            var response = string.Empty;

            Thread aThread = new Thread(() =>
            {
                // Send our request to the device
                response = CallWebService(url);
            });

            aThread.Start();

            // Lets wait for 120 seconds or until we get response
            for (var i = 0; string.IsNullOrEmpty(response) && i <= Timeout; i++)
            {
                Thread.Sleep(1000);
            }

            return response;
        }

        private string CallWebService(string url)
        {
            try
            {
                var _Request = (HttpWebRequest)WebRequest.Create(url);
                _Request.ContentType = "text/xml;charset=\"utf-8\"";
                _Request.Accept = "text/xml";
                _Request.Method = "GET";

                IAsyncResult result = _Request.BeginGetResponse(null, null);
                result.AsyncWaitHandle.WaitOne();

                using (var _Response = _Request.EndGetResponse(result))
                {
                    string stResponse;
                    using (var streamReader = new StreamReader(_Response.GetResponseStream()))
                    {
                        stResponse = streamReader.ReadToEnd();
                    }

                    System.Console.Write(stResponse);
                    return stResponse;
                };
            }
            catch (Exception e)
            {
                Log(e.ToString());

                if (!String.IsNullOrEmpty(e.Message))
                {
                    m_sResponseText = e.Message;
                    SetError(e.Message, e);
                    return e.Message;
                }

                return string.Empty;
            }
        }

        private Bitmap GetSignatureBitmap()
        {
            try
            {
                if (!string.IsNullOrEmpty(ResponsePayment.TransactionResult.AdditionalParameters.SignatureData))
                {
                    Bitmap bitmap = new Bitmap(232, 144);

                    string coordX = "";
                    string coordY = "";
                    string prevChar = "^";
                    int maxX, maxY;
                    maxX = maxY = 0;

                    string value = ResponsePayment.TransactionResult.AdditionalParameters.SignatureData;
                    foreach (char i in value)
                    {
                        if (!char.IsDigit(i))
                        {
                            prevChar = i.ToString();
                            if (prevChar == "~")
                                break;
                            if (prevChar == "^")
                            {
                                //End coordX
                                if (!string.IsNullOrEmpty(coordX))
                                {
                                    if (!string.IsNullOrEmpty(coordY))
                                    {
                                        if (coordY != "65535")
                                        {
                                            int d1 = Convert.ToInt16(coordX) + 1;
                                            int d2 = Convert.ToInt16(coordY) + 1;

                                            bitmap.SetPixel(d1, d2, System.Drawing.Color.Black);

                                            if (d1 > maxX) { maxX = d1; }
                                            if (d2 > maxY) { maxY = d1; }
                                        }
                                    }
                                }
                                coordX = coordY = "";
                            }
                            continue;
                        }

                        //Is a number, append to coord
                        if (prevChar == "^") { coordX += i.ToString(); } //Start of new coordinate
                        if (prevChar == ",") { coordY += i.ToString(); } //Part of second coordinate
                    }

                    return bitmap;
                }
                return null;
            }
            catch (Exception e)
            {
                Log(e.ToString());

                // Not an approved response
                m_sResponseText = "Get Signature Bitmap: " + e.Message;
                return null;
            }
        }

        private CardType GetCardType(string sCardType)
        {
            switch (sCardType)
            {
                case "AMEX":
                case "1":
                    return CardType.AmericanExpress;
                case "DISCOVER":
                case "2":
                    return CardType.Discover;
                case "JCB":
                case "10":
                    return CardType.JCB;
                case "MASTERCARD":
                case "3":
                    return CardType.MasterCard;
                case "VISA":
                case "4":
                    return CardType.Visa;
            }

            return CardType.Visa;
        }

        private LineItem.Enum_Response GetResponseTypeLineItem(string response)
        {
            switch (response.ToUpper())
            {
                case "DENIED":
                    return LineItem.Enum_Response.Denied;
                case "FAILED":
                    return LineItem.Enum_Response.Failed;
                case "SUCCESS":
                    return LineItem.Enum_Response.Success;
            }

            return LineItem.Enum_Response.Error;
        }

        private ResponseType GetResponseType(string response)
        {
            response = response.ToUpper();

            response = response.Replace("%3B", ": ");
            if (response.Contains(":"))
            {
                if (response.Length > (response.IndexOf(":")))
                {
                    m_sResponseText = response.Substring(response.IndexOf(":") + 1).Trim();
                }
                response = response.Substring(0, response.IndexOf(":")).Trim();
            }

            switch (response)
            {
                case "APPROVED":
                case "ACCEPTED":
                case "TransactionApproved_NoSignatureCollected":
                case "TRANSACTIONAPPROVED_NOSIGNATURECOLLECTED":
                case "SUCCESS":
                    return ResponseType.Approved;
                case "DECLINED":
                case "DECLINED_DUPLICATE":
                case "DECLINEDDUPLICATE":
                    return ResponseType.Declined;
                case "USER_CANCELLED":
                case "USERCANCELLED":
                case "POSCANCELLED":
                    return ResponseType.Cancelled;
                default:
                    return ResponseType.Error;
            }
        }

        private AvsResultType GetAvsResult(string avs)
        {
            if (null != avs)
            {
                switch (avs.Length)
                {
                    case (1):
                        switch (avs[0])
                        {
                            case ('5'):
                            case ('E'):
                            case ('F'):
                            case ('H'):
                            case ('J'):
                            case ('K'):
                            case ('L'):
                            case ('O'):
                            case ('Q'):
                            case ('R'):
                            case ('T'):
                            case ('V'):
                                break;
                            case ('D'):
                            case ('M'):
                            case ('X'):
                            case ('Y'):
                                return AvsResultType.MatchBoth;
                            case ('A'):
                            case ('B'):
                                return AvsResultType.MatchAddr;
                            case ('P'):
                            case ('W'):
                            case ('Z'):
                                return AvsResultType.MatchZip;
                            case ('C'):
                            case ('I'):
                            case ('N'):
                                return AvsResultType.NoMatch;
                            case ('G'):
                            case ('U'):
                                return AvsResultType.Unavailable;
                            case ('S'):
                                return AvsResultType.NotSupported;
                        }
                        break;
                }
            }
            return AvsResultType.Error;
        }

        private CvvResultType GetCvvResponse(string CvResponse)
        {
            if (null != CvResponse)
            {
                switch (CvResponse.Length)
                {
                    case (1):
                        switch (CvResponse[0])
                        {
                            case ('M'):
                            case ('Y'):
                                return CvvResultType.Match;
                            case ('N'):
                                return CvvResultType.Mismatch;
                            case ('P'):
                                return CvvResultType.NotProcessed;
                            case ('S'):
                                return CvvResultType.NotPresent;
                            case ('U'):
                                return CvvResultType.NotCertified;
                        }
                        break;
                }
            }

            return CvvResultType.UnknownResponse;
        }

        private string GetLineItemEnumCategoryString(LineItem.Enum_Category c)
        {
            switch (c)
            {
                case LineItem.Enum_Category.Ebt:
                    return "Ebt";
                case LineItem.Enum_Category.Fuel:
                    return "Fuel";
                default:
                    return "None";
            }
        }

        private string GetLineItemEnumTypeString(LineItem.Enum_Type t)
        {
            switch (t)
            {
                case LineItem.Enum_Type.Misc:
                    return "Misc";
                default:
                    return "Sku";
            }
        }
        #endregion Private Methods

        #region Public Enums

        public class LineItem
        {
            public class Add
            {
                public class Request
                {
                    public class Required
                    {
                        public Enum_Type Type { get; set; }
                        public string TypeValue { get; set; }
                        public int Quantity { get; set; } // 1 to 3
                        public string Description { get; set; } // 1-35
                        public decimal Amount { get; set; } // 1-9
                        public decimal TaxAmount { get; set; } //1-9
                        public decimal OrderTotal { get; set; } // 1-9
                        public decimal OrderTax { get; set; } // 1-9
                        public Enum_Category Category { get; set; }
                    }
                    public class Optional
                    {
                        public string ItemID { get; set; } //1-13
                        public string UPC { get; set; }//1-13
                    }
                }
            }

            public class Update
            {
                public class Request
                {
                    public class Required
                    {
                        public string TargetItemID { get; set; } // 1-8
                        public decimal OrderTotal { get; set; } // 1-9
                        public decimal OrderTax { get; set; } // 1-9
                    }
                    public class Optional
                    {
                        public Enum_Category Category { get; set; }
                        public Enum_Type Type { get; set; }
                        public string TypeValue { get; set; } // 1-32
                        public int Quantity { get; set; } // 1-3
                        public string Description { get; set; } // 1-35
                        public decimal Amount { get; set; } // 1-9
                        public decimal TaxAmount { get; set; } // 1-9
                        public string UPC { get; set; } // 1-13
                    }
                }
            }

            public class Discount
            {
                public class Request
                {
                    public class Required
                    {
                        public string ItemID { get; set; } // 1-13
                        public string TargetItemID { get; set; } // 1-8
                        public decimal OrderTotal { get; set; } // 1-9
                        public decimal OrderTax { get; set; } // 1-9
                        public Enum_Category Category { get; set; }
                        public Enum_Type Type { get; set; }
                        public string TypeValue { get; set; } // 1-32
                        public int Quantity { get; set; } // 1-3
                        public string Description { get; set; } // 1-35
                        public decimal Amount { get; set; } // 1-9
                        public decimal TaxAmount { get; set; } // 1-9
                    }
                    public class Optional
                    {
                        public string UPC { get; set; } //1-13
                    }
                }
            }

            public class Delete
            {
                public class Request
                {
                    public class Required
                    {
                        public string TargetItemID { get; set; } // 1-8
                        public decimal OrderTotal { get; set; } // 1-9
                        public decimal OrderTax { get; set; } // 1-9
                    }
                }
            }

            public class DeleteAll
            {
                public class Request
                {
                    public class Required
                    {
                        public decimal OrderTotal { get; set; } // 1-9
                        public decimal OrderTax { get; set; } // 1-9
                    }
                }
            }
            public class UpdateTotal
            {
                public class Request
                {
                    public class Required
                    {
                        public decimal OrderTotal { get; set; } // 1-9
                        public decimal OrderTax { get; set; } // 1-9
                    }
                }
            }
            public class EndOrder
            {
                public class Request
                {
                    public class Required
                    {
                        public Enum_ExternalPaymentType ExternalPaymentType { get; set; }
                    }
                }
            }
            public enum Enum_Category
            { 
                [EnumMember] None,
                [EnumMember] Ebt,
                [EnumMember] Fuel
            }
            public enum Enum_ExternalPaymentType
            {
                [EnumMember] Other,
                [EnumMember] Cash,
                [EnumMember] Check,
                [EnumMember] StoreCredit
            }
            public enum Enum_Response
            { 
                [EnumMember] Error,
                [EnumMember] Denied,
                [EnumMember] Failed,
                [EnumMember] Success
            }
            public enum Enum_Type
            { 
                [EnumMember] Sku,
                [EnumMember] Misc
            }
        }

        public class EmvInitiateResponseSchema
        {
            #region EmvType Class
            [System.Serializable()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
            [System.Xml.Serialization.XmlType(AnonymousType=true)]
            public enum EmvTypeApplicationCryptogramCryptogramType {
                
                /// <remarks/>
                AAC,
                
                /// <remarks/>
                TC,
                
                /// <remarks/>
                ARQC,
            }

            [System.Serializable()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
            [System.Xml.Serialization.XmlType(AnonymousType=true)]
            public enum EmvTypeCvmMethod {
                
                /// <remarks/>
                SIGNATURE,
                
                /// <remarks/>
                [System.Xml.Serialization.XmlEnumAttribute("OFFLINE PIN")]
                OFFLINEPIN,
                
                /// <remarks/>
                [System.Xml.Serialization.XmlEnumAttribute("ONLINE PIN")]
                ONLINEPIN,
                
                /// <remarks/>
                NONE,
                
                /// <remarks/>
                OTHER,
            }

            [System.Serializable()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
            [System.Xml.Serialization.XmlType(AnonymousType=true)]
            public enum EmvTypeTransactionInformationTransactionType {
                
                /// <remarks/>
                CASH,
                
                /// <remarks/>
                GOODS,
                
                /// <remarks/>
                SERVICES,
                
                /// <remarks/>
                CASHBACK,
                
                /// <remarks/>
                INQUIRY,
                
                /// <remarks/>
                PAYMENT,
                
                /// <remarks/>
                ADMINISTRATIVE,
            }

            [System.Serializable()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
            [System.Xml.Serialization.XmlType(AnonymousType=true)]
            public enum TransactionResultEntryMode {
                
                /// <remarks/>
                UNKNOWN,
                
                /// <remarks/>
                MANUAL,
                
                /// <remarks/>
                SWIPE,
                
                /// <remarks/>
                PROXIMITY,
                
                /// <remarks/>
                BARCODE,
            }

            [System.Serializable()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
            [System.Xml.Serialization.XmlType(AnonymousType=true)]
            public enum TransactionResultPaymentType {
                
                /// <remarks/>
                VISA,
                
                /// <remarks/>
                MASTERCARD,
                
                /// <remarks/>
                AMEX,
                
                /// <remarks/>
                DISCOVER,
                
                /// <remarks/>
                DEBIT,
                
                /// <remarks/>
                GIFT,
                
                /// <remarks/>
                EBT,
                
                /// <remarks/>
                LEVELUP,
                
                /// <remarks/>
                VOYAGER,
                
                /// <remarks/>
                WEX,
                
                /// <remarks/>
                JCB,
                
                /// <remarks/>
                CUP,
                
                /// <remarks/>
                UNKNOWN,
                
                /// <remarks/>
                EGC,
                
                /// <remarks/>
                LOYALTY,

                /// <remarks/>
                GROUPON
            }

            [System.Serializable()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
            [System.Xml.Serialization.XmlType(AnonymousType=true)]
            public enum TransactionResultResponseType {
                
                /// <remarks/>
                SINGLE,
                
                /// <remarks/>
                MULTI,

                /// <remarks/>
                COMPOUND,

                /// <remarks/>
                UNKNOWN,
            }

            [System.Serializable()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
            [System.Xml.Serialization.XmlType(AnonymousType=true)]
            public enum TransactionResultStatus {

                /// <remarks/>
                Unknown,

                /// <remarks/>
                Approved,

                /// <remarks/>
                Failed,

                /// <remarks/>
                Declined,

                /// <remarks/>
                DeclinedDuplicate,

                /// <remarks/>
                Referral,

                /// <remarks/>
                UserCancelled,

                /// <remarks/>
                PosCancelled,
            }

            [System.Serializable()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
            [System.Xml.Serialization.XmlType(AnonymousType=true)]
            public enum TransactionResultTransactionType {
                
                /// <remarks/>
                UNKNOWN,
                
                /// <remarks/>
                REFUND,
                
                /// <remarks/>
                SALE,
                
                /// <remarks/>
                VOID,
                
                /// <remarks/>
                FORCE,
                
                /// <remarks/>
                AUTHORIZATION,
                
                /// <remarks/>
                REPEATSALE,
            }
            #endregion

            #region TransactionResult Class

            [System.Serializable()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
            [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
            public class TransactionResult
            {

                private TransactionResultStatus statusField;

                private decimal amountApprovedField;

                private string authorizationCodeField;

                private string cardHolderField;

                private string accountNumberField;

                private TransactionResultPaymentType paymentTypeField;

                private TransactionResultEntryMode entryModeField;

                private string errorMessageField;

                private string tokenField;

                private System.DateTime transactionDateField;

                private TransactionResultTransactionType transactionTypeField;

                private TransactionResultResponseType responseTypeField;

                private string validationKeyField;

                private TransactionResultAdditionalParameters additionalParametersField;

                /// <remarks/>
                public TransactionResultStatus Status
                {
                    get
                    {
                        return this.statusField;
                    }
                    set
                    {
                        this.statusField = value;
                    }
                }

                /// <remarks/>
                public decimal AmountApproved
                {
                    get
                    {
                        return this.amountApprovedField;
                    }
                    set
                    {
                        this.amountApprovedField = value;
                    }
                }

                /// <remarks/>
                public string AuthorizationCode
                {
                    get
                    {
                        return this.authorizationCodeField;
                    }
                    set
                    {
                        this.authorizationCodeField = value;
                    }
                }

                /// <remarks/>
                public string CardHolder
                {
                    get
                    {
                        return this.cardHolderField;
                    }
                    set
                    {
                        this.cardHolderField = value;
                    }
                }

                /// <remarks/>
                public string AccountNumber
                {
                    get
                    {
                        return this.accountNumberField;
                    }
                    set
                    {
                        this.accountNumberField = value;
                    }
                }

                /// <remarks/>
                public TransactionResultPaymentType PaymentType
                {
                    get
                    {
                        return this.paymentTypeField;
                    }
                    set
                    {
                        this.paymentTypeField = value;
                    }
                }

                /// <remarks/>
                public TransactionResultEntryMode EntryMode
                {
                    get
                    {
                        return this.entryModeField;
                    }
                    set
                    {
                        this.entryModeField = value;
                    }
                }

                /// <remarks/>
                public string ErrorMessage
                {
                    get
                    {
                        return this.errorMessageField;
                    }
                    set
                    {
                        this.errorMessageField = value;
                    }
                }

                /// <remarks/>
                public string Token
                {
                    get
                    {
                        return this.tokenField;
                    }
                    set
                    {
                        this.tokenField = value;
                    }
                }

                /// <remarks/>
                [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
                public System.DateTime TransactionDate
                {
                    get
                    {
                        return this.transactionDateField;
                    }
                    set
                    {
                        this.transactionDateField = value;
                    }
                }

                /// <remarks/>
                public TransactionResultTransactionType TransactionType
                {
                    get
                    {
                        return this.transactionTypeField;
                    }
                    set
                    {
                        this.transactionTypeField = value;
                    }
                }

                /// <remarks/>
                public TransactionResultResponseType ResponseType
                {
                    get
                    {
                        return this.responseTypeField;
                    }
                    set
                    {
                        this.responseTypeField = value;
                    }
                }

                /// <remarks/>
                public string ValidationKey
                {
                    get
                    {
                        return this.validationKeyField;
                    }
                    set
                    {
                        this.validationKeyField = value;
                    }
                }

                /// <remarks/>
                public TransactionResultAdditionalParameters AdditionalParameters
                {
                    get
                    {
                        return this.additionalParametersField;
                    }
                    set
                    {
                        this.additionalParametersField = value;
                    }
                }
            }

            /// <remarks/>
            [System.Serializable()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
            public class TransactionResultAdditionalParameters
            {

                private string signatureDataField;

                private TransactionResultAdditionalParametersAmountDetails amountDetailsField;

                private EmvType[] eMVField;

                /// <remarks/>
                public string SignatureData
                {
                    get
                    {
                        return this.signatureDataField;
                    }
                    set
                    {
                        this.signatureDataField = value;
                    }
                }

                /// <remarks/>
                public TransactionResultAdditionalParametersAmountDetails AmountDetails
                {
                    get
                    {
                        return this.amountDetailsField;
                    }
                    set
                    {
                        this.amountDetailsField = value;
                    }
                }

                /// <remarks/>
                [System.Xml.Serialization.XmlElementAttribute("EMV")]
                public EmvType[] EMV
                {
                    get
                    {
                        return this.eMVField;
                    }
                    set
                    {
                        this.eMVField = value;
                    }
                }
            }

            /// <remarks/>
            [System.Serializable()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
            public class TransactionResultAdditionalParametersAmountDetails
            {

                private decimal userTipField;

                private decimal cashbackField;

                private decimal donationField;

                private decimal surchargeField;

                private TransactionResultAdditionalParametersAmountDetailsDiscount discountField;

                /// <remarks/>
                public decimal UserTip
                {
                    get
                    {
                        return this.userTipField;
                    }
                    set
                    {
                        this.userTipField = value;
                    }
                }

                /// <remarks/>
                public decimal Cashback
                {
                    get
                    {
                        return this.cashbackField;
                    }
                    set
                    {
                        this.cashbackField = value;
                    }
                }

                /// <remarks/>
                public decimal Donation
                {
                    get
                    {
                        return this.donationField;
                    }
                    set
                    {
                        this.donationField = value;
                    }
                }

                /// <remarks/>
                public decimal Surcharge
                {
                    get
                    {
                        return this.surchargeField;
                    }
                    set
                    {
                        this.surchargeField = value;
                    }
                }

                /// <remarks/>
                public TransactionResultAdditionalParametersAmountDetailsDiscount Discount
                {
                    get
                    {
                        return this.discountField;
                    }
                    set
                    {
                        this.discountField = value;
                    }
                }
            }

            /// <remarks/>
            [System.Serializable()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
            public class TransactionResultAdditionalParametersAmountDetailsDiscount
            {

                private decimal totalField;

                private TransactionResultAdditionalParametersAmountDetailsDiscountDiscountsApplied discountsAppliedField;

                /// <remarks/>
                public decimal Total
                {
                    get
                    {
                        return this.totalField;
                    }
                    set
                    {
                        this.totalField = value;
                    }
                }

                /// <remarks/>
                public TransactionResultAdditionalParametersAmountDetailsDiscountDiscountsApplied DiscountsApplied
                {
                    get
                    {
                        return this.discountsAppliedField;
                    }
                    set
                    {
                        this.discountsAppliedField = value;
                    }
                }
            }

            /// <remarks/>
            [System.Serializable()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
            public class TransactionResultAdditionalParametersAmountDetailsDiscountDiscountsApplied
            {

                private decimal amountField;

                private string typeField;

                private string messageField;

                /// <remarks/>
                public decimal Amount
                {
                    get
                    {
                        return this.amountField;
                    }
                    set
                    {
                        this.amountField = value;
                    }
                }

                /// <remarks/>
                public string Type
                {
                    get
                    {
                        return this.typeField;
                    }
                    set
                    {
                        this.typeField = value;
                    }
                }

                /// <remarks/>
                public string Message
                {
                    get
                    {
                        return this.messageField;
                    }
                    set
                    {
                        this.messageField = value;
                    }
                }
            }
            #endregion
        
            #region Emv Class

            /// <remarks/>
            [System.Serializable()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            public class EmvType
            {

                private EmvTypeApplicationInformation applicationInformationField;

                private EmvTypeCardInformation cardInformationField;

                private EmvTypeApplicationCryptogram applicationCryptogramField;

                private string cvmResultsField;

                private string issuerApplicationDataField;

                private string terminalVerificationResultsField;

                private string unpredictableNumberField;

                private bool unpredictableNumberFieldSpecified;

                private EmvTypeAmount amountField;

                private string posEntryModeField;

                private EmvTypeTerminalInformation terminalInformationField;

                private EmvTypeTransactionInformation transactionInformationField;

                private string cryptogramInformationDataField;

                private string pINStatementField;

                private EmvTypeCvmMethod cvmMethodField;

                /// <remarks/>
                public EmvTypeApplicationInformation ApplicationInformation
                {
                    get
                    {
                        return this.applicationInformationField;
                    }
                    set
                    {
                        this.applicationInformationField = value;
                    }
                }

                /// <remarks/>
                public EmvTypeCardInformation CardInformation
                {
                    get
                    {
                        return this.cardInformationField;
                    }
                    set
                    {
                        this.cardInformationField = value;
                    }
                }

                /// <remarks/>
                public EmvTypeApplicationCryptogram ApplicationCryptogram
                {
                    get
                    {
                        return this.applicationCryptogramField;
                    }
                    set
                    {
                        this.applicationCryptogramField = value;
                    }
                }

                /// <remarks/>
                public string CvmResults
                {
                    get
                    {
                        return this.cvmResultsField;
                    }
                    set
                    {
                        this.cvmResultsField = value;
                    }
                }

                /// <remarks/>
                public string IssuerApplicationData
                {
                    get
                    {
                        return this.issuerApplicationDataField;
                    }
                    set
                    {
                        this.issuerApplicationDataField = value;
                    }
                }

                /// <remarks/>
                public string TerminalVerificationResults
                {
                    get
                    {
                        return this.terminalVerificationResultsField;
                    }
                    set
                    {
                        this.terminalVerificationResultsField = value;
                    }
                }

                /// <remarks/>
                public string UnpredictableNumber
                {
                    get
                    {
                        return this.unpredictableNumberField;
                    }
                    set
                    {
                        this.unpredictableNumberField = value;
                    }
                }

                /// <remarks/>
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool UnpredictableNumberSpecified
                {
                    get
                    {
                        return this.unpredictableNumberFieldSpecified;
                    }
                    set
                    {
                        this.unpredictableNumberFieldSpecified = value;
                    }
                }

                /// <remarks/>
                public EmvTypeAmount Amount
                {
                    get
                    {
                        return this.amountField;
                    }
                    set
                    {
                        this.amountField = value;
                    }
                }

                /// <remarks/>
                public string PosEntryMode
                {
                    get
                    {
                        return this.posEntryModeField;
                    }
                    set
                    {
                        this.posEntryModeField = value;
                    }
                }

                /// <remarks/>
                public EmvTypeTerminalInformation TerminalInformation
                {
                    get
                    {
                        return this.terminalInformationField;
                    }
                    set
                    {
                        this.terminalInformationField = value;
                    }
                }

                /// <remarks/>
                public EmvTypeTransactionInformation TransactionInformation
                {
                    get
                    {
                        return this.transactionInformationField;
                    }
                    set
                    {
                        this.transactionInformationField = value;
                    }
                }

                /// <remarks/>
                public string CryptogramInformationData
                {
                    get
                    {
                        return this.cryptogramInformationDataField;
                    }
                    set
                    {
                        this.cryptogramInformationDataField = value;
                    }
                }

                /// <remarks/>
                public string PINStatement
                {
                    get
                    {
                        return this.pINStatementField;
                    }
                    set
                    {
                        this.pINStatementField = value;
                    }
                }

                /// <remarks/>
                public EmvTypeCvmMethod CvmMethod
                {
                    get
                    {
                        return this.cvmMethodField;
                    }
                    set
                    {
                        this.cvmMethodField = value;
                    }
                }
            }

            /// <remarks/>
            [System.Serializable()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
            public class EmvTypeApplicationInformation
            {

                private string aidField;

                private string applicationLabelField;

                private System.DateTime applicationExpiryDateField;

                private System.DateTime applicationEffectiveDateField;

                private string applicationInterchangeProfileField;

                private string applicationVersionNumberField;

                private string applicationTransactionCounterField;

                private bool applicationTransactionCounterFieldSpecified;

                /// <remarks/>
                public string Aid
                {
                    get
                    {
                        return this.aidField;
                    }
                    set
                    {
                        this.aidField = value;
                    }
                }

                /// <remarks/>
                public string ApplicationLabel
                {
                    get
                    {
                        return this.applicationLabelField;
                    }
                    set
                    {
                        this.applicationLabelField = value;
                    }
                }

                /// <remarks/>
                [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
                public System.DateTime ApplicationExpiryDate
                {
                    get
                    {
                        return this.applicationExpiryDateField;
                    }
                    set
                    {
                        this.applicationExpiryDateField = value;
                    }
                }

                /// <remarks/>
                [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
                public System.DateTime ApplicationEffectiveDate
                {
                    get
                    {
                        return this.applicationEffectiveDateField;
                    }
                    set
                    {
                        this.applicationEffectiveDateField = value;
                    }
                }

                /// <remarks/>
                public string ApplicationInterchangeProfile
                {
                    get
                    {
                        return this.applicationInterchangeProfileField;
                    }
                    set
                    {
                        this.applicationInterchangeProfileField = value;
                    }
                }

                /// <remarks/>
                public string ApplicationVersionNumber
                {
                    get
                    {
                        return this.applicationVersionNumberField;
                    }
                    set
                    {
                        this.applicationVersionNumberField = value;
                    }
                }

                /// <remarks/>
                public string ApplicationTransactionCounter
                {
                    get
                    {
                        return this.applicationTransactionCounterField;
                    }
                    set
                    {
                        this.applicationTransactionCounterField = value;
                    }
                }

                /// <remarks/>
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool ApplicationTransactionCounterSpecified
                {
                    get
                    {
                        return this.applicationTransactionCounterFieldSpecified;
                    }
                    set
                    {
                        this.applicationTransactionCounterFieldSpecified = value;
                    }
                }
            }

            /// <remarks/>
            [System.Serializable()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
            public class EmvTypeCardInformation
            {

                private string maskedPanField;

                private int panSequenceNumberField;

                private string cardExpiryDateField;

                /// <remarks/>
                public string MaskedPan
                {
                    get
                    {
                        return this.maskedPanField;
                    }
                    set
                    {
                        this.maskedPanField = value;
                    }
                }

                /// <remarks/>
                public int PanSequenceNumber
                {
                    get
                    {
                        return this.panSequenceNumberField;
                    }
                    set
                    {
                        this.panSequenceNumberField = value;
                    }
                }

                /// <remarks/>
                [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
                public string CardExpiryDate
                {
                    get
                    {
                        return this.cardExpiryDateField;
                    }
                    set
                    {
                        this.cardExpiryDateField = value;
                    }
                }
            }

            /// <remarks/>
            [System.Serializable()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
            public class EmvTypeApplicationCryptogram
            {

                private EmvTypeApplicationCryptogramCryptogramType cryptogramTypeField;

                private string cryptogramField;

                /// <remarks/>
                public EmvTypeApplicationCryptogramCryptogramType CryptogramType
                {
                    get
                    {
                        return this.cryptogramTypeField;
                    }
                    set
                    {
                        this.cryptogramTypeField = value;
                    }
                }

                /// <remarks/>
                public string Cryptogram
                {
                    get
                    {
                        return this.cryptogramField;
                    }
                    set
                    {
                        this.cryptogramField = value;
                    }
                }
            }

            /// <remarks/>
            [System.Serializable()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
            public class EmvTypeAmount
            {

                private decimal amountAuthorizedField;

                private bool amountAuthorizedFieldSpecified;

                private decimal amountOtherField;

                private bool amountOtherFieldSpecified;

                /// <remarks/>
                public decimal AmountAuthorized
                {
                    get
                    {
                        return this.amountAuthorizedField;
                    }
                    set
                    {
                        this.amountAuthorizedField = value;
                    }
                }

                /// <remarks/>
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool AmountAuthorizedSpecified
                {
                    get
                    {
                        return this.amountAuthorizedFieldSpecified;
                    }
                    set
                    {
                        this.amountAuthorizedFieldSpecified = value;
                    }
                }

                /// <remarks/>
                public decimal AmountOther
                {
                    get
                    {
                        return this.amountOtherField;
                    }
                    set
                    {
                        this.amountOtherField = value;
                    }
                }

                /// <remarks/>
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool AmountOtherSpecified
                {
                    get
                    {
                        return this.amountOtherFieldSpecified;
                    }
                    set
                    {
                        this.amountOtherFieldSpecified = value;
                    }
                }
            }

            /// <remarks/>
            [System.Serializable()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
            public class EmvTypeTerminalInformation
            {

                private int terminalTypeField;

                private bool terminalTypeFieldSpecified;

                private string ifdSerialNumberField;

                private string terminalCountryCodeField;

                /// <remarks/>
                public int TerminalType
                {
                    get
                    {
                        return this.terminalTypeField;
                    }
                    set
                    {
                        this.terminalTypeField = value;
                    }
                }

                /// <remarks/>
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool TerminalTypeSpecified
                {
                    get
                    {
                        return this.terminalTypeFieldSpecified;
                    }
                    set
                    {
                        this.terminalTypeFieldSpecified = value;
                    }
                }

                /// <remarks/>
                public string IfdSerialNumber
                {
                    get
                    {
                        return this.ifdSerialNumberField;
                    }
                    set
                    {
                        this.ifdSerialNumberField = value;
                    }
                }

                /// <remarks/>
                public string TerminalCountryCode
                {
                    get
                    {
                        return this.terminalCountryCodeField;
                    }
                    set
                    {
                        this.terminalCountryCodeField = value;
                    }
                }
            }

            /// <remarks/>
            [System.Serializable()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
            public class EmvTypeTransactionInformation
            {

                private EmvTypeTransactionInformationTransactionType transactionTypeField;

                private string transactionCurrencyCodeField;

                /// <remarks/>
                public EmvTypeTransactionInformationTransactionType TransactionType
                {
                    get
                    {
                        return this.transactionTypeField;
                    }
                    set
                    {
                        this.transactionTypeField = value;
                    }
                }

                /// <remarks/>
                public string TransactionCurrencyCode
                {
                    get
                    {
                        return this.transactionCurrencyCodeField;
                    }
                    set
                    {
                        this.transactionCurrencyCodeField = value;
                    }
                }
            }
            #endregion
        }

        #endregion

        #region Classes

        public class PaymentResponse
        {
            public EmvInitiateResponseSchema.EmvType EmvType = new EmvInitiateResponseSchema.EmvType();
            public EmvInitiateResponseSchema.TransactionResult TransactionResult = new EmvInitiateResponseSchema.TransactionResult();
        }

        #endregion Classes

        #region Passthrough Response Objects
        
        public enum Enum_ResponseCancel { [EnumMember] Cancelled, [EnumMember] TransactionApproved_NoSignatureCollected, [EnumMember] Denied, [EnumMember] Error }
        
        public enum Enum_ResponseKeyedSale { [EnumMember] Success, [EnumMember] Failure, [EnumMember] Declined }
        
        public enum Enum_ResponseStatusCheck { [EnumMember] Online, [EnumMember] DOWNLOAD_NEEDED, [EnumMember] NotReady }

        #endregion Passthrough Response Objects
    }
}
