namespace Velsatro.StorageCommander.StorageCommanderV5.FirstAmericanService
{
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VaultQueryForAchInput", Namespace = "http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public class VaultQueryForAchInput : GatewayInput
    {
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
        public string queryAba
        {
            get
            {
                return this.queryAbaField;
            }
            set
            {
                if ((object.ReferenceEquals(this.queryAbaField, value) != true))
                {
                    this.queryAbaField = value;
                    this.RaisePropertyChanged("queryAba");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryBankNumber
        {
            get
            {
                return this.queryBankNumberField;
            }
            set
            {
                if ((object.ReferenceEquals(this.queryBankNumberField, value) != true))
                {
                    this.queryBankNumberField = value;
                    this.RaisePropertyChanged("queryBankNumber");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryDda
        {
            get
            {
                return this.queryDdaField;
            }
            set
            {
                if ((object.ReferenceEquals(this.queryDdaField, value) != true))
                {
                    this.queryDdaField = value;
                    this.RaisePropertyChanged("queryDda");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool queryDefault
        {
            get
            {
                return this.queryDefaultField;
            }
            set
            {
                if ((this.queryDefaultField.Equals(value) != true))
                {
                    this.queryDefaultField = value;
                    this.RaisePropertyChanged("queryDefault");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryEmailAddr
        {
            get
            {
                return this.queryEmailAddrField;
            }
            set
            {
                if ((object.ReferenceEquals(this.queryEmailAddrField, value) != true))
                {
                    this.queryEmailAddrField = value;
                    this.RaisePropertyChanged("queryEmailAddr");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryPhoneNo
        {
            get
            {
                return this.queryPhoneNoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.queryPhoneNoField, value) != true))
                {
                    this.queryPhoneNoField = value;
                    this.RaisePropertyChanged("queryPhoneNo");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryStatus
        {
            get
            {
                return this.queryStatusField;
            }
            set
            {
                if ((object.ReferenceEquals(this.queryStatusField, value) != true))
                {
                    this.queryStatusField = value;
                    this.RaisePropertyChanged("queryStatus");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryTransitNumber
        {
            get
            {
                return this.queryTransitNumberField;
            }
            set
            {
                if ((object.ReferenceEquals(this.queryTransitNumberField, value) != true))
                {
                    this.queryTransitNumberField = value;
                    this.RaisePropertyChanged("queryTransitNumber");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryUserDef1
        {
            get
            {
                return this.queryUserDef1Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.queryUserDef1Field, value) != true))
                {
                    this.queryUserDef1Field = value;
                    this.RaisePropertyChanged("queryUserDef1");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryUserDef2
        {
            get
            {
                return this.queryUserDef2Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.queryUserDef2Field, value) != true))
                {
                    this.queryUserDef2Field = value;
                    this.RaisePropertyChanged("queryUserDef2");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryUserDef3
        {
            get
            {
                return this.queryUserDef3Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.queryUserDef3Field, value) != true))
                {
                    this.queryUserDef3Field = value;
                    this.RaisePropertyChanged("queryUserDef3");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryVaultKey
        {
            get
            {
                return this.queryVaultKeyField;
            }
            set
            {
                if ((object.ReferenceEquals(this.queryVaultKeyField, value) != true))
                {
                    this.queryVaultKeyField = value;
                    this.RaisePropertyChanged("queryVaultKey");
                }
            }
        }
    }
}
