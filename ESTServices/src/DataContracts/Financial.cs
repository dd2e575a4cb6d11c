namespace Velsatro.StorageCommander.ConfigurationManager.ESTServices {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CalculateCostOfTransactionCartParameters", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class CalculateCostOfTransactionCartParameters : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="InitialBalanceItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class InitialBalanceItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ChargeItemIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DatePostField;
        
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
        public decimal Amount {
            get {
                return this.AmountField;
            }
            set {
                if ((this.AmountField.Equals(value) != true)) {
                    this.AmountField = value;
                    this.RaisePropertyChanged("Amount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ChargeItemID {
            get {
                return this.ChargeItemIDField;
            }
            set {
                if ((this.ChargeItemIDField.Equals(value) != true)) {
                    this.ChargeItemIDField = value;
                    this.RaisePropertyChanged("ChargeItemID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DatePost {
            get {
                return this.DatePostField;
            }
            set {
                if ((this.DatePostField.Equals(value) != true)) {
                    this.DatePostField = value;
                    this.RaisePropertyChanged("DatePost");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="InsuranceInfo", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class InsuranceInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_Account", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _Account : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AccountIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumNormalBalance NormalBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumAccountTypes TypeField;
        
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
        public int AccountId {
            get {
                return this.AccountIdField;
            }
            set {
                if ((this.AccountIdField.Equals(value) != true)) {
                    this.AccountIdField = value;
                    this.RaisePropertyChanged("AccountId");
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
        public EnumNormalBalance NormalBalance {
            get {
                return this.NormalBalanceField;
            }
            set {
                if ((this.NormalBalanceField.Equals(value) != true)) {
                    this.NormalBalanceField = value;
                    this.RaisePropertyChanged("NormalBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumAccountTypes Type {
            get {
                return this.TypeField;
            }
            set {
                if ((this.TypeField.Equals(value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_AccountSummaryListItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _AccountSummaryListItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoryField;
        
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
        public string Account {
            get {
                return this.AccountField;
            }
            set {
                if ((object.ReferenceEquals(this.AccountField, value) != true)) {
                    this.AccountField = value;
                    this.RaisePropertyChanged("Account");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Amount {
            get {
                return this.AmountField;
            }
            set {
                if ((this.AmountField.Equals(value) != true)) {
                    this.AmountField = value;
                    this.RaisePropertyChanged("Amount");
                }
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_AutoPayRequest", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _AutoPayRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _TokenizedCreditCard AutoPayItemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ContractIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _ContractListItem ContractItemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCancelledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsProcessedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusField;
        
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
        public _TokenizedCreditCard AutoPayItem {
            get {
                return this.AutoPayItemField;
            }
            set {
                if ((object.ReferenceEquals(this.AutoPayItemField, value) != true)) {
                    this.AutoPayItemField = value;
                    this.RaisePropertyChanged("AutoPayItem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Balance {
            get {
                return this.BalanceField;
            }
            set {
                if ((this.BalanceField.Equals(value) != true)) {
                    this.BalanceField = value;
                    this.RaisePropertyChanged("Balance");
                }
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
        public _ContractListItem ContractItem {
            get {
                return this.ContractItemField;
            }
            set {
                if ((object.ReferenceEquals(this.ContractItemField, value) != true)) {
                    this.ContractItemField = value;
                    this.RaisePropertyChanged("ContractItem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCancelled {
            get {
                return this.IsCancelledField;
            }
            set {
                if ((this.IsCancelledField.Equals(value) != true)) {
                    this.IsCancelledField = value;
                    this.RaisePropertyChanged("IsCancelled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsProcessed {
            get {
                return this.IsProcessedField;
            }
            set {
                if ((this.IsProcessedField.Equals(value) != true)) {
                    this.IsProcessedField = value;
                    this.RaisePropertyChanged("IsProcessed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Status {
            get {
                return this.StatusField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusField, value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_BillingPlan", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _BillingPlan : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AccountIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AlwaysRefundField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumBillingPeriodTypes BillingPeriodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid BillingPlanIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Products[] ChargebackField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DontRefundBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DontRefundDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAnniversaryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _LateGroup LateGroupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid LateGroupIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Products[] MoveInAutoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid MoveInContractField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MoveOutStatementField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid MoveOutStatementIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Products[] NSFField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PrepaidAccountIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrintStatementsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ProrateToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Products[] ReservationAutoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Products[] StatementAutoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid StatementDocumentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Products[] TransferAutoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid TransferContractField;
        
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
        public int AccountId {
            get {
                return this.AccountIdField;
            }
            set {
                if ((this.AccountIdField.Equals(value) != true)) {
                    this.AccountIdField = value;
                    this.RaisePropertyChanged("AccountId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlwaysRefund {
            get {
                return this.AlwaysRefundField;
            }
            set {
                if ((this.AlwaysRefundField.Equals(value) != true)) {
                    this.AlwaysRefundField = value;
                    this.RaisePropertyChanged("AlwaysRefund");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumBillingPeriodTypes BillingPeriod {
            get {
                return this.BillingPeriodField;
            }
            set {
                if ((this.BillingPeriodField.Equals(value) != true)) {
                    this.BillingPeriodField = value;
                    this.RaisePropertyChanged("BillingPeriod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid BillingPlanId {
            get {
                return this.BillingPlanIdField;
            }
            set {
                if ((this.BillingPlanIdField.Equals(value) != true)) {
                    this.BillingPlanIdField = value;
                    this.RaisePropertyChanged("BillingPlanId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Products[] Chargeback {
            get {
                return this.ChargebackField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargebackField, value) != true)) {
                    this.ChargebackField = value;
                    this.RaisePropertyChanged("Chargeback");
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
        public decimal DontRefundBalance {
            get {
                return this.DontRefundBalanceField;
            }
            set {
                if ((this.DontRefundBalanceField.Equals(value) != true)) {
                    this.DontRefundBalanceField = value;
                    this.RaisePropertyChanged("DontRefundBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DontRefundDays {
            get {
                return this.DontRefundDaysField;
            }
            set {
                if ((this.DontRefundDaysField.Equals(value) != true)) {
                    this.DontRefundDaysField = value;
                    this.RaisePropertyChanged("DontRefundDays");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAnniversary {
            get {
                return this.IsAnniversaryField;
            }
            set {
                if ((this.IsAnniversaryField.Equals(value) != true)) {
                    this.IsAnniversaryField = value;
                    this.RaisePropertyChanged("IsAnniversary");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _LateGroup LateGroup {
            get {
                return this.LateGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.LateGroupField, value) != true)) {
                    this.LateGroupField = value;
                    this.RaisePropertyChanged("LateGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LateGroupId {
            get {
                return this.LateGroupIdField;
            }
            set {
                if ((this.LateGroupIdField.Equals(value) != true)) {
                    this.LateGroupIdField = value;
                    this.RaisePropertyChanged("LateGroupId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Products[] MoveInAuto {
            get {
                return this.MoveInAutoField;
            }
            set {
                if ((object.ReferenceEquals(this.MoveInAutoField, value) != true)) {
                    this.MoveInAutoField = value;
                    this.RaisePropertyChanged("MoveInAuto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid MoveInContract {
            get {
                return this.MoveInContractField;
            }
            set {
                if ((this.MoveInContractField.Equals(value) != true)) {
                    this.MoveInContractField = value;
                    this.RaisePropertyChanged("MoveInContract");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MoveOutStatement {
            get {
                return this.MoveOutStatementField;
            }
            set {
                if ((this.MoveOutStatementField.Equals(value) != true)) {
                    this.MoveOutStatementField = value;
                    this.RaisePropertyChanged("MoveOutStatement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid MoveOutStatementID {
            get {
                return this.MoveOutStatementIDField;
            }
            set {
                if ((this.MoveOutStatementIDField.Equals(value) != true)) {
                    this.MoveOutStatementIDField = value;
                    this.RaisePropertyChanged("MoveOutStatementID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Products[] NSF {
            get {
                return this.NSFField;
            }
            set {
                if ((object.ReferenceEquals(this.NSFField, value) != true)) {
                    this.NSFField = value;
                    this.RaisePropertyChanged("NSF");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PrepaidAccountId {
            get {
                return this.PrepaidAccountIdField;
            }
            set {
                if ((this.PrepaidAccountIdField.Equals(value) != true)) {
                    this.PrepaidAccountIdField = value;
                    this.RaisePropertyChanged("PrepaidAccountId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrintStatements {
            get {
                return this.PrintStatementsField;
            }
            set {
                if ((this.PrintStatementsField.Equals(value) != true)) {
                    this.PrintStatementsField = value;
                    this.RaisePropertyChanged("PrintStatements");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProrateTo {
            get {
                return this.ProrateToField;
            }
            set {
                if ((this.ProrateToField.Equals(value) != true)) {
                    this.ProrateToField = value;
                    this.RaisePropertyChanged("ProrateTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Products[] ReservationAuto {
            get {
                return this.ReservationAutoField;
            }
            set {
                if ((object.ReferenceEquals(this.ReservationAutoField, value) != true)) {
                    this.ReservationAutoField = value;
                    this.RaisePropertyChanged("ReservationAuto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Products[] StatementAuto {
            get {
                return this.StatementAutoField;
            }
            set {
                if ((object.ReferenceEquals(this.StatementAutoField, value) != true)) {
                    this.StatementAutoField = value;
                    this.RaisePropertyChanged("StatementAuto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid StatementDocument {
            get {
                return this.StatementDocumentField;
            }
            set {
                if ((this.StatementDocumentField.Equals(value) != true)) {
                    this.StatementDocumentField = value;
                    this.RaisePropertyChanged("StatementDocument");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Products[] TransferAuto {
            get {
                return this.TransferAutoField;
            }
            set {
                if ((object.ReferenceEquals(this.TransferAutoField, value) != true)) {
                    this.TransferAutoField = value;
                    this.RaisePropertyChanged("TransferAuto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TransferContract {
            get {
                return this.TransferContractField;
            }
            set {
                if ((this.TransferContractField.Equals(value) != true)) {
                    this.TransferContractField = value;
                    this.RaisePropertyChanged("TransferContract");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_CartContainer", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _CartContainer : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BlueMoonSettings BlueMoonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ContractInitialsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ContractSignatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ImagesAsTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] InsuranceSignatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _PaymentBucket PaymentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _ShoppingCart ShoppingCartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _TransactionCart TransactionCartField;
        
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
        public BlueMoonSettings BlueMoon {
            get {
                return this.BlueMoonField;
            }
            set {
                if ((object.ReferenceEquals(this.BlueMoonField, value) != true)) {
                    this.BlueMoonField = value;
                    this.RaisePropertyChanged("BlueMoon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ContractInitials {
            get {
                return this.ContractInitialsField;
            }
            set {
                if ((object.ReferenceEquals(this.ContractInitialsField, value) != true)) {
                    this.ContractInitialsField = value;
                    this.RaisePropertyChanged("ContractInitials");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ContractSignature {
            get {
                return this.ContractSignatureField;
            }
            set {
                if ((object.ReferenceEquals(this.ContractSignatureField, value) != true)) {
                    this.ContractSignatureField = value;
                    this.RaisePropertyChanged("ContractSignature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImagesAsText {
            get {
                return this.ImagesAsTextField;
            }
            set {
                if ((this.ImagesAsTextField.Equals(value) != true)) {
                    this.ImagesAsTextField = value;
                    this.RaisePropertyChanged("ImagesAsText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] InsuranceSignature {
            get {
                return this.InsuranceSignatureField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceSignatureField, value) != true)) {
                    this.InsuranceSignatureField = value;
                    this.RaisePropertyChanged("InsuranceSignature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _PaymentBucket Payment {
            get {
                return this.PaymentField;
            }
            set {
                if ((object.ReferenceEquals(this.PaymentField, value) != true)) {
                    this.PaymentField = value;
                    this.RaisePropertyChanged("Payment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _ShoppingCart ShoppingCart {
            get {
                return this.ShoppingCartField;
            }
            set {
                if ((object.ReferenceEquals(this.ShoppingCartField, value) != true)) {
                    this.ShoppingCartField = value;
                    this.RaisePropertyChanged("ShoppingCart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _TransactionCart TransactionCart {
            get {
                return this.TransactionCartField;
            }
            set {
                if ((object.ReferenceEquals(this.TransactionCartField, value) != true)) {
                    this.TransactionCartField = value;
                    this.RaisePropertyChanged("TransactionCart");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_Comment", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _Comment : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid CommentIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ContractIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime TimestampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid UserIdField;
        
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
        public string Comment {
            get {
                return this.CommentField;
            }
            set {
                if ((object.ReferenceEquals(this.CommentField, value) != true)) {
                    this.CommentField = value;
                    this.RaisePropertyChanged("Comment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CommentId {
            get {
                return this.CommentIdField;
            }
            set {
                if ((this.CommentIdField.Equals(value) != true)) {
                    this.CommentIdField = value;
                    this.RaisePropertyChanged("CommentId");
                }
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
        public System.DateTime Timestamp {
            get {
                return this.TimestampField;
            }
            set {
                if ((this.TimestampField.Equals(value) != true)) {
                    this.TimestampField = value;
                    this.RaisePropertyChanged("Timestamp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string User {
            get {
                return this.UserField;
            }
            set {
                if ((object.ReferenceEquals(this.UserField, value) != true)) {
                    this.UserField = value;
                    this.RaisePropertyChanged("User");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserId {
            get {
                return this.UserIdField;
            }
            set {
                if ((this.UserIdField.Equals(value) != true)) {
                    this.UserIdField = value;
                    this.RaisePropertyChanged("UserId");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_Competition", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _Competition : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid CompetitionIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Entity EntityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid EntityIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid LocationIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Size[] PricingField;
        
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
        public System.Guid CompetitionId {
            get {
                return this.CompetitionIdField;
            }
            set {
                if ((this.CompetitionIdField.Equals(value) != true)) {
                    this.CompetitionIdField = value;
                    this.RaisePropertyChanged("CompetitionId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Entity Entity {
            get {
                return this.EntityField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityField, value) != true)) {
                    this.EntityField = value;
                    this.RaisePropertyChanged("Entity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid EntityId {
            get {
                return this.EntityIdField;
            }
            set {
                if ((this.EntityIdField.Equals(value) != true)) {
                    this.EntityIdField = value;
                    this.RaisePropertyChanged("EntityId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LocationId {
            get {
                return this.LocationIdField;
            }
            set {
                if ((this.LocationIdField.Equals(value) != true)) {
                    this.LocationIdField = value;
                    this.RaisePropertyChanged("LocationId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Size[] Pricing {
            get {
                return this.PricingField;
            }
            set {
                if ((object.ReferenceEquals(this.PricingField, value) != true)) {
                    this.PricingField = value;
                    this.RaisePropertyChanged("Pricing");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_ContractListItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _ContractListItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ActiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime AuctionDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutoPayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BusinessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BusinessNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ContractIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CurrentRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumDelinquencyTypes DelinquencyStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DoNotRentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid EntityIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MiddleNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime MovedInField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime MovedOutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumOverlockStatus OverlockedStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime PaidThroughField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimaryPhoneNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TextAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid UnitIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitSortField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumUnitStatus UnitStatusField;
        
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
        public bool Active {
            get {
                return this.ActiveField;
            }
            set {
                if ((this.ActiveField.Equals(value) != true)) {
                    this.ActiveField = value;
                    this.RaisePropertyChanged("Active");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime AuctionDate {
            get {
                return this.AuctionDateField;
            }
            set {
                if ((this.AuctionDateField.Equals(value) != true)) {
                    this.AuctionDateField = value;
                    this.RaisePropertyChanged("AuctionDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoPay {
            get {
                return this.AutoPayField;
            }
            set {
                if ((this.AutoPayField.Equals(value) != true)) {
                    this.AutoPayField = value;
                    this.RaisePropertyChanged("AutoPay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Balance {
            get {
                return this.BalanceField;
            }
            set {
                if ((this.BalanceField.Equals(value) != true)) {
                    this.BalanceField = value;
                    this.RaisePropertyChanged("Balance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Business {
            get {
                return this.BusinessField;
            }
            set {
                if ((this.BusinessField.Equals(value) != true)) {
                    this.BusinessField = value;
                    this.RaisePropertyChanged("Business");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BusinessName {
            get {
                return this.BusinessNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BusinessNameField, value) != true)) {
                    this.BusinessNameField = value;
                    this.RaisePropertyChanged("BusinessName");
                }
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
        public decimal CurrentRate {
            get {
                return this.CurrentRateField;
            }
            set {
                if ((this.CurrentRateField.Equals(value) != true)) {
                    this.CurrentRateField = value;
                    this.RaisePropertyChanged("CurrentRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumDelinquencyTypes DelinquencyStatus {
            get {
                return this.DelinquencyStatusField;
            }
            set {
                if ((this.DelinquencyStatusField.Equals(value) != true)) {
                    this.DelinquencyStatusField = value;
                    this.RaisePropertyChanged("DelinquencyStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DoNotRent {
            get {
                return this.DoNotRentField;
            }
            set {
                if ((this.DoNotRentField.Equals(value) != true)) {
                    this.DoNotRentField = value;
                    this.RaisePropertyChanged("DoNotRent");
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
        public System.Guid EntityId {
            get {
                return this.EntityIdField;
            }
            set {
                if ((this.EntityIdField.Equals(value) != true)) {
                    this.EntityIdField = value;
                    this.RaisePropertyChanged("EntityId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstNameField, value) != true)) {
                    this.FirstNameField = value;
                    this.RaisePropertyChanged("FirstName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                if ((this.IdentifierField.Equals(value) != true)) {
                    this.IdentifierField = value;
                    this.RaisePropertyChanged("Identifier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LastNameField, value) != true)) {
                    this.LastNameField = value;
                    this.RaisePropertyChanged("LastName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MiddleName {
            get {
                return this.MiddleNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MiddleNameField, value) != true)) {
                    this.MiddleNameField = value;
                    this.RaisePropertyChanged("MiddleName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime MovedIn {
            get {
                return this.MovedInField;
            }
            set {
                if ((this.MovedInField.Equals(value) != true)) {
                    this.MovedInField = value;
                    this.RaisePropertyChanged("MovedIn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime MovedOut {
            get {
                return this.MovedOutField;
            }
            set {
                if ((this.MovedOutField.Equals(value) != true)) {
                    this.MovedOutField = value;
                    this.RaisePropertyChanged("MovedOut");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumOverlockStatus OverlockedStatus {
            get {
                return this.OverlockedStatusField;
            }
            set {
                if ((this.OverlockedStatusField.Equals(value) != true)) {
                    this.OverlockedStatusField = value;
                    this.RaisePropertyChanged("OverlockedStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime PaidThrough {
            get {
                return this.PaidThroughField;
            }
            set {
                if ((this.PaidThroughField.Equals(value) != true)) {
                    this.PaidThroughField = value;
                    this.RaisePropertyChanged("PaidThrough");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryPhoneNumber {
            get {
                return this.PrimaryPhoneNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryPhoneNumberField, value) != true)) {
                    this.PrimaryPhoneNumberField = value;
                    this.RaisePropertyChanged("PrimaryPhoneNumber");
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
        public System.Guid UnitId {
            get {
                return this.UnitIdField;
            }
            set {
                if ((this.UnitIdField.Equals(value) != true)) {
                    this.UnitIdField = value;
                    this.RaisePropertyChanged("UnitId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitName {
            get {
                return this.UnitNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitNameField, value) != true)) {
                    this.UnitNameField = value;
                    this.RaisePropertyChanged("UnitName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitSort {
            get {
                return this.UnitSortField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitSortField, value) != true)) {
                    this.UnitSortField = value;
                    this.RaisePropertyChanged("UnitSort");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumUnitStatus UnitStatus {
            get {
                return this.UnitStatusField;
            }
            set {
                if ((this.UnitStatusField.Equals(value) != true)) {
                    this.UnitStatusField = value;
                    this.RaisePropertyChanged("UnitStatus");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_DiscountListItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _DiscountListItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_InventoryItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _InventoryItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContainerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ContractIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _BinaryObject[] ImagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid InventoryIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ItemNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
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
        public string Container {
            get {
                return this.ContainerField;
            }
            set {
                if ((object.ReferenceEquals(this.ContainerField, value) != true)) {
                    this.ContainerField = value;
                    this.RaisePropertyChanged("Container");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ContractID {
            get {
                return this.ContractIDField;
            }
            set {
                if ((this.ContractIDField.Equals(value) != true)) {
                    this.ContractIDField = value;
                    this.RaisePropertyChanged("ContractID");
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
        public _BinaryObject[] Images {
            get {
                return this.ImagesField;
            }
            set {
                if ((object.ReferenceEquals(this.ImagesField, value) != true)) {
                    this.ImagesField = value;
                    this.RaisePropertyChanged("Images");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid InventoryID {
            get {
                return this.InventoryIDField;
            }
            set {
                if ((this.InventoryIDField.Equals(value) != true)) {
                    this.InventoryIDField = value;
                    this.RaisePropertyChanged("InventoryID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ItemNumber {
            get {
                return this.ItemNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemNumberField, value) != true)) {
                    this.ItemNumberField = value;
                    this.RaisePropertyChanged("ItemNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_LateGroup", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _LateGroup : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid LateGroupIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _LateStep[] LateStepsField;
        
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
        public System.Guid LateGroupId {
            get {
                return this.LateGroupIdField;
            }
            set {
                if ((this.LateGroupIdField.Equals(value) != true)) {
                    this.LateGroupIdField = value;
                    this.RaisePropertyChanged("LateGroupId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _LateStep[] LateSteps {
            get {
                return this.LateStepsField;
            }
            set {
                if ((object.ReferenceEquals(this.LateStepsField, value) != true)) {
                    this.LateStepsField = value;
                    this.RaisePropertyChanged("LateSteps");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_LateStep", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _LateStep : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DaysBetweenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DaysLateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DenyGateAccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Products[] FeesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid LateGroupIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid LateStepIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverlockField;
        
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
        public int DaysBetween {
            get {
                return this.DaysBetweenField;
            }
            set {
                if ((this.DaysBetweenField.Equals(value) != true)) {
                    this.DaysBetweenField = value;
                    this.RaisePropertyChanged("DaysBetween");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DaysLate {
            get {
                return this.DaysLateField;
            }
            set {
                if ((this.DaysLateField.Equals(value) != true)) {
                    this.DaysLateField = value;
                    this.RaisePropertyChanged("DaysLate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DenyGateAccess {
            get {
                return this.DenyGateAccessField;
            }
            set {
                if ((this.DenyGateAccessField.Equals(value) != true)) {
                    this.DenyGateAccessField = value;
                    this.RaisePropertyChanged("DenyGateAccess");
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
        public _Products[] Fees {
            get {
                return this.FeesField;
            }
            set {
                if ((object.ReferenceEquals(this.FeesField, value) != true)) {
                    this.FeesField = value;
                    this.RaisePropertyChanged("Fees");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LateGroupId {
            get {
                return this.LateGroupIdField;
            }
            set {
                if ((this.LateGroupIdField.Equals(value) != true)) {
                    this.LateGroupIdField = value;
                    this.RaisePropertyChanged("LateGroupId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LateStepId {
            get {
                return this.LateStepIdField;
            }
            set {
                if ((this.LateStepIdField.Equals(value) != true)) {
                    this.LateStepIdField = value;
                    this.RaisePropertyChanged("LateStepId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Overlock {
            get {
                return this.OverlockField;
            }
            set {
                if ((this.OverlockField.Equals(value) != true)) {
                    this.OverlockField = value;
                    this.RaisePropertyChanged("Overlock");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_MoveOutOptions", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _MoveOutOptions : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumMoveOutBalanceOptions BalanceOptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumRefundTypes RefundTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid TransferToContractIDField;
        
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
        public EnumMoveOutBalanceOptions BalanceOption {
            get {
                return this.BalanceOptionField;
            }
            set {
                if ((this.BalanceOptionField.Equals(value) != true)) {
                    this.BalanceOptionField = value;
                    this.RaisePropertyChanged("BalanceOption");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumRefundTypes RefundType {
            get {
                return this.RefundTypeField;
            }
            set {
                if ((this.RefundTypeField.Equals(value) != true)) {
                    this.RefundTypeField = value;
                    this.RaisePropertyChanged("RefundType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TransferToContractID {
            get {
                return this.TransferToContractIDField;
            }
            set {
                if ((this.TransferToContractIDField.Equals(value) != true)) {
                    this.TransferToContractIDField = value;
                    this.RaisePropertyChanged("TransferToContractID");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_MultiUnitPaymentContainer", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _MultiUnitPaymentContainer : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ContractInitialsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] ContractSignatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ImagesAsTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] InsuranceSignatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _PaymentBucket PaymentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _ShoppingCart ShoppingCartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _TransactionCart[] TransactionCartsField;
        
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
        public byte[] ContractInitials {
            get {
                return this.ContractInitialsField;
            }
            set {
                if ((object.ReferenceEquals(this.ContractInitialsField, value) != true)) {
                    this.ContractInitialsField = value;
                    this.RaisePropertyChanged("ContractInitials");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ContractSignature {
            get {
                return this.ContractSignatureField;
            }
            set {
                if ((object.ReferenceEquals(this.ContractSignatureField, value) != true)) {
                    this.ContractSignatureField = value;
                    this.RaisePropertyChanged("ContractSignature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImagesAsText {
            get {
                return this.ImagesAsTextField;
            }
            set {
                if ((this.ImagesAsTextField.Equals(value) != true)) {
                    this.ImagesAsTextField = value;
                    this.RaisePropertyChanged("ImagesAsText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] InsuranceSignature {
            get {
                return this.InsuranceSignatureField;
            }
            set {
                if ((object.ReferenceEquals(this.InsuranceSignatureField, value) != true)) {
                    this.InsuranceSignatureField = value;
                    this.RaisePropertyChanged("InsuranceSignature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _PaymentBucket Payment {
            get {
                return this.PaymentField;
            }
            set {
                if ((object.ReferenceEquals(this.PaymentField, value) != true)) {
                    this.PaymentField = value;
                    this.RaisePropertyChanged("Payment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _ShoppingCart ShoppingCart {
            get {
                return this.ShoppingCartField;
            }
            set {
                if ((object.ReferenceEquals(this.ShoppingCartField, value) != true)) {
                    this.ShoppingCartField = value;
                    this.RaisePropertyChanged("ShoppingCart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _TransactionCart[] TransactionCarts {
            get {
                return this.TransactionCartsField;
            }
            set {
                if ((object.ReferenceEquals(this.TransactionCartsField, value) != true)) {
                    this.TransactionCartsField = value;
                    this.RaisePropertyChanged("TransactionCarts");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_PaymentBucket", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _PaymentBucket : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CashBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid CashTransactionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CheckApprovalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CheckBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] CheckImageFrontField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Check CheckPaymentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CheckProcessedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid CheckTransactionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ContractIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditCardApprovalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CreditCardBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CreditCard CreditCardPaymentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CreditCardProcessedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid CreditCardTransactionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DebitCardApprovalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DebitCardBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DebitCard DebitCardPaymentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DebitCardProcessedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid DebitCardTransactionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid EmployeeIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ProcessorIdField;
        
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
        public decimal CashBalance {
            get {
                return this.CashBalanceField;
            }
            set {
                if ((this.CashBalanceField.Equals(value) != true)) {
                    this.CashBalanceField = value;
                    this.RaisePropertyChanged("CashBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CashTransaction {
            get {
                return this.CashTransactionField;
            }
            set {
                if ((this.CashTransactionField.Equals(value) != true)) {
                    this.CashTransactionField = value;
                    this.RaisePropertyChanged("CashTransaction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CheckApproval {
            get {
                return this.CheckApprovalField;
            }
            set {
                if ((object.ReferenceEquals(this.CheckApprovalField, value) != true)) {
                    this.CheckApprovalField = value;
                    this.RaisePropertyChanged("CheckApproval");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CheckBalance {
            get {
                return this.CheckBalanceField;
            }
            set {
                if ((this.CheckBalanceField.Equals(value) != true)) {
                    this.CheckBalanceField = value;
                    this.RaisePropertyChanged("CheckBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] CheckImageFront {
            get {
                return this.CheckImageFrontField;
            }
            set {
                if ((object.ReferenceEquals(this.CheckImageFrontField, value) != true)) {
                    this.CheckImageFrontField = value;
                    this.RaisePropertyChanged("CheckImageFront");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Check CheckPayment {
            get {
                return this.CheckPaymentField;
            }
            set {
                if ((object.ReferenceEquals(this.CheckPaymentField, value) != true)) {
                    this.CheckPaymentField = value;
                    this.RaisePropertyChanged("CheckPayment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CheckProcessed {
            get {
                return this.CheckProcessedField;
            }
            set {
                if ((this.CheckProcessedField.Equals(value) != true)) {
                    this.CheckProcessedField = value;
                    this.RaisePropertyChanged("CheckProcessed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CheckTransaction {
            get {
                return this.CheckTransactionField;
            }
            set {
                if ((this.CheckTransactionField.Equals(value) != true)) {
                    this.CheckTransactionField = value;
                    this.RaisePropertyChanged("CheckTransaction");
                }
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
        public string CreditCardApproval {
            get {
                return this.CreditCardApprovalField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditCardApprovalField, value) != true)) {
                    this.CreditCardApprovalField = value;
                    this.RaisePropertyChanged("CreditCardApproval");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CreditCardBalance {
            get {
                return this.CreditCardBalanceField;
            }
            set {
                if ((this.CreditCardBalanceField.Equals(value) != true)) {
                    this.CreditCardBalanceField = value;
                    this.RaisePropertyChanged("CreditCardBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CreditCard CreditCardPayment {
            get {
                return this.CreditCardPaymentField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditCardPaymentField, value) != true)) {
                    this.CreditCardPaymentField = value;
                    this.RaisePropertyChanged("CreditCardPayment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreditCardProcessed {
            get {
                return this.CreditCardProcessedField;
            }
            set {
                if ((this.CreditCardProcessedField.Equals(value) != true)) {
                    this.CreditCardProcessedField = value;
                    this.RaisePropertyChanged("CreditCardProcessed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CreditCardTransaction {
            get {
                return this.CreditCardTransactionField;
            }
            set {
                if ((this.CreditCardTransactionField.Equals(value) != true)) {
                    this.CreditCardTransactionField = value;
                    this.RaisePropertyChanged("CreditCardTransaction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DebitCardApproval {
            get {
                return this.DebitCardApprovalField;
            }
            set {
                if ((object.ReferenceEquals(this.DebitCardApprovalField, value) != true)) {
                    this.DebitCardApprovalField = value;
                    this.RaisePropertyChanged("DebitCardApproval");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DebitCardBalance {
            get {
                return this.DebitCardBalanceField;
            }
            set {
                if ((this.DebitCardBalanceField.Equals(value) != true)) {
                    this.DebitCardBalanceField = value;
                    this.RaisePropertyChanged("DebitCardBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DebitCard DebitCardPayment {
            get {
                return this.DebitCardPaymentField;
            }
            set {
                if ((object.ReferenceEquals(this.DebitCardPaymentField, value) != true)) {
                    this.DebitCardPaymentField = value;
                    this.RaisePropertyChanged("DebitCardPayment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DebitCardProcessed {
            get {
                return this.DebitCardProcessedField;
            }
            set {
                if ((this.DebitCardProcessedField.Equals(value) != true)) {
                    this.DebitCardProcessedField = value;
                    this.RaisePropertyChanged("DebitCardProcessed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DebitCardTransaction {
            get {
                return this.DebitCardTransactionField;
            }
            set {
                if ((this.DebitCardTransactionField.Equals(value) != true)) {
                    this.DebitCardTransactionField = value;
                    this.RaisePropertyChanged("DebitCardTransaction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid EmployeeId {
            get {
                return this.EmployeeIdField;
            }
            set {
                if ((this.EmployeeIdField.Equals(value) != true)) {
                    this.EmployeeIdField = value;
                    this.RaisePropertyChanged("EmployeeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProcessorId {
            get {
                return this.ProcessorIdField;
            }
            set {
                if ((this.ProcessorIdField.Equals(value) != true)) {
                    this.ProcessorIdField = value;
                    this.RaisePropertyChanged("ProcessorId");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_PaymentHistoryItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _PaymentHistoryItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_PaymentInfo", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _PaymentInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] CheckBackField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] CheckFrontField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ProcessorIDField;
        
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
        public byte[] CheckBack {
            get {
                return this.CheckBackField;
            }
            set {
                if ((object.ReferenceEquals(this.CheckBackField, value) != true)) {
                    this.CheckBackField = value;
                    this.RaisePropertyChanged("CheckBack");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] CheckFront {
            get {
                return this.CheckFrontField;
            }
            set {
                if ((object.ReferenceEquals(this.CheckFrontField, value) != true)) {
                    this.CheckFrontField = value;
                    this.RaisePropertyChanged("CheckFront");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProcessorID {
            get {
                return this.ProcessorIDField;
            }
            set {
                if ((this.ProcessorIDField.Equals(value) != true)) {
                    this.ProcessorIDField = value;
                    this.RaisePropertyChanged("ProcessorID");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_PaymentSearchItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _PaymentSearchItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_Products", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _Products : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CurrentMonthField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CurrentMonth {
            get {
                return this.CurrentMonthField;
            }
            set {
                if ((this.CurrentMonthField.Equals(value) != true)) {
                    this.CurrentMonthField = value;
                    this.RaisePropertyChanged("CurrentMonth");
                }
            }
        }
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AccountIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ActiveEndField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ActiveStartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BasedOnSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CoverageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DurationPeriodsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal EndOfRangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExpiresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ForMerchandiseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsOccupancyTriggeredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPercentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPromoRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRecurringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsReturnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsVariableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal MaximumAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MoveInOnlyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ProductIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal QuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RateChangeNTEBaseRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RoundField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Size[] SizesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal StartOfRangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StartPeriodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumProductTypes TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UPCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Entity VendorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid VendorIdField;
        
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
        public int AccountId {
            get {
                return this.AccountIdField;
            }
            set {
                if ((this.AccountIdField.Equals(value) != true)) {
                    this.AccountIdField = value;
                    this.RaisePropertyChanged("AccountId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ActiveEnd {
            get {
                return this.ActiveEndField;
            }
            set {
                if ((this.ActiveEndField.Equals(value) != true)) {
                    this.ActiveEndField = value;
                    this.RaisePropertyChanged("ActiveEnd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ActiveStart {
            get {
                return this.ActiveStartField;
            }
            set {
                if ((this.ActiveStartField.Equals(value) != true)) {
                    this.ActiveStartField = value;
                    this.RaisePropertyChanged("ActiveStart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Amount {
            get {
                return this.AmountField;
            }
            set {
                if ((this.AmountField.Equals(value) != true)) {
                    this.AmountField = value;
                    this.RaisePropertyChanged("Amount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BasedOnSize {
            get {
                return this.BasedOnSizeField;
            }
            set {
                if ((this.BasedOnSizeField.Equals(value) != true)) {
                    this.BasedOnSizeField = value;
                    this.RaisePropertyChanged("BasedOnSize");
                }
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
        public decimal Cost {
            get {
                return this.CostField;
            }
            set {
                if ((this.CostField.Equals(value) != true)) {
                    this.CostField = value;
                    this.RaisePropertyChanged("Cost");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Coverage {
            get {
                return this.CoverageField;
            }
            set {
                if ((this.CoverageField.Equals(value) != true)) {
                    this.CoverageField = value;
                    this.RaisePropertyChanged("Coverage");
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
        public int DurationPeriods {
            get {
                return this.DurationPeriodsField;
            }
            set {
                if ((this.DurationPeriodsField.Equals(value) != true)) {
                    this.DurationPeriodsField = value;
                    this.RaisePropertyChanged("DurationPeriods");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal EndOfRange {
            get {
                return this.EndOfRangeField;
            }
            set {
                if ((this.EndOfRangeField.Equals(value) != true)) {
                    this.EndOfRangeField = value;
                    this.RaisePropertyChanged("EndOfRange");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Expires {
            get {
                return this.ExpiresField;
            }
            set {
                if ((this.ExpiresField.Equals(value) != true)) {
                    this.ExpiresField = value;
                    this.RaisePropertyChanged("Expires");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForMerchandise {
            get {
                return this.ForMerchandiseField;
            }
            set {
                if ((this.ForMerchandiseField.Equals(value) != true)) {
                    this.ForMerchandiseField = value;
                    this.RaisePropertyChanged("ForMerchandise");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOccupancyTriggered {
            get {
                return this.IsOccupancyTriggeredField;
            }
            set {
                if ((this.IsOccupancyTriggeredField.Equals(value) != true)) {
                    this.IsOccupancyTriggeredField = value;
                    this.RaisePropertyChanged("IsOccupancyTriggered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPercent {
            get {
                return this.IsPercentField;
            }
            set {
                if ((this.IsPercentField.Equals(value) != true)) {
                    this.IsPercentField = value;
                    this.RaisePropertyChanged("IsPercent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPromoRate {
            get {
                return this.IsPromoRateField;
            }
            set {
                if ((this.IsPromoRateField.Equals(value) != true)) {
                    this.IsPromoRateField = value;
                    this.RaisePropertyChanged("IsPromoRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRecurring {
            get {
                return this.IsRecurringField;
            }
            set {
                if ((this.IsRecurringField.Equals(value) != true)) {
                    this.IsRecurringField = value;
                    this.RaisePropertyChanged("IsRecurring");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsReturnable {
            get {
                return this.IsReturnableField;
            }
            set {
                if ((this.IsReturnableField.Equals(value) != true)) {
                    this.IsReturnableField = value;
                    this.RaisePropertyChanged("IsReturnable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsVariable {
            get {
                return this.IsVariableField;
            }
            set {
                if ((this.IsVariableField.Equals(value) != true)) {
                    this.IsVariableField = value;
                    this.RaisePropertyChanged("IsVariable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MaximumAmount {
            get {
                return this.MaximumAmountField;
            }
            set {
                if ((this.MaximumAmountField.Equals(value) != true)) {
                    this.MaximumAmountField = value;
                    this.RaisePropertyChanged("MaximumAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MoveInOnly {
            get {
                return this.MoveInOnlyField;
            }
            set {
                if ((this.MoveInOnlyField.Equals(value) != true)) {
                    this.MoveInOnlyField = value;
                    this.RaisePropertyChanged("MoveInOnly");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProductId {
            get {
                return this.ProductIdField;
            }
            set {
                if ((this.ProductIdField.Equals(value) != true)) {
                    this.ProductIdField = value;
                    this.RaisePropertyChanged("ProductId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Quantity {
            get {
                return this.QuantityField;
            }
            set {
                if ((this.QuantityField.Equals(value) != true)) {
                    this.QuantityField = value;
                    this.RaisePropertyChanged("Quantity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RateChangeNTEBaseRate {
            get {
                return this.RateChangeNTEBaseRateField;
            }
            set {
                if ((this.RateChangeNTEBaseRateField.Equals(value) != true)) {
                    this.RateChangeNTEBaseRateField = value;
                    this.RaisePropertyChanged("RateChangeNTEBaseRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Round {
            get {
                return this.RoundField;
            }
            set {
                if ((this.RoundField.Equals(value) != true)) {
                    this.RoundField = value;
                    this.RaisePropertyChanged("Round");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Size[] Sizes {
            get {
                return this.SizesField;
            }
            set {
                if ((object.ReferenceEquals(this.SizesField, value) != true)) {
                    this.SizesField = value;
                    this.RaisePropertyChanged("Sizes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal StartOfRange {
            get {
                return this.StartOfRangeField;
            }
            set {
                if ((this.StartOfRangeField.Equals(value) != true)) {
                    this.StartOfRangeField = value;
                    this.RaisePropertyChanged("StartOfRange");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StartPeriod {
            get {
                return this.StartPeriodField;
            }
            set {
                if ((this.StartPeriodField.Equals(value) != true)) {
                    this.StartPeriodField = value;
                    this.RaisePropertyChanged("StartPeriod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumProductTypes Type {
            get {
                return this.TypeField;
            }
            set {
                if ((this.TypeField.Equals(value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UPC {
            get {
                return this.UPCField;
            }
            set {
                if ((object.ReferenceEquals(this.UPCField, value) != true)) {
                    this.UPCField = value;
                    this.RaisePropertyChanged("UPC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Entity Vendor {
            get {
                return this.VendorField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorField, value) != true)) {
                    this.VendorField = value;
                    this.RaisePropertyChanged("Vendor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid VendorId {
            get {
                return this.VendorIdField;
            }
            set {
                if ((this.VendorIdField.Equals(value) != true)) {
                    this.VendorIdField = value;
                    this.RaisePropertyChanged("VendorId");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_ProjectedItems", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _ProjectedItems : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ContractIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumProjectedItemTypes ItemTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ProjectedDateField;
        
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
        public System.Guid ContractID {
            get {
                return this.ContractIDField;
            }
            set {
                if ((this.ContractIDField.Equals(value) != true)) {
                    this.ContractIDField = value;
                    this.RaisePropertyChanged("ContractID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumProjectedItemTypes ItemType {
            get {
                return this.ItemTypeField;
            }
            set {
                if ((this.ItemTypeField.Equals(value) != true)) {
                    this.ItemTypeField = value;
                    this.RaisePropertyChanged("ItemType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ProjectedDate {
            get {
                return this.ProjectedDateField;
            }
            set {
                if ((this.ProjectedDateField.Equals(value) != true)) {
                    this.ProjectedDateField = value;
                    this.RaisePropertyChanged("ProjectedDate");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_QOHListItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _QOHListItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid LocationIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ProductIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int QuantityField;
        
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
        public decimal Cost {
            get {
                return this.CostField;
            }
            set {
                if ((this.CostField.Equals(value) != true)) {
                    this.CostField = value;
                    this.RaisePropertyChanged("Cost");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LocationId {
            get {
                return this.LocationIdField;
            }
            set {
                if ((this.LocationIdField.Equals(value) != true)) {
                    this.LocationIdField = value;
                    this.RaisePropertyChanged("LocationId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProductId {
            get {
                return this.ProductIdField;
            }
            set {
                if ((this.ProductIdField.Equals(value) != true)) {
                    this.ProductIdField = value;
                    this.RaisePropertyChanged("ProductId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Quantity {
            get {
                return this.QuantityField;
            }
            set {
                if ((this.QuantityField.Equals(value) != true)) {
                    this.QuantityField = value;
                    this.RaisePropertyChanged("Quantity");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_RateChangeApplyItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _RateChangeApplyItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ApplyRateChangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BusinessNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ContractIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CurrentRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid EntityIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsBusinessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MiddleNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid UnitIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitNameField;
        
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
        public bool ApplyRateChange {
            get {
                return this.ApplyRateChangeField;
            }
            set {
                if ((this.ApplyRateChangeField.Equals(value) != true)) {
                    this.ApplyRateChangeField = value;
                    this.RaisePropertyChanged("ApplyRateChange");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BusinessName {
            get {
                return this.BusinessNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BusinessNameField, value) != true)) {
                    this.BusinessNameField = value;
                    this.RaisePropertyChanged("BusinessName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ContractID {
            get {
                return this.ContractIDField;
            }
            set {
                if ((this.ContractIDField.Equals(value) != true)) {
                    this.ContractIDField = value;
                    this.RaisePropertyChanged("ContractID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CurrentRate {
            get {
                return this.CurrentRateField;
            }
            set {
                if ((this.CurrentRateField.Equals(value) != true)) {
                    this.CurrentRateField = value;
                    this.RaisePropertyChanged("CurrentRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid EntityID {
            get {
                return this.EntityIDField;
            }
            set {
                if ((this.EntityIDField.Equals(value) != true)) {
                    this.EntityIDField = value;
                    this.RaisePropertyChanged("EntityID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstNameField, value) != true)) {
                    this.FirstNameField = value;
                    this.RaisePropertyChanged("FirstName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBusiness {
            get {
                return this.IsBusinessField;
            }
            set {
                if ((this.IsBusinessField.Equals(value) != true)) {
                    this.IsBusinessField = value;
                    this.RaisePropertyChanged("IsBusiness");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LastNameField, value) != true)) {
                    this.LastNameField = value;
                    this.RaisePropertyChanged("LastName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MiddleName {
            get {
                return this.MiddleNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MiddleNameField, value) != true)) {
                    this.MiddleNameField = value;
                    this.RaisePropertyChanged("MiddleName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UnitID {
            get {
                return this.UnitIDField;
            }
            set {
                if ((this.UnitIDField.Equals(value) != true)) {
                    this.UnitIDField = value;
                    this.RaisePropertyChanged("UnitID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitName {
            get {
                return this.UnitNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitNameField, value) != true)) {
                    this.UnitNameField = value;
                    this.RaisePropertyChanged("UnitName");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_RateChangeFilter", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _RateChangeFilter : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid[] FacilitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime LastChangeDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime MoveInDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid SizeIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _UnitFeature[] UnitFeaturesField;
        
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
        public System.Guid[] Facilities {
            get {
                return this.FacilitiesField;
            }
            set {
                if ((object.ReferenceEquals(this.FacilitiesField, value) != true)) {
                    this.FacilitiesField = value;
                    this.RaisePropertyChanged("Facilities");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastChangeDate {
            get {
                return this.LastChangeDateField;
            }
            set {
                if ((this.LastChangeDateField.Equals(value) != true)) {
                    this.LastChangeDateField = value;
                    this.RaisePropertyChanged("LastChangeDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime MoveInDate {
            get {
                return this.MoveInDateField;
            }
            set {
                if ((this.MoveInDateField.Equals(value) != true)) {
                    this.MoveInDateField = value;
                    this.RaisePropertyChanged("MoveInDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SizeId {
            get {
                return this.SizeIdField;
            }
            set {
                if ((this.SizeIdField.Equals(value) != true)) {
                    this.SizeIdField = value;
                    this.RaisePropertyChanged("SizeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _UnitFeature[] UnitFeatures {
            get {
                return this.UnitFeaturesField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitFeaturesField, value) != true)) {
                    this.UnitFeaturesField = value;
                    this.RaisePropertyChanged("UnitFeatures");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_RateChangeItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _RateChangeItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _ContractListItem ContractField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Products RateChangeField;
        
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
        public _ContractListItem Contract {
            get {
                return this.ContractField;
            }
            set {
                if ((object.ReferenceEquals(this.ContractField, value) != true)) {
                    this.ContractField = value;
                    this.RaisePropertyChanged("Contract");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Products RateChange {
            get {
                return this.RateChangeField;
            }
            set {
                if ((object.ReferenceEquals(this.RateChangeField, value) != true)) {
                    this.RateChangeField = value;
                    this.RaisePropertyChanged("RateChange");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_RateManagementItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _RateManagementItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Size AssociatedSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPercentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPercentageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ManagedPeriodEndDayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ManagedPeriodEndMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ManagedPeriodStartDayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ManagedPeriodStartMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OccupancyFromField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OccupancyToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid RateManagementIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid SizeIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _SizeStats SizeStatisticsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumDaysOfWeek WeekDaysField;
        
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
        public decimal Amount {
            get {
                return this.AmountField;
            }
            set {
                if ((this.AmountField.Equals(value) != true)) {
                    this.AmountField = value;
                    this.RaisePropertyChanged("Amount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Size AssociatedSize {
            get {
                return this.AssociatedSizeField;
            }
            set {
                if ((object.ReferenceEquals(this.AssociatedSizeField, value) != true)) {
                    this.AssociatedSizeField = value;
                    this.RaisePropertyChanged("AssociatedSize");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPercent {
            get {
                return this.IsPercentField;
            }
            set {
                if ((this.IsPercentField.Equals(value) != true)) {
                    this.IsPercentField = value;
                    this.RaisePropertyChanged("IsPercent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPercentage {
            get {
                return this.IsPercentageField;
            }
            set {
                if ((this.IsPercentageField.Equals(value) != true)) {
                    this.IsPercentageField = value;
                    this.RaisePropertyChanged("IsPercentage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ManagedPeriodEndDay {
            get {
                return this.ManagedPeriodEndDayField;
            }
            set {
                if ((this.ManagedPeriodEndDayField.Equals(value) != true)) {
                    this.ManagedPeriodEndDayField = value;
                    this.RaisePropertyChanged("ManagedPeriodEndDay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ManagedPeriodEndMonth {
            get {
                return this.ManagedPeriodEndMonthField;
            }
            set {
                if ((this.ManagedPeriodEndMonthField.Equals(value) != true)) {
                    this.ManagedPeriodEndMonthField = value;
                    this.RaisePropertyChanged("ManagedPeriodEndMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ManagedPeriodStartDay {
            get {
                return this.ManagedPeriodStartDayField;
            }
            set {
                if ((this.ManagedPeriodStartDayField.Equals(value) != true)) {
                    this.ManagedPeriodStartDayField = value;
                    this.RaisePropertyChanged("ManagedPeriodStartDay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ManagedPeriodStartMonth {
            get {
                return this.ManagedPeriodStartMonthField;
            }
            set {
                if ((this.ManagedPeriodStartMonthField.Equals(value) != true)) {
                    this.ManagedPeriodStartMonthField = value;
                    this.RaisePropertyChanged("ManagedPeriodStartMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OccupancyFrom {
            get {
                return this.OccupancyFromField;
            }
            set {
                if ((this.OccupancyFromField.Equals(value) != true)) {
                    this.OccupancyFromField = value;
                    this.RaisePropertyChanged("OccupancyFrom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OccupancyTo {
            get {
                return this.OccupancyToField;
            }
            set {
                if ((this.OccupancyToField.Equals(value) != true)) {
                    this.OccupancyToField = value;
                    this.RaisePropertyChanged("OccupancyTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid RateManagementId {
            get {
                return this.RateManagementIdField;
            }
            set {
                if ((this.RateManagementIdField.Equals(value) != true)) {
                    this.RateManagementIdField = value;
                    this.RaisePropertyChanged("RateManagementId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SizeId {
            get {
                return this.SizeIdField;
            }
            set {
                if ((this.SizeIdField.Equals(value) != true)) {
                    this.SizeIdField = value;
                    this.RaisePropertyChanged("SizeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _SizeStats SizeStatistics {
            get {
                return this.SizeStatisticsField;
            }
            set {
                if ((object.ReferenceEquals(this.SizeStatisticsField, value) != true)) {
                    this.SizeStatisticsField = value;
                    this.RaisePropertyChanged("SizeStatistics");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumDaysOfWeek WeekDays {
            get {
                return this.WeekDaysField;
            }
            set {
                if ((this.WeekDaysField.Equals(value) != true)) {
                    this.WeekDaysField = value;
                    this.RaisePropertyChanged("WeekDays");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_ShoppingCart", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _ShoppingCart : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTaxExemptField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTaxExempt {
            get {
                return this.IsTaxExemptField;
            }
            set {
                if ((this.IsTaxExemptField.Equals(value) != true)) {
                    this.IsTaxExemptField = value;
                    this.RaisePropertyChanged("IsTaxExempt");
                }
            }
        }
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaxExemptIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxExemptId {
            get {
                return this.TaxExemptIdField;
            }
            set {
                if ((object.ReferenceEquals(this.TaxExemptIdField, value) != true)) {
                    this.TaxExemptIdField = value;
                    this.RaisePropertyChanged("TaxExemptId");
                }
            }
        }
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCalculatedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCalculated {
            get {
                return this.IsCalculatedField;
            }
            set {
                if ((this.IsCalculatedField.Equals(value) != true)) {
                    this.IsCalculatedField = value;
                    this.RaisePropertyChanged("IsCalculated");
                }
            }
        }
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AmountDueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid LocationIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _ShoppingCartItem[] MerchandiseItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TaxDueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TotalDueField;
        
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
        public decimal AmountDue {
            get {
                return this.AmountDueField;
            }
            set {
                if ((this.AmountDueField.Equals(value) != true)) {
                    this.AmountDueField = value;
                    this.RaisePropertyChanged("AmountDue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LocationId {
            get {
                return this.LocationIdField;
            }
            set {
                if ((this.LocationIdField.Equals(value) != true)) {
                    this.LocationIdField = value;
                    this.RaisePropertyChanged("LocationId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _ShoppingCartItem[] MerchandiseItems {
            get {
                return this.MerchandiseItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.MerchandiseItemsField, value) != true)) {
                    this.MerchandiseItemsField = value;
                    this.RaisePropertyChanged("MerchandiseItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TaxDue {
            get {
                return this.TaxDueField;
            }
            set {
                if ((this.TaxDueField.Equals(value) != true)) {
                    this.TaxDueField = value;
                    this.RaisePropertyChanged("TaxDue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalDue {
            get {
                return this.TotalDueField;
            }
            set {
                if ((this.TotalDueField.Equals(value) != true)) {
                    this.TotalDueField = value;
                    this.RaisePropertyChanged("TotalDue");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_ShoppingCartItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _ShoppingCartItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid DiscountIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid MerchandiseIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int QuantityField;
        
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
        public decimal Amount {
            get {
                return this.AmountField;
            }
            set {
                if ((this.AmountField.Equals(value) != true)) {
                    this.AmountField = value;
                    this.RaisePropertyChanged("Amount");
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
        public System.Guid DiscountId {
            get {
                return this.DiscountIdField;
            }
            set {
                if ((this.DiscountIdField.Equals(value) != true)) {
                    this.DiscountIdField = value;
                    this.RaisePropertyChanged("DiscountId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid MerchandiseId {
            get {
                return this.MerchandiseIdField;
            }
            set {
                if ((this.MerchandiseIdField.Equals(value) != true)) {
                    this.MerchandiseIdField = value;
                    this.RaisePropertyChanged("MerchandiseId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Quantity {
            get {
                return this.QuantityField;
            }
            set {
                if ((this.QuantityField.Equals(value) != true)) {
                    this.QuantityField = value;
                    this.RaisePropertyChanged("Quantity");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_Tax", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _Tax : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AccountIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ActiveStartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsPercentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid TaxIdField;
        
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
        public int AccountId {
            get {
                return this.AccountIdField;
            }
            set {
                if ((this.AccountIdField.Equals(value) != true)) {
                    this.AccountIdField = value;
                    this.RaisePropertyChanged("AccountId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ActiveStart {
            get {
                return this.ActiveStartField;
            }
            set {
                if ((this.ActiveStartField.Equals(value) != true)) {
                    this.ActiveStartField = value;
                    this.RaisePropertyChanged("ActiveStart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Amount {
            get {
                return this.AmountField;
            }
            set {
                if ((this.AmountField.Equals(value) != true)) {
                    this.AmountField = value;
                    this.RaisePropertyChanged("Amount");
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
        public bool IsPercent {
            get {
                return this.IsPercentField;
            }
            set {
                if ((this.IsPercentField.Equals(value) != true)) {
                    this.IsPercentField = value;
                    this.RaisePropertyChanged("IsPercent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TaxId {
            get {
                return this.TaxIdField;
            }
            set {
                if ((this.TaxIdField.Equals(value) != true)) {
                    this.TaxIdField = value;
                    this.RaisePropertyChanged("TaxId");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_Transaction", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _Transaction : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ContractIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EnteredOnDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NSFField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ParentIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PaymentResultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProcessorTIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ReportDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReversedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid TransactionIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumTransactionTypes TypeField;
        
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
        public System.DateTime EnteredOnDate {
            get {
                return this.EnteredOnDateField;
            }
            set {
                if ((this.EnteredOnDateField.Equals(value) != true)) {
                    this.EnteredOnDateField = value;
                    this.RaisePropertyChanged("EnteredOnDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NSF {
            get {
                return this.NSFField;
            }
            set {
                if ((this.NSFField.Equals(value) != true)) {
                    this.NSFField = value;
                    this.RaisePropertyChanged("NSF");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderId {
            get {
                return this.OrderIdField;
            }
            set {
                if ((this.OrderIdField.Equals(value) != true)) {
                    this.OrderIdField = value;
                    this.RaisePropertyChanged("OrderId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ParentId {
            get {
                return this.ParentIdField;
            }
            set {
                if ((this.ParentIdField.Equals(value) != true)) {
                    this.ParentIdField = value;
                    this.RaisePropertyChanged("ParentId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PaymentResult {
            get {
                return this.PaymentResultField;
            }
            set {
                if ((object.ReferenceEquals(this.PaymentResultField, value) != true)) {
                    this.PaymentResultField = value;
                    this.RaisePropertyChanged("PaymentResult");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProcessorTID {
            get {
                return this.ProcessorTIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ProcessorTIDField, value) != true)) {
                    this.ProcessorTIDField = value;
                    this.RaisePropertyChanged("ProcessorTID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ReportDate {
            get {
                return this.ReportDateField;
            }
            set {
                if ((this.ReportDateField.Equals(value) != true)) {
                    this.ReportDateField = value;
                    this.RaisePropertyChanged("ReportDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Reversed {
            get {
                return this.ReversedField;
            }
            set {
                if ((this.ReversedField.Equals(value) != true)) {
                    this.ReversedField = value;
                    this.RaisePropertyChanged("Reversed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TransactionId {
            get {
                return this.TransactionIdField;
            }
            set {
                if ((this.TransactionIdField.Equals(value) != true)) {
                    this.TransactionIdField = value;
                    this.RaisePropertyChanged("TransactionId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumTransactionTypes Type {
            get {
                return this.TypeField;
            }
            set {
                if ((this.TypeField.Equals(value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_TransactionCart", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _TransactionCart : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BaseRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CancelReservationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _ShoppingCart CartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ChargeProrateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Contract ContractField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ContractIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DepositsDueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DiscountsAppliedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumTransactionEngineMode EngineModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal FeesDueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal InsuranceDueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCalculatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Location LocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid LocationIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal MerchandiseDueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _MoveOutOptions MoveOutOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime NextChargeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime PaidThroughField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PeriodsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _TransactionCartItem[] PreviousTransactionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RentDueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TaxDueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TotalDueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _TransactionCartItem[] TransactionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime TransferField;
        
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
        public decimal BaseRate {
            get {
                return this.BaseRateField;
            }
            set {
                if ((this.BaseRateField.Equals(value) != true)) {
                    this.BaseRateField = value;
                    this.RaisePropertyChanged("BaseRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CancelReservation {
            get {
                return this.CancelReservationField;
            }
            set {
                if ((this.CancelReservationField.Equals(value) != true)) {
                    this.CancelReservationField = value;
                    this.RaisePropertyChanged("CancelReservation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _ShoppingCart Cart {
            get {
                return this.CartField;
            }
            set {
                if ((object.ReferenceEquals(this.CartField, value) != true)) {
                    this.CartField = value;
                    this.RaisePropertyChanged("Cart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ChargeProrate {
            get {
                return this.ChargeProrateField;
            }
            set {
                if ((this.ChargeProrateField.Equals(value) != true)) {
                    this.ChargeProrateField = value;
                    this.RaisePropertyChanged("ChargeProrate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Contract Contract {
            get {
                return this.ContractField;
            }
            set {
                if ((object.ReferenceEquals(this.ContractField, value) != true)) {
                    this.ContractField = value;
                    this.RaisePropertyChanged("Contract");
                }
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
        public decimal DepositsDue {
            get {
                return this.DepositsDueField;
            }
            set {
                if ((this.DepositsDueField.Equals(value) != true)) {
                    this.DepositsDueField = value;
                    this.RaisePropertyChanged("DepositsDue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DiscountsApplied {
            get {
                return this.DiscountsAppliedField;
            }
            set {
                if ((this.DiscountsAppliedField.Equals(value) != true)) {
                    this.DiscountsAppliedField = value;
                    this.RaisePropertyChanged("DiscountsApplied");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumTransactionEngineMode EngineMode {
            get {
                return this.EngineModeField;
            }
            set {
                if ((this.EngineModeField.Equals(value) != true)) {
                    this.EngineModeField = value;
                    this.RaisePropertyChanged("EngineMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage {
            get {
                return this.ErrorMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorMessageField, value) != true)) {
                    this.ErrorMessageField = value;
                    this.RaisePropertyChanged("ErrorMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FeesDue {
            get {
                return this.FeesDueField;
            }
            set {
                if ((this.FeesDueField.Equals(value) != true)) {
                    this.FeesDueField = value;
                    this.RaisePropertyChanged("FeesDue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InsuranceDue {
            get {
                return this.InsuranceDueField;
            }
            set {
                if ((this.InsuranceDueField.Equals(value) != true)) {
                    this.InsuranceDueField = value;
                    this.RaisePropertyChanged("InsuranceDue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCalculated {
            get {
                return this.IsCalculatedField;
            }
            set {
                if ((this.IsCalculatedField.Equals(value) != true)) {
                    this.IsCalculatedField = value;
                    this.RaisePropertyChanged("IsCalculated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Location Location {
            get {
                return this.LocationField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationField, value) != true)) {
                    this.LocationField = value;
                    this.RaisePropertyChanged("Location");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LocationId {
            get {
                return this.LocationIdField;
            }
            set {
                if ((this.LocationIdField.Equals(value) != true)) {
                    this.LocationIdField = value;
                    this.RaisePropertyChanged("LocationId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MerchandiseDue {
            get {
                return this.MerchandiseDueField;
            }
            set {
                if ((this.MerchandiseDueField.Equals(value) != true)) {
                    this.MerchandiseDueField = value;
                    this.RaisePropertyChanged("MerchandiseDue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _MoveOutOptions MoveOutOptions {
            get {
                return this.MoveOutOptionsField;
            }
            set {
                if ((object.ReferenceEquals(this.MoveOutOptionsField, value) != true)) {
                    this.MoveOutOptionsField = value;
                    this.RaisePropertyChanged("MoveOutOptions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime NextCharge {
            get {
                return this.NextChargeField;
            }
            set {
                if ((this.NextChargeField.Equals(value) != true)) {
                    this.NextChargeField = value;
                    this.RaisePropertyChanged("NextCharge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime PaidThrough {
            get {
                return this.PaidThroughField;
            }
            set {
                if ((this.PaidThroughField.Equals(value) != true)) {
                    this.PaidThroughField = value;
                    this.RaisePropertyChanged("PaidThrough");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Periods {
            get {
                return this.PeriodsField;
            }
            set {
                if ((this.PeriodsField.Equals(value) != true)) {
                    this.PeriodsField = value;
                    this.RaisePropertyChanged("Periods");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _TransactionCartItem[] PreviousTransactions {
            get {
                return this.PreviousTransactionsField;
            }
            set {
                if ((object.ReferenceEquals(this.PreviousTransactionsField, value) != true)) {
                    this.PreviousTransactionsField = value;
                    this.RaisePropertyChanged("PreviousTransactions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal RentDue {
            get {
                return this.RentDueField;
            }
            set {
                if ((this.RentDueField.Equals(value) != true)) {
                    this.RentDueField = value;
                    this.RaisePropertyChanged("RentDue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TaxDue {
            get {
                return this.TaxDueField;
            }
            set {
                if ((this.TaxDueField.Equals(value) != true)) {
                    this.TaxDueField = value;
                    this.RaisePropertyChanged("TaxDue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalDue {
            get {
                return this.TotalDueField;
            }
            set {
                if ((this.TotalDueField.Equals(value) != true)) {
                    this.TotalDueField = value;
                    this.RaisePropertyChanged("TotalDue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _TransactionCartItem[] Transactions {
            get {
                return this.TransactionsField;
            }
            set {
                if ((object.ReferenceEquals(this.TransactionsField, value) != true)) {
                    this.TransactionsField = value;
                    this.RaisePropertyChanged("Transactions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Transfer {
            get {
                return this.TransferField;
            }
            set {
                if ((this.TransferField.Equals(value) != true)) {
                    this.TransferField = value;
                    this.RaisePropertyChanged("Transfer");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_TransactionCartItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _TransactionCartItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AccountIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsFirstField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsWaiveableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsWaivedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumTransactionItemTypes ItemTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime PostOnDateField;
        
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
        public int AccountId {
            get {
                return this.AccountIdField;
            }
            set {
                if ((this.AccountIdField.Equals(value) != true)) {
                    this.AccountIdField = value;
                    this.RaisePropertyChanged("AccountId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Amount {
            get {
                return this.AmountField;
            }
            set {
                if ((this.AmountField.Equals(value) != true)) {
                    this.AmountField = value;
                    this.RaisePropertyChanged("Amount");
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
        public bool IsFirst {
            get {
                return this.IsFirstField;
            }
            set {
                if ((this.IsFirstField.Equals(value) != true)) {
                    this.IsFirstField = value;
                    this.RaisePropertyChanged("IsFirst");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsWaiveable {
            get {
                return this.IsWaiveableField;
            }
            set {
                if ((this.IsWaiveableField.Equals(value) != true)) {
                    this.IsWaiveableField = value;
                    this.RaisePropertyChanged("IsWaiveable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsWaived {
            get {
                return this.IsWaivedField;
            }
            set {
                if ((this.IsWaivedField.Equals(value) != true)) {
                    this.IsWaivedField = value;
                    this.RaisePropertyChanged("IsWaived");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumTransactionItemTypes ItemType {
            get {
                return this.ItemTypeField;
            }
            set {
                if ((this.ItemTypeField.Equals(value) != true)) {
                    this.ItemTypeField = value;
                    this.RaisePropertyChanged("ItemType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime PostOnDate {
            get {
                return this.PostOnDateField;
            }
            set {
                if ((this.PostOnDateField.Equals(value) != true)) {
                    this.PostOnDateField = value;
                    this.RaisePropertyChanged("PostOnDate");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_TransactionGroup", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _TransactionGroup : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Transaction TransactionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _TransactionItem[] TransactionItemsField;
        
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
        public _Transaction Transaction {
            get {
                return this.TransactionField;
            }
            set {
                if ((object.ReferenceEquals(this.TransactionField, value) != true)) {
                    this.TransactionField = value;
                    this.RaisePropertyChanged("Transaction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _TransactionItem[] TransactionItems {
            get {
                return this.TransactionItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.TransactionItemsField, value) != true)) {
                    this.TransactionItemsField = value;
                    this.RaisePropertyChanged("TransactionItems");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_TransactionItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _TransactionItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumAccountTypes AccountTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ChargedItemIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CreditAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DebitAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumNormalBalance NormalBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime PostOnDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid TransactionIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid TransactionItemIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumTransactionItemTypes TypeField;
        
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
        public EnumAccountTypes AccountType {
            get {
                return this.AccountTypeField;
            }
            set {
                if ((this.AccountTypeField.Equals(value) != true)) {
                    this.AccountTypeField = value;
                    this.RaisePropertyChanged("AccountType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ChargedItemId {
            get {
                return this.ChargedItemIdField;
            }
            set {
                if ((this.ChargedItemIdField.Equals(value) != true)) {
                    this.ChargedItemIdField = value;
                    this.RaisePropertyChanged("ChargedItemId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CreditAmount {
            get {
                return this.CreditAmountField;
            }
            set {
                if ((this.CreditAmountField.Equals(value) != true)) {
                    this.CreditAmountField = value;
                    this.RaisePropertyChanged("CreditAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DebitAmount {
            get {
                return this.DebitAmountField;
            }
            set {
                if ((this.DebitAmountField.Equals(value) != true)) {
                    this.DebitAmountField = value;
                    this.RaisePropertyChanged("DebitAmount");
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
        public EnumNormalBalance NormalBalance {
            get {
                return this.NormalBalanceField;
            }
            set {
                if ((this.NormalBalanceField.Equals(value) != true)) {
                    this.NormalBalanceField = value;
                    this.RaisePropertyChanged("NormalBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime PostOnDate {
            get {
                return this.PostOnDateField;
            }
            set {
                if ((this.PostOnDateField.Equals(value) != true)) {
                    this.PostOnDateField = value;
                    this.RaisePropertyChanged("PostOnDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TransactionId {
            get {
                return this.TransactionIdField;
            }
            set {
                if ((this.TransactionIdField.Equals(value) != true)) {
                    this.TransactionIdField = value;
                    this.RaisePropertyChanged("TransactionId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TransactionItemId {
            get {
                return this.TransactionItemIdField;
            }
            set {
                if ((this.TransactionItemIdField.Equals(value) != true)) {
                    this.TransactionItemIdField = value;
                    this.RaisePropertyChanged("TransactionItemId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumTransactionItemTypes Type {
            get {
                return this.TypeField;
            }
            set {
                if ((this.TypeField.Equals(value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_TransactionParent", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _TransactionParent : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Transaction ParentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _TransactionGroup[] TransactionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitNameField;
        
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
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerNameField, value) != true)) {
                    this.CustomerNameField = value;
                    this.RaisePropertyChanged("CustomerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Transaction Parent {
            get {
                return this.ParentField;
            }
            set {
                if ((object.ReferenceEquals(this.ParentField, value) != true)) {
                    this.ParentField = value;
                    this.RaisePropertyChanged("Parent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _TransactionGroup[] Transactions {
            get {
                return this.TransactionsField;
            }
            set {
                if ((object.ReferenceEquals(this.TransactionsField, value) != true)) {
                    this.TransactionsField = value;
                    this.RaisePropertyChanged("Transactions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitName {
            get {
                return this.UnitNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitNameField, value) != true)) {
                    this.UnitNameField = value;
                    this.RaisePropertyChanged("UnitName");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_WorkOrder", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _WorkOrder : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ActiveStartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AssignedToIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssignedToNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompletedByNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid CustomerIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerPhoneNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DateCompletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _WorkOrderItem[] ItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid LocationIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumOrderStatus OrderStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime TargetDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorBillNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid VendorIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime WarrantyExpirationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WarrantyTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid WorkOrderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int WorkOrderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkOrderTypeField;
        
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
        public System.DateTime ActiveStart {
            get {
                return this.ActiveStartField;
            }
            set {
                if ((this.ActiveStartField.Equals(value) != true)) {
                    this.ActiveStartField = value;
                    this.RaisePropertyChanged("ActiveStart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AssignedToId {
            get {
                return this.AssignedToIdField;
            }
            set {
                if ((this.AssignedToIdField.Equals(value) != true)) {
                    this.AssignedToIdField = value;
                    this.RaisePropertyChanged("AssignedToId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssignedToName {
            get {
                return this.AssignedToNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AssignedToNameField, value) != true)) {
                    this.AssignedToNameField = value;
                    this.RaisePropertyChanged("AssignedToName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CompletedByName {
            get {
                return this.CompletedByNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CompletedByNameField, value) != true)) {
                    this.CompletedByNameField = value;
                    this.RaisePropertyChanged("CompletedByName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CustomerId {
            get {
                return this.CustomerIdField;
            }
            set {
                if ((this.CustomerIdField.Equals(value) != true)) {
                    this.CustomerIdField = value;
                    this.RaisePropertyChanged("CustomerId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerNameField, value) != true)) {
                    this.CustomerNameField = value;
                    this.RaisePropertyChanged("CustomerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerPhoneNumber {
            get {
                return this.CustomerPhoneNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerPhoneNumberField, value) != true)) {
                    this.CustomerPhoneNumberField = value;
                    this.RaisePropertyChanged("CustomerPhoneNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateCompleted {
            get {
                return this.DateCompletedField;
            }
            set {
                if ((this.DateCompletedField.Equals(value) != true)) {
                    this.DateCompletedField = value;
                    this.RaisePropertyChanged("DateCompleted");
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
        public _WorkOrderItem[] Items {
            get {
                return this.ItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemsField, value) != true)) {
                    this.ItemsField = value;
                    this.RaisePropertyChanged("Items");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LocationId {
            get {
                return this.LocationIdField;
            }
            set {
                if ((this.LocationIdField.Equals(value) != true)) {
                    this.LocationIdField = value;
                    this.RaisePropertyChanged("LocationId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Notes {
            get {
                return this.NotesField;
            }
            set {
                if ((object.ReferenceEquals(this.NotesField, value) != true)) {
                    this.NotesField = value;
                    this.RaisePropertyChanged("Notes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumOrderStatus OrderStatus {
            get {
                return this.OrderStatusField;
            }
            set {
                if ((this.OrderStatusField.Equals(value) != true)) {
                    this.OrderStatusField = value;
                    this.RaisePropertyChanged("OrderStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TargetDate {
            get {
                return this.TargetDateField;
            }
            set {
                if ((this.TargetDateField.Equals(value) != true)) {
                    this.TargetDateField = value;
                    this.RaisePropertyChanged("TargetDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitName {
            get {
                return this.UnitNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitNameField, value) != true)) {
                    this.UnitNameField = value;
                    this.RaisePropertyChanged("UnitName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorBillNumber {
            get {
                return this.VendorBillNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorBillNumberField, value) != true)) {
                    this.VendorBillNumberField = value;
                    this.RaisePropertyChanged("VendorBillNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid VendorId {
            get {
                return this.VendorIdField;
            }
            set {
                if ((this.VendorIdField.Equals(value) != true)) {
                    this.VendorIdField = value;
                    this.RaisePropertyChanged("VendorId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorName {
            get {
                return this.VendorNameField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNameField, value) != true)) {
                    this.VendorNameField = value;
                    this.RaisePropertyChanged("VendorName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime WarrantyExpiration {
            get {
                return this.WarrantyExpirationField;
            }
            set {
                if ((this.WarrantyExpirationField.Equals(value) != true)) {
                    this.WarrantyExpirationField = value;
                    this.RaisePropertyChanged("WarrantyExpiration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WarrantyType {
            get {
                return this.WarrantyTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.WarrantyTypeField, value) != true)) {
                    this.WarrantyTypeField = value;
                    this.RaisePropertyChanged("WarrantyType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid WorkOrderId {
            get {
                return this.WorkOrderIdField;
            }
            set {
                if ((this.WorkOrderIdField.Equals(value) != true)) {
                    this.WorkOrderIdField = value;
                    this.RaisePropertyChanged("WorkOrderId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WorkOrderNumber {
            get {
                return this.WorkOrderNumberField;
            }
            set {
                if ((this.WorkOrderNumberField.Equals(value) != true)) {
                    this.WorkOrderNumberField = value;
                    this.RaisePropertyChanged("WorkOrderNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkOrderType {
            get {
                return this.WorkOrderTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkOrderTypeField, value) != true)) {
                    this.WorkOrderTypeField = value;
                    this.RaisePropertyChanged("WorkOrderType");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="_WorkOrderItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _WorkOrderItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AccountIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ChargeTenantField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ChargeVendorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PerItemAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ProductIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumProductTypes ProductTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int QuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TotalAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UPCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid WorkOrderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid WorkOrderItemIdField;
        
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
        public int AccountId {
            get {
                return this.AccountIdField;
            }
            set {
                if ((this.AccountIdField.Equals(value) != true)) {
                    this.AccountIdField = value;
                    this.RaisePropertyChanged("AccountId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ChargeTenant {
            get {
                return this.ChargeTenantField;
            }
            set {
                if ((this.ChargeTenantField.Equals(value) != true)) {
                    this.ChargeTenantField = value;
                    this.RaisePropertyChanged("ChargeTenant");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ChargeVendor {
            get {
                return this.ChargeVendorField;
            }
            set {
                if ((this.ChargeVendorField.Equals(value) != true)) {
                    this.ChargeVendorField = value;
                    this.RaisePropertyChanged("ChargeVendor");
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
        public decimal PerItemAmount {
            get {
                return this.PerItemAmountField;
            }
            set {
                if ((this.PerItemAmountField.Equals(value) != true)) {
                    this.PerItemAmountField = value;
                    this.RaisePropertyChanged("PerItemAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProductId {
            get {
                return this.ProductIdField;
            }
            set {
                if ((this.ProductIdField.Equals(value) != true)) {
                    this.ProductIdField = value;
                    this.RaisePropertyChanged("ProductId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumProductTypes ProductType {
            get {
                return this.ProductTypeField;
            }
            set {
                if ((this.ProductTypeField.Equals(value) != true)) {
                    this.ProductTypeField = value;
                    this.RaisePropertyChanged("ProductType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Quantity {
            get {
                return this.QuantityField;
            }
            set {
                if ((this.QuantityField.Equals(value) != true)) {
                    this.QuantityField = value;
                    this.RaisePropertyChanged("Quantity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalAmount {
            get {
                return this.TotalAmountField;
            }
            set {
                if ((this.TotalAmountField.Equals(value) != true)) {
                    this.TotalAmountField = value;
                    this.RaisePropertyChanged("TotalAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UPC {
            get {
                return this.UPCField;
            }
            set {
                if ((object.ReferenceEquals(this.UPCField, value) != true)) {
                    this.UPCField = value;
                    this.RaisePropertyChanged("UPC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid WorkOrderId {
            get {
                return this.WorkOrderIdField;
            }
            set {
                if ((this.WorkOrderIdField.Equals(value) != true)) {
                    this.WorkOrderIdField = value;
                    this.RaisePropertyChanged("WorkOrderId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid WorkOrderItemId {
            get {
                return this.WorkOrderItemIdField;
            }
            set {
                if ((this.WorkOrderItemIdField.Equals(value) != true)) {
                    this.WorkOrderItemIdField = value;
                    this.RaisePropertyChanged("WorkOrderItemId");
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
