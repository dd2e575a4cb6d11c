namespace Velsatro.Financial.Processing.FirstAmericanService {
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultQueryVaultInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class VaultQueryVaultInput : GatewayInput {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryTimeZoneOffsetField;
        
        private string queryVaultKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vaultPrimaryContactEmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vaultPrimaryContactNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vaultPrimaryContactPhoneField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryTimeZoneOffset {
            get {
                return this.queryTimeZoneOffsetField;
            }
            set {
                if ((object.ReferenceEquals(this.queryTimeZoneOffsetField, value) != true)) {
                    this.queryTimeZoneOffsetField = value;
                    this.RaisePropertyChanged("queryTimeZoneOffset");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string queryVaultKey {
            get {
                return this.queryVaultKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.queryVaultKeyField, value) != true)) {
                    this.queryVaultKeyField = value;
                    this.RaisePropertyChanged("queryVaultKey");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AchCreateCategoryInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class AchCreateCategoryInput : GatewayInput {
        
        private string achCategoryTextField;
        
        private string achClassCodeField;
        
        private string achEntryField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string achCategoryText {
            get {
                return this.achCategoryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.achCategoryTextField, value) != true)) {
                    this.achCategoryTextField = value;
                    this.RaisePropertyChanged("achCategoryText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string achClassCode {
            get {
                return this.achClassCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.achClassCodeField, value) != true)) {
                    this.achClassCodeField = value;
                    this.RaisePropertyChanged("achClassCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string achEntry {
            get {
                return this.achEntryField;
            }
            set {
                if ((object.ReferenceEquals(this.achEntryField, value) != true)) {
                    this.achEntryField = value;
                    this.RaisePropertyChanged("achEntry");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AchDeleteCategoryInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class AchDeleteCategoryInput : GatewayInput {
        
        private string achCategoryTextField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string achCategoryText {
            get {
                return this.achCategoryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.achCategoryTextField, value) != true)) {
                    this.achCategoryTextField = value;
                    this.RaisePropertyChanged("achCategoryText");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AchSetupStoreInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class AchSetupStoreInput : GatewayInput {
        
        private string achCompanyNameField;
        
        private System.Nullable<bool> rejectNoticeField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string achCompanyName {
            get {
                return this.achCompanyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.achCompanyNameField, value) != true)) {
                    this.achCompanyNameField = value;
                    this.RaisePropertyChanged("achCompanyName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<bool> rejectNotice {
            get {
                return this.rejectNoticeField;
            }
            set {
                if ((this.rejectNoticeField.Equals(value) != true)) {
                    this.rejectNoticeField = value;
                    this.RaisePropertyChanged("rejectNotice");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AchDebitOrAchCreditVaultInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class AchDebitOrAchCreditVaultInput : GatewayInput {
        
        private System.Nullable<bool> autoGenerateorderIdField;
        
        private string categoryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string closeDateField;
        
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
        private string recurringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> recurringEndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> recurringStartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string refNumberField;
        
        private string transactionAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthInputUsingVault", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class AuthInputUsingVault : GatewayInput {
        
        private System.Nullable<bool> autoGenerateorderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cVVField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string closeDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string customerRefNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Level3Item[] level3ItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool localTaxFlagField;
        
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
        private string taxAmountField;
        
        private string transactionAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CloseBatchInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class CloseBatchInput : GatewayInput {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string failureEmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fromEmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string successEmailField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string failureEmail {
            get {
                return this.failureEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.failureEmailField, value) != true)) {
                    this.failureEmailField = value;
                    this.RaisePropertyChanged("failureEmail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fromEmail {
            get {
                return this.fromEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.fromEmailField, value) != true)) {
                    this.fromEmailField = value;
                    this.RaisePropertyChanged("fromEmail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string successEmail {
            get {
                return this.successEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.successEmailField, value) != true)) {
                    this.successEmailField = value;
                    this.RaisePropertyChanged("successEmail");
                }
            }
        }
    }

    #pragma warning restore 1591
}
