using System.Xml.Serialization;

#pragma warning disable 1591

namespace Velsatro.Financial.Processing.TransactionExpressService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://postilion/realtime/merchantframework/xsd/v1/")]
    public partial class TranFlags : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int dupChkTmPrdField;

        private bool dupChkTmPrdFieldSpecified;

        private int revAuthOnVoidField;

        private bool revAuthOnVoidFieldSpecified;

        private string rsbmtField;
        
        private string mgdSettleField;
        
        private string convFeeAcptdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int dupChkTmPrd {
            get {
                return this.dupChkTmPrdField;
            }
            set {
                this.dupChkTmPrdField = value;
                this.RaisePropertyChanged("dupChkTmPrd");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dupChkTmPrdSpecified {
            get {
                return this.dupChkTmPrdFieldSpecified;
            }
            set {
                this.dupChkTmPrdFieldSpecified = value;
                this.RaisePropertyChanged("dupChkTmPrdSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int revAuthOnVoid {
            get {
                return this.revAuthOnVoidField;
            }
            set {
                this.revAuthOnVoidField = value;
                this.RaisePropertyChanged("revAuthOnVoid");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revAuthOnVoidSpecified {
            get {
                return this.revAuthOnVoidFieldSpecified;
            }
            set {
                this.revAuthOnVoidFieldSpecified = value;
                this.RaisePropertyChanged("revAuthOnVoidSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string rsbmt {
            get {
                return this.rsbmtField;
            }
            set {
                this.rsbmtField = value;
                this.RaisePropertyChanged("rsbmt");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string mgdSettle {
            get {
                return this.mgdSettleField;
            }
            set {
                this.mgdSettleField = value;
                this.RaisePropertyChanged("mgdSettle");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string convFeeAcptd {
            get {
                return this.convFeeAcptdField;
            }
            set {
                this.convFeeAcptdField = value;
                this.RaisePropertyChanged("convFeeAcptd");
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
