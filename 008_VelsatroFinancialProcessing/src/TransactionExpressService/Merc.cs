using System.Xml.Serialization;

#pragma warning disable 1591

namespace Velsatro.Financial.Processing.TransactionExpressService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://postilion/realtime/merchantframework/xsd/v1/")]
    public partial class Merc : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;
        
        private string regKeyField;
        
        private string usrIdField;
        
        private string pwdField;
        
        private int inTypeField;

        private int prodTypeField;

        private bool prodTypeFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string regKey {
            get {
                return this.regKeyField;
            }
            set {
                this.regKeyField = value;
                this.RaisePropertyChanged("regKey");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string usrId {
            get {
                return this.usrIdField;
            }
            set {
                this.usrIdField = value;
                this.RaisePropertyChanged("usrId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string pwd {
            get {
                return this.pwdField;
            }
            set {
                this.pwdField = value;
                this.RaisePropertyChanged("pwd");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int inType {
            get {
                return this.inTypeField;
            }
            set {
                this.inTypeField = value;
                this.RaisePropertyChanged("inType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int prodType {
            get {
                return this.prodTypeField;
            }
            set {
                this.prodTypeField = value;
                this.RaisePropertyChanged("prodType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prodTypeSpecified {
            get {
                return this.prodTypeFieldSpecified;
            }
            set {
                this.prodTypeFieldSpecified = value;
                this.RaisePropertyChanged("prodTypeSpecified");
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
