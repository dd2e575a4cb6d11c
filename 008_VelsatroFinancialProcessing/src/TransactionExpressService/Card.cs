using System.Xml.Serialization;

#pragma warning disable 1591

namespace Velsatro.Financial.Processing.TransactionExpressService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://postilion/realtime/merchantframework/xsd/v1/")]
    public partial class Card : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int typeField;

        private bool typeFieldSpecified;

        private string panField;
        
        private string secField;
        
        private string xprDtField;
        
        private string sqncNrField;
        
        private string trk1Field;
        
        private string trk2Field;
        
        private int dbtOrCdtField;

        private bool dbtOrCdtFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
                this.RaisePropertyChanged("typeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string pan {
            get {
                return this.panField;
            }
            set {
                this.panField = value;
                this.RaisePropertyChanged("pan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string sec {
            get {
                return this.secField;
            }
            set {
                this.secField = value;
                this.RaisePropertyChanged("sec");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string xprDt {
            get {
                return this.xprDtField;
            }
            set {
                this.xprDtField = value;
                this.RaisePropertyChanged("xprDt");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string sqncNr {
            get {
                return this.sqncNrField;
            }
            set {
                this.sqncNrField = value;
                this.RaisePropertyChanged("sqncNr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string trk1 {
            get {
                return this.trk1Field;
            }
            set {
                this.trk1Field = value;
                this.RaisePropertyChanged("trk1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string trk2 {
            get {
                return this.trk2Field;
            }
            set {
                this.trk2Field = value;
                this.RaisePropertyChanged("trk2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int dbtOrCdt {
            get {
                return this.dbtOrCdtField;
            }
            set {
                this.dbtOrCdtField = value;
                this.RaisePropertyChanged("dbtOrCdt");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dbtOrCdtSpecified {
            get {
                return this.dbtOrCdtFieldSpecified;
            }
            set {
                this.dbtOrCdtFieldSpecified = value;
                this.RaisePropertyChanged("dbtOrCdtSpecified");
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
