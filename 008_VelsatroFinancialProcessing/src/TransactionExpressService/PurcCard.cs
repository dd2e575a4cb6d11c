using System.Xml.Serialization;

#pragma warning disable 1591

namespace Velsatro.Financial.Processing.TransactionExpressService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://postilion/realtime/merchantframework/xsd/v1/")]
    public partial class PurcCard : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string custIdField;
        
        private string cardAcptrTaxIdField;
        
        private string cardAcptrVatNrField;
        
        private string cardAcptrRefNrField;
        
        private string corpVatNrField;
        
        private string custVatNrField;
        
        private string mercOrdNrField;
        
        private string invcNrField;
        
        private System.DateTime ordDtField;

        private bool ordDtFieldSpecified;

        private System.DateTime purcDtField;

        private bool purcDtFieldSpecified;

        private string custBlngCodeField;
        
        private string custOrdNrField;
        
        private string taxExmpField;
        
        private string cmdyCodeField;
        
        private string descField;
        
        private string dcntAmtField;
        
        private string shpAmtField;
        
        private string dutyAmtField;
        
        private string taxColldField;
        
        private string totAmtField;
        
        private string cmntField;
        
        private string privDataField;
        
        private LineItem[] lineItemField;
        
        private PurcCardTax[] taxField;
        
        private BillShip billShipField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string custId {
            get {
                return this.custIdField;
            }
            set {
                this.custIdField = value;
                this.RaisePropertyChanged("custId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string cardAcptrTaxId {
            get {
                return this.cardAcptrTaxIdField;
            }
            set {
                this.cardAcptrTaxIdField = value;
                this.RaisePropertyChanged("cardAcptrTaxId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string cardAcptrVatNr {
            get {
                return this.cardAcptrVatNrField;
            }
            set {
                this.cardAcptrVatNrField = value;
                this.RaisePropertyChanged("cardAcptrVatNr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string cardAcptrRefNr {
            get {
                return this.cardAcptrRefNrField;
            }
            set {
                this.cardAcptrRefNrField = value;
                this.RaisePropertyChanged("cardAcptrRefNr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string corpVatNr {
            get {
                return this.corpVatNrField;
            }
            set {
                this.corpVatNrField = value;
                this.RaisePropertyChanged("corpVatNr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string custVatNr {
            get {
                return this.custVatNrField;
            }
            set {
                this.custVatNrField = value;
                this.RaisePropertyChanged("custVatNr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string mercOrdNr {
            get {
                return this.mercOrdNrField;
            }
            set {
                this.mercOrdNrField = value;
                this.RaisePropertyChanged("mercOrdNr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string invcNr {
            get {
                return this.invcNrField;
            }
            set {
                this.invcNrField = value;
                this.RaisePropertyChanged("invcNr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime ordDt {
            get {
                return this.ordDtField;
            }
            set {
                this.ordDtField = value;
                this.RaisePropertyChanged("ordDt");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ordDtSpecified {
            get {
                return this.ordDtFieldSpecified;
            }
            set {
                this.ordDtFieldSpecified = value;
                this.RaisePropertyChanged("ordDtSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public System.DateTime purcDt {
            get {
                return this.purcDtField;
            }
            set {
                this.purcDtField = value;
                this.RaisePropertyChanged("purcDt");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purcDtSpecified {
            get {
                return this.purcDtFieldSpecified;
            }
            set {
                this.purcDtFieldSpecified = value;
                this.RaisePropertyChanged("purcDtSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string custBlngCode {
            get {
                return this.custBlngCodeField;
            }
            set {
                this.custBlngCodeField = value;
                this.RaisePropertyChanged("custBlngCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string custOrdNr {
            get {
                return this.custOrdNrField;
            }
            set {
                this.custOrdNrField = value;
                this.RaisePropertyChanged("custOrdNr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string taxExmp {
            get {
                return this.taxExmpField;
            }
            set {
                this.taxExmpField = value;
                this.RaisePropertyChanged("taxExmp");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string cmdyCode {
            get {
                return this.cmdyCodeField;
            }
            set {
                this.cmdyCodeField = value;
                this.RaisePropertyChanged("cmdyCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
                this.RaisePropertyChanged("desc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string dcntAmt {
            get {
                return this.dcntAmtField;
            }
            set {
                this.dcntAmtField = value;
                this.RaisePropertyChanged("dcntAmt");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string shpAmt {
            get {
                return this.shpAmtField;
            }
            set {
                this.shpAmtField = value;
                this.RaisePropertyChanged("shpAmt");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string dutyAmt {
            get {
                return this.dutyAmtField;
            }
            set {
                this.dutyAmtField = value;
                this.RaisePropertyChanged("dutyAmt");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string taxColld {
            get {
                return this.taxColldField;
            }
            set {
                this.taxColldField = value;
                this.RaisePropertyChanged("taxColld");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string totAmt {
            get {
                return this.totAmtField;
            }
            set {
                this.totAmtField = value;
                this.RaisePropertyChanged("totAmt");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string cmnt {
            get {
                return this.cmntField;
            }
            set {
                this.cmntField = value;
                this.RaisePropertyChanged("cmnt");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string privData {
            get {
                return this.privDataField;
            }
            set {
                this.privDataField = value;
                this.RaisePropertyChanged("privData");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("lineItem", Order=22)]
        public LineItem[] lineItem {
            get {
                return this.lineItemField;
            }
            set {
                this.lineItemField = value;
                this.RaisePropertyChanged("lineItem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("tax", Order=23)]
        public PurcCardTax[] tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
                this.RaisePropertyChanged("tax");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public BillShip billShip {
            get {
                return this.billShipField;
            }
            set {
                this.billShipField = value;
                this.RaisePropertyChanged("billShip");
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
