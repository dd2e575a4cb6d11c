namespace Velsatro.Financial.Processing.FirstAmericanService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaleInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public class SaleInput : GatewayInput {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string authCodeField;
        
        private System.Nullable<bool> autoGenerateorderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cVVField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cardExpMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cardExpYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cardNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cardTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string closeDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> contactlessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string creditCardCryptogramField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string creditCardTokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string customerRefNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string encryptionBlockTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string industryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ksnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Velsatro.Financial.Processing.FirstAmericanService.Level3Item[] level3ItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool localTaxFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string magDataField;
        
        private string orderIdField;
        
        private System.Nullable<bool> orderIdIsUniqueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<object, object> otherFieldsField;
        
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
        private string partialOrderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> preventPartialField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string processingFeeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool purchaseCardField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string recurringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> recurringEndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> recurringStartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string shippingZipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string signaturePngImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string taxAmountField;
        
        private string transactionAmountField;
        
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
        public string cardType {
            get {
                return this.cardTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.cardTypeField, value) != true)) {
                    this.cardTypeField = value;
                    this.RaisePropertyChanged("cardType");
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
        public System.Nullable<bool> contactless {
            get {
                return this.contactlessField;
            }
            set {
                if ((this.contactlessField.Equals(value) != true)) {
                    this.contactlessField = value;
                    this.RaisePropertyChanged("contactless");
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
        public string creditCardToken {
            get {
                return this.creditCardTokenField;
            }
            set {
                if ((object.ReferenceEquals(this.creditCardTokenField, value) != true)) {
                    this.creditCardTokenField = value;
                    this.RaisePropertyChanged("creditCardToken");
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
        public string encryptionBlockType {
            get {
                return this.encryptionBlockTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.encryptionBlockTypeField, value) != true)) {
                    this.encryptionBlockTypeField = value;
                    this.RaisePropertyChanged("encryptionBlockType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string industry {
            get {
                return this.industryField;
            }
            set {
                if ((object.ReferenceEquals(this.industryField, value) != true)) {
                    this.industryField = value;
                    this.RaisePropertyChanged("industry");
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
        public Velsatro.Financial.Processing.FirstAmericanService.Level3Item[] level3Items {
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
        public string partialOrderId {
            get {
                return this.partialOrderIdField;
            }
            set {
                if ((object.ReferenceEquals(this.partialOrderIdField, value) != true)) {
                    this.partialOrderIdField = value;
                    this.RaisePropertyChanged("partialOrderId");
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
        public string signaturePngImage {
            get {
                return this.signaturePngImageField;
            }
            set {
                if ((object.ReferenceEquals(this.signaturePngImageField, value) != true)) {
                    this.signaturePngImageField = value;
                    this.RaisePropertyChanged("signaturePngImage");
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultCreateAchInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public class VaultCreateAchInput : GatewayInput {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string abaField;
        
        private string accountTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string achCryptogramField;
        
        private string achNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bankNumberField;
        
        private string ddaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool defaultAccountField;
        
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
        private string sortOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string statusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string transitNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userDef1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userDef2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userDef3Field;
        
        private string vaultKeyField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool defaultAccount {
            get {
                return this.defaultAccountField;
            }
            set {
                if ((this.defaultAccountField.Equals(value) != true)) {
                    this.defaultAccountField = value;
                    this.RaisePropertyChanged("defaultAccount");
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
        public string sortOrder {
            get {
                return this.sortOrderField;
            }
            set {
                if ((object.ReferenceEquals(this.sortOrderField, value) != true)) {
                    this.sortOrderField = value;
                    this.RaisePropertyChanged("sortOrder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string status {
            get {
                return this.statusField;
            }
            set {
                if ((object.ReferenceEquals(this.statusField, value) != true)) {
                    this.statusField = value;
                    this.RaisePropertyChanged("status");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string userDef1 {
            get {
                return this.userDef1Field;
            }
            set {
                if ((object.ReferenceEquals(this.userDef1Field, value) != true)) {
                    this.userDef1Field = value;
                    this.RaisePropertyChanged("userDef1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string userDef2 {
            get {
                return this.userDef2Field;
            }
            set {
                if ((object.ReferenceEquals(this.userDef2Field, value) != true)) {
                    this.userDef2Field = value;
                    this.RaisePropertyChanged("userDef2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string userDef3 {
            get {
                return this.userDef3Field;
            }
            set {
                if ((object.ReferenceEquals(this.userDef3Field, value) != true)) {
                    this.userDef3Field = value;
                    this.RaisePropertyChanged("userDef3");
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
}
