namespace Velsatro.Financial.Processing.FirstAmericanService {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreditAloneInputUsingVault", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class CreditAloneInputUsingVault : GatewayInput {
        
        private System.Nullable<bool> autoGenerateorderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cVVField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string closeDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string customerRefNoField;
        
        private string orderIdField;
        
        private System.Nullable<bool> orderIdIsUniqueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ownerCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ownerCountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ownerEmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ownerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ownerPhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ownerStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ownerStreetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ownerStreet2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ownerZipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string processingFeeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool purchaseCardField;
        
        private string recurringField;
        
        private string transactionAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vaultIdField;
        
        private string vaultKeyField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<bool> autoGenerateorderId {
            get {
                return this.autoGenerateorderIdField;
            }
            set {
                if ((this.autoGenerateorderIdField.Equals(value) != true)) {
                    this.autoGenerateorderIdField = value;
                    this.RaisePropertyChanged("autoGenerateorderId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cVV {
            get {
                return this.cVVField;
            }
            set {
                if ((object.ReferenceEquals(this.cVVField, value) != true)) {
                    this.cVVField = value;
                    this.RaisePropertyChanged("cVV");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string customerRefNo {
            get {
                return this.customerRefNoField;
            }
            set {
                if ((object.ReferenceEquals(this.customerRefNoField, value) != true)) {
                    this.customerRefNoField = value;
                    this.RaisePropertyChanged("customerRefNo");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<bool> orderIdIsUnique {
            get {
                return this.orderIdIsUniqueField;
            }
            set {
                if ((this.orderIdIsUniqueField.Equals(value) != true)) {
                    this.orderIdIsUniqueField = value;
                    this.RaisePropertyChanged("orderIdIsUnique");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ownerCity {
            get {
                return this.ownerCityField;
            }
            set {
                if ((object.ReferenceEquals(this.ownerCityField, value) != true)) {
                    this.ownerCityField = value;
                    this.RaisePropertyChanged("ownerCity");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ownerCountry {
            get {
                return this.ownerCountryField;
            }
            set {
                if ((object.ReferenceEquals(this.ownerCountryField, value) != true)) {
                    this.ownerCountryField = value;
                    this.RaisePropertyChanged("ownerCountry");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ownerEmail {
            get {
                return this.ownerEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.ownerEmailField, value) != true)) {
                    this.ownerEmailField = value;
                    this.RaisePropertyChanged("ownerEmail");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ownerName {
            get {
                return this.ownerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ownerNameField, value) != true)) {
                    this.ownerNameField = value;
                    this.RaisePropertyChanged("ownerName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ownerPhone {
            get {
                return this.ownerPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.ownerPhoneField, value) != true)) {
                    this.ownerPhoneField = value;
                    this.RaisePropertyChanged("ownerPhone");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ownerState {
            get {
                return this.ownerStateField;
            }
            set {
                if ((object.ReferenceEquals(this.ownerStateField, value) != true)) {
                    this.ownerStateField = value;
                    this.RaisePropertyChanged("ownerState");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ownerStreet {
            get {
                return this.ownerStreetField;
            }
            set {
                if ((object.ReferenceEquals(this.ownerStreetField, value) != true)) {
                    this.ownerStreetField = value;
                    this.RaisePropertyChanged("ownerStreet");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ownerStreet2 {
            get {
                return this.ownerStreet2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ownerStreet2Field, value) != true)) {
                    this.ownerStreet2Field = value;
                    this.RaisePropertyChanged("ownerStreet2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ownerZip {
            get {
                return this.ownerZipField;
            }
            set {
                if ((object.ReferenceEquals(this.ownerZipField, value) != true)) {
                    this.ownerZipField = value;
                    this.RaisePropertyChanged("ownerZip");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string processingFee {
            get {
                return this.processingFeeField;
            }
            set {
                if ((object.ReferenceEquals(this.processingFeeField, value) != true)) {
                    this.processingFeeField = value;
                    this.RaisePropertyChanged("processingFee");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool purchaseCard {
            get {
                return this.purchaseCardField;
            }
            set {
                if ((this.purchaseCardField.Equals(value) != true)) {
                    this.purchaseCardField = value;
                    this.RaisePropertyChanged("purchaseCard");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string recurring {
            get {
                return this.recurringField;
            }
            set {
                if ((object.ReferenceEquals(this.recurringField, value) != true)) {
                    this.recurringField = value;
                    this.RaisePropertyChanged("recurring");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string transactionAmount {
            get {
                return this.transactionAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.transactionAmountField, value) != true)) {
                    this.transactionAmountField = value;
                    this.RaisePropertyChanged("transactionAmount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string vaultId {
            get {
                return this.vaultIdField;
            }
            set {
                if ((object.ReferenceEquals(this.vaultIdField, value) != true)) {
                    this.vaultIdField = value;
                    this.RaisePropertyChanged("vaultId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string vaultKey {
            get {
                return this.vaultKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.vaultKeyField, value) != true)) {
                    this.vaultKeyField = value;
                    this.RaisePropertyChanged("vaultKey");
                }
            }
        }
    }
}
