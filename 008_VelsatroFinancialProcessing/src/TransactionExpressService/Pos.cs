using System.Xml.Serialization;

#pragma warning disable 1591

namespace Velsatro.Financial.Processing.TransactionExpressService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://postilion/realtime/merchantframework/xsd/v1/")]
    public partial class Pos : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string mccField;
        
        private string storeNrField;
        
        private string termIdField;
        
        private string pmtDescField;
        
        private Phone custSvcPhNrField;
        
        private string fiidField;
        
        private string abaField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string mcc {
            get {
                return this.mccField;
            }
            set {
                this.mccField = value;
                this.RaisePropertyChanged("mcc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string storeNr {
            get {
                return this.storeNrField;
            }
            set {
                this.storeNrField = value;
                this.RaisePropertyChanged("storeNr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string termId {
            get {
                return this.termIdField;
            }
            set {
                this.termIdField = value;
                this.RaisePropertyChanged("termId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string pmtDesc {
            get {
                return this.pmtDescField;
            }
            set {
                this.pmtDescField = value;
                this.RaisePropertyChanged("pmtDesc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public Phone custSvcPhNr {
            get {
                return this.custSvcPhNrField;
            }
            set {
                this.custSvcPhNrField = value;
                this.RaisePropertyChanged("custSvcPhNr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string fiid {
            get {
                return this.fiidField;
            }
            set {
                this.fiidField = value;
                this.RaisePropertyChanged("fiid");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string aba {
            get {
                return this.abaField;
            }
            set {
                this.abaField = value;
                this.RaisePropertyChanged("aba");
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
