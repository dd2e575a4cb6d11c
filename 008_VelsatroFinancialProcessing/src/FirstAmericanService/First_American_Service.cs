namespace Velsatro.Financial.Processing.FirstAmericanService {
    using System;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultQueryForAchInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public class VaultQueryForAchInput : GatewayInput {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryAbaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryBankNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryDdaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool queryDefaultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryEmailAddrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryPhoneNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryTransitNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryUserDef1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryUserDef2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryUserDef3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryVaultKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryAba {
            get {
                return this.queryAbaField;
            }
            set {
                if ((object.ReferenceEquals(this.queryAbaField, value) != true)) {
                    this.queryAbaField = value;
                    this.RaisePropertyChanged("queryAba");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryBankNumber {
            get {
                return this.queryBankNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.queryBankNumberField, value) != true)) {
                    this.queryBankNumberField = value;
                    this.RaisePropertyChanged("queryBankNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryDda {
            get {
                return this.queryDdaField;
            }
            set {
                if ((object.ReferenceEquals(this.queryDdaField, value) != true)) {
                    this.queryDdaField = value;
                    this.RaisePropertyChanged("queryDda");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool queryDefault {
            get {
                return this.queryDefaultField;
            }
            set {
                if ((this.queryDefaultField.Equals(value) != true)) {
                    this.queryDefaultField = value;
                    this.RaisePropertyChanged("queryDefault");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryEmailAddr {
            get {
                return this.queryEmailAddrField;
            }
            set {
                if ((object.ReferenceEquals(this.queryEmailAddrField, value) != true)) {
                    this.queryEmailAddrField = value;
                    this.RaisePropertyChanged("queryEmailAddr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryPhoneNo {
            get {
                return this.queryPhoneNoField;
            }
            set {
                if ((object.ReferenceEquals(this.queryPhoneNoField, value) != true)) {
                    this.queryPhoneNoField = value;
                    this.RaisePropertyChanged("queryPhoneNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryStatus {
            get {
                return this.queryStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.queryStatusField, value) != true)) {
                    this.queryStatusField = value;
                    this.RaisePropertyChanged("queryStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryTransitNumber {
            get {
                return this.queryTransitNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.queryTransitNumberField, value) != true)) {
                    this.queryTransitNumberField = value;
                    this.RaisePropertyChanged("queryTransitNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryUserDef1 {
            get {
                return this.queryUserDef1Field;
            }
            set {
                if ((object.ReferenceEquals(this.queryUserDef1Field, value) != true)) {
                    this.queryUserDef1Field = value;
                    this.RaisePropertyChanged("queryUserDef1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryUserDef2 {
            get {
                return this.queryUserDef2Field;
            }
            set {
                if ((object.ReferenceEquals(this.queryUserDef2Field, value) != true)) {
                    this.queryUserDef2Field = value;
                    this.RaisePropertyChanged("queryUserDef2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryUserDef3 {
            get {
                return this.queryUserDef3Field;
            }
            set {
                if ((object.ReferenceEquals(this.queryUserDef3Field, value) != true)) {
                    this.queryUserDef3Field = value;
                    this.RaisePropertyChanged("queryUserDef3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultQueryForCreditCardInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public class VaultQueryForCreditCardInput : GatewayInput {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryCCFirst6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryCCLast4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryCCNoField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryCCTokenField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool queryDefaultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryEmailAddrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryPhoneNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryUserDef1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryUserDef2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryUserDef3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryVaultKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryCCFirst6 {
            get {
                return this.queryCCFirst6Field;
            }
            set {
                if ((object.ReferenceEquals(this.queryCCFirst6Field, value) != true)) {
                    this.queryCCFirst6Field = value;
                    this.RaisePropertyChanged("queryCCFirst6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryCCLast4 {
            get {
                return this.queryCCLast4Field;
            }
            set {
                if ((object.ReferenceEquals(this.queryCCLast4Field, value) != true)) {
                    this.queryCCLast4Field = value;
                    this.RaisePropertyChanged("queryCCLast4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryCCNo {
            get {
                return this.queryCCNoField;
            }
            set {
                if ((object.ReferenceEquals(this.queryCCNoField, value) != true)) {
                    this.queryCCNoField = value;
                    this.RaisePropertyChanged("queryCCNo");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryCCToken {
            get {
                return this.queryCCTokenField;
            }
            set {
                if ((object.ReferenceEquals(this.queryCCTokenField, value) != true)) {
                    this.queryCCTokenField = value;
                    this.RaisePropertyChanged("queryCCToken");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool queryDefault {
            get {
                return this.queryDefaultField;
            }
            set {
                if ((this.queryDefaultField.Equals(value) != true)) {
                    this.queryDefaultField = value;
                    this.RaisePropertyChanged("queryDefault");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryEmailAddr {
            get {
                return this.queryEmailAddrField;
            }
            set {
                if ((object.ReferenceEquals(this.queryEmailAddrField, value) != true)) {
                    this.queryEmailAddrField = value;
                    this.RaisePropertyChanged("queryEmailAddr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryName {
            get {
                return this.queryNameField;
            }
            set {
                if ((object.ReferenceEquals(this.queryNameField, value) != true)) {
                    this.queryNameField = value;
                    this.RaisePropertyChanged("queryName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryPhoneNo {
            get {
                return this.queryPhoneNoField;
            }
            set {
                if ((object.ReferenceEquals(this.queryPhoneNoField, value) != true)) {
                    this.queryPhoneNoField = value;
                    this.RaisePropertyChanged("queryPhoneNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryStatus {
            get {
                return this.queryStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.queryStatusField, value) != true)) {
                    this.queryStatusField = value;
                    this.RaisePropertyChanged("queryStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryUserDef1 {
            get {
                return this.queryUserDef1Field;
            }
            set {
                if ((object.ReferenceEquals(this.queryUserDef1Field, value) != true)) {
                    this.queryUserDef1Field = value;
                    this.RaisePropertyChanged("queryUserDef1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryUserDef2 {
            get {
                return this.queryUserDef2Field;
            }
            set {
                if ((object.ReferenceEquals(this.queryUserDef2Field, value) != true)) {
                    this.queryUserDef2Field = value;
                    this.RaisePropertyChanged("queryUserDef2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryUserDef3 {
            get {
                return this.queryUserDef3Field;
            }
            set {
                if ((object.ReferenceEquals(this.queryUserDef3Field, value) != true)) {
                    this.queryUserDef3Field = value;
                    this.RaisePropertyChanged("queryUserDef3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultQueryForShippingInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public class VaultQueryForShippingInput : GatewayInput {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool queryDefaultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryShippingEmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryShippingNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryShippingPhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryShippingStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryShippingUserDef1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryShippingUserDef2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryShippingUserDef3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryVaultKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryZipField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool queryDefault {
            get {
                return this.queryDefaultField;
            }
            set {
                if ((this.queryDefaultField.Equals(value) != true)) {
                    this.queryDefaultField = value;
                    this.RaisePropertyChanged("queryDefault");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryShippingEmail {
            get {
                return this.queryShippingEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.queryShippingEmailField, value) != true)) {
                    this.queryShippingEmailField = value;
                    this.RaisePropertyChanged("queryShippingEmail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryShippingName {
            get {
                return this.queryShippingNameField;
            }
            set {
                if ((object.ReferenceEquals(this.queryShippingNameField, value) != true)) {
                    this.queryShippingNameField = value;
                    this.RaisePropertyChanged("queryShippingName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryShippingPhone {
            get {
                return this.queryShippingPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.queryShippingPhoneField, value) != true)) {
                    this.queryShippingPhoneField = value;
                    this.RaisePropertyChanged("queryShippingPhone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryShippingStatus {
            get {
                return this.queryShippingStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.queryShippingStatusField, value) != true)) {
                    this.queryShippingStatusField = value;
                    this.RaisePropertyChanged("queryShippingStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryShippingUserDef1 {
            get {
                return this.queryShippingUserDef1Field;
            }
            set {
                if ((object.ReferenceEquals(this.queryShippingUserDef1Field, value) != true)) {
                    this.queryShippingUserDef1Field = value;
                    this.RaisePropertyChanged("queryShippingUserDef1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryShippingUserDef2 {
            get {
                return this.queryShippingUserDef2Field;
            }
            set {
                if ((object.ReferenceEquals(this.queryShippingUserDef2Field, value) != true)) {
                    this.queryShippingUserDef2Field = value;
                    this.RaisePropertyChanged("queryShippingUserDef2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryShippingUserDef3 {
            get {
                return this.queryShippingUserDef3Field;
            }
            set {
                if ((object.ReferenceEquals(this.queryShippingUserDef3Field, value) != true)) {
                    this.queryShippingUserDef3Field = value;
                    this.RaisePropertyChanged("queryShippingUserDef3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryState {
            get {
                return this.queryStateField;
            }
            set {
                if ((object.ReferenceEquals(this.queryStateField, value) != true)) {
                    this.queryStateField = value;
                    this.RaisePropertyChanged("queryState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        public string queryZip {
            get {
                return this.queryZipField;
            }
            set {
                if ((object.ReferenceEquals(this.queryZipField, value) != true)) {
                    this.queryZipField = value;
                    this.RaisePropertyChanged("queryZip");
                }
            }
        }
    }
}
