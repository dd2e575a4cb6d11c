namespace Velsatro.Financial.Processing.FirstAmericanService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaleInputUsingVault", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class SaleInputUsingVault : GatewayInput {
        private System.Nullable<bool> autoGenerateorderIdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string cVVField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string closeDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string customerRefNoField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Level3Item[] level3ItemsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool localTaxFlagField;
        
        private string orderIdField;
        
        private System.Nullable<bool> orderIdIsUniqueField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Collections.Generic.Dictionary<object, object> otherFieldsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ownerCityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ownerCountryField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ownerEmailField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ownerNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ownerPhoneField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ownerStateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ownerStreetField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ownerStreet2Field;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ownerZipField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<bool> preventPartialField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string processingFeeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool purchaseCardField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string recurringField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> recurringEndDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> recurringStartDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string shippingZipField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string taxAmountField;
        
        private string transactionAmountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string vaultIdField;
        
        private string vaultKeyField;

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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Level3Item[] level3Items {
            get {
                return this.level3ItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.level3ItemsField, value) != true)) {
                    this.level3ItemsField = value;
                    this.RaisePropertyChanged("level3Items");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool localTaxFlag {
            get {
                return this.localTaxFlagField;
            }
            set {
                if ((this.localTaxFlagField.Equals(value) != true)) {
                    this.localTaxFlagField = value;
                    this.RaisePropertyChanged("localTaxFlag");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> preventPartial {
            get {
                return this.preventPartialField;
            }
            set {
                if ((this.preventPartialField.Equals(value) != true)) {
                    this.preventPartialField = value;
                    this.RaisePropertyChanged("preventPartial");
                }
            }
        }
        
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
        public string shippingZip {
            get {
                return this.shippingZipField;
            }
            set {
                if ((object.ReferenceEquals(this.shippingZipField, value) != true)) {
                    this.shippingZipField = value;
                    this.RaisePropertyChanged("shippingZip");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string taxAmount {
            get {
                return this.taxAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.taxAmountField, value) != true)) {
                    this.taxAmountField = value;
                    this.RaisePropertyChanged("taxAmount");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RecurringUpdateInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class RecurringUpdateInput : GatewayInput {
        [System.Runtime.Serialization.OptionalField()]
        private string abaField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string cardExpMonthField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string cardExpYearField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ddaField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ownerEmailField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ownerPhoneField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ownerZipField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string recurringField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string recurringAmountField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string recurringEndDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string recurringStartDateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string recurringTypeField;
        
        private string referenceNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string sendInvoiceField;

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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cardExpMonth {
            get {
                return this.cardExpMonthField;
            }
            set {
                if ((object.ReferenceEquals(this.cardExpMonthField, value) != true)) {
                    this.cardExpMonthField = value;
                    this.RaisePropertyChanged("cardExpMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cardExpYear {
            get {
                return this.cardExpYearField;
            }
            set {
                if ((object.ReferenceEquals(this.cardExpYearField, value) != true)) {
                    this.cardExpYearField = value;
                    this.RaisePropertyChanged("cardExpYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        public string recurringAmount {
            get {
                return this.recurringAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.recurringAmountField, value) != true)) {
                    this.recurringAmountField = value;
                    this.RaisePropertyChanged("recurringAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string recurringEndDate {
            get {
                return this.recurringEndDateField;
            }
            set {
                if ((object.ReferenceEquals(this.recurringEndDateField, value) != true)) {
                    this.recurringEndDateField = value;
                    this.RaisePropertyChanged("recurringEndDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string recurringStartDate {
            get {
                return this.recurringStartDateField;
            }
            set {
                if ((object.ReferenceEquals(this.recurringStartDateField, value) != true)) {
                    this.recurringStartDateField = value;
                    this.RaisePropertyChanged("recurringStartDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string recurringType {
            get {
                return this.recurringTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.recurringTypeField, value) != true)) {
                    this.recurringTypeField = value;
                    this.RaisePropertyChanged("recurringType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        public string sendInvoice {
            get {
                return this.sendInvoiceField;
            }
            set {
                if ((object.ReferenceEquals(this.sendInvoiceField, value) != true)) {
                    this.sendInvoiceField = value;
                    this.RaisePropertyChanged("sendInvoice");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TokenForCreditCardInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class TokenForCreditCardInput : GatewayInput {
        [System.Runtime.Serialization.OptionalField()]
        private string cVVField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string cardExpMonthField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string cardExpYearField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string cardNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string creditCardCryptogramField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ksnField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string magDataField;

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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cardExpMonth {
            get {
                return this.cardExpMonthField;
            }
            set {
                if ((object.ReferenceEquals(this.cardExpMonthField, value) != true)) {
                    this.cardExpMonthField = value;
                    this.RaisePropertyChanged("cardExpMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cardExpYear {
            get {
                return this.cardExpYearField;
            }
            set {
                if ((object.ReferenceEquals(this.cardExpYearField, value) != true)) {
                    this.cardExpYearField = value;
                    this.RaisePropertyChanged("cardExpYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cardNumber {
            get {
                return this.cardNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.cardNumberField, value) != true)) {
                    this.cardNumberField = value;
                    this.RaisePropertyChanged("cardNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string creditCardCryptogram {
            get {
                return this.creditCardCryptogramField;
            }
            set {
                if ((object.ReferenceEquals(this.creditCardCryptogramField, value) != true)) {
                    this.creditCardCryptogramField = value;
                    this.RaisePropertyChanged("creditCardCryptogram");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ksn {
            get {
                return this.ksnField;
            }
            set {
                if ((object.ReferenceEquals(this.ksnField, value) != true)) {
                    this.ksnField = value;
                    this.RaisePropertyChanged("ksn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string magData {
            get {
                return this.magDataField;
            }
            set {
                if ((object.ReferenceEquals(this.magDataField, value) != true)) {
                    this.magDataField = value;
                    this.RaisePropertyChanged("magData");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CCChargebackInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class CCChargebackInput : GatewayInput {
        private string endDateField;
        
        private string startDateField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultCreateContainerInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class VaultCreateContainerInput : GatewayInput {
        private string vaultKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string vaultPrimaryContactEmailField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string vaultPrimaryContactNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string vaultPrimaryContactPhoneField;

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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string vaultPrimaryContactEmail {
            get {
                return this.vaultPrimaryContactEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.vaultPrimaryContactEmailField, value) != true)) {
                    this.vaultPrimaryContactEmailField = value;
                    this.RaisePropertyChanged("vaultPrimaryContactEmail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string vaultPrimaryContactName {
            get {
                return this.vaultPrimaryContactNameField;
            }
            set {
                if ((object.ReferenceEquals(this.vaultPrimaryContactNameField, value) != true)) {
                    this.vaultPrimaryContactNameField = value;
                    this.RaisePropertyChanged("vaultPrimaryContactName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string vaultPrimaryContactPhone {
            get {
                return this.vaultPrimaryContactPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.vaultPrimaryContactPhoneField, value) != true)) {
                    this.vaultPrimaryContactPhoneField = value;
                    this.RaisePropertyChanged("vaultPrimaryContactPhone");
                }
            }
        }
    }
}
