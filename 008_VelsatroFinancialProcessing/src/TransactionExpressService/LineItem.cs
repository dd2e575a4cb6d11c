using System.Xml.Serialization;

#pragma warning disable 1591

namespace Velsatro.Financial.Processing.TransactionExpressService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://postilion/realtime/merchantframework/xsd/v1/")]
    public partial class LineItem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string itemNrField;
        
        private string prodCodeField;
        
        private string custCodeField;
        
        private string cmdyCodeField;
        
        private string vatRefNrField;
        
        private string descField;
        
        private string qtyField;
        
        private int qtyExpField;

        private bool qtyExpFieldSpecified;

        private string unitOfMsrField;

        private string unitPrcField;

        private LineItemDcnt dcntField;

        private bool dcntFieldSpecified;

        private string dcntRtField;

        private string dcntAmtField;

        private string totAmtField;

        private int totAmtTypeField;

        private bool totAmtTypeFieldSpecified;

        private int supTypeField;

        private bool supTypeFieldSpecified;

        private LineItemSign signField;

        private bool signFieldSpecified;

        private string privDataField;
        
        private PurcCardTax[] taxField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string itemNr {
            get {
                return this.itemNrField;
            }
            set {
                this.itemNrField = value;
                this.RaisePropertyChanged("itemNr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string prodCode {
            get {
                return this.prodCodeField;
            }
            set {
                this.prodCodeField = value;
                this.RaisePropertyChanged("prodCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string custCode {
            get {
                return this.custCodeField;
            }
            set {
                this.custCodeField = value;
                this.RaisePropertyChanged("custCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string cmdyCode {
            get {
                return this.cmdyCodeField;
            }
            set {
                this.cmdyCodeField = value;
                this.RaisePropertyChanged("cmdyCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string vatRefNr {
            get {
                return this.vatRefNrField;
            }
            set {
                this.vatRefNrField = value;
                this.RaisePropertyChanged("vatRefNr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
                this.RaisePropertyChanged("desc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
                this.RaisePropertyChanged("qty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int qtyExp {
            get {
                return this.qtyExpField;
            }
            set {
                this.qtyExpField = value;
                this.RaisePropertyChanged("qtyExp");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool qtyExpSpecified {
            get {
                return this.qtyExpFieldSpecified;
            }
            set {
                this.qtyExpFieldSpecified = value;
                this.RaisePropertyChanged("qtyExpSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string unitOfMsr {
            get {
                return this.unitOfMsrField;
            }
            set {
                this.unitOfMsrField = value;
                this.RaisePropertyChanged("unitOfMsr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string unitPrc {
            get {
                return this.unitPrcField;
            }
            set {
                this.unitPrcField = value;
                this.RaisePropertyChanged("unitPrc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public LineItemDcnt dcnt {
            get {
                return this.dcntField;
            }
            set {
                this.dcntField = value;
                this.RaisePropertyChanged("dcnt");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dcntSpecified {
            get {
                return this.dcntFieldSpecified;
            }
            set {
                this.dcntFieldSpecified = value;
                this.RaisePropertyChanged("dcntSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string dcntRt {
            get {
                return this.dcntRtField;
            }
            set {
                this.dcntRtField = value;
                this.RaisePropertyChanged("dcntRt");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string dcntAmt {
            get {
                return this.dcntAmtField;
            }
            set {
                this.dcntAmtField = value;
                this.RaisePropertyChanged("dcntAmt");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string totAmt {
            get {
                return this.totAmtField;
            }
            set {
                this.totAmtField = value;
                this.RaisePropertyChanged("totAmt");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public int totAmtType {
            get {
                return this.totAmtTypeField;
            }
            set {
                this.totAmtTypeField = value;
                this.RaisePropertyChanged("totAmtType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totAmtTypeSpecified {
            get {
                return this.totAmtTypeFieldSpecified;
            }
            set {
                this.totAmtTypeFieldSpecified = value;
                this.RaisePropertyChanged("totAmtTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public int supType {
            get {
                return this.supTypeField;
            }
            set {
                this.supTypeField = value;
                this.RaisePropertyChanged("supType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supTypeSpecified {
            get {
                return this.supTypeFieldSpecified;
            }
            set {
                this.supTypeFieldSpecified = value;
                this.RaisePropertyChanged("supTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public LineItemSign sign {
            get {
                return this.signField;
            }
            set {
                this.signField = value;
                this.RaisePropertyChanged("sign");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool signSpecified {
            get {
                return this.signFieldSpecified;
            }
            set {
                this.signFieldSpecified = value;
                this.RaisePropertyChanged("signSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string privData {
            get {
                return this.privDataField;
            }
            set {
                this.privDataField = value;
                this.RaisePropertyChanged("privData");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("tax", Order=18)]
        public PurcCardTax[] tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
                this.RaisePropertyChanged("tax");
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
