namespace Velsatro.StorageCommander.ConfigurationManager.ESTServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="_Contract", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public partial class _Contract : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccessCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ActiveEndField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ActiveStartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Entity[] AlternatesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AnnualRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Products[] AssociatedProductsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime AuctionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Entity[] AuthorizedAccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AutoPayIdField;
        		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
        private Velsatro.StorageCommander.ConfigurationManager.ESTServices._TokenizedCreditCard AutoPayInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AutoPayOnDayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumAutoPayTypes AutoPayTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal BalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Velsatro.StorageCommander.ConfigurationManager.ESTServices._BillingPlan BillingPlanField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid BillingPlanIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid CategoryIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumContactTypes ContactOriginField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ContractIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContractNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContractTokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Velsatro.StorageCommander.ConfigurationManager.ESTServices._LateStep CurrentLateStepField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DailyRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeclinedAlternateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumDelinquencyTypes DelinquencyStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DenyGateAccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DepositField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Velsatro.StorageCommander.ConfigurationManager.ESTServices._Entity EntityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid EntityIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ExpirationDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Fingerprint[] FingerprintsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal HourlyRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSelfInsuredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KeypadZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime LateDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid LateStepIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal MonthlyRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MoveOutReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid MoveOutReasonIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime MovedInField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime MovedOutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime NextChargeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumOverlockStatus OverlockedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime PaidThroughField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PayOnDayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ReasonIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SelfInsuredCompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SelfInsuredCoverageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime SelfInsuredEffectiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime SelfInsuredExpirationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SelfInsuredOtherTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SelfInsuredPolicyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumSelfInsuredTypes SelfInsuredTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid SourceIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space UnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid UnitIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Velsatro.StorageCommander.ConfigurationManager.ESTServices._VehicleInfo VehicleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid VehicleIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WebAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WeeklyRateField;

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
        public string AccessCode {
            get {
                return this.AccessCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.AccessCodeField, value) != true)) {
                    this.AccessCodeField = value;
                    this.RaisePropertyChanged("AccessCode");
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
        public _Entity[] Alternates {
            get {
                return this.AlternatesField;
            }
            set {
                if ((object.ReferenceEquals(this.AlternatesField, value) != true)) {
                    this.AlternatesField = value;
                    this.RaisePropertyChanged("Alternates");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AnnualRate {
            get {
                return this.AnnualRateField;
            }
            set {
                if ((this.AnnualRateField.Equals(value) != true)) {
                    this.AnnualRateField = value;
                    this.RaisePropertyChanged("AnnualRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Products[] AssociatedProducts {
            get {
                return this.AssociatedProductsField;
            }
            set {
                if ((object.ReferenceEquals(this.AssociatedProductsField, value) != true)) {
                    this.AssociatedProductsField = value;
                    this.RaisePropertyChanged("AssociatedProducts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Auction {
            get {
                return this.AuctionField;
            }
            set {
                if ((this.AuctionField.Equals(value) != true)) {
                    this.AuctionField = value;
                    this.RaisePropertyChanged("Auction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Entity[] AuthorizedAccess {
            get {
                return this.AuthorizedAccessField;
            }
            set {
                if ((object.ReferenceEquals(this.AuthorizedAccessField, value) != true)) {
                    this.AuthorizedAccessField = value;
                    this.RaisePropertyChanged("AuthorizedAccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AutoPayId {
            get {
                return this.AutoPayIdField;
            }
            set {
                if ((this.AutoPayIdField.Equals(value) != true)) {
                    this.AutoPayIdField = value;
                    this.RaisePropertyChanged("AutoPayId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _TokenizedCreditCard AutoPayInfo {
            get {
                return this.AutoPayInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.AutoPayInfoField, value) != true)) {
                    this.AutoPayInfoField = value;
                    this.RaisePropertyChanged("AutoPayInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AutoPayOnDay {
            get {
                return this.AutoPayOnDayField;
            }
            set {
                if ((this.AutoPayOnDayField.Equals(value) != true)) {
                    this.AutoPayOnDayField = value;
                    this.RaisePropertyChanged("AutoPayOnDay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumAutoPayTypes AutoPayType {
            get {
                return this.AutoPayTypeField;
            }
            set {
                if ((this.AutoPayTypeField.Equals(value) != true)) {
                    this.AutoPayTypeField = value;
                    this.RaisePropertyChanged("AutoPayType");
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
        public _BillingPlan BillingPlan {
            get {
                return this.BillingPlanField;
            }
            set {
                if ((object.ReferenceEquals(this.BillingPlanField, value) != true)) {
                    this.BillingPlanField = value;
                    this.RaisePropertyChanged("BillingPlan");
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
        public System.Guid CategoryId {
            get {
                return this.CategoryIdField;
            }
            set {
                if ((this.CategoryIdField.Equals(value) != true)) {
                    this.CategoryIdField = value;
                    this.RaisePropertyChanged("CategoryId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumContactTypes ContactOrigin {
            get {
                return this.ContactOriginField;
            }
            set {
                if ((this.ContactOriginField.Equals(value) != true)) {
                    this.ContactOriginField = value;
                    this.RaisePropertyChanged("ContactOrigin");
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
        public string ContractNumber {
            get {
                return this.ContractNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ContractNumberField, value) != true)) {
                    this.ContractNumberField = value;
                    this.RaisePropertyChanged("ContractNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContractToken {
            get {
                return this.ContractTokenField;
            }
            set {
                if ((object.ReferenceEquals(this.ContractTokenField, value) != true)) {
                    this.ContractTokenField = value;
                    this.RaisePropertyChanged("ContractToken");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _LateStep CurrentLateStep {
            get {
                return this.CurrentLateStepField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentLateStepField, value) != true)) {
                    this.CurrentLateStepField = value;
                    this.RaisePropertyChanged("CurrentLateStep");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DailyRate {
            get {
                return this.DailyRateField;
            }
            set {
                if ((this.DailyRateField.Equals(value) != true)) {
                    this.DailyRateField = value;
                    this.RaisePropertyChanged("DailyRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeclinedAlternate {
            get {
                return this.DeclinedAlternateField;
            }
            set {
                if ((this.DeclinedAlternateField.Equals(value) != true)) {
                    this.DeclinedAlternateField = value;
                    this.RaisePropertyChanged("DeclinedAlternate");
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
        public decimal Deposit {
            get {
                return this.DepositField;
            }
            set {
                if ((this.DepositField.Equals(value) != true)) {
                    this.DepositField = value;
                    this.RaisePropertyChanged("Deposit");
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
        public System.DateTime ExpirationDate {
            get {
                return this.ExpirationDateField;
            }
            set {
                if ((this.ExpirationDateField.Equals(value) != true)) {
                    this.ExpirationDateField = value;
                    this.RaisePropertyChanged("ExpirationDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Fingerprint[] Fingerprints {
            get {
                return this.FingerprintsField;
            }
            set {
                if ((object.ReferenceEquals(this.FingerprintsField, value) != true)) {
                    this.FingerprintsField = value;
                    this.RaisePropertyChanged("Fingerprints");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal HourlyRate {
            get {
                return this.HourlyRateField;
            }
            set {
                if ((this.HourlyRateField.Equals(value) != true)) {
                    this.HourlyRateField = value;
                    this.RaisePropertyChanged("HourlyRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSelfInsured {
            get {
                return this.IsSelfInsuredField;
            }
            set {
                if ((this.IsSelfInsuredField.Equals(value) != true)) {
                    this.IsSelfInsuredField = value;
                    this.RaisePropertyChanged("IsSelfInsured");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KeypadZone {
            get {
                return this.KeypadZoneField;
            }
            set {
                if ((object.ReferenceEquals(this.KeypadZoneField, value) != true)) {
                    this.KeypadZoneField = value;
                    this.RaisePropertyChanged("KeypadZone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LateDate {
            get {
                return this.LateDateField;
            }
            set {
                if ((this.LateDateField.Equals(value) != true)) {
                    this.LateDateField = value;
                    this.RaisePropertyChanged("LateDate");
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
        public decimal MonthlyRate {
            get {
                return this.MonthlyRateField;
            }
            set {
                if ((this.MonthlyRateField.Equals(value) != true)) {
                    this.MonthlyRateField = value;
                    this.RaisePropertyChanged("MonthlyRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MoveOutReason {
            get {
                return this.MoveOutReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.MoveOutReasonField, value) != true)) {
                    this.MoveOutReasonField = value;
                    this.RaisePropertyChanged("MoveOutReason");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid MoveOutReasonId {
            get {
                return this.MoveOutReasonIdField;
            }
            set {
                if ((this.MoveOutReasonIdField.Equals(value) != true)) {
                    this.MoveOutReasonIdField = value;
                    this.RaisePropertyChanged("MoveOutReasonId");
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
        public EnumOverlockStatus Overlocked {
            get {
                return this.OverlockedField;
            }
            set {
                if ((this.OverlockedField.Equals(value) != true)) {
                    this.OverlockedField = value;
                    this.RaisePropertyChanged("Overlocked");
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
        public int PayOnDay {
            get {
                return this.PayOnDayField;
            }
            set {
                if ((this.PayOnDayField.Equals(value) != true)) {
                    this.PayOnDayField = value;
                    this.RaisePropertyChanged("PayOnDay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reason {
            get {
                return this.ReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.ReasonField, value) != true)) {
                    this.ReasonField = value;
                    this.RaisePropertyChanged("Reason");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ReasonId {
            get {
                return this.ReasonIdField;
            }
            set {
                if ((this.ReasonIdField.Equals(value) != true)) {
                    this.ReasonIdField = value;
                    this.RaisePropertyChanged("ReasonId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfInsuredCompany {
            get {
                return this.SelfInsuredCompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.SelfInsuredCompanyField, value) != true)) {
                    this.SelfInsuredCompanyField = value;
                    this.RaisePropertyChanged("SelfInsuredCompany");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SelfInsuredCoverage {
            get {
                return this.SelfInsuredCoverageField;
            }
            set {
                if ((this.SelfInsuredCoverageField.Equals(value) != true)) {
                    this.SelfInsuredCoverageField = value;
                    this.RaisePropertyChanged("SelfInsuredCoverage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SelfInsuredEffective {
            get {
                return this.SelfInsuredEffectiveField;
            }
            set {
                if ((this.SelfInsuredEffectiveField.Equals(value) != true)) {
                    this.SelfInsuredEffectiveField = value;
                    this.RaisePropertyChanged("SelfInsuredEffective");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SelfInsuredExpiration {
            get {
                return this.SelfInsuredExpirationField;
            }
            set {
                if ((this.SelfInsuredExpirationField.Equals(value) != true)) {
                    this.SelfInsuredExpirationField = value;
                    this.RaisePropertyChanged("SelfInsuredExpiration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfInsuredOtherType {
            get {
                return this.SelfInsuredOtherTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.SelfInsuredOtherTypeField, value) != true)) {
                    this.SelfInsuredOtherTypeField = value;
                    this.RaisePropertyChanged("SelfInsuredOtherType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SelfInsuredPolicy {
            get {
                return this.SelfInsuredPolicyField;
            }
            set {
                if ((object.ReferenceEquals(this.SelfInsuredPolicyField, value) != true)) {
                    this.SelfInsuredPolicyField = value;
                    this.RaisePropertyChanged("SelfInsuredPolicy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumSelfInsuredTypes SelfInsuredType {
            get {
                return this.SelfInsuredTypeField;
            }
            set {
                if ((this.SelfInsuredTypeField.Equals(value) != true)) {
                    this.SelfInsuredTypeField = value;
                    this.RaisePropertyChanged("SelfInsuredType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source {
            get {
                return this.SourceField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceField, value) != true)) {
                    this.SourceField = value;
                    this.RaisePropertyChanged("Source");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SourceId {
            get {
                return this.SourceIdField;
            }
            set {
                if ((this.SourceIdField.Equals(value) != true)) {
                    this.SourceIdField = value;
                    this.RaisePropertyChanged("SourceId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeZone {
            get {
                return this.TimeZoneField;
            }
            set {
                if ((object.ReferenceEquals(this.TimeZoneField, value) != true)) {
                    this.TimeZoneField = value;
                    this.RaisePropertyChanged("TimeZone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Space Unit {
            get {
                return this.UnitField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitField, value) != true)) {
                    this.UnitField = value;
                    this.RaisePropertyChanged("Unit");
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
        public _VehicleInfo Vehicle {
            get {
                return this.VehicleField;
            }
            set {
                if ((object.ReferenceEquals(this.VehicleField, value) != true)) {
                    this.VehicleField = value;
                    this.RaisePropertyChanged("Vehicle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid VehicleID {
            get {
                return this.VehicleIDField;
            }
            set {
                if ((this.VehicleIDField.Equals(value) != true)) {
                    this.VehicleIDField = value;
                    this.RaisePropertyChanged("VehicleID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WebAvailable {
            get {
                return this.WebAvailableField;
            }
            set {
                if ((this.WebAvailableField.Equals(value) != true)) {
                    this.WebAvailableField = value;
                    this.RaisePropertyChanged("WebAvailable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal WeeklyRate {
            get {
                return this.WeeklyRateField;
            }
            set {
                if ((this.WeeklyRateField.Equals(value) != true)) {
                    this.WeeklyRateField = value;
                    this.RaisePropertyChanged("WeeklyRate");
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
