namespace Velsatro.Financial.Processing.FirstAmericanService {
    using System.Runtime.Serialization;
    using System;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AchCategoryResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class AchCategoryResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AchCategoryResultData[] dataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public AchCategoryResultData[] data {
            get {
                return this.dataField;
            }
            set {
                if ((object.ReferenceEquals(this.dataField, value) != true)) {
                    this.dataField = value;
                    this.RaisePropertyChanged("data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AchCreateCategoryResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class AchCreateCategoryResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AchCreditResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class AchCreditResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AchDebitResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class AchDebitResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AchDebitResultData dataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public AchDebitResultData data {
            get {
                return this.dataField;
            }
            set {
                if ((object.ReferenceEquals(this.dataField, value) != true)) {
                    this.dataField = value;
                    this.RaisePropertyChanged("data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AchDeleteCategoryResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class AchDeleteCategoryResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AchSetupStoreResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class AchSetupStoreResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class AuthResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AuthResultData dataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public AuthResultData data {
            get {
                return this.dataField;
            }
            set {
                if ((object.ReferenceEquals(this.dataField, value) != true)) {
                    this.dataField = value;
                    this.RaisePropertyChanged("data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CCChargebackResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class CCChargebackResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CCChargebackResultData dataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public CCChargebackResultData data {
            get {
                return this.dataField;
            }
            set {
                if ((object.ReferenceEquals(this.dataField, value) != true)) {
                    this.dataField = value;
                    this.RaisePropertyChanged("data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CreditAloneResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class CreditAloneResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CreditResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class CreditResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CryptogramForCreditCardResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class CryptogramForCreditCardResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="GatewayStatusResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class GatewayStatusResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class QueryResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ReAuthResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class ReAuthResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ReAuthResultData dataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public ReAuthResultData data {
            get {
                return this.dataField;
            }
            set {
                if ((object.ReferenceEquals(this.dataField, value) != true)) {
                    this.dataField = value;
                    this.RaisePropertyChanged("data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ReDebitResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class ReDebitResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ReSaleResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class ReSaleResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="RecurringUpdateResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class RecurringUpdateResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="SaleResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class SaleResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SaleResultData dataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public SaleResultData data {
            get {
                return this.dataField;
            }
            set {
                if ((object.ReferenceEquals(this.dataField, value) != true)) {
                    this.dataField = value;
                    this.RaisePropertyChanged("data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="SettleResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class SettleResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="TipAdjustResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class TipAdjustResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="TokenForCreditCardResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class TokenForCreditCardResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultCreateAchResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class VaultCreateAchResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultCreateContainerResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class VaultCreateContainerResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultCreateCreditCardResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class VaultCreateCreditCardResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultCreateShippingAddressResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class VaultCreateShippingAddressResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultDeleteAchRecordResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class VaultDeleteAchRecordResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultDeleteContainerAndAllAsscDataResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class VaultDeleteContainerAndAllAsscDataResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultDeleteCreditCardRecordResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class VaultDeleteCreditCardRecordResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultDeleteShippingRecordResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class VaultDeleteShippingRecordResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultQueryForAchResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class VaultQueryForAchResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultQueryForCreditCardResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class VaultQueryForCreditCardResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VaultQueryForCreditCardResultData dataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public VaultQueryForCreditCardResultData data {
            get {
                return this.dataField;
            }
            set {
                if ((object.ReferenceEquals(this.dataField, value) != true)) {
                    this.dataField = value;
                    this.RaisePropertyChanged("data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultQueryForShippingResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class VaultQueryForShippingResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultQueryVaultResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class VaultQueryVaultResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultUpdateAchRecordResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class VaultUpdateAchRecordResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultUpdateContainerResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class VaultUpdateContainerResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultUpdateCreditCardRecordResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class VaultUpdateCreditCardRecordResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultUpdateShippingAddressResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class VaultUpdateShippingAddressResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VoidResult", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class VoidResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VoidResultData dataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] errorMessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSuccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] validationFailuresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool validationHasFailedField;
        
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
        public VoidResultData data {
            get {
                return this.dataField;
            }
            set {
                if ((object.ReferenceEquals(this.dataField, value) != true)) {
                    this.dataField = value;
                    this.RaisePropertyChanged("data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] errorMessages {
            get {
                return this.errorMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.errorMessagesField, value) != true)) {
                    this.errorMessagesField = value;
                    this.RaisePropertyChanged("errorMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isError {
            get {
                return this.isErrorField;
            }
            set {
                if ((this.isErrorField.Equals(value) != true)) {
                    this.isErrorField = value;
                    this.RaisePropertyChanged("isError");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                if ((this.isSuccessField.Equals(value) != true)) {
                    this.isSuccessField = value;
                    this.RaisePropertyChanged("isSuccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] validationFailures {
            get {
                return this.validationFailuresField;
            }
            set {
                if ((object.ReferenceEquals(this.validationFailuresField, value) != true)) {
                    this.validationFailuresField = value;
                    this.RaisePropertyChanged("validationFailures");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool validationHasFailed {
            get {
                return this.validationHasFailedField;
            }
            set {
                if ((this.validationHasFailedField.Equals(value) != true)) {
                    this.validationHasFailedField = value;
                    this.RaisePropertyChanged("validationHasFailed");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ValidationFailure", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class ValidationFailure : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string keyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string messageField;
        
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
        public string key {
            get {
                return this.keyField;
            }
            set {
                if ((object.ReferenceEquals(this.keyField, value) != true)) {
                    this.keyField = value;
                    this.RaisePropertyChanged("key");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string message {
            get {
                return this.messageField;
            }
            set {
                if ((object.ReferenceEquals(this.messageField, value) != true)) {
                    this.messageField = value;
                    this.RaisePropertyChanged("message");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AchDebitResultData", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class AchDebitResultData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string authCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string authResponseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string orderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string referenceNumberField;
        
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
        public string authCode {
            get {
                return this.authCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.authCodeField, value) != true)) {
                    this.authCodeField = value;
                    this.RaisePropertyChanged("authCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string authResponse {
            get {
                return this.authResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.authResponseField, value) != true)) {
                    this.authResponseField = value;
                    this.RaisePropertyChanged("authResponse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string referenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.referenceNumberField, value) != true)) {
                    this.referenceNumberField = value;
                    this.RaisePropertyChanged("referenceNumber");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthResultData", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class AuthResultData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string authCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string authResponseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string avsResponseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cvv2ResponseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string last4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string maskedPanField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string orderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal originalFullAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string referenceNumberField;
        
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
        public string authCode {
            get {
                return this.authCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.authCodeField, value) != true)) {
                    this.authCodeField = value;
                    this.RaisePropertyChanged("authCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string authResponse {
            get {
                return this.authResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.authResponseField, value) != true)) {
                    this.authResponseField = value;
                    this.RaisePropertyChanged("authResponse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string avsResponse {
            get {
                return this.avsResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.avsResponseField, value) != true)) {
                    this.avsResponseField = value;
                    this.RaisePropertyChanged("avsResponse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cvv2Response {
            get {
                return this.cvv2ResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.cvv2ResponseField, value) != true)) {
                    this.cvv2ResponseField = value;
                    this.RaisePropertyChanged("cvv2Response");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string last4 {
            get {
                return this.last4Field;
            }
            set {
                if ((object.ReferenceEquals(this.last4Field, value) != true)) {
                    this.last4Field = value;
                    this.RaisePropertyChanged("last4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string maskedPan {
            get {
                return this.maskedPanField;
            }
            set {
                if ((object.ReferenceEquals(this.maskedPanField, value) != true)) {
                    this.maskedPanField = value;
                    this.RaisePropertyChanged("maskedPan");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal originalFullAmount {
            get {
                return this.originalFullAmountField;
            }
            set {
                if ((this.originalFullAmountField.Equals(value) != true)) {
                    this.originalFullAmountField = value;
                    this.RaisePropertyChanged("originalFullAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string referenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.referenceNumberField, value) != true)) {
                    this.referenceNumberField = value;
                    this.RaisePropertyChanged("referenceNumber");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="SaleResultData", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class SaleResultData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string authCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string authResponseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string avsResponseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cvv2ResponseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string last4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string maskedPanField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string orderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal originalFullAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string referenceNumberField;
        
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
        public string authCode {
            get {
                return this.authCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.authCodeField, value) != true)) {
                    this.authCodeField = value;
                    this.RaisePropertyChanged("authCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string authResponse {
            get {
                return this.authResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.authResponseField, value) != true)) {
                    this.authResponseField = value;
                    this.RaisePropertyChanged("authResponse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string avsResponse {
            get {
                return this.avsResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.avsResponseField, value) != true)) {
                    this.avsResponseField = value;
                    this.RaisePropertyChanged("avsResponse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cvv2Response {
            get {
                return this.cvv2ResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.cvv2ResponseField, value) != true)) {
                    this.cvv2ResponseField = value;
                    this.RaisePropertyChanged("cvv2Response");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string last4 {
            get {
                return this.last4Field;
            }
            set {
                if ((object.ReferenceEquals(this.last4Field, value) != true)) {
                    this.last4Field = value;
                    this.RaisePropertyChanged("last4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string maskedPan {
            get {
                return this.maskedPanField;
            }
            set {
                if ((object.ReferenceEquals(this.maskedPanField, value) != true)) {
                    this.maskedPanField = value;
                    this.RaisePropertyChanged("maskedPan");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal originalFullAmount {
            get {
                return this.originalFullAmountField;
            }
            set {
                if ((this.originalFullAmountField.Equals(value) != true)) {
                    this.originalFullAmountField = value;
                    this.RaisePropertyChanged("originalFullAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string referenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.referenceNumberField, value) != true)) {
                    this.referenceNumberField = value;
                    this.RaisePropertyChanged("referenceNumber");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VoidResultData", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class VoidResultData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string authResponseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string referenceNumberField;
        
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
        public string authResponse {
            get {
                return this.authResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.authResponseField, value) != true)) {
                    this.authResponseField = value;
                    this.RaisePropertyChanged("authResponse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string referenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.referenceNumberField, value) != true)) {
                    this.referenceNumberField = value;
                    this.RaisePropertyChanged("referenceNumber");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AchCategoryResultData", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class AchCategoryResultData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string achCategoryTextField;
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultQueryForCreditCardResultData", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class VaultQueryForCreditCardResultData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VaultCreditCardRecord[] creditCardRecordsField;
        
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
        public VaultCreditCardRecord[] creditCardRecords {
            get {
                return this.creditCardRecordsField;
            }
            set {
                if ((object.ReferenceEquals(this.creditCardRecordsField, value) != true)) {
                    this.creditCardRecordsField = value;
                    this.RaisePropertyChanged("creditCardRecords");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VaultCreditCardRecord", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class VaultCreditCardRecord : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cardExpMMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cardExpYYField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cardNoFirst6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cardNoLast4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cardTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string countryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string emailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isDefaultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string phoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sortOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string stateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string statusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string streetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string street2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string tokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string updatedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string updatedOnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userDef1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userDef2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userDef3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string vaultKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string zipField;
        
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
        public string cardExpMM {
            get {
                return this.cardExpMMField;
            }
            set {
                if ((object.ReferenceEquals(this.cardExpMMField, value) != true)) {
                    this.cardExpMMField = value;
                    this.RaisePropertyChanged("cardExpMM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cardExpYY {
            get {
                return this.cardExpYYField;
            }
            set {
                if ((object.ReferenceEquals(this.cardExpYYField, value) != true)) {
                    this.cardExpYYField = value;
                    this.RaisePropertyChanged("cardExpYY");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cardNoFirst6 {
            get {
                return this.cardNoFirst6Field;
            }
            set {
                if ((object.ReferenceEquals(this.cardNoFirst6Field, value) != true)) {
                    this.cardNoFirst6Field = value;
                    this.RaisePropertyChanged("cardNoFirst6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string cardNoLast4 {
            get {
                return this.cardNoLast4Field;
            }
            set {
                if ((object.ReferenceEquals(this.cardNoLast4Field, value) != true)) {
                    this.cardNoLast4Field = value;
                    this.RaisePropertyChanged("cardNoLast4");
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
        public string city {
            get {
                return this.cityField;
            }
            set {
                if ((object.ReferenceEquals(this.cityField, value) != true)) {
                    this.cityField = value;
                    this.RaisePropertyChanged("city");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string country {
            get {
                return this.countryField;
            }
            set {
                if ((object.ReferenceEquals(this.countryField, value) != true)) {
                    this.countryField = value;
                    this.RaisePropertyChanged("country");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string email {
            get {
                return this.emailField;
            }
            set {
                if ((object.ReferenceEquals(this.emailField, value) != true)) {
                    this.emailField = value;
                    this.RaisePropertyChanged("email");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int id {
            get {
                return this.idField;
            }
            set {
                if ((this.idField.Equals(value) != true)) {
                    this.idField = value;
                    this.RaisePropertyChanged("id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isDefault {
            get {
                return this.isDefaultField;
            }
            set {
                if ((this.isDefaultField.Equals(value) != true)) {
                    this.isDefaultField = value;
                    this.RaisePropertyChanged("isDefault");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                if ((object.ReferenceEquals(this.nameField, value) != true)) {
                    this.nameField = value;
                    this.RaisePropertyChanged("name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string phone {
            get {
                return this.phoneField;
            }
            set {
                if ((object.ReferenceEquals(this.phoneField, value) != true)) {
                    this.phoneField = value;
                    this.RaisePropertyChanged("phone");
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
        public string state {
            get {
                return this.stateField;
            }
            set {
                if ((object.ReferenceEquals(this.stateField, value) != true)) {
                    this.stateField = value;
                    this.RaisePropertyChanged("state");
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
        public string street {
            get {
                return this.streetField;
            }
            set {
                if ((object.ReferenceEquals(this.streetField, value) != true)) {
                    this.streetField = value;
                    this.RaisePropertyChanged("street");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string street2 {
            get {
                return this.street2Field;
            }
            set {
                if ((object.ReferenceEquals(this.street2Field, value) != true)) {
                    this.street2Field = value;
                    this.RaisePropertyChanged("street2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string token {
            get {
                return this.tokenField;
            }
            set {
                if ((object.ReferenceEquals(this.tokenField, value) != true)) {
                    this.tokenField = value;
                    this.RaisePropertyChanged("token");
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
        public string updatedOn {
            get {
                return this.updatedOnField;
            }
            set {
                if ((object.ReferenceEquals(this.updatedOnField, value) != true)) {
                    this.updatedOnField = value;
                    this.RaisePropertyChanged("updatedOn");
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
        public string zip {
            get {
                return this.zipField;
            }
            set {
                if ((object.ReferenceEquals(this.zipField, value) != true)) {
                    this.zipField = value;
                    this.RaisePropertyChanged("zip");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Level3Item", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    [System.SerializableAttribute()]
    public partial class Level3Item : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
