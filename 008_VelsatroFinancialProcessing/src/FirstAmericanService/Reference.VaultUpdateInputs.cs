namespace Velsatro.Financial.Processing.FirstAmericanService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultUpdateCreditCardRecordInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public partial class VaultUpdateCreditCardRecordInput : GatewayInput {
        
        private string cardExpMonthField;
        
        private string cardExpYearField;
        
        private string cardNoField;
        
        private string cardTypeField;
        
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
        private string updatedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userDef1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userDef2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userDef3Field;
        
        private string vaultKeyField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultUpdateShippingAddressInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public partial class VaultUpdateShippingAddressInput : GatewayInput {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string shippingCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string shippingCountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool shippingDefaultAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string shippingEmailField;
        
        private string shippingIdField;
        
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
