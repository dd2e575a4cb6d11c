/*
 * Gathers everything reported about one transaction: amounts, status and network codes, create and
 * update audit fields, and nested objects for account, account holder, EMV, funding,
 * reconciliation, shipping and signature data. TransactionsReportResponse returns an array of
 * these.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public class TransactionReportDetails
    {
        public TransactionReportAccountDetails accountDetails { get; set; }

        public AccountHolderInformation accountHolderInforamtion { get; set; }

        /// <summary>
        /// Type = typeof(string) and DataType "string" make XmlSerializer write authCode as an
        /// xs:string element, and IsNullable makes it write xsi:nil for null instead of dropping
        /// the element.
        /// </summary>
        [XmlElement(DataType = "string", Type = typeof(string), IsNullable = true)]
        public string authCode { get; set; }

        /// <summary>
        /// The DateTime fields here are not nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime captureDateUtc { get; set; }

        public int cardEntryContext { get; set; }

        public DateTime createDateUtc { get; set; }

        public string createIpAddress { get; set; }

        public int createSourceType { get; set; }

        public string createUserName { get; set; }

        public string customerId { get; set; }

        public TransactionResponseEMVDetails emvDetails { get; set; }

        public string errorMessage { get; set; }

        public TransactionReportFundingDetails fundingDetails { get; set; }

        public DateTime issueSettlementDate { get; set; }

        public string lastUpdateUserName { get; set; }

        public bool leve3DataIsSucessful { get; set; }

        public bool level3DataSent { get; set; }

        public string LocationId { get; set; }

        public string merchantIdentifier { get; set; }

        /// <summary>
        /// DataType "int" maps this element to xs:int when the class is serialized as XML; status
        /// uses the same mapping.
        /// </summary>
        [XmlElement(DataType = "int")]
        public int orderId { get; set; }

        public int processingNetwork { get; set; }

        public ReconciliationDataWithLevel3 reconciliationData { get; set; }

        public int referencetransactionID { get; set; }

        /// <summary>
        /// A null requestId is written as xsi:nil rather than omitted.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string requestId { get; set; }

        public ContactInformation shippingInformation { get; set; }

        public TransactionResponseSignatureDetails signatureDetails { get; set; }

        [XmlElement(DataType = "int")]
        public int status { get; set; }

        public double subtotalAmount { get; set; }

        public double taxAmount { get; set; }

        public int terminalId { get; set; }

        public double tipAmount { get; set; }

        public double totalAmount { get; set; }

        public int transactionID { get; set; }

        public DateTime updateDateUtc { get; set; }

        public string updateIpAddress { get; set; }

        public int updateSourceType { get; set; }
    }
}
