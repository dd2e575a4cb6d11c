namespace Velsatro.StorageCommander.ConfigurationManager.ESTServices {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Check", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial.Processing")]
    public partial class Check : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayerIdentifierTokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReceiptInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AccountClass m_AccountClassField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string m_AccountNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AccountType m_AccountTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string m_BankNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string m_CheckNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string m_CompanyNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string m_FirstNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string m_LastNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string m_RoutingNumberField;
        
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
        public string PayerIdentifierToken {
            get {
                return this.PayerIdentifierTokenField;
            }
            set {
                if ((object.ReferenceEquals(this.PayerIdentifierTokenField, value) != true)) {
                    this.PayerIdentifierTokenField = value;
                    this.RaisePropertyChanged("PayerIdentifierToken");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReceiptInfo {
            get {
                return this.ReceiptInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.ReceiptInfoField, value) != true)) {
                    this.ReceiptInfoField = value;
                    this.RaisePropertyChanged("ReceiptInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccountClass m_AccountClass {
            get {
                return this.m_AccountClassField;
            }
            set {
                if ((this.m_AccountClassField.Equals(value) != true)) {
                    this.m_AccountClassField = value;
                    this.RaisePropertyChanged("m_AccountClass");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_AccountNumber {
            get {
                return this.m_AccountNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.m_AccountNumberField, value) != true)) {
                    this.m_AccountNumberField = value;
                    this.RaisePropertyChanged("m_AccountNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccountType m_AccountType {
            get {
                return this.m_AccountTypeField;
            }
            set {
                if ((this.m_AccountTypeField.Equals(value) != true)) {
                    this.m_AccountTypeField = value;
                    this.RaisePropertyChanged("m_AccountType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_BankNumber {
            get {
                return this.m_BankNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.m_BankNumberField, value) != true)) {
                    this.m_BankNumberField = value;
                    this.RaisePropertyChanged("m_BankNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_CheckNumber {
            get {
                return this.m_CheckNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.m_CheckNumberField, value) != true)) {
                    this.m_CheckNumberField = value;
                    this.RaisePropertyChanged("m_CheckNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_CompanyName {
            get {
                return this.m_CompanyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.m_CompanyNameField, value) != true)) {
                    this.m_CompanyNameField = value;
                    this.RaisePropertyChanged("m_CompanyName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_FirstName {
            get {
                return this.m_FirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.m_FirstNameField, value) != true)) {
                    this.m_FirstNameField = value;
                    this.RaisePropertyChanged("m_FirstName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_LastName {
            get {
                return this.m_LastNameField;
            }
            set {
                if ((object.ReferenceEquals(this.m_LastNameField, value) != true)) {
                    this.m_LastNameField = value;
                    this.RaisePropertyChanged("m_LastName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_RoutingNumber {
            get {
                return this.m_RoutingNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.m_RoutingNumberField, value) != true)) {
                    this.m_RoutingNumberField = value;
                    this.RaisePropertyChanged("m_RoutingNumber");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreditCard", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial.Processing")]
    public partial class CreditCard : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CVV2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CardType CardTypeFromDeviceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ETrackIIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExpDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstFourField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastFourField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayerIdentifierTokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RawDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReceiptInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] SignatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrackIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrackIIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrackIIIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZipField;
        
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
        public string Account {
            get {
                return this.AccountField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountField, value) != true)) {
                    this.AccountField = value;
                    this.RaisePropertyChanged("Account");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressField, value) != true)) {
                    this.AddressField = value;
                    this.RaisePropertyChanged("Address");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CVV2 {
            get {
                return this.CVV2Field;
            }
            set {
                if ((object.ReferenceEquals(this.CVV2Field, value) != true)) {
                    this.CVV2Field = value;
                    this.RaisePropertyChanged("CVV2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CardType CardTypeFromDevice {
            get {
                return this.CardTypeFromDeviceField;
            }
            set {
                if ((this.CardTypeFromDeviceField.Equals(value) != true)) {
                    this.CardTypeFromDeviceField = value;
                    this.RaisePropertyChanged("CardTypeFromDevice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ETrackII {
            get {
                return this.ETrackIIField;
            }
            set {
                if ((object.ReferenceEquals(this.ETrackIIField, value) != true)) {
                    this.ETrackIIField = value;
                    this.RaisePropertyChanged("ETrackII");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExpDate {
            get {
                return this.ExpDateField;
            }
            set {
                if ((object.ReferenceEquals(this.ExpDateField, value) != true)) {
                    this.ExpDateField = value;
                    this.RaisePropertyChanged("ExpDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstFour {
            get {
                return this.FirstFourField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstFourField, value) != true)) {
                    this.FirstFourField = value;
                    this.RaisePropertyChanged("FirstFour");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstNameField, value) != true)) {
                    this.FirstNameField = value;
                    this.RaisePropertyChanged("FirstName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastFour {
            get {
                return this.LastFourField;
            }
            set {
                if ((object.ReferenceEquals(this.LastFourField, value) != true)) {
                    this.LastFourField = value;
                    this.RaisePropertyChanged("LastFour");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LastNameField, value) != true)) {
                    this.LastNameField = value;
                    this.RaisePropertyChanged("LastName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayerIdentifierToken {
            get {
                return this.PayerIdentifierTokenField;
            }
            set {
                if ((object.ReferenceEquals(this.PayerIdentifierTokenField, value) != true)) {
                    this.PayerIdentifierTokenField = value;
                    this.RaisePropertyChanged("PayerIdentifierToken");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RawData {
            get {
                return this.RawDataField;
            }
            set {
                if ((object.ReferenceEquals(this.RawDataField, value) != true)) {
                    this.RawDataField = value;
                    this.RaisePropertyChanged("RawData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReceiptInfo {
            get {
                return this.ReceiptInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.ReceiptInfoField, value) != true)) {
                    this.ReceiptInfoField = value;
                    this.RaisePropertyChanged("ReceiptInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Signature {
            get {
                return this.SignatureField;
            }
            set {
                if ((object.ReferenceEquals(this.SignatureField, value) != true)) {
                    this.SignatureField = value;
                    this.RaisePropertyChanged("Signature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrackI {
            get {
                return this.TrackIField;
            }
            set {
                if ((object.ReferenceEquals(this.TrackIField, value) != true)) {
                    this.TrackIField = value;
                    this.RaisePropertyChanged("TrackI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrackII {
            get {
                return this.TrackIIField;
            }
            set {
                if ((object.ReferenceEquals(this.TrackIIField, value) != true)) {
                    this.TrackIIField = value;
                    this.RaisePropertyChanged("TrackII");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrackIII {
            get {
                return this.TrackIIIField;
            }
            set {
                if ((object.ReferenceEquals(this.TrackIIIField, value) != true)) {
                    this.TrackIIIField = value;
                    this.RaisePropertyChanged("TrackIII");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Zip {
            get {
                return this.ZipField;
            }
            set {
                if ((object.ReferenceEquals(this.ZipField, value) != true)) {
                    this.ZipField = value;
                    this.RaisePropertyChanged("Zip");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DebitCard", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial.Processing")]
    public partial class DebitCard : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CardType CardTypeFromDeviceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExpDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstFourField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastFourField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PayerIdentifierTokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReceiptInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrackIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrackIIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZipField;
        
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
        public string Account {
            get {
                return this.AccountField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountField, value) != true)) {
                    this.AccountField = value;
                    this.RaisePropertyChanged("Account");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressField, value) != true)) {
                    this.AddressField = value;
                    this.RaisePropertyChanged("Address");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CardType CardTypeFromDevice {
            get {
                return this.CardTypeFromDeviceField;
            }
            set {
                if ((this.CardTypeFromDeviceField.Equals(value) != true)) {
                    this.CardTypeFromDeviceField = value;
                    this.RaisePropertyChanged("CardTypeFromDevice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExpDate {
            get {
                return this.ExpDateField;
            }
            set {
                if ((object.ReferenceEquals(this.ExpDateField, value) != true)) {
                    this.ExpDateField = value;
                    this.RaisePropertyChanged("ExpDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstFour {
            get {
                return this.FirstFourField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstFourField, value) != true)) {
                    this.FirstFourField = value;
                    this.RaisePropertyChanged("FirstFour");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstNameField, value) != true)) {
                    this.FirstNameField = value;
                    this.RaisePropertyChanged("FirstName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastFour {
            get {
                return this.LastFourField;
            }
            set {
                if ((object.ReferenceEquals(this.LastFourField, value) != true)) {
                    this.LastFourField = value;
                    this.RaisePropertyChanged("LastFour");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LastNameField, value) != true)) {
                    this.LastNameField = value;
                    this.RaisePropertyChanged("LastName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayerIdentifierToken {
            get {
                return this.PayerIdentifierTokenField;
            }
            set {
                if ((object.ReferenceEquals(this.PayerIdentifierTokenField, value) != true)) {
                    this.PayerIdentifierTokenField = value;
                    this.RaisePropertyChanged("PayerIdentifierToken");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReceiptInfo {
            get {
                return this.ReceiptInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.ReceiptInfoField, value) != true)) {
                    this.ReceiptInfoField = value;
                    this.RaisePropertyChanged("ReceiptInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrackI {
            get {
                return this.TrackIField;
            }
            set {
                if ((object.ReferenceEquals(this.TrackIField, value) != true)) {
                    this.TrackIField = value;
                    this.RaisePropertyChanged("TrackI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrackII {
            get {
                return this.TrackIIField;
            }
            set {
                if ((object.ReferenceEquals(this.TrackIIField, value) != true)) {
                    this.TrackIIField = value;
                    this.RaisePropertyChanged("TrackII");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Zip {
            get {
                return this.ZipField;
            }
            set {
                if ((object.ReferenceEquals(this.ZipField, value) != true)) {
                    this.ZipField = value;
                    this.RaisePropertyChanged("Zip");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_Processor", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial.Processing")]
    public partial class _Processor : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AchDeviceIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AchMerchantIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeviceIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ECommerceIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GatewayIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid LocationIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MerchantIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MerchantNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MerchantPasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MotoIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OnlineTokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ProcessorIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumProcessorTypes ProcessorTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RetailIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RetailTokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransCenterIdField;
        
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
        public string AchDeviceId {
            get {
                return this.AchDeviceIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AchDeviceIdField, value) != true)) {
                    this.AchDeviceIdField = value;
                    this.RaisePropertyChanged("AchDeviceId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AchMerchantId {
            get {
                return this.AchMerchantIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AchMerchantIdField, value) != true)) {
                    this.AchMerchantIdField = value;
                    this.RaisePropertyChanged("AchMerchantId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankId {
            get {
                return this.BankIdField;
            }
            set {
                if ((object.ReferenceEquals(this.BankIdField, value) != true)) {
                    this.BankIdField = value;
                    this.RaisePropertyChanged("BankId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceId {
            get {
                return this.DeviceIdField;
            }
            set {
                if ((object.ReferenceEquals(this.DeviceIdField, value) != true)) {
                    this.DeviceIdField = value;
                    this.RaisePropertyChanged("DeviceId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ECommerceId {
            get {
                return this.ECommerceIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ECommerceIdField, value) != true)) {
                    this.ECommerceIdField = value;
                    this.RaisePropertyChanged("ECommerceId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GatewayId {
            get {
                return this.GatewayIdField;
            }
            set {
                if ((object.ReferenceEquals(this.GatewayIdField, value) != true)) {
                    this.GatewayIdField = value;
                    this.RaisePropertyChanged("GatewayId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LocationId {
            get {
                return this.LocationIdField;
            }
            set {
                if ((this.LocationIdField.Equals(value) != true)) {
                    this.LocationIdField = value;
                    this.RaisePropertyChanged("LocationId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MerchantId {
            get {
                return this.MerchantIdField;
            }
            set {
                if ((object.ReferenceEquals(this.MerchantIdField, value) != true)) {
                    this.MerchantIdField = value;
                    this.RaisePropertyChanged("MerchantId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MerchantName {
            get {
                return this.MerchantNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MerchantNameField, value) != true)) {
                    this.MerchantNameField = value;
                    this.RaisePropertyChanged("MerchantName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MerchantPassword {
            get {
                return this.MerchantPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.MerchantPasswordField, value) != true)) {
                    this.MerchantPasswordField = value;
                    this.RaisePropertyChanged("MerchantPassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MotoId {
            get {
                return this.MotoIdField;
            }
            set {
                if ((object.ReferenceEquals(this.MotoIdField, value) != true)) {
                    this.MotoIdField = value;
                    this.RaisePropertyChanged("MotoId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OnlineToken {
            get {
                return this.OnlineTokenField;
            }
            set {
                if ((object.ReferenceEquals(this.OnlineTokenField, value) != true)) {
                    this.OnlineTokenField = value;
                    this.RaisePropertyChanged("OnlineToken");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProcessorId {
            get {
                return this.ProcessorIdField;
            }
            set {
                if ((this.ProcessorIdField.Equals(value) != true)) {
                    this.ProcessorIdField = value;
                    this.RaisePropertyChanged("ProcessorId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumProcessorTypes ProcessorType {
            get {
                return this.ProcessorTypeField;
            }
            set {
                if ((this.ProcessorTypeField.Equals(value) != true)) {
                    this.ProcessorTypeField = value;
                    this.RaisePropertyChanged("ProcessorType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegKey {
            get {
                return this.RegKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.RegKeyField, value) != true)) {
                    this.RegKeyField = value;
                    this.RaisePropertyChanged("RegKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RetailId {
            get {
                return this.RetailIdField;
            }
            set {
                if ((object.ReferenceEquals(this.RetailIdField, value) != true)) {
                    this.RetailIdField = value;
                    this.RaisePropertyChanged("RetailId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RetailToken {
            get {
                return this.RetailTokenField;
            }
            set {
                if ((object.ReferenceEquals(this.RetailTokenField, value) != true)) {
                    this.RetailTokenField = value;
                    this.RaisePropertyChanged("RetailToken");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransCenterId {
            get {
                return this.TransCenterIdField;
            }
            set {
                if ((object.ReferenceEquals(this.TransCenterIdField, value) != true)) {
                    this.TransCenterIdField = value;
                    this.RaisePropertyChanged("TransCenterId");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_TokenizedCreditCard", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial.Processing")]
    public partial class _TokenizedCreditCard : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AccountClass AccountClassField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AccountType AccountTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BillingAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BillingNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BillingZipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BusinessNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid CreditCardIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExpirationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstFourField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastFourField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ProcessorIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoutingNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeOfCardField;
        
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
        public AccountClass AccountClass {
            get {
                return this.AccountClassField;
            }
            set {
                if ((this.AccountClassField.Equals(value) != true)) {
                    this.AccountClassField = value;
                    this.RaisePropertyChanged("AccountClass");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountNumber {
            get {
                return this.AccountNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountNumberField, value) != true)) {
                    this.AccountNumberField = value;
                    this.RaisePropertyChanged("AccountNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccountType AccountType {
            get {
                return this.AccountTypeField;
            }
            set {
                if ((this.AccountTypeField.Equals(value) != true)) {
                    this.AccountTypeField = value;
                    this.RaisePropertyChanged("AccountType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankNumber {
            get {
                return this.BankNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.BankNumberField, value) != true)) {
                    this.BankNumberField = value;
                    this.RaisePropertyChanged("BankNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BillingAddress {
            get {
                return this.BillingAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.BillingAddressField, value) != true)) {
                    this.BillingAddressField = value;
                    this.RaisePropertyChanged("BillingAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BillingName {
            get {
                return this.BillingNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BillingNameField, value) != true)) {
                    this.BillingNameField = value;
                    this.RaisePropertyChanged("BillingName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BillingZip {
            get {
                return this.BillingZipField;
            }
            set {
                if ((object.ReferenceEquals(this.BillingZipField, value) != true)) {
                    this.BillingZipField = value;
                    this.RaisePropertyChanged("BillingZip");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BusinessName {
            get {
                return this.BusinessNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BusinessNameField, value) != true)) {
                    this.BusinessNameField = value;
                    this.RaisePropertyChanged("BusinessName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City {
            get {
                return this.CityField;
            }
            set {
                if ((object.ReferenceEquals(this.CityField, value) != true)) {
                    this.CityField = value;
                    this.RaisePropertyChanged("City");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CreditCardId {
            get {
                return this.CreditCardIdField;
            }
            set {
                if ((this.CreditCardIdField.Equals(value) != true)) {
                    this.CreditCardIdField = value;
                    this.RaisePropertyChanged("CreditCardId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Expiration {
            get {
                return this.ExpirationField;
            }
            set {
                if ((object.ReferenceEquals(this.ExpirationField, value) != true)) {
                    this.ExpirationField = value;
                    this.RaisePropertyChanged("Expiration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstFour {
            get {
                return this.FirstFourField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstFourField, value) != true)) {
                    this.FirstFourField = value;
                    this.RaisePropertyChanged("FirstFour");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstNameField, value) != true)) {
                    this.FirstNameField = value;
                    this.RaisePropertyChanged("FirstName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastFour {
            get {
                return this.LastFourField;
            }
            set {
                if ((object.ReferenceEquals(this.LastFourField, value) != true)) {
                    this.LastFourField = value;
                    this.RaisePropertyChanged("LastFour");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LastNameField, value) != true)) {
                    this.LastNameField = value;
                    this.RaisePropertyChanged("LastName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProcessorId {
            get {
                return this.ProcessorIdField;
            }
            set {
                if ((this.ProcessorIdField.Equals(value) != true)) {
                    this.ProcessorIdField = value;
                    this.RaisePropertyChanged("ProcessorId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Region {
            get {
                return this.RegionField;
            }
            set {
                if ((object.ReferenceEquals(this.RegionField, value) != true)) {
                    this.RegionField = value;
                    this.RaisePropertyChanged("Region");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoutingNumber {
            get {
                return this.RoutingNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.RoutingNumberField, value) != true)) {
                    this.RoutingNumberField = value;
                    this.RaisePropertyChanged("RoutingNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Token {
            get {
                return this.TokenField;
            }
            set {
                if ((object.ReferenceEquals(this.TokenField, value) != true)) {
                    this.TokenField = value;
                    this.RaisePropertyChanged("Token");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeOfCard {
            get {
                return this.TypeOfCardField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeOfCardField, value) != true)) {
                    this.TypeOfCardField = value;
                    this.RaisePropertyChanged("TypeOfCard");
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
