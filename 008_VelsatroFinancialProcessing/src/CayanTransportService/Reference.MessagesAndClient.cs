namespace Velsatro.Financial.Processing.CayanTransportService {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransportRequest", Namespace="http://transport.merchantware.net/v4/")]
    [System.SerializableAttribute()]
    public partial class TransportRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SoftwareNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SoftwareVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransactionTypeField;
        
        private decimal AmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClerkIdField;
        
        private bool EnablePartialAuthorizationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TerminalIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DbaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CardholderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressLine1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RedirectLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LogoLocationField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string SoftwareName {
            get {
                return this.SoftwareNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SoftwareNameField, value) != true)) {
                    this.SoftwareNameField = value;
                    this.RaisePropertyChanged("SoftwareName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string SoftwareVersion {
            get {
                return this.SoftwareVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.SoftwareVersionField, value) != true)) {
                    this.SoftwareVersionField = value;
                    this.RaisePropertyChanged("SoftwareVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string TransactionType {
            get {
                return this.TransactionTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TransactionTypeField, value) != true)) {
                    this.TransactionTypeField = value;
                    this.RaisePropertyChanged("TransactionType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public decimal Amount {
            get {
                return this.AmountField;
            }
            set {
                if ((this.AmountField.Equals(value) != true)) {
                    this.AmountField = value;
                    this.RaisePropertyChanged("Amount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string ClerkId {
            get {
                return this.ClerkIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ClerkIdField, value) != true)) {
                    this.ClerkIdField = value;
                    this.RaisePropertyChanged("ClerkId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public bool EnablePartialAuthorization {
            get {
                return this.EnablePartialAuthorizationField;
            }
            set {
                if ((this.EnablePartialAuthorizationField.Equals(value) != true)) {
                    this.EnablePartialAuthorizationField = value;
                    this.RaisePropertyChanged("EnablePartialAuthorization");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public string TerminalId {
            get {
                return this.TerminalIdField;
            }
            set {
                if ((object.ReferenceEquals(this.TerminalIdField, value) != true)) {
                    this.TerminalIdField = value;
                    this.RaisePropertyChanged("TerminalId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string OrderNumber {
            get {
                return this.OrderNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderNumberField, value) != true)) {
                    this.OrderNumberField = value;
                    this.RaisePropertyChanged("OrderNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string Dba {
            get {
                return this.DbaField;
            }
            set {
                if ((object.ReferenceEquals(this.DbaField, value) != true)) {
                    this.DbaField = value;
                    this.RaisePropertyChanged("Dba");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string Cardholder {
            get {
                return this.CardholderField;
            }
            set {
                if ((object.ReferenceEquals(this.CardholderField, value) != true)) {
                    this.CardholderField = value;
                    this.RaisePropertyChanged("Cardholder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string AddressLine1 {
            get {
                return this.AddressLine1Field;
            }
            set {
                if ((object.ReferenceEquals(this.AddressLine1Field, value) != true)) {
                    this.AddressLine1Field = value;
                    this.RaisePropertyChanged("AddressLine1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string RedirectLocation {
            get {
                return this.RedirectLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.RedirectLocationField, value) != true)) {
                    this.RedirectLocationField = value;
                    this.RaisePropertyChanged("RedirectLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string LogoLocation {
            get {
                return this.LogoLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.LogoLocationField, value) != true)) {
                    this.LogoLocationField = value;
                    this.RaisePropertyChanged("LogoLocation");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransportResponse", Namespace="http://transport.merchantware.net/v4/")]
    [System.SerializableAttribute()]
    public partial class TransportResponse : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransportKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Velsatro.Financial.Processing.CayanTransportService.Message[] MessagesField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string TransportKey {
            get {
                return this.TransportKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.TransportKeyField, value) != true)) {
                    this.TransportKeyField = value;
                    this.RaisePropertyChanged("TransportKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public Velsatro.Financial.Processing.CayanTransportService.Message[] Messages {
            get {
                return this.MessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.MessagesField, value) != true)) {
                    this.MessagesField = value;
                    this.RaisePropertyChanged("Messages");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Message", Namespace="http://transport.merchantware.net/v4/")]
    [System.SerializableAttribute()]
    public partial class Message : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InformationField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string Information {
            get {
                return this.InformationField;
            }
            set {
                if ((object.ReferenceEquals(this.InformationField, value) != true)) {
                    this.InformationField = value;
                    this.RaisePropertyChanged("Information");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateTransaction", WrapperNamespace="http://transport.merchantware.net/v4/", IsWrapped=true)]
    public partial class CreateTransactionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://transport.merchantware.net/v4/", Order=0)]
        public string merchantName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://transport.merchantware.net/v4/", Order=1)]
        public string merchantSiteId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://transport.merchantware.net/v4/", Order=2)]
        public string merchantKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://transport.merchantware.net/v4/", Order=3)]
        public Velsatro.Financial.Processing.CayanTransportService.TransportRequest request;
        
        public CreateTransactionRequest() {
        }
        
        public CreateTransactionRequest(string merchantName, string merchantSiteId, string merchantKey, Velsatro.Financial.Processing.CayanTransportService.TransportRequest request) {
            this.merchantName = merchantName;
            this.merchantSiteId = merchantSiteId;
            this.merchantKey = merchantKey;
            this.request = request;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateTransactionResponse", WrapperNamespace="http://transport.merchantware.net/v4/", IsWrapped=true)]
    public partial class CreateTransactionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://transport.merchantware.net/v4/", Order=0)]
        public Velsatro.Financial.Processing.CayanTransportService.TransportResponse CreateTransactionResult;
        
        public CreateTransactionResponse() {
        }
        
        public CreateTransactionResponse(Velsatro.Financial.Processing.CayanTransportService.TransportResponse CreateTransactionResult) {
            this.CreateTransactionResult = CreateTransactionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class TransportServiceSoapClient : System.ServiceModel.ClientBase<Velsatro.Financial.Processing.CayanTransportService.TransportServiceSoap>, Velsatro.Financial.Processing.CayanTransportService.TransportServiceSoap {
        
        public TransportServiceSoapClient() {
        }
        
        public TransportServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TransportServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TransportServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TransportServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.Financial.Processing.CayanTransportService.CreateTransactionResponse Velsatro.Financial.Processing.CayanTransportService.TransportServiceSoap.CreateTransaction(Velsatro.Financial.Processing.CayanTransportService.CreateTransactionRequest request) {
            return base.Channel.CreateTransaction(request);
        }
        
        public Velsatro.Financial.Processing.CayanTransportService.TransportResponse CreateTransaction(string merchantName, string merchantSiteId, string merchantKey, Velsatro.Financial.Processing.CayanTransportService.TransportRequest request) {
            Velsatro.Financial.Processing.CayanTransportService.CreateTransactionRequest inValue = new Velsatro.Financial.Processing.CayanTransportService.CreateTransactionRequest();
            inValue.merchantName = merchantName;
            inValue.merchantSiteId = merchantSiteId;
            inValue.merchantKey = merchantKey;
            inValue.request = request;
            Velsatro.Financial.Processing.CayanTransportService.CreateTransactionResponse retVal = ((Velsatro.Financial.Processing.CayanTransportService.TransportServiceSoap)(this)).CreateTransaction(inValue);
            return retVal.CreateTransactionResult;
        }
    }
}
