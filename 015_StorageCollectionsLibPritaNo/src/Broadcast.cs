namespace StorageCollectionsLib.PritaNo {
    
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Broadcast2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Broadcast3))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Broadcast4))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pritanos.net/automatedui/")]
    public partial class Broadcast : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string jobTypeField;
        
        private Recipient2[] adhocsField;
        
        private FileReference[] listsField;
        
        private System.DateTime scheduledStartTimeField;
        
        private string trackingIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string jobType {
            get {
                return this.jobTypeField;
            }
            set {
                this.jobTypeField = value;
                this.RaisePropertyChanged("jobType");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public Recipient2[] adhocs {
            get {
                return this.adhocsField;
            }
            set {
                this.adhocsField = value;
                this.RaisePropertyChanged("adhocs");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public FileReference[] lists {
            get {
                return this.listsField;
            }
            set {
                this.listsField = value;
                this.RaisePropertyChanged("lists");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime scheduledStartTime {
            get {
                return this.scheduledStartTimeField;
            }
            set {
                this.scheduledStartTimeField = value;
                this.RaisePropertyChanged("scheduledStartTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string trackingID {
            get {
                return this.trackingIDField;
            }
            set {
                this.trackingIDField = value;
                this.RaisePropertyChanged("trackingID");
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
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Broadcast3))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Broadcast4))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pritanos.net/automatedui/")]
    public partial class Broadcast2 : Broadcast {
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Broadcast4))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pritanos.net/automatedui/")]
    public partial class Broadcast3 : Broadcast2 {
        
        private FileReference smsBodyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FileReference smsBody {
            get {
                return this.smsBodyField;
            }
            set {
                this.smsBodyField = value;
                this.RaisePropertyChanged("smsBody");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pritanos.net/automatedui/")]
    public partial class BroadcastReturn : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int outcomeField;
        
        private string[] messagesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int outcome {
            get {
                return this.outcomeField;
            }
            set {
                this.outcomeField = value;
                this.RaisePropertyChanged("outcome");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public string[] messages {
            get {
                return this.messagesField;
            }
            set {
                this.messagesField = value;
                this.RaisePropertyChanged("messages");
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
