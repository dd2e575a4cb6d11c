using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Velsatro.StorageCommander.StorageCommanderV5.FirstAmericanService
{
    /// <summary>
    /// Represents chargeback result data.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    public class CCChargebackResultData : object, IExtensibleDataObject, INotifyPropertyChanged
    {
        
        [NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [OptionalField()]
        private string acqRefNumField;

        [OptionalField()]
        private string approvalCodeField;

        [OptionalField()]
        private string cardNoField;

        [OptionalField()]
        private string caseNumberField;

        [OptionalField()]
        private string chrevindField;

        [OptionalField()]
        private string dateCreatedField;

        [OptionalField()]
        private string excpTypeField;

        [OptionalField()]
        private string idField;

        [OptionalField()]
        private string merchantNumberField;

        [OptionalField()]
        private string purchaseDateField;

        [OptionalField()]
        private string rcvDateField;

        [OptionalField()]
        private string reasonCodeField;

        [OptionalField()]
        private string reasonDescField;

        [OptionalField()]
        private string referenceNumberField;

        [OptionalField()]
        private string resolutionCodeField;

        [OptionalField()]
        private string resolutionDescField;

        [OptionalField()]
        private string retailerIdField;

        [OptionalField()]
        private string srcAmountField;

        [OptionalField()]
        private string transTypeField;

        [OptionalField()]
        private string typeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [DataMember()]
        public string acqRefNum
        {
            get
            {
                return this.acqRefNumField;
            }
            set
            {
                if ((object.ReferenceEquals(this.acqRefNumField, value) != true))
                {
                    this.acqRefNumField = value;
                    this.RaisePropertyChanged("acqRefNum");
                }
            }
        }
        
        [DataMember()]
        public string approvalCode
        {
            get
            {
                return this.approvalCodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.approvalCodeField, value) != true))
                {
                    this.approvalCodeField = value;
                    this.RaisePropertyChanged("approvalCode");
                }
            }
        }
        
        [DataMember()]
        public string cardNo
        {
            get
            {
                return this.cardNoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.cardNoField, value) != true))
                {
                    this.cardNoField = value;
                    this.RaisePropertyChanged("cardNo");
                }
            }
        }
        
        [DataMember()]
        public string caseNumber
        {
            get
            {
                return this.caseNumberField;
            }
            set
            {
                if ((object.ReferenceEquals(this.caseNumberField, value) != true))
                {
                    this.caseNumberField = value;
                    this.RaisePropertyChanged("caseNumber");
                }
            }
        }
        
        [DataMember()]
        public string chrevind
        {
            get
            {
                return this.chrevindField;
            }
            set
            {
                if ((object.ReferenceEquals(this.chrevindField, value) != true))
                {
                    this.chrevindField = value;
                    this.RaisePropertyChanged("chrevind");
                }
            }
        }
        
        [DataMember()]
        public string dateCreated
        {
            get
            {
                return this.dateCreatedField;
            }
            set
            {
                if ((object.ReferenceEquals(this.dateCreatedField, value) != true))
                {
                    this.dateCreatedField = value;
                    this.RaisePropertyChanged("dateCreated");
                }
            }
        }
        
        [DataMember()]
        public string excpType
        {
            get
            {
                return this.excpTypeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.excpTypeField, value) != true))
                {
                    this.excpTypeField = value;
                    this.RaisePropertyChanged("excpType");
                }
            }
        }
        
        [DataMember()]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                if ((object.ReferenceEquals(this.idField, value) != true))
                {
                    this.idField = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }
        
        [DataMember()]
        public string merchantNumber
        {
            get
            {
                return this.merchantNumberField;
            }
            set
            {
                if ((object.ReferenceEquals(this.merchantNumberField, value) != true))
                {
                    this.merchantNumberField = value;
                    this.RaisePropertyChanged("merchantNumber");
                }
            }
        }
        
        [DataMember()]
        public string purchaseDate
        {
            get
            {
                return this.purchaseDateField;
            }
            set
            {
                if ((object.ReferenceEquals(this.purchaseDateField, value) != true))
                {
                    this.purchaseDateField = value;
                    this.RaisePropertyChanged("purchaseDate");
                }
            }
        }
        
        [DataMember()]
        public string rcvDate
        {
            get
            {
                return this.rcvDateField;
            }
            set
            {
                if ((object.ReferenceEquals(this.rcvDateField, value) != true))
                {
                    this.rcvDateField = value;
                    this.RaisePropertyChanged("rcvDate");
                }
            }
        }
        
        [DataMember()]
        public string reasonCode
        {
            get
            {
                return this.reasonCodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.reasonCodeField, value) != true))
                {
                    this.reasonCodeField = value;
                    this.RaisePropertyChanged("reasonCode");
                }
            }
        }
        
        [DataMember()]
        public string reasonDesc
        {
            get
            {
                return this.reasonDescField;
            }
            set
            {
                if ((object.ReferenceEquals(this.reasonDescField, value) != true))
                {
                    this.reasonDescField = value;
                    this.RaisePropertyChanged("reasonDesc");
                }
            }
        }
        
        [DataMember()]
        public string referenceNumber
        {
            get
            {
                return this.referenceNumberField;
            }
            set
            {
                if ((object.ReferenceEquals(this.referenceNumberField, value) != true))
                {
                    this.referenceNumberField = value;
                    this.RaisePropertyChanged("referenceNumber");
                }
            }
        }
        
        [DataMember()]
        public string resolutionCode
        {
            get
            {
                return this.resolutionCodeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.resolutionCodeField, value) != true))
                {
                    this.resolutionCodeField = value;
                    this.RaisePropertyChanged("resolutionCode");
                }
            }
        }
        
        [DataMember()]
        public string resolutionDesc
        {
            get
            {
                return this.resolutionDescField;
            }
            set
            {
                if ((object.ReferenceEquals(this.resolutionDescField, value) != true))
                {
                    this.resolutionDescField = value;
                    this.RaisePropertyChanged("resolutionDesc");
                }
            }
        }
        
        [DataMember()]
        public string retailerId
        {
            get
            {
                return this.retailerIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.retailerIdField, value) != true))
                {
                    this.retailerIdField = value;
                    this.RaisePropertyChanged("retailerId");
                }
            }
        }
        
        [DataMember()]
        public string srcAmount
        {
            get
            {
                return this.srcAmountField;
            }
            set
            {
                if ((object.ReferenceEquals(this.srcAmountField, value) != true))
                {
                    this.srcAmountField = value;
                    this.RaisePropertyChanged("srcAmount");
                }
            }
        }
        
        [DataMember()]
        public string transType
        {
            get
            {
                return this.transTypeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.transTypeField, value) != true))
                {
                    this.transTypeField = value;
                    this.RaisePropertyChanged("transType");
                }
            }
        }
        
        [DataMember()]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.typeField, value) != true))
                {
                    this.typeField = value;
                    this.RaisePropertyChanged("type");
                }
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Batch summary result data.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    public class QueryBatchSummaryResultData : object, IExtensibleDataObject, INotifyPropertyChanged
    {
        
        [NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [OptionalField()]
        private QueryBatchSummaryInfo[] batchesField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [DataMember()]
        public QueryBatchSummaryInfo[] batches
        {
            get
            {
                return this.batchesField;
            }
            set
            {
                if ((this.batchesField != value))
                {
                    this.batchesField = value;
                    this.RaisePropertyChanged("batches");
                }
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    //
    // Class containing batch summary information.
    //
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    public class QueryBatchSummaryInfo : object, IExtensibleDataObject, INotifyPropertyChanged
    {
        
        [NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [OptionalField()]
        private System.Nullable<System.DateTime> batchDateField;

        [OptionalField()]
        private System.Nullable<decimal> batchNetAmountField;

        [OptionalField()]
        private string batchNumberField;

        [OptionalField()]
        private string batchResponseField;

        [OptionalField()]
        private System.Nullable<decimal> creditAmountField;

        [OptionalField()]
        private System.Nullable<int> creditCountField;

        [OptionalField()]
        private System.Nullable<decimal> gatewayCreditAmountField;

        [OptionalField()]
        private System.Nullable<int> gatewayCreditCountField;

        [OptionalField()]
        private System.Nullable<decimal> gatewaySettledAmountField;

        [OptionalField()]
        private System.Nullable<int> gatewaySettledCountField;

        [OptionalField()]
        private System.Nullable<decimal> settledAmountField;

        [OptionalField()]
        private System.Nullable<int> settledCountField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<System.DateTime> batchDate
        {
            get
            {
                return this.batchDateField;
            }
            set
            {
                if ((this.batchDateField.Equals(value) != true))
                {
                    this.batchDateField = value;
                    this.RaisePropertyChanged("batchDate");
                }
            }
        }
        
        [DataMember()]
        public System.Nullable<decimal> batchNetAmount
        {
            get
            {
                return this.batchNetAmountField;
            }
            set
            {
                if ((this.batchNetAmountField.Equals(value) != true))
                {
                    this.batchNetAmountField = value;
                    this.RaisePropertyChanged("batchNetAmount");
                }
            }
        }
        
        [DataMember()]
        public string batchNumber
        {
            get
            {
                return this.batchNumberField;
            }
            set
            {
                if ((object.ReferenceEquals(this.batchNumberField, value) != true))
                {
                    this.batchNumberField = value;
                    this.RaisePropertyChanged("batchNumber");
                }
            }
        }
        
        [DataMember()]
        public string batchResponse
        {
            get
            {
                return this.batchResponseField;
            }
            set
            {
                if ((object.ReferenceEquals(this.batchResponseField, value) != true))
                {
                    this.batchResponseField = value;
                    this.RaisePropertyChanged("batchResponse");
                }
            }
        }
        
        [DataMember()]
        public System.Nullable<decimal> creditAmount
        {
            get
            {
                return this.creditAmountField;
            }
            set
            {
                if ((this.creditAmountField.Equals(value) != true))
                {
                    this.creditAmountField = value;
                    this.RaisePropertyChanged("creditAmount");
                }
            }
        }
        
        [DataMember()]
        public System.Nullable<int> creditCount
        {
            get
            {
                return this.creditCountField;
            }
            set
            {
                if ((this.creditCountField.Equals(value) != true))
                {
                    this.creditCountField = value;
                    this.RaisePropertyChanged("creditCount");
                }
            }
        }
        
        [DataMember()]
        public System.Nullable<decimal> gatewayCreditAmount
        {
            get
            {
                return this.gatewayCreditAmountField;
            }
            set
            {
                if ((this.gatewayCreditAmountField.Equals(value) != true))
                {
                    this.gatewayCreditAmountField = value;
                    this.RaisePropertyChanged("gatewayCreditAmount");
                }
            }
        }
        
        [DataMember()]
        public System.Nullable<int> gatewayCreditCount
        {
            get
            {
                return this.gatewayCreditCountField;
            }
            set
            {
                if ((this.gatewayCreditCountField.Equals(value) != true))
                {
                    this.gatewayCreditCountField = value;
                    this.RaisePropertyChanged("gatewayCreditCount");
                }
            }
        }
        
        [DataMember()]
        public System.Nullable<decimal> gatewaySettledAmount
        {
            get
            {
                return this.gatewaySettledAmountField;
            }
            set
            {
                if ((this.gatewaySettledAmountField.Equals(value) != true))
                {
                    this.gatewaySettledAmountField = value;
                    this.RaisePropertyChanged("gatewaySettledAmount");
                }
            }
        }
        
        [DataMember()]
        public System.Nullable<int> gatewaySettledCount
        {
            get
            {
                return this.gatewaySettledCountField;
            }
            set
            {
                if ((this.gatewaySettledCountField.Equals(value) != true))
                {
                    this.gatewaySettledCountField = value;
                    this.RaisePropertyChanged("gatewaySettledCount");
                }
            }
        }
        
        [DataMember()]
        public System.Nullable<decimal> settledAmount
        {
            get
            {
                return this.settledAmountField;
            }
            set
            {
                if ((this.settledAmountField.Equals(value) != true))
                {
                    this.settledAmountField = value;
                    this.RaisePropertyChanged("settledAmount");
                }
            }
        }
        
        [DataMember()]
        public System.Nullable<int> settledCount
        {
            get
            {
                return this.settledCountField;
            }
            set
            {
                if ((this.settledCountField.Equals(value) != true))
                {
                    this.settledCountField = value;
                    this.RaisePropertyChanged("settledCount");
                }
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    
    //
    // Class containing the input for a credit card cryptogram request.
    //
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    public class CryptogramForCreditCardInput : object, IExtensibleDataObject, INotifyPropertyChanged
    {
        
        [NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [OptionalField()]
        private string cVVField;
        
        private string cardExpMonthField;
        
        private string cardExpYearField;
        
        private string cardNumberField;

        [OptionalField()]
        private string firstNameField;
        
        private string ipAddressField;

        [OptionalField()]
        private string lastNameField;
        
        private string processorIdField;
        
        private string transactionTypeField;
        
        private string transcenterIdField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [DataMember()]
        public string cVV
        {
            get
            {
                return this.cVVField;
            }
            set
            {
                if ((object.ReferenceEquals(this.cVVField, value) != true))
                {
                    this.cVVField = value;
                    this.RaisePropertyChanged("cVV");
                }
            }
        }
        
        [DataMember(IsRequired=true)]
        public string cardExpMonth
        {
            get
            {
                return this.cardExpMonthField;
            }
            set
            {
                if ((object.ReferenceEquals(this.cardExpMonthField, value) != true))
                {
                    this.cardExpMonthField = value;
                    this.RaisePropertyChanged("cardExpMonth");
                }
            }
        }
        
        [DataMember(IsRequired=true)]
        public string cardExpYear
        {
            get
            {
                return this.cardExpYearField;
            }
            set
            {
                if ((object.ReferenceEquals(this.cardExpYearField, value) != true))
                {
                    this.cardExpYearField = value;
                    this.RaisePropertyChanged("cardExpYear");
                }
            }
        }
        
        [DataMember(IsRequired=true)]
        public string cardNumber
        {
            get
            {
                return this.cardNumberField;
            }
            set
            {
                if ((object.ReferenceEquals(this.cardNumberField, value) != true))
                {
                    this.cardNumberField = value;
                    this.RaisePropertyChanged("cardNumber");
                }
            }
        }
        
        [DataMember()]
        public string firstName
        {
            get
            {
                return this.firstNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.firstNameField, value) != true))
                {
                    this.firstNameField = value;
                    this.RaisePropertyChanged("firstName");
                }
            }
        }
        
        [DataMember(IsRequired=true)]
        public string ipAddress
        {
            get
            {
                return this.ipAddressField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ipAddressField, value) != true))
                {
                    this.ipAddressField = value;
                    this.RaisePropertyChanged("ipAddress");
                }
            }
        }
        
        [DataMember()]
        public string lastName
        {
            get
            {
                return this.lastNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.lastNameField, value) != true))
                {
                    this.lastNameField = value;
                    this.RaisePropertyChanged("lastName");
                }
            }
        }
        
        [DataMember(IsRequired=true)]
        public string processorId
        {
            get
            {
                return this.processorIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.processorIdField, value) != true))
                {
                    this.processorIdField = value;
                    this.RaisePropertyChanged("processorId");
                }
            }
        }
        
        [DataMember(IsRequired=true)]
        public string transactionType
        {
            get
            {
                return this.transactionTypeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.transactionTypeField, value) != true))
                {
                    this.transactionTypeField = value;
                    this.RaisePropertyChanged("transactionType");
                }
            }
        }
        
        [DataMember(IsRequired=true)]
        public string transcenterId
        {
            get
            {
                return this.transcenterIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.transcenterIdField, value) != true))
                {
                    this.transcenterIdField = value;
                    this.RaisePropertyChanged("transcenterId");
                }
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
