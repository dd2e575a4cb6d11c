namespace Velsatro.StorageCommander.ConfigurationManager.ESTServices {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_GaugeData", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Reporting")]
    public partial class _GaugeData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AgingTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid[] LocationIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PrepaidTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowAgingVsPrepaidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowAutoCCSaturationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowContactConversionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowContactSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowInsuranceSaturationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowNetRentalActivityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowOccupancyField;
        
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
        public decimal AgingTotal {
            get {
                return this.AgingTotalField;
            }
            set {
                if ((this.AgingTotalField.Equals(value) != true)) {
                    this.AgingTotalField = value;
                    this.RaisePropertyChanged("AgingTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid[] LocationId {
            get {
                return this.LocationIdField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationIdField, value) != true)) {
                    this.LocationIdField = value;
                    this.RaisePropertyChanged("LocationId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PrepaidTotal {
            get {
                return this.PrepaidTotalField;
            }
            set {
                if ((this.PrepaidTotalField.Equals(value) != true)) {
                    this.PrepaidTotalField = value;
                    this.RaisePropertyChanged("PrepaidTotal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowAgingVsPrepaid {
            get {
                return this.ShowAgingVsPrepaidField;
            }
            set {
                if ((this.ShowAgingVsPrepaidField.Equals(value) != true)) {
                    this.ShowAgingVsPrepaidField = value;
                    this.RaisePropertyChanged("ShowAgingVsPrepaid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowAutoCCSaturation {
            get {
                return this.ShowAutoCCSaturationField;
            }
            set {
                if ((this.ShowAutoCCSaturationField.Equals(value) != true)) {
                    this.ShowAutoCCSaturationField = value;
                    this.RaisePropertyChanged("ShowAutoCCSaturation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowContactConversion {
            get {
                return this.ShowContactConversionField;
            }
            set {
                if ((this.ShowContactConversionField.Equals(value) != true)) {
                    this.ShowContactConversionField = value;
                    this.RaisePropertyChanged("ShowContactConversion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowContactSource {
            get {
                return this.ShowContactSourceField;
            }
            set {
                if ((this.ShowContactSourceField.Equals(value) != true)) {
                    this.ShowContactSourceField = value;
                    this.RaisePropertyChanged("ShowContactSource");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowInsuranceSaturation {
            get {
                return this.ShowInsuranceSaturationField;
            }
            set {
                if ((this.ShowInsuranceSaturationField.Equals(value) != true)) {
                    this.ShowInsuranceSaturationField = value;
                    this.RaisePropertyChanged("ShowInsuranceSaturation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowNetRentalActivity {
            get {
                return this.ShowNetRentalActivityField;
            }
            set {
                if ((this.ShowNetRentalActivityField.Equals(value) != true)) {
                    this.ShowNetRentalActivityField = value;
                    this.RaisePropertyChanged("ShowNetRentalActivity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowOccupancy {
            get {
                return this.ShowOccupancyField;
            }
            set {
                if ((this.ShowOccupancyField.Equals(value) != true)) {
                    this.ShowOccupancyField = value;
                    this.RaisePropertyChanged("ShowOccupancy");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_MergeField", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Reporting")]
    public partial class _MergeField : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SampleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TextMergeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string V4TextField;
        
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
        public string PropertyName {
            get {
                return this.PropertyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyNameField, value) != true)) {
                    this.PropertyNameField = value;
                    this.RaisePropertyChanged("PropertyName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sample {
            get {
                return this.SampleField;
            }
            set {
                if ((object.ReferenceEquals(this.SampleField, value) != true)) {
                    this.SampleField = value;
                    this.RaisePropertyChanged("Sample");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text {
            get {
                return this.TextField;
            }
            set {
                if ((object.ReferenceEquals(this.TextField, value) != true)) {
                    this.TextField = value;
                    this.RaisePropertyChanged("Text");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TextMerge {
            get {
                return this.TextMergeField;
            }
            set {
                if ((this.TextMergeField.Equals(value) != true)) {
                    this.TextMergeField = value;
                    this.RaisePropertyChanged("TextMerge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V4Text {
            get {
                return this.V4TextField;
            }
            set {
                if ((object.ReferenceEquals(this.V4TextField, value) != true)) {
                    this.V4TextField = value;
                    this.RaisePropertyChanged("V4Text");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_Notice", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Reporting")]
    public partial class _Notice : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid NoticeIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] NoticeTemplateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumNoticeType NoticeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TitleField;
        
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
        public System.Guid NoticeId {
            get {
                return this.NoticeIdField;
            }
            set {
                if ((this.NoticeIdField.Equals(value) != true)) {
                    this.NoticeIdField = value;
                    this.RaisePropertyChanged("NoticeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] NoticeTemplate {
            get {
                return this.NoticeTemplateField;
            }
            set {
                if ((object.ReferenceEquals(this.NoticeTemplateField, value) != true)) {
                    this.NoticeTemplateField = value;
                    this.RaisePropertyChanged("NoticeTemplate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumNoticeType NoticeType {
            get {
                return this.NoticeTypeField;
            }
            set {
                if ((this.NoticeTypeField.Equals(value) != true)) {
                    this.NoticeTypeField = value;
                    this.RaisePropertyChanged("NoticeType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                if ((object.ReferenceEquals(this.TitleField, value) != true)) {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_NoticeDescriptionListItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Reporting")]
    public partial class _NoticeDescriptionListItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid NoticeIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumNoticeType NoticeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TitleField;
        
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
        public System.Guid NoticeId {
            get {
                return this.NoticeIdField;
            }
            set {
                if ((this.NoticeIdField.Equals(value) != true)) {
                    this.NoticeIdField = value;
                    this.RaisePropertyChanged("NoticeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumNoticeType NoticeType {
            get {
                return this.NoticeTypeField;
            }
            set {
                if ((this.NoticeTypeField.Equals(value) != true)) {
                    this.NoticeTypeField = value;
                    this.RaisePropertyChanged("NoticeType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                if ((object.ReferenceEquals(this.TitleField, value) != true)) {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_QueueItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Reporting")]
    public partial class _QueueItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ContractIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DateActualField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileFormatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsClearedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsEmailedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPrintedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTextedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ItemToPrintField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid NoticeIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumNoticeType NoticeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid PendingIdField;
        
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
        public System.Guid ContractId {
            get {
                return this.ContractIdField;
            }
            set {
                if ((this.ContractIdField.Equals(value) != true)) {
                    this.ContractIdField = value;
                    this.RaisePropertyChanged("ContractId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateActual {
            get {
                return this.DateActualField;
            }
            set {
                if ((this.DateActualField.Equals(value) != true)) {
                    this.DateActualField = value;
                    this.RaisePropertyChanged("DateActual");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileFormat {
            get {
                return this.FileFormatField;
            }
            set {
                if ((object.ReferenceEquals(this.FileFormatField, value) != true)) {
                    this.FileFormatField = value;
                    this.RaisePropertyChanged("FileFormat");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCleared {
            get {
                return this.IsClearedField;
            }
            set {
                if ((this.IsClearedField.Equals(value) != true)) {
                    this.IsClearedField = value;
                    this.RaisePropertyChanged("IsCleared");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEmailed {
            get {
                return this.IsEmailedField;
            }
            set {
                if ((this.IsEmailedField.Equals(value) != true)) {
                    this.IsEmailedField = value;
                    this.RaisePropertyChanged("IsEmailed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPrinted {
            get {
                return this.IsPrintedField;
            }
            set {
                if ((this.IsPrintedField.Equals(value) != true)) {
                    this.IsPrintedField = value;
                    this.RaisePropertyChanged("IsPrinted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTexted {
            get {
                return this.IsTextedField;
            }
            set {
                if ((this.IsTextedField.Equals(value) != true)) {
                    this.IsTextedField = value;
                    this.RaisePropertyChanged("IsTexted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ItemToPrint {
            get {
                return this.ItemToPrintField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemToPrintField, value) != true)) {
                    this.ItemToPrintField = value;
                    this.RaisePropertyChanged("ItemToPrint");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid NoticeId {
            get {
                return this.NoticeIdField;
            }
            set {
                if ((this.NoticeIdField.Equals(value) != true)) {
                    this.NoticeIdField = value;
                    this.RaisePropertyChanged("NoticeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumNoticeType NoticeType {
            get {
                return this.NoticeTypeField;
            }
            set {
                if ((this.NoticeTypeField.Equals(value) != true)) {
                    this.NoticeTypeField = value;
                    this.RaisePropertyChanged("NoticeType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid PendingId {
            get {
                return this.PendingIdField;
            }
            set {
                if ((this.PendingIdField.Equals(value) != true)) {
                    this.PendingIdField = value;
                    this.RaisePropertyChanged("PendingId");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_QueueListItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Reporting")]
    public partial class _QueueListItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DateActualField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileFormatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsClearedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsEmailedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPrintedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTextedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumNoticeType NoticeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid PendingIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TextAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitField;
        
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
        public string Customer {
            get {
                return this.CustomerField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerField, value) != true)) {
                    this.CustomerField = value;
                    this.RaisePropertyChanged("Customer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateActual {
            get {
                return this.DateActualField;
            }
            set {
                if ((this.DateActualField.Equals(value) != true)) {
                    this.DateActualField = value;
                    this.RaisePropertyChanged("DateActual");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailField, value) != true)) {
                    this.EmailField = value;
                    this.RaisePropertyChanged("Email");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileFormat {
            get {
                return this.FileFormatField;
            }
            set {
                if ((object.ReferenceEquals(this.FileFormatField, value) != true)) {
                    this.FileFormatField = value;
                    this.RaisePropertyChanged("FileFormat");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCleared {
            get {
                return this.IsClearedField;
            }
            set {
                if ((this.IsClearedField.Equals(value) != true)) {
                    this.IsClearedField = value;
                    this.RaisePropertyChanged("IsCleared");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEmailed {
            get {
                return this.IsEmailedField;
            }
            set {
                if ((this.IsEmailedField.Equals(value) != true)) {
                    this.IsEmailedField = value;
                    this.RaisePropertyChanged("IsEmailed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPrinted {
            get {
                return this.IsPrintedField;
            }
            set {
                if ((this.IsPrintedField.Equals(value) != true)) {
                    this.IsPrintedField = value;
                    this.RaisePropertyChanged("IsPrinted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTexted {
            get {
                return this.IsTextedField;
            }
            set {
                if ((this.IsTextedField.Equals(value) != true)) {
                    this.IsTextedField = value;
                    this.RaisePropertyChanged("IsTexted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumNoticeType NoticeType {
            get {
                return this.NoticeTypeField;
            }
            set {
                if ((this.NoticeTypeField.Equals(value) != true)) {
                    this.NoticeTypeField = value;
                    this.RaisePropertyChanged("NoticeType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid PendingID {
            get {
                return this.PendingIDField;
            }
            set {
                if ((this.PendingIDField.Equals(value) != true)) {
                    this.PendingIDField = value;
                    this.RaisePropertyChanged("PendingID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TextAddress {
            get {
                return this.TextAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.TextAddressField, value) != true)) {
                    this.TextAddressField = value;
                    this.RaisePropertyChanged("TextAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                if ((object.ReferenceEquals(this.TitleField, value) != true)) {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Unit {
            get {
                return this.UnitField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitField, value) != true)) {
                    this.UnitField = value;
                    this.RaisePropertyChanged("Unit");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_QuickListData", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Reporting")]
    public partial class _QuickListData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Contact[] ContactsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid[] LocationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _ContractListItem[] PastDueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _ContractListItem[] ReservationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _ContractListItem[] ScheduledMoveOutsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowContactsListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowLateContractsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowReservationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowScheduledMoveoutsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowToDoItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowTodaysReceiptsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _ToDoListItem[] ToDoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _AccountSummaryListItem[] TodaysReceiptsField;
        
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
        public _Contact[] Contacts {
            get {
                return this.ContactsField;
            }
            set {
                if ((object.ReferenceEquals(this.ContactsField, value) != true)) {
                    this.ContactsField = value;
                    this.RaisePropertyChanged("Contacts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid[] Locations {
            get {
                return this.LocationsField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationsField, value) != true)) {
                    this.LocationsField = value;
                    this.RaisePropertyChanged("Locations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _ContractListItem[] PastDue {
            get {
                return this.PastDueField;
            }
            set {
                if ((object.ReferenceEquals(this.PastDueField, value) != true)) {
                    this.PastDueField = value;
                    this.RaisePropertyChanged("PastDue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _ContractListItem[] Reservations {
            get {
                return this.ReservationsField;
            }
            set {
                if ((object.ReferenceEquals(this.ReservationsField, value) != true)) {
                    this.ReservationsField = value;
                    this.RaisePropertyChanged("Reservations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _ContractListItem[] ScheduledMoveOuts {
            get {
                return this.ScheduledMoveOutsField;
            }
            set {
                if ((object.ReferenceEquals(this.ScheduledMoveOutsField, value) != true)) {
                    this.ScheduledMoveOutsField = value;
                    this.RaisePropertyChanged("ScheduledMoveOuts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowContactsList {
            get {
                return this.ShowContactsListField;
            }
            set {
                if ((this.ShowContactsListField.Equals(value) != true)) {
                    this.ShowContactsListField = value;
                    this.RaisePropertyChanged("ShowContactsList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowLateContracts {
            get {
                return this.ShowLateContractsField;
            }
            set {
                if ((this.ShowLateContractsField.Equals(value) != true)) {
                    this.ShowLateContractsField = value;
                    this.RaisePropertyChanged("ShowLateContracts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowReservations {
            get {
                return this.ShowReservationsField;
            }
            set {
                if ((this.ShowReservationsField.Equals(value) != true)) {
                    this.ShowReservationsField = value;
                    this.RaisePropertyChanged("ShowReservations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowScheduledMoveouts {
            get {
                return this.ShowScheduledMoveoutsField;
            }
            set {
                if ((this.ShowScheduledMoveoutsField.Equals(value) != true)) {
                    this.ShowScheduledMoveoutsField = value;
                    this.RaisePropertyChanged("ShowScheduledMoveouts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowToDoItems {
            get {
                return this.ShowToDoItemsField;
            }
            set {
                if ((this.ShowToDoItemsField.Equals(value) != true)) {
                    this.ShowToDoItemsField = value;
                    this.RaisePropertyChanged("ShowToDoItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowTodaysReceipts {
            get {
                return this.ShowTodaysReceiptsField;
            }
            set {
                if ((this.ShowTodaysReceiptsField.Equals(value) != true)) {
                    this.ShowTodaysReceiptsField = value;
                    this.RaisePropertyChanged("ShowTodaysReceipts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _ToDoListItem[] ToDo {
            get {
                return this.ToDoField;
            }
            set {
                if ((object.ReferenceEquals(this.ToDoField, value) != true)) {
                    this.ToDoField = value;
                    this.RaisePropertyChanged("ToDo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _AccountSummaryListItem[] TodaysReceipts {
            get {
                return this.TodaysReceiptsField;
            }
            set {
                if ((object.ReferenceEquals(this.TodaysReceiptsField, value) != true)) {
                    this.TodaysReceiptsField = value;
                    this.RaisePropertyChanged("TodaysReceipts");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_Report", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Reporting")]
    public partial class _Report : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludeBeginningBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludeCommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProgramVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumQueryDateOptions QueryDateOptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumQueryIdentifier QueryIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ReportIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ReportTemplateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SummarizeByAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SummaryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VersionField;
        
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
        public string Category {
            get {
                return this.CategoryField;
            }
            set {
                if ((object.ReferenceEquals(this.CategoryField, value) != true)) {
                    this.CategoryField = value;
                    this.RaisePropertyChanged("Category");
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
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FileNameField, value) != true)) {
                    this.FileNameField = value;
                    this.RaisePropertyChanged("FileName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileType {
            get {
                return this.FileTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.FileTypeField, value) != true)) {
                    this.FileTypeField = value;
                    this.RaisePropertyChanged("FileType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncludeBeginningBalance {
            get {
                return this.IncludeBeginningBalanceField;
            }
            set {
                if ((this.IncludeBeginningBalanceField.Equals(value) != true)) {
                    this.IncludeBeginningBalanceField = value;
                    this.RaisePropertyChanged("IncludeBeginningBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncludeComments {
            get {
                return this.IncludeCommentsField;
            }
            set {
                if ((this.IncludeCommentsField.Equals(value) != true)) {
                    this.IncludeCommentsField = value;
                    this.RaisePropertyChanged("IncludeComments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProgramVersion {
            get {
                return this.ProgramVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.ProgramVersionField, value) != true)) {
                    this.ProgramVersionField = value;
                    this.RaisePropertyChanged("ProgramVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumQueryDateOptions QueryDateOption {
            get {
                return this.QueryDateOptionField;
            }
            set {
                if ((this.QueryDateOptionField.Equals(value) != true)) {
                    this.QueryDateOptionField = value;
                    this.RaisePropertyChanged("QueryDateOption");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumQueryIdentifier QueryId {
            get {
                return this.QueryIdField;
            }
            set {
                if ((this.QueryIdField.Equals(value) != true)) {
                    this.QueryIdField = value;
                    this.RaisePropertyChanged("QueryId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ReportId {
            get {
                return this.ReportIdField;
            }
            set {
                if ((this.ReportIdField.Equals(value) != true)) {
                    this.ReportIdField = value;
                    this.RaisePropertyChanged("ReportId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ReportTemplate {
            get {
                return this.ReportTemplateField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportTemplateField, value) != true)) {
                    this.ReportTemplateField = value;
                    this.RaisePropertyChanged("ReportTemplate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SummarizeByAccount {
            get {
                return this.SummarizeByAccountField;
            }
            set {
                if ((this.SummarizeByAccountField.Equals(value) != true)) {
                    this.SummarizeByAccountField = value;
                    this.RaisePropertyChanged("SummarizeByAccount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Summary {
            get {
                return this.SummaryField;
            }
            set {
                if ((this.SummaryField.Equals(value) != true)) {
                    this.SummaryField = value;
                    this.RaisePropertyChanged("Summary");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                if ((object.ReferenceEquals(this.TitleField, value) != true)) {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Version {
            get {
                return this.VersionField;
            }
            set {
                if ((object.ReferenceEquals(this.VersionField, value) != true)) {
                    this.VersionField = value;
                    this.RaisePropertyChanged("Version");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_ReportData", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Reporting")]
    public partial class _ReportData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Data.DataSet DataField;
        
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
        public System.Data.DataSet Data {
            get {
                return this.DataField;
            }
            set {
                if ((object.ReferenceEquals(this.DataField, value) != true)) {
                    this.DataField = value;
                    this.RaisePropertyChanged("Data");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_ReportDataRequest", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Reporting")]
    public partial class _ReportDataRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ContractIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludeBeginningBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludeCommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid[] LocationIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumQueryDateOptions QueryDateOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumQueryIdentifier QueryIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ReportFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ReportToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SummarizeByAccountField;
        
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
        public System.Guid ContractId {
            get {
                return this.ContractIdField;
            }
            set {
                if ((this.ContractIdField.Equals(value) != true)) {
                    this.ContractIdField = value;
                    this.RaisePropertyChanged("ContractId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncludeBeginningBalance {
            get {
                return this.IncludeBeginningBalanceField;
            }
            set {
                if ((this.IncludeBeginningBalanceField.Equals(value) != true)) {
                    this.IncludeBeginningBalanceField = value;
                    this.RaisePropertyChanged("IncludeBeginningBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncludeComments {
            get {
                return this.IncludeCommentsField;
            }
            set {
                if ((this.IncludeCommentsField.Equals(value) != true)) {
                    this.IncludeCommentsField = value;
                    this.RaisePropertyChanged("IncludeComments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid[] LocationIds {
            get {
                return this.LocationIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationIdsField, value) != true)) {
                    this.LocationIdsField = value;
                    this.RaisePropertyChanged("LocationIds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumQueryDateOptions QueryDateOptions {
            get {
                return this.QueryDateOptionsField;
            }
            set {
                if ((this.QueryDateOptionsField.Equals(value) != true)) {
                    this.QueryDateOptionsField = value;
                    this.RaisePropertyChanged("QueryDateOptions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumQueryIdentifier QueryIdentifier {
            get {
                return this.QueryIdentifierField;
            }
            set {
                if ((this.QueryIdentifierField.Equals(value) != true)) {
                    this.QueryIdentifierField = value;
                    this.RaisePropertyChanged("QueryIdentifier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ReportFrom {
            get {
                return this.ReportFromField;
            }
            set {
                if ((this.ReportFromField.Equals(value) != true)) {
                    this.ReportFromField = value;
                    this.RaisePropertyChanged("ReportFrom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ReportTo {
            get {
                return this.ReportToField;
            }
            set {
                if ((this.ReportToField.Equals(value) != true)) {
                    this.ReportToField = value;
                    this.RaisePropertyChanged("ReportTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SummarizeByAccount {
            get {
                return this.SummarizeByAccountField;
            }
            set {
                if ((this.SummarizeByAccountField.Equals(value) != true)) {
                    this.SummarizeByAccountField = value;
                    this.RaisePropertyChanged("SummarizeByAccount");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_ReportDescriptionListItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Reporting")]
    public partial class _ReportDescriptionListItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CopiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludeBeginningBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludeCommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MinimumAppVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumQueryIdentifier QueryIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ReportIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SummarizeByAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SummaryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TitleField;
        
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
        public int Copies {
            get {
                return this.CopiesField;
            }
            set {
                if ((this.CopiesField.Equals(value) != true)) {
                    this.CopiesField = value;
                    this.RaisePropertyChanged("Copies");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FileNameField, value) != true)) {
                    this.FileNameField = value;
                    this.RaisePropertyChanged("FileName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncludeBeginningBalance {
            get {
                return this.IncludeBeginningBalanceField;
            }
            set {
                if ((this.IncludeBeginningBalanceField.Equals(value) != true)) {
                    this.IncludeBeginningBalanceField = value;
                    this.RaisePropertyChanged("IncludeBeginningBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncludeComments {
            get {
                return this.IncludeCommentsField;
            }
            set {
                if ((this.IncludeCommentsField.Equals(value) != true)) {
                    this.IncludeCommentsField = value;
                    this.RaisePropertyChanged("IncludeComments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MinimumAppVersion {
            get {
                return this.MinimumAppVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.MinimumAppVersionField, value) != true)) {
                    this.MinimumAppVersionField = value;
                    this.RaisePropertyChanged("MinimumAppVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumQueryIdentifier QueryId {
            get {
                return this.QueryIdField;
            }
            set {
                if ((this.QueryIdField.Equals(value) != true)) {
                    this.QueryIdField = value;
                    this.RaisePropertyChanged("QueryId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ReportId {
            get {
                return this.ReportIdField;
            }
            set {
                if ((this.ReportIdField.Equals(value) != true)) {
                    this.ReportIdField = value;
                    this.RaisePropertyChanged("ReportId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReportVersion {
            get {
                return this.ReportVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportVersionField, value) != true)) {
                    this.ReportVersionField = value;
                    this.RaisePropertyChanged("ReportVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SummarizeByAccount {
            get {
                return this.SummarizeByAccountField;
            }
            set {
                if ((this.SummarizeByAccountField.Equals(value) != true)) {
                    this.SummarizeByAccountField = value;
                    this.RaisePropertyChanged("SummarizeByAccount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Summary {
            get {
                return this.SummaryField;
            }
            set {
                if ((this.SummaryField.Equals(value) != true)) {
                    this.SummaryField = value;
                    this.RaisePropertyChanged("Summary");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                if ((object.ReferenceEquals(this.TitleField, value) != true)) {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_ReportGroup", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Reporting")]
    public partial class _ReportGroup : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumAttachmentType AttachmentTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumAutoPrint AutoPrintField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumPrintEmailTypes PrintOrEmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ReportGroupIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _ReportDescriptionListItem[] ReportsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumRollupType RollupTypeField;
        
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
        public EnumAttachmentType AttachmentType {
            get {
                return this.AttachmentTypeField;
            }
            set {
                if ((this.AttachmentTypeField.Equals(value) != true)) {
                    this.AttachmentTypeField = value;
                    this.RaisePropertyChanged("AttachmentType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumAutoPrint AutoPrint {
            get {
                return this.AutoPrintField;
            }
            set {
                if ((this.AutoPrintField.Equals(value) != true)) {
                    this.AutoPrintField = value;
                    this.RaisePropertyChanged("AutoPrint");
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
        public string EmailTo {
            get {
                return this.EmailToField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailToField, value) != true)) {
                    this.EmailToField = value;
                    this.RaisePropertyChanged("EmailTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumPrintEmailTypes PrintOrEmail {
            get {
                return this.PrintOrEmailField;
            }
            set {
                if ((this.PrintOrEmailField.Equals(value) != true)) {
                    this.PrintOrEmailField = value;
                    this.RaisePropertyChanged("PrintOrEmail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ReportGroupId {
            get {
                return this.ReportGroupIdField;
            }
            set {
                if ((this.ReportGroupIdField.Equals(value) != true)) {
                    this.ReportGroupIdField = value;
                    this.RaisePropertyChanged("ReportGroupId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _ReportDescriptionListItem[] Reports {
            get {
                return this.ReportsField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportsField, value) != true)) {
                    this.ReportsField = value;
                    this.RaisePropertyChanged("Reports");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumRollupType RollupType {
            get {
                return this.RollupTypeField;
            }
            set {
                if ((this.RollupTypeField.Equals(value) != true)) {
                    this.RollupTypeField = value;
                    this.RaisePropertyChanged("RollupType");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_ReportGroupEod", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Reporting")]
    public partial class _ReportGroupEod : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid LocationIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _ReportGroup ReportGroupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ReportingDateField;
        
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
        public System.Guid LocationID {
            get {
                return this.LocationIDField;
            }
            set {
                if ((this.LocationIDField.Equals(value) != true)) {
                    this.LocationIDField = value;
                    this.RaisePropertyChanged("LocationID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _ReportGroup ReportGroup {
            get {
                return this.ReportGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportGroupField, value) != true)) {
                    this.ReportGroupField = value;
                    this.RaisePropertyChanged("ReportGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ReportingDate {
            get {
                return this.ReportingDateField;
            }
            set {
                if ((this.ReportingDateField.Equals(value) != true)) {
                    this.ReportingDateField = value;
                    this.RaisePropertyChanged("ReportingDate");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_TextMessage", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Reporting")]
    public partial class _TextMessage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_TransactionNoticeItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Reporting")]
    public partial class _TransactionNoticeItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileFormatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid PendingIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TitleField;
        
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
        public string FileFormat {
            get {
                return this.FileFormatField;
            }
            set {
                if ((object.ReferenceEquals(this.FileFormatField, value) != true)) {
                    this.FileFormatField = value;
                    this.RaisePropertyChanged("FileFormat");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileSource {
            get {
                return this.FileSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.FileSourceField, value) != true)) {
                    this.FileSourceField = value;
                    this.RaisePropertyChanged("FileSource");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid PendingId {
            get {
                return this.PendingIdField;
            }
            set {
                if ((this.PendingIdField.Equals(value) != true)) {
                    this.PendingIdField = value;
                    this.RaisePropertyChanged("PendingId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                if ((object.ReferenceEquals(this.TitleField, value) != true)) {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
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
