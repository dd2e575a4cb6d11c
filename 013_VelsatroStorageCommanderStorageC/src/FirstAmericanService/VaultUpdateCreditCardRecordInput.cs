namespace Velsatro.StorageCommander.StorageCommanderV5.FirstAmericanService
{
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VaultUpdateCreditCardRecordInput", Namespace = "http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public class VaultUpdateCreditCardRecordInput : GatewayInput {
        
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
}
