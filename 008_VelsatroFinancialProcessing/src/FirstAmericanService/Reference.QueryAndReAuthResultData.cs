#pragma warning disable 1591

namespace Velsatro.Financial.Processing.FirstAmericanService {
    /// <summary>
    /// Query result specific to transactions.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryResultDataOrderInfo", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class QueryResultDataOrderInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal amountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string authCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string authResponseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string avsResponseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string batchNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cimRefNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string closeDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string closeTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cvv2ResponseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal gratuityAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string isPartialField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string isSuccessfulField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string orderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> originalAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string partialIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool settledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> tipAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime transDateAndTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string transactionDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string transactionTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string transactionTypeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal amount {
            get {
                return this.amountField;
            }
            set {
                if ((this.amountField.Equals(value) != true)) {
                    this.amountField = value;
                    this.RaisePropertyChanged("amount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string authCode {
            get {
                return this.authCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.authCodeField, value) != true)) {
                    this.authCodeField = value;
                    this.RaisePropertyChanged("authCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string authResponse {
            get {
                return this.authResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.authResponseField, value) != true)) {
                    this.authResponseField = value;
                    this.RaisePropertyChanged("authResponse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string avsResponse {
            get {
                return this.avsResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.avsResponseField, value) != true)) {
                    this.avsResponseField = value;
                    this.RaisePropertyChanged("avsResponse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string batchNumber {
            get {
                return this.batchNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.batchNumberField, value) != true)) {
                    this.batchNumberField = value;
                    this.RaisePropertyChanged("batchNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cimRefNumber {
            get {
                return this.cimRefNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.cimRefNumberField, value) != true)) {
                    this.cimRefNumberField = value;
                    this.RaisePropertyChanged("cimRefNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string closeDate {
            get {
                return this.closeDateField;
            }
            set {
                if ((object.ReferenceEquals(this.closeDateField, value) != true)) {
                    this.closeDateField = value;
                    this.RaisePropertyChanged("closeDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string closeTime {
            get {
                return this.closeTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.closeTimeField, value) != true)) {
                    this.closeTimeField = value;
                    this.RaisePropertyChanged("closeTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cvv2Response {
            get {
                return this.cvv2ResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.cvv2ResponseField, value) != true)) {
                    this.cvv2ResponseField = value;
                    this.RaisePropertyChanged("cvv2Response");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal gratuityAmount {
            get {
                return this.gratuityAmountField;
            }
            set {
                if ((this.gratuityAmountField.Equals(value) != true)) {
                    this.gratuityAmountField = value;
                    this.RaisePropertyChanged("gratuityAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string isPartial {
            get {
                return this.isPartialField;
            }
            set {
                if ((object.ReferenceEquals(this.isPartialField, value) != true)) {
                    this.isPartialField = value;
                    this.RaisePropertyChanged("isPartial");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string isSuccessful {
            get {
                return this.isSuccessfulField;
            }
            set {
                if ((object.ReferenceEquals(this.isSuccessfulField, value) != true)) {
                    this.isSuccessfulField = value;
                    this.RaisePropertyChanged("isSuccessful");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string orderId {
            get {
                return this.orderIdField;
            }
            set {
                if ((object.ReferenceEquals(this.orderIdField, value) != true)) {
                    this.orderIdField = value;
                    this.RaisePropertyChanged("orderId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> originalAmount {
            get {
                return this.originalAmountField;
            }
            set {
                if ((this.originalAmountField.Equals(value) != true)) {
                    this.originalAmountField = value;
                    this.RaisePropertyChanged("originalAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string partialId {
            get {
                return this.partialIdField;
            }
            set {
                if ((object.ReferenceEquals(this.partialIdField, value) != true)) {
                    this.partialIdField = value;
                    this.RaisePropertyChanged("partialId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool settled {
            get {
                return this.settledField;
            }
            set {
                if ((this.settledField.Equals(value) != true)) {
                    this.settledField = value;
                    this.RaisePropertyChanged("settled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> tipAmount {
            get {
                return this.tipAmountField;
            }
            set {
                if ((this.tipAmountField.Equals(value) != true)) {
                    this.tipAmountField = value;
                    this.RaisePropertyChanged("tipAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime transDateAndTime {
            get {
                return this.transDateAndTimeField;
            }
            set {
                if ((this.transDateAndTimeField.Equals(value) != true)) {
                    this.transDateAndTimeField = value;
                    this.RaisePropertyChanged("transDateAndTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string transactionDate {
            get {
                return this.transactionDateField;
            }
            set {
                if ((object.ReferenceEquals(this.transactionDateField, value) != true)) {
                    this.transactionDateField = value;
                    this.RaisePropertyChanged("transactionDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string transactionTime {
            get {
                return this.transactionTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.transactionTimeField, value) != true)) {
                    this.transactionTimeField = value;
                    this.RaisePropertyChanged("transactionTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string transactionType {
            get {
                return this.transactionTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.transactionTypeField, value) != true)) {
                    this.transactionTypeField = value;
                    this.RaisePropertyChanged("transactionType");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Query result specific to recurring transactions.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryResultDataRecurringInfo", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class QueryResultDataRecurringInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string endDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isRecurringChildField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isRecurringParentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal parentAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string parentOrderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> parentReferenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string startDateField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string endDate {
            get {
                return this.endDateField;
            }
            set {
                if ((object.ReferenceEquals(this.endDateField, value) != true)) {
                    this.endDateField = value;
                    this.RaisePropertyChanged("endDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isRecurringChild {
            get {
                return this.isRecurringChildField;
            }
            set {
                if ((this.isRecurringChildField.Equals(value) != true)) {
                    this.isRecurringChildField = value;
                    this.RaisePropertyChanged("isRecurringChild");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isRecurringParent {
            get {
                return this.isRecurringParentField;
            }
            set {
                if ((this.isRecurringParentField.Equals(value) != true)) {
                    this.isRecurringParentField = value;
                    this.RaisePropertyChanged("isRecurringParent");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal parentAmount {
            get {
                return this.parentAmountField;
            }
            set {
                if ((this.parentAmountField.Equals(value) != true)) {
                    this.parentAmountField = value;
                    this.RaisePropertyChanged("parentAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string parentOrderId {
            get {
                return this.parentOrderIdField;
            }
            set {
                if ((object.ReferenceEquals(this.parentOrderIdField, value) != true)) {
                    this.parentOrderIdField = value;
                    this.RaisePropertyChanged("parentOrderId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> parentReferenceNumber {
            get {
                return this.parentReferenceNumberField;
            }
            set {
                if ((this.parentReferenceNumberField.Equals(value) != true)) {
                    this.parentReferenceNumberField = value;
                    this.RaisePropertyChanged("parentReferenceNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string startDate {
            get {
                return this.startDateField;
            }
            set {
                if ((object.ReferenceEquals(this.startDateField, value) != true)) {
                    this.startDateField = value;
                    this.RaisePropertyChanged("startDate");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Reauthorize Sale Result
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReAuthResultData", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class ReAuthResultData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string authCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string authResponseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string referenceNumberField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string authCode {
            get {
                return this.authCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.authCodeField, value) != true)) {
                    this.authCodeField = value;
                    this.RaisePropertyChanged("authCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string authResponse {
            get {
                return this.authResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.authResponseField, value) != true)) {
                    this.authResponseField = value;
                    this.RaisePropertyChanged("authResponse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string referenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.referenceNumberField, value) != true)) {
                    this.referenceNumberField = value;
                    this.RaisePropertyChanged("referenceNumber");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
