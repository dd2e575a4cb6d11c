namespace StorageCollectionsLib.PritaNo {
    
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileReference2))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pritanos.net/automatedui/")]
    public partial class FileReference : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private byte[] contentsField;
        
        private bool hostedField;
        
        private string mimeTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=1)]
        public byte[] contents {
            get {
                return this.contentsField;
            }
            set {
                this.contentsField = value;
                this.RaisePropertyChanged("contents");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool hosted {
            get {
                return this.hostedField;
            }
            set {
                this.hostedField = value;
                this.RaisePropertyChanged("hosted");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string mimeType {
            get {
                return this.mimeTypeField;
            }
            set {
                this.mimeTypeField = value;
                this.RaisePropertyChanged("mimeType");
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
