namespace Velsatro.Financial.Processing.FirstAmericanService {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultCreateCreditCardInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public class VaultCreateCreditCardInput : GatewayInput {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cardExpMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cardExpYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cardNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cardTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string creditCardCryptogramField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string creditCardTokenField;
        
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
        private string updatedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userDef1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userDef2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userDef3Field;
        
        private string vaultKeyField;
        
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
        public string updatedBy {
            get {
                return this.updatedByField;
            }
            set {
                if ((object.ReferenceEquals(this.updatedByField, value) != true)) {
                    this.updatedByField = value;
                    this.RaisePropertyChanged("updatedBy");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultCreateShippingAddressInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public class VaultCreateShippingAddressInput : GatewayInput {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string shippingCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string shippingCountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool shippingDefaultAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string shippingEmailField;
        
        private string shippingMethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string shippingNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string shippingPhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string shippingSortOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string shippingStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string shippingStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string shippingStreetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string shippingStreet2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string shippingUserDef1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string shippingUserDef2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string shippingUserDef3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string shippingZipField;
        
        private string vaultKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingCity {
            get {
                return this.shippingCityField;
            }
            set {
                if ((object.ReferenceEquals(this.shippingCityField, value) != true)) {
                    this.shippingCityField = value;
                    this.RaisePropertyChanged("shippingCity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingCountry {
            get {
                return this.shippingCountryField;
            }
            set {
                if ((object.ReferenceEquals(this.shippingCountryField, value) != true)) {
                    this.shippingCountryField = value;
                    this.RaisePropertyChanged("shippingCountry");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool shippingDefaultAccount {
            get {
                return this.shippingDefaultAccountField;
            }
            set {
                if ((this.shippingDefaultAccountField.Equals(value) != true)) {
                    this.shippingDefaultAccountField = value;
                    this.RaisePropertyChanged("shippingDefaultAccount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingEmail {
            get {
                return this.shippingEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.shippingEmailField, value) != true)) {
                    this.shippingEmailField = value;
                    this.RaisePropertyChanged("shippingEmail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string shippingMethod {
            get {
                return this.shippingMethodField;
            }
            set {
                if ((object.ReferenceEquals(this.shippingMethodField, value) != true)) {
                    this.shippingMethodField = value;
                    this.RaisePropertyChanged("shippingMethod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingName {
            get {
                return this.shippingNameField;
            }
            set {
                if ((object.ReferenceEquals(this.shippingNameField, value) != true)) {
                    this.shippingNameField = value;
                    this.RaisePropertyChanged("shippingName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingPhone {
            get {
                return this.shippingPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.shippingPhoneField, value) != true)) {
                    this.shippingPhoneField = value;
                    this.RaisePropertyChanged("shippingPhone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingSortOrder {
            get {
                return this.shippingSortOrderField;
            }
            set {
                if ((object.ReferenceEquals(this.shippingSortOrderField, value) != true)) {
                    this.shippingSortOrderField = value;
                    this.RaisePropertyChanged("shippingSortOrder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingState {
            get {
                return this.shippingStateField;
            }
            set {
                if ((object.ReferenceEquals(this.shippingStateField, value) != true)) {
                    this.shippingStateField = value;
                    this.RaisePropertyChanged("shippingState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingStatus {
            get {
                return this.shippingStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.shippingStatusField, value) != true)) {
                    this.shippingStatusField = value;
                    this.RaisePropertyChanged("shippingStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingStreet {
            get {
                return this.shippingStreetField;
            }
            set {
                if ((object.ReferenceEquals(this.shippingStreetField, value) != true)) {
                    this.shippingStreetField = value;
                    this.RaisePropertyChanged("shippingStreet");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingStreet2 {
            get {
                return this.shippingStreet2Field;
            }
            set {
                if ((object.ReferenceEquals(this.shippingStreet2Field, value) != true)) {
                    this.shippingStreet2Field = value;
                    this.RaisePropertyChanged("shippingStreet2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingUserDef1 {
            get {
                return this.shippingUserDef1Field;
            }
            set {
                if ((object.ReferenceEquals(this.shippingUserDef1Field, value) != true)) {
                    this.shippingUserDef1Field = value;
                    this.RaisePropertyChanged("shippingUserDef1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingUserDef2 {
            get {
                return this.shippingUserDef2Field;
            }
            set {
                if ((object.ReferenceEquals(this.shippingUserDef2Field, value) != true)) {
                    this.shippingUserDef2Field = value;
                    this.RaisePropertyChanged("shippingUserDef2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingUserDef3 {
            get {
                return this.shippingUserDef3Field;
            }
            set {
                if ((object.ReferenceEquals(this.shippingUserDef3Field, value) != true)) {
                    this.shippingUserDef3Field = value;
                    this.RaisePropertyChanged("shippingUserDef3");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultDeleteContainerAndAllAsscDataInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public class VaultDeleteContainerAndAllAsscDataInput : GatewayInput {
        
        private string vaultKeyField;
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultDeleteAchRecordInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public class VaultDeleteAchRecordInput : GatewayInput {
        
        private string idField;
        
        private string vaultKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultDeleteCreditCardRecordInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public class VaultDeleteCreditCardRecordInput : GatewayInput {
        
        private string idField;
        
        private string vaultKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultDeleteShippingRecordInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public class VaultDeleteShippingRecordInput : GatewayInput {
        
        private string shippingIdField;
        
        private string vaultKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string shippingId {
            get {
                return this.shippingIdField;
            }
            set {
                if ((object.ReferenceEquals(this.shippingIdField, value) != true)) {
                    this.shippingIdField = value;
                    this.RaisePropertyChanged("shippingId");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultUpdateContainerInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public class VaultUpdateContainerInput : GatewayInput {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vaultKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vaultPrimaryContactEmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vaultPrimaryContactNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vaultPrimaryContactPhoneField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultUpdateAchRecordInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public class VaultUpdateAchRecordInput : GatewayInput {
        
        private string abaField;
        
        private string accountTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string achNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bankNumberField;
        
        private string ddaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool defaultAccountField;
        
        private string idField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
