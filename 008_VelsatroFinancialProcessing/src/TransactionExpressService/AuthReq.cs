using System.Xml.Serialization;

#pragma warning disable 1591

namespace Velsatro.Financial.Processing.TransactionExpressService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://postilion/realtime/merchantframework/xsd/v1/")]
    public partial class AuthReq : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string xidField;
        
        private string cavvField;

        private int ucafIdcrField;

        private bool ucafIdcrFieldSpecified;

        private string ucafField;
        
        private PurcCard purcCardField;
        
        private string eSignField;
        
        private string voiceAuthCodeField;
        
        private string ordNrField;
        
        private string vchrNrField;
        
        private string pinField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string xid {
            get {
                return this.xidField;
            }
            set {
                this.xidField = value;
                this.RaisePropertyChanged("xid");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string cavv {
            get {
                return this.cavvField;
            }
            set {
                this.cavvField = value;
                this.RaisePropertyChanged("cavv");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int ucafIdcr {
            get {
                return this.ucafIdcrField;
            }
            set {
                this.ucafIdcrField = value;
                this.RaisePropertyChanged("ucafIdcr");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ucafIdcrSpecified {
            get {
                return this.ucafIdcrFieldSpecified;
            }
            set {
                this.ucafIdcrFieldSpecified = value;
                this.RaisePropertyChanged("ucafIdcrSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ucaf {
            get {
                return this.ucafField;
            }
            set {
                this.ucafField = value;
                this.RaisePropertyChanged("ucaf");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public PurcCard purcCard {
            get {
                return this.purcCardField;
            }
            set {
                this.purcCardField = value;
                this.RaisePropertyChanged("purcCard");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string eSign {
            get {
                return this.eSignField;
            }
            set {
                this.eSignField = value;
                this.RaisePropertyChanged("eSign");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string voiceAuthCode {
            get {
                return this.voiceAuthCodeField;
            }
            set {
                this.voiceAuthCodeField = value;
                this.RaisePropertyChanged("voiceAuthCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string ordNr {
            get {
                return this.ordNrField;
            }
            set {
                this.ordNrField = value;
                this.RaisePropertyChanged("ordNr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string vchrNr {
            get {
                return this.vchrNrField;
            }
            set {
                this.vchrNrField = value;
                this.RaisePropertyChanged("vchrNr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string pin {
            get {
                return this.pinField;
            }
            set {
                this.pinField = value;
                this.RaisePropertyChanged("pin");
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
