namespace Velsatro.Financial.Processing.FirstAmericanService {
    using System.Runtime.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GatewayInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.AchDebitOrAchCreditInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.AchQueryRejectsInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.AuthInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.CreditInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.CreditAloneInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.ReAuthInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.QueryInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.ReDebitInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.ReSaleInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.SettleInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.TipAdjustInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.VoidInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.SaleInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.VaultCreateAchInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.VaultCreateCreditCardInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.VaultCreateShippingAddressInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteContainerAndAllAsscDataInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteAchRecordInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteCreditCardRecordInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteShippingRecordInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateContainerInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateAchRecordInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateCreditCardRecordInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateShippingAddressInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForAchInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForCreditCardInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForShippingInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.VaultQueryVaultInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.AchCreateCategoryInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.AchDeleteCategoryInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.AchSetupStoreInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.AchDebitOrAchCreditVaultInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.AuthInputUsingVault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.CloseBatchInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.CreditAloneInputUsingVault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.SaleInputUsingVault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.RecurringUpdateInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.TokenForCreditCardInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.CCChargebackInput))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Velsatro.Financial.Processing.FirstAmericanService.VaultCreateContainerInput))]
    public class GatewayInput : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string feIpAddressField;
        
        private string ipAddressField;
        
        private string merchantKeyField;
        
        private string processorIdField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool traceModeEnabledField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string feIpAddress {
            get {
                return this.feIpAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.feIpAddressField, value) != true)) {
                    this.feIpAddressField = value;
                    this.RaisePropertyChanged("feIpAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ipAddress {
            get {
                return this.ipAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.ipAddressField, value) != true)) {
                    this.ipAddressField = value;
                    this.RaisePropertyChanged("ipAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string merchantKey {
            get {
                return this.merchantKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.merchantKeyField, value) != true)) {
                    this.merchantKeyField = value;
                    this.RaisePropertyChanged("merchantKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string processorId {
            get {
                return this.processorIdField;
            }
            set {
                if ((object.ReferenceEquals(this.processorIdField, value) != true)) {
                    this.processorIdField = value;
                    this.RaisePropertyChanged("processorId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool traceModeEnabled {
            get {
                return this.traceModeEnabledField;
            }
            set {
                if ((this.traceModeEnabledField.Equals(value) != true)) {
                    this.traceModeEnabledField = value;
                    this.RaisePropertyChanged("traceModeEnabled");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
