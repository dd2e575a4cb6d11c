namespace Velsatro.StorageCommander.StorageCommanderV5.FirstAmericanService
{
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VaultUpdateShippingAddressInput", Namespace = "http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public class VaultUpdateShippingAddressInput : GatewayInput
    {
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingCity
        {
            get
            {
                return this.shippingCityField;
            }
            set
            {
                if ((object.ReferenceEquals(this.shippingCityField, value) != true))
                {
                    this.shippingCityField = value;
                    this.RaisePropertyChanged("shippingCity");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingCountry
        {
            get
            {
                return this.shippingCountryField;
            }
            set
            {
                if ((object.ReferenceEquals(this.shippingCountryField, value) != true))
                {
                    this.shippingCountryField = value;
                    this.RaisePropertyChanged("shippingCountry");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool shippingDefaultAccount
        {
            get
            {
                return this.shippingDefaultAccountField;
            }
            set
            {
                if ((this.shippingDefaultAccountField.Equals(value) != true))
                {
                    this.shippingDefaultAccountField = value;
                    this.RaisePropertyChanged("shippingDefaultAccount");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingEmail
        {
            get
            {
                return this.shippingEmailField;
            }
            set
            {
                if ((object.ReferenceEquals(this.shippingEmailField, value) != true))
                {
                    this.shippingEmailField = value;
                    this.RaisePropertyChanged("shippingEmail");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public string shippingId
        {
            get
            {
                return this.shippingIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.shippingIdField, value) != true))
                {
                    this.shippingIdField = value;
                    this.RaisePropertyChanged("shippingId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public string shippingMethod
        {
            get
            {
                return this.shippingMethodField;
            }
            set
            {
                if ((object.ReferenceEquals(this.shippingMethodField, value) != true))
                {
                    this.shippingMethodField = value;
                    this.RaisePropertyChanged("shippingMethod");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingName
        {
            get
            {
                return this.shippingNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.shippingNameField, value) != true))
                {
                    this.shippingNameField = value;
                    this.RaisePropertyChanged("shippingName");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingPhone
        {
            get
            {
                return this.shippingPhoneField;
            }
            set
            {
                if ((object.ReferenceEquals(this.shippingPhoneField, value) != true))
                {
                    this.shippingPhoneField = value;
                    this.RaisePropertyChanged("shippingPhone");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingSortOrder
        {
            get
            {
                return this.shippingSortOrderField;
            }
            set
            {
                if ((object.ReferenceEquals(this.shippingSortOrderField, value) != true))
                {
                    this.shippingSortOrderField = value;
                    this.RaisePropertyChanged("shippingSortOrder");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingState
        {
            get
            {
                return this.shippingStateField;
            }
            set
            {
                if ((object.ReferenceEquals(this.shippingStateField, value) != true))
                {
                    this.shippingStateField = value;
                    this.RaisePropertyChanged("shippingState");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingStatus
        {
            get
            {
                return this.shippingStatusField;
            }
            set
            {
                if ((object.ReferenceEquals(this.shippingStatusField, value) != true))
                {
                    this.shippingStatusField = value;
                    this.RaisePropertyChanged("shippingStatus");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingStreet
        {
            get
            {
                return this.shippingStreetField;
            }
            set
            {
                if ((object.ReferenceEquals(this.shippingStreetField, value) != true))
                {
                    this.shippingStreetField = value;
                    this.RaisePropertyChanged("shippingStreet");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingStreet2
        {
            get
            {
                return this.shippingStreet2Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.shippingStreet2Field, value) != true))
                {
                    this.shippingStreet2Field = value;
                    this.RaisePropertyChanged("shippingStreet2");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingUserDef1
        {
            get
            {
                return this.shippingUserDef1Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.shippingUserDef1Field, value) != true))
                {
                    this.shippingUserDef1Field = value;
                    this.RaisePropertyChanged("shippingUserDef1");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingUserDef2
        {
            get
            {
                return this.shippingUserDef2Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.shippingUserDef2Field, value) != true))
                {
                    this.shippingUserDef2Field = value;
                    this.RaisePropertyChanged("shippingUserDef2");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingUserDef3
        {
            get
            {
                return this.shippingUserDef3Field;
            }
            set
            {
                if ((object.ReferenceEquals(this.shippingUserDef3Field, value) != true))
                {
                    this.shippingUserDef3Field = value;
                    this.RaisePropertyChanged("shippingUserDef3");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shippingZip
        {
            get
            {
                return this.shippingZipField;
            }
            set
            {
                if ((object.ReferenceEquals(this.shippingZipField, value) != true))
                {
                    this.shippingZipField = value;
                    this.RaisePropertyChanged("shippingZip");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public string vaultKey
        {
            get
            {
                return this.vaultKeyField;
            }
            set
            {
                if ((object.ReferenceEquals(this.vaultKeyField, value) != true))
                {
                    this.vaultKeyField = value;
                    this.RaisePropertyChanged("vaultKey");
                }
            }
        }
    }
}
