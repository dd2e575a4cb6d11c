namespace Velsatro.Financial.Processing.FirstAmericanService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CCChargebackResultData", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public class CCChargebackResultData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string acqRefNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string approvalCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cardNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string caseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string chrevindField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dateCreatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string excpTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string merchantNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string purchaseDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string rcvDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reasonCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reasonDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string referenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string resolutionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string resolutionDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string retailerIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string srcAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string transTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string typeField;
        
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
        public string acqRefNum {
            get {
                return this.acqRefNumField;
            }
            set {
                if ((object.ReferenceEquals(this.acqRefNumField, value) != true)) {
                    this.acqRefNumField = value;
                    this.RaisePropertyChanged("acqRefNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string approvalCode {
            get {
                return this.approvalCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.approvalCodeField, value) != true)) {
                    this.approvalCodeField = value;
                    this.RaisePropertyChanged("approvalCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cardNo {
            get {
                return this.cardNoField;
            }
            set {
                if ((object.ReferenceEquals(this.cardNoField, value) != true)) {
                    this.cardNoField = value;
                    this.RaisePropertyChanged("cardNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string caseNumber {
            get {
                return this.caseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.caseNumberField, value) != true)) {
                    this.caseNumberField = value;
                    this.RaisePropertyChanged("caseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string chrevind {
            get {
                return this.chrevindField;
            }
            set {
                if ((object.ReferenceEquals(this.chrevindField, value) != true)) {
                    this.chrevindField = value;
                    this.RaisePropertyChanged("chrevind");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string dateCreated {
            get {
                return this.dateCreatedField;
            }
            set {
                if ((object.ReferenceEquals(this.dateCreatedField, value) != true)) {
                    this.dateCreatedField = value;
                    this.RaisePropertyChanged("dateCreated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string excpType {
            get {
                return this.excpTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.excpTypeField, value) != true)) {
                    this.excpTypeField = value;
                    this.RaisePropertyChanged("excpType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                if ((object.ReferenceEquals(this.idField, value) != true)) {
                    this.idField = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string merchantNumber {
            get {
                return this.merchantNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.merchantNumberField, value) != true)) {
                    this.merchantNumberField = value;
                    this.RaisePropertyChanged("merchantNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string purchaseDate {
            get {
                return this.purchaseDateField;
            }
            set {
                if ((object.ReferenceEquals(this.purchaseDateField, value) != true)) {
                    this.purchaseDateField = value;
                    this.RaisePropertyChanged("purchaseDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string rcvDate {
            get {
                return this.rcvDateField;
            }
            set {
                if ((object.ReferenceEquals(this.rcvDateField, value) != true)) {
                    this.rcvDateField = value;
                    this.RaisePropertyChanged("rcvDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string reasonCode {
            get {
                return this.reasonCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.reasonCodeField, value) != true)) {
                    this.reasonCodeField = value;
                    this.RaisePropertyChanged("reasonCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string reasonDesc {
            get {
                return this.reasonDescField;
            }
            set {
                if ((object.ReferenceEquals(this.reasonDescField, value) != true)) {
                    this.reasonDescField = value;
                    this.RaisePropertyChanged("reasonDesc");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string resolutionCode {
            get {
                return this.resolutionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.resolutionCodeField, value) != true)) {
                    this.resolutionCodeField = value;
                    this.RaisePropertyChanged("resolutionCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string resolutionDesc {
            get {
                return this.resolutionDescField;
            }
            set {
                if ((object.ReferenceEquals(this.resolutionDescField, value) != true)) {
                    this.resolutionDescField = value;
                    this.RaisePropertyChanged("resolutionDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string retailerId {
            get {
                return this.retailerIdField;
            }
            set {
                if ((object.ReferenceEquals(this.retailerIdField, value) != true)) {
                    this.retailerIdField = value;
                    this.RaisePropertyChanged("retailerId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string srcAmount {
            get {
                return this.srcAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.srcAmountField, value) != true)) {
                    this.srcAmountField = value;
                    this.RaisePropertyChanged("srcAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string transType {
            get {
                return this.transTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.transTypeField, value) != true)) {
                    this.transTypeField = value;
                    this.RaisePropertyChanged("transType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                if ((object.ReferenceEquals(this.typeField, value) != true)) {
                    this.typeField = value;
                    this.RaisePropertyChanged("type");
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
