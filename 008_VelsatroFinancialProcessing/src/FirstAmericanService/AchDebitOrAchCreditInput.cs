namespace Velsatro.Financial.Processing.FirstAmericanService {
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AchDebitOrAchCreditInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class AchDebitOrAchCreditInput : Velsatro.Financial.Processing.FirstAmericanService.GatewayInput {
        
        [System.Runtime.Serialization.OptionalField()]
        private string abaField;
        
        private string accountTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string achCryptogramField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string achNameField;
        
        private System.Nullable<bool> autoGenerateorderIdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string bankNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string categoryTextField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string closeDateField;
        
        private string ddaField;
        
        private string orderIdField;
        
        private System.Nullable<bool> orderIdIsUniqueField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.Dictionary<object, object> otherFieldsField;
        
        private string ownerCityField;
        
        private string ownerCountryField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ownerEmailField;
        
        private string ownerNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ownerPhoneField;
        
        private string ownerStateField;
        
        private string ownerStreetField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ownerStreet2Field;
        
        private string ownerZipField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string recurringField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> recurringEndDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> recurringStartDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string refNumberField;
        
        private string transactionAmountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string transitNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string aba {
            get {
                return this.abaField;
            }
            set {
                if ((object.ReferenceEquals(this.abaField, value) != true)) {
                    this.abaField = value;
                    this.RaisePropertyChanged("aba");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string accountType {
            get {
                return this.accountTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.accountTypeField, value) != true)) {
                    this.accountTypeField = value;
                    this.RaisePropertyChanged("accountType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string achCryptogram {
            get {
                return this.achCryptogramField;
            }
            set {
                if ((object.ReferenceEquals(this.achCryptogramField, value) != true)) {
                    this.achCryptogramField = value;
                    this.RaisePropertyChanged("achCryptogram");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string achName {
            get {
                return this.achNameField;
            }
            set {
                if ((object.ReferenceEquals(this.achNameField, value) != true)) {
                    this.achNameField = value;
                    this.RaisePropertyChanged("achName");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string bankNumber {
            get {
                return this.bankNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.bankNumberField, value) != true)) {
                    this.bankNumberField = value;
                    this.RaisePropertyChanged("bankNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string categoryText {
            get {
                return this.categoryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.categoryTextField, value) != true)) {
                    this.categoryTextField = value;
                    this.RaisePropertyChanged("categoryText");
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string dda {
            get {
                return this.ddaField;
            }
            set {
                if ((object.ReferenceEquals(this.ddaField, value) != true)) {
                    this.ddaField = value;
                    this.RaisePropertyChanged("dda");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<object, object> otherFields {
            get {
                return this.otherFieldsField;
            }
            set {
                if ((object.ReferenceEquals(this.otherFieldsField, value) != true)) {
                    this.otherFieldsField = value;
                    this.RaisePropertyChanged("otherFields");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> recurringEndDate {
            get {
                return this.recurringEndDateField;
            }
            set {
                if ((this.recurringEndDateField.Equals(value) != true)) {
                    this.recurringEndDateField = value;
                    this.RaisePropertyChanged("recurringEndDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> recurringStartDate {
            get {
                return this.recurringStartDateField;
            }
            set {
                if ((this.recurringStartDateField.Equals(value) != true)) {
                    this.recurringStartDateField = value;
                    this.RaisePropertyChanged("recurringStartDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string refNumber {
            get {
                return this.refNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.refNumberField, value) != true)) {
                    this.refNumberField = value;
                    this.RaisePropertyChanged("refNumber");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string transitNumber {
            get {
                return this.transitNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.transitNumberField, value) != true)) {
                    this.transitNumberField = value;
                    this.RaisePropertyChanged("transitNumber");
                }
            }
        }
    }
}
