namespace Velsatro.StorageCommander.ConfigurationManager.ESTServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="_Location", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public class _Location : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ACHCapableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ActiveEndField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ActiveStartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumAdditionalLogins AdditionalLoginsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AfterEODTransactionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AlternativeInsuranceNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumAutoCodeTypes AutoCodeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutoEODTextsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutoGenerateGateCodesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutoIncrementLeaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutoPayFullBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutoPrintNoticesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutoProcessPaymentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutoSendPodiumMoveInReviewField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid BillingPlanIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BlueMoonSerialNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CLEECodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ChargebackNoticeIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CheckingAccountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CreditCCOnReverseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid DeclinedIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefaultCultureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefaultGateKeyPadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefaultGateTimeZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefaultPhoneFormatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefaultTimeZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ESignEmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ESignatureClientIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ESignaturePrivateKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ESignatureUserIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int EmailNotificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short EmailPortField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailReplyToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableCashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableChecksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableChecksMerchandiseOnlyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableCreditCardsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableDebitCardsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableWaiveProrateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid EntityIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ExpirationNoticeIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeatureCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GateCodeDigitsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GateSystemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GateToken1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GateToken2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Hours[] HoursField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid InsuranceContractIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal InsuranceGoalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid InsuranceVendorIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime LastEODField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LastInvoiceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastLeaseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime LastMapUpdateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal LatitudeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid LocationIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Entity LocationInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginPwdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal LongitudeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid NSFNoticeIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NoPrintFridayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NoPrintMondayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NoPrintSaturdayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NoPrintSundayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NoPrintThursdayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NoPrintTuesdayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NoPrintWednesdayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OccupancyGoalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid OnlineBillingPlanIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid OnlineReservationPlanIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PPITokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PPIToken2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PTDForPartialPayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PTDWhenRentBalanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PolicySymbolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProcessorCustomerIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProcessorDeviceIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProcessorPasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumProcessorTypes ProcessorTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _Processor[] ProcessorsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumProrateTypes ProrateTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid RecieptIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RequireMIConfirmationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumRequiredMoveInFields RequiredMoveInFieldsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ReservationConfirmationIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ReservationPlanIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RestrictBackdatingMoveOutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RoundField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal RoundToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SMTPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SupportEmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TextMessageAccountSIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TextMessageAccountTokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TextMessageFromNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumTextMessageProviders TextMessageProviderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private GMTOffset TimeZoneOffsetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TransferDepositField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid TransferReceiptIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TwilioApiKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TwilioAppIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TwilioSecretKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EnumLocationTypes TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseAlternativeInsuranceNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseBlueMoonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseLoginField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseMultiUnitStatementsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseSSLField;
        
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
        public bool ACHCapable {
            get {
                return this.ACHCapableField;
            }
            set {
                if ((this.ACHCapableField.Equals(value) != true)) {
                    this.ACHCapableField = value;
                    this.RaisePropertyChanged("ACHCapable");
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
        public EnumAdditionalLogins AdditionalLogins {
            get {
                return this.AdditionalLoginsField;
            }
            set {
                if ((this.AdditionalLoginsField.Equals(value) != true)) {
                    this.AdditionalLoginsField = value;
                    this.RaisePropertyChanged("AdditionalLogins");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AfterEODTransactions {
            get {
                return this.AfterEODTransactionsField;
            }
            set {
                if ((this.AfterEODTransactionsField.Equals(value) != true)) {
                    this.AfterEODTransactionsField = value;
                    this.RaisePropertyChanged("AfterEODTransactions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlternativeInsuranceName {
            get {
                return this.AlternativeInsuranceNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AlternativeInsuranceNameField, value) != true)) {
                    this.AlternativeInsuranceNameField = value;
                    this.RaisePropertyChanged("AlternativeInsuranceName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumAutoCodeTypes AutoCodeType {
            get {
                return this.AutoCodeTypeField;
            }
            set {
                if ((this.AutoCodeTypeField.Equals(value) != true)) {
                    this.AutoCodeTypeField = value;
                    this.RaisePropertyChanged("AutoCodeType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoEODTexts {
            get {
                return this.AutoEODTextsField;
            }
            set {
                if ((this.AutoEODTextsField.Equals(value) != true)) {
                    this.AutoEODTextsField = value;
                    this.RaisePropertyChanged("AutoEODTexts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoGenerateGateCodes {
            get {
                return this.AutoGenerateGateCodesField;
            }
            set {
                if ((this.AutoGenerateGateCodesField.Equals(value) != true)) {
                    this.AutoGenerateGateCodesField = value;
                    this.RaisePropertyChanged("AutoGenerateGateCodes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoIncrementLeaseNumber {
            get {
                return this.AutoIncrementLeaseNumberField;
            }
            set {
                if ((this.AutoIncrementLeaseNumberField.Equals(value) != true)) {
                    this.AutoIncrementLeaseNumberField = value;
                    this.RaisePropertyChanged("AutoIncrementLeaseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoPayFullBalance {
            get {
                return this.AutoPayFullBalanceField;
            }
            set {
                if ((this.AutoPayFullBalanceField.Equals(value) != true)) {
                    this.AutoPayFullBalanceField = value;
                    this.RaisePropertyChanged("AutoPayFullBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoPrintNotices {
            get {
                return this.AutoPrintNoticesField;
            }
            set {
                if ((this.AutoPrintNoticesField.Equals(value) != true)) {
                    this.AutoPrintNoticesField = value;
                    this.RaisePropertyChanged("AutoPrintNotices");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoProcessPayments {
            get {
                return this.AutoProcessPaymentsField;
            }
            set {
                if ((this.AutoProcessPaymentsField.Equals(value) != true)) {
                    this.AutoProcessPaymentsField = value;
                    this.RaisePropertyChanged("AutoProcessPayments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoSendPodiumMoveInReview {
            get {
                return this.AutoSendPodiumMoveInReviewField;
            }
            set {
                if ((this.AutoSendPodiumMoveInReviewField.Equals(value) != true)) {
                    this.AutoSendPodiumMoveInReviewField = value;
                    this.RaisePropertyChanged("AutoSendPodiumMoveInReview");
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
        public string BlueMoonSerialNumber {
            get {
                return this.BlueMoonSerialNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.BlueMoonSerialNumberField, value) != true)) {
                    this.BlueMoonSerialNumberField = value;
                    this.RaisePropertyChanged("BlueMoonSerialNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CLEECode {
            get {
                return this.CLEECodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CLEECodeField, value) != true)) {
                    this.CLEECodeField = value;
                    this.RaisePropertyChanged("CLEECode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ChargebackNoticeID {
            get {
                return this.ChargebackNoticeIDField;
            }
            set {
                if ((this.ChargebackNoticeIDField.Equals(value) != true)) {
                    this.ChargebackNoticeIDField = value;
                    this.RaisePropertyChanged("ChargebackNoticeID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CheckingAccount {
            get {
                return this.CheckingAccountField;
            }
            set {
                if ((object.ReferenceEquals(this.CheckingAccountField, value) != true)) {
                    this.CheckingAccountField = value;
                    this.RaisePropertyChanged("CheckingAccount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreditCCOnReverse {
            get {
                return this.CreditCCOnReverseField;
            }
            set {
                if ((this.CreditCCOnReverseField.Equals(value) != true)) {
                    this.CreditCCOnReverseField = value;
                    this.RaisePropertyChanged("CreditCCOnReverse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DeclinedId {
            get {
                return this.DeclinedIdField;
            }
            set {
                if ((this.DeclinedIdField.Equals(value) != true)) {
                    this.DeclinedIdField = value;
                    this.RaisePropertyChanged("DeclinedId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultCulture {
            get {
                return this.DefaultCultureField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultCultureField, value) != true)) {
                    this.DefaultCultureField = value;
                    this.RaisePropertyChanged("DefaultCulture");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultGateKeyPad {
            get {
                return this.DefaultGateKeyPadField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultGateKeyPadField, value) != true)) {
                    this.DefaultGateKeyPadField = value;
                    this.RaisePropertyChanged("DefaultGateKeyPad");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultGateTimeZone {
            get {
                return this.DefaultGateTimeZoneField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultGateTimeZoneField, value) != true)) {
                    this.DefaultGateTimeZoneField = value;
                    this.RaisePropertyChanged("DefaultGateTimeZone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultPhoneFormat {
            get {
                return this.DefaultPhoneFormatField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultPhoneFormatField, value) != true)) {
                    this.DefaultPhoneFormatField = value;
                    this.RaisePropertyChanged("DefaultPhoneFormat");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultTimeZone {
            get {
                return this.DefaultTimeZoneField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultTimeZoneField, value) != true)) {
                    this.DefaultTimeZoneField = value;
                    this.RaisePropertyChanged("DefaultTimeZone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ESignEmail {
            get {
                return this.ESignEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.ESignEmailField, value) != true)) {
                    this.ESignEmailField = value;
                    this.RaisePropertyChanged("ESignEmail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ESignatureClientId {
            get {
                return this.ESignatureClientIdField;
            }
            set {
                if ((this.ESignatureClientIdField.Equals(value) != true)) {
                    this.ESignatureClientIdField = value;
                    this.RaisePropertyChanged("ESignatureClientId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ESignaturePrivateKey {
            get {
                return this.ESignaturePrivateKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.ESignaturePrivateKeyField, value) != true)) {
                    this.ESignaturePrivateKeyField = value;
                    this.RaisePropertyChanged("ESignaturePrivateKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ESignatureUserId {
            get {
                return this.ESignatureUserIdField;
            }
            set {
                if ((this.ESignatureUserIdField.Equals(value) != true)) {
                    this.ESignatureUserIdField = value;
                    this.RaisePropertyChanged("ESignatureUserId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EmailNotification {
            get {
                return this.EmailNotificationField;
            }
            set {
                if ((this.EmailNotificationField.Equals(value) != true)) {
                    this.EmailNotificationField = value;
                    this.RaisePropertyChanged("EmailNotification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short EmailPort {
            get {
                return this.EmailPortField;
            }
            set {
                if ((this.EmailPortField.Equals(value) != true)) {
                    this.EmailPortField = value;
                    this.RaisePropertyChanged("EmailPort");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailReplyTo {
            get {
                return this.EmailReplyToField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailReplyToField, value) != true)) {
                    this.EmailReplyToField = value;
                    this.RaisePropertyChanged("EmailReplyTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableCash {
            get {
                return this.EnableCashField;
            }
            set {
                if ((this.EnableCashField.Equals(value) != true)) {
                    this.EnableCashField = value;
                    this.RaisePropertyChanged("EnableCash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableChecks {
            get {
                return this.EnableChecksField;
            }
            set {
                if ((this.EnableChecksField.Equals(value) != true)) {
                    this.EnableChecksField = value;
                    this.RaisePropertyChanged("EnableChecks");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableChecksMerchandiseOnly {
            get {
                return this.EnableChecksMerchandiseOnlyField;
            }
            set {
                if ((this.EnableChecksMerchandiseOnlyField.Equals(value) != true)) {
                    this.EnableChecksMerchandiseOnlyField = value;
                    this.RaisePropertyChanged("EnableChecksMerchandiseOnly");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableCreditCards {
            get {
                return this.EnableCreditCardsField;
            }
            set {
                if ((this.EnableCreditCardsField.Equals(value) != true)) {
                    this.EnableCreditCardsField = value;
                    this.RaisePropertyChanged("EnableCreditCards");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableDebitCards {
            get {
                return this.EnableDebitCardsField;
            }
            set {
                if ((this.EnableDebitCardsField.Equals(value) != true)) {
                    this.EnableDebitCardsField = value;
                    this.RaisePropertyChanged("EnableDebitCards");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableWaiveProrate {
            get {
                return this.EnableWaiveProrateField;
            }
            set {
                if ((this.EnableWaiveProrateField.Equals(value) != true)) {
                    this.EnableWaiveProrateField = value;
                    this.RaisePropertyChanged("EnableWaiveProrate");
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
        public System.Guid ExpirationNoticeID {
            get {
                return this.ExpirationNoticeIDField;
            }
            set {
                if ((this.ExpirationNoticeIDField.Equals(value) != true)) {
                    this.ExpirationNoticeIDField = value;
                    this.RaisePropertyChanged("ExpirationNoticeID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FeatureCode {
            get {
                return this.FeatureCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FeatureCodeField, value) != true)) {
                    this.FeatureCodeField = value;
                    this.RaisePropertyChanged("FeatureCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GateCodeDigits {
            get {
                return this.GateCodeDigitsField;
            }
            set {
                if ((this.GateCodeDigitsField.Equals(value) != true)) {
                    this.GateCodeDigitsField = value;
                    this.RaisePropertyChanged("GateCodeDigits");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GateSystem {
            get {
                return this.GateSystemField;
            }
            set {
                if ((object.ReferenceEquals(this.GateSystemField, value) != true)) {
                    this.GateSystemField = value;
                    this.RaisePropertyChanged("GateSystem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GateToken1 {
            get {
                return this.GateToken1Field;
            }
            set {
                if ((object.ReferenceEquals(this.GateToken1Field, value) != true)) {
                    this.GateToken1Field = value;
                    this.RaisePropertyChanged("GateToken1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GateToken2 {
            get {
                return this.GateToken2Field;
            }
            set {
                if ((object.ReferenceEquals(this.GateToken2Field, value) != true)) {
                    this.GateToken2Field = value;
                    this.RaisePropertyChanged("GateToken2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Hours[] Hours {
            get {
                return this.HoursField;
            }
            set {
                if ((object.ReferenceEquals(this.HoursField, value) != true)) {
                    this.HoursField = value;
                    this.RaisePropertyChanged("Hours");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid InsuranceContractID {
            get {
                return this.InsuranceContractIDField;
            }
            set {
                if ((this.InsuranceContractIDField.Equals(value) != true)) {
                    this.InsuranceContractIDField = value;
                    this.RaisePropertyChanged("InsuranceContractID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal InsuranceGoal {
            get {
                return this.InsuranceGoalField;
            }
            set {
                if ((this.InsuranceGoalField.Equals(value) != true)) {
                    this.InsuranceGoalField = value;
                    this.RaisePropertyChanged("InsuranceGoal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid InsuranceVendorID {
            get {
                return this.InsuranceVendorIDField;
            }
            set {
                if ((this.InsuranceVendorIDField.Equals(value) != true)) {
                    this.InsuranceVendorIDField = value;
                    this.RaisePropertyChanged("InsuranceVendorID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastEOD {
            get {
                return this.LastEODField;
            }
            set {
                if ((this.LastEODField.Equals(value) != true)) {
                    this.LastEODField = value;
                    this.RaisePropertyChanged("LastEOD");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LastInvoiceNumber {
            get {
                return this.LastInvoiceNumberField;
            }
            set {
                if ((this.LastInvoiceNumberField.Equals(value) != true)) {
                    this.LastInvoiceNumberField = value;
                    this.RaisePropertyChanged("LastInvoiceNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastLeaseNumber {
            get {
                return this.LastLeaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.LastLeaseNumberField, value) != true)) {
                    this.LastLeaseNumberField = value;
                    this.RaisePropertyChanged("LastLeaseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastMapUpdate {
            get {
                return this.LastMapUpdateField;
            }
            set {
                if ((this.LastMapUpdateField.Equals(value) != true)) {
                    this.LastMapUpdateField = value;
                    this.RaisePropertyChanged("LastMapUpdate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Latitude {
            get {
                return this.LatitudeField;
            }
            set {
                if ((this.LatitudeField.Equals(value) != true)) {
                    this.LatitudeField = value;
                    this.RaisePropertyChanged("Latitude");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationCode {
            get {
                return this.LocationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationCodeField, value) != true)) {
                    this.LocationCodeField = value;
                    this.RaisePropertyChanged("LocationCode");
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
        public _Entity LocationInfo {
            get {
                return this.LocationInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationInfoField, value) != true)) {
                    this.LocationInfoField = value;
                    this.RaisePropertyChanged("LocationInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginId {
            get {
                return this.LoginIdField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginIdField, value) != true)) {
                    this.LoginIdField = value;
                    this.RaisePropertyChanged("LoginId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginPwd {
            get {
                return this.LoginPwdField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginPwdField, value) != true)) {
                    this.LoginPwdField = value;
                    this.RaisePropertyChanged("LoginPwd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Longitude {
            get {
                return this.LongitudeField;
            }
            set {
                if ((this.LongitudeField.Equals(value) != true)) {
                    this.LongitudeField = value;
                    this.RaisePropertyChanged("Longitude");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid NSFNoticeId {
            get {
                return this.NSFNoticeIdField;
            }
            set {
                if ((this.NSFNoticeIdField.Equals(value) != true)) {
                    this.NSFNoticeIdField = value;
                    this.RaisePropertyChanged("NSFNoticeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoPrintFriday {
            get {
                return this.NoPrintFridayField;
            }
            set {
                if ((this.NoPrintFridayField.Equals(value) != true)) {
                    this.NoPrintFridayField = value;
                    this.RaisePropertyChanged("NoPrintFriday");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoPrintMonday {
            get {
                return this.NoPrintMondayField;
            }
            set {
                if ((this.NoPrintMondayField.Equals(value) != true)) {
                    this.NoPrintMondayField = value;
                    this.RaisePropertyChanged("NoPrintMonday");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoPrintSaturday {
            get {
                return this.NoPrintSaturdayField;
            }
            set {
                if ((this.NoPrintSaturdayField.Equals(value) != true)) {
                    this.NoPrintSaturdayField = value;
                    this.RaisePropertyChanged("NoPrintSaturday");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoPrintSunday {
            get {
                return this.NoPrintSundayField;
            }
            set {
                if ((this.NoPrintSundayField.Equals(value) != true)) {
                    this.NoPrintSundayField = value;
                    this.RaisePropertyChanged("NoPrintSunday");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoPrintThursday {
            get {
                return this.NoPrintThursdayField;
            }
            set {
                if ((this.NoPrintThursdayField.Equals(value) != true)) {
                    this.NoPrintThursdayField = value;
                    this.RaisePropertyChanged("NoPrintThursday");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoPrintTuesday {
            get {
                return this.NoPrintTuesdayField;
            }
            set {
                if ((this.NoPrintTuesdayField.Equals(value) != true)) {
                    this.NoPrintTuesdayField = value;
                    this.RaisePropertyChanged("NoPrintTuesday");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoPrintWednesday {
            get {
                return this.NoPrintWednesdayField;
            }
            set {
                if ((this.NoPrintWednesdayField.Equals(value) != true)) {
                    this.NoPrintWednesdayField = value;
                    this.RaisePropertyChanged("NoPrintWednesday");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OccupancyGoal {
            get {
                return this.OccupancyGoalField;
            }
            set {
                if ((this.OccupancyGoalField.Equals(value) != true)) {
                    this.OccupancyGoalField = value;
                    this.RaisePropertyChanged("OccupancyGoal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OnlineBillingPlanId {
            get {
                return this.OnlineBillingPlanIdField;
            }
            set {
                if ((this.OnlineBillingPlanIdField.Equals(value) != true)) {
                    this.OnlineBillingPlanIdField = value;
                    this.RaisePropertyChanged("OnlineBillingPlanId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OnlineReservationPlanId {
            get {
                return this.OnlineReservationPlanIdField;
            }
            set {
                if ((this.OnlineReservationPlanIdField.Equals(value) != true)) {
                    this.OnlineReservationPlanIdField = value;
                    this.RaisePropertyChanged("OnlineReservationPlanId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PPIToken {
            get {
                return this.PPITokenField;
            }
            set {
                if ((object.ReferenceEquals(this.PPITokenField, value) != true)) {
                    this.PPITokenField = value;
                    this.RaisePropertyChanged("PPIToken");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PPIToken2 {
            get {
                return this.PPIToken2Field;
            }
            set {
                if ((object.ReferenceEquals(this.PPIToken2Field, value) != true)) {
                    this.PPIToken2Field = value;
                    this.RaisePropertyChanged("PPIToken2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PTDForPartialPay {
            get {
                return this.PTDForPartialPayField;
            }
            set {
                if ((this.PTDForPartialPayField.Equals(value) != true)) {
                    this.PTDForPartialPayField = value;
                    this.RaisePropertyChanged("PTDForPartialPay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PTDWhenRentBalance {
            get {
                return this.PTDWhenRentBalanceField;
            }
            set {
                if ((this.PTDWhenRentBalanceField.Equals(value) != true)) {
                    this.PTDWhenRentBalanceField = value;
                    this.RaisePropertyChanged("PTDWhenRentBalance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PolicySymbol {
            get {
                return this.PolicySymbolField;
            }
            set {
                if ((object.ReferenceEquals(this.PolicySymbolField, value) != true)) {
                    this.PolicySymbolField = value;
                    this.RaisePropertyChanged("PolicySymbol");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProcessorCustomerId {
            get {
                return this.ProcessorCustomerIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ProcessorCustomerIdField, value) != true)) {
                    this.ProcessorCustomerIdField = value;
                    this.RaisePropertyChanged("ProcessorCustomerId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProcessorDeviceID {
            get {
                return this.ProcessorDeviceIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ProcessorDeviceIDField, value) != true)) {
                    this.ProcessorDeviceIDField = value;
                    this.RaisePropertyChanged("ProcessorDeviceID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProcessorPassword {
            get {
                return this.ProcessorPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.ProcessorPasswordField, value) != true)) {
                    this.ProcessorPasswordField = value;
                    this.RaisePropertyChanged("ProcessorPassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumProcessorTypes ProcessorType {
            get {
                return this.ProcessorTypeField;
            }
            set {
                if ((this.ProcessorTypeField.Equals(value) != true)) {
                    this.ProcessorTypeField = value;
                    this.RaisePropertyChanged("ProcessorType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _Processor[] Processors {
            get {
                return this.ProcessorsField;
            }
            set {
                if ((object.ReferenceEquals(this.ProcessorsField, value) != true)) {
                    this.ProcessorsField = value;
                    this.RaisePropertyChanged("Processors");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumProrateTypes ProrateType {
            get {
                return this.ProrateTypeField;
            }
            set {
                if ((this.ProrateTypeField.Equals(value) != true)) {
                    this.ProrateTypeField = value;
                    this.RaisePropertyChanged("ProrateType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid RecieptId {
            get {
                return this.RecieptIdField;
            }
            set {
                if ((this.RecieptIdField.Equals(value) != true)) {
                    this.RecieptIdField = value;
                    this.RaisePropertyChanged("RecieptId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RequireMIConfirmation {
            get {
                return this.RequireMIConfirmationField;
            }
            set {
                if ((this.RequireMIConfirmationField.Equals(value) != true)) {
                    this.RequireMIConfirmationField = value;
                    this.RaisePropertyChanged("RequireMIConfirmation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumRequiredMoveInFields RequiredMoveInFields {
            get {
                return this.RequiredMoveInFieldsField;
            }
            set {
                if ((this.RequiredMoveInFieldsField.Equals(value) != true)) {
                    this.RequiredMoveInFieldsField = value;
                    this.RaisePropertyChanged("RequiredMoveInFields");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ReservationConfirmationId {
            get {
                return this.ReservationConfirmationIdField;
            }
            set {
                if ((this.ReservationConfirmationIdField.Equals(value) != true)) {
                    this.ReservationConfirmationIdField = value;
                    this.RaisePropertyChanged("ReservationConfirmationId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ReservationPlanId {
            get {
                return this.ReservationPlanIdField;
            }
            set {
                if ((this.ReservationPlanIdField.Equals(value) != true)) {
                    this.ReservationPlanIdField = value;
                    this.RaisePropertyChanged("ReservationPlanId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RestrictBackdatingMoveOut {
            get {
                return this.RestrictBackdatingMoveOutField;
            }
            set {
                if ((this.RestrictBackdatingMoveOutField.Equals(value) != true)) {
                    this.RestrictBackdatingMoveOutField = value;
                    this.RaisePropertyChanged("RestrictBackdatingMoveOut");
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
        public decimal RoundTo {
            get {
                return this.RoundToField;
            }
            set {
                if ((this.RoundToField.Equals(value) != true)) {
                    this.RoundToField = value;
                    this.RaisePropertyChanged("RoundTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SMTP {
            get {
                return this.SMTPField;
            }
            set {
                if ((object.ReferenceEquals(this.SMTPField, value) != true)) {
                    this.SMTPField = value;
                    this.RaisePropertyChanged("SMTP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SupportEmail {
            get {
                return this.SupportEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.SupportEmailField, value) != true)) {
                    this.SupportEmailField = value;
                    this.RaisePropertyChanged("SupportEmail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TextMessageAccountSID {
            get {
                return this.TextMessageAccountSIDField;
            }
            set {
                if ((object.ReferenceEquals(this.TextMessageAccountSIDField, value) != true)) {
                    this.TextMessageAccountSIDField = value;
                    this.RaisePropertyChanged("TextMessageAccountSID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TextMessageAccountToken {
            get {
                return this.TextMessageAccountTokenField;
            }
            set {
                if ((object.ReferenceEquals(this.TextMessageAccountTokenField, value) != true)) {
                    this.TextMessageAccountTokenField = value;
                    this.RaisePropertyChanged("TextMessageAccountToken");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TextMessageFromNumber {
            get {
                return this.TextMessageFromNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.TextMessageFromNumberField, value) != true)) {
                    this.TextMessageFromNumberField = value;
                    this.RaisePropertyChanged("TextMessageFromNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumTextMessageProviders TextMessageProvider {
            get {
                return this.TextMessageProviderField;
            }
            set {
                if ((this.TextMessageProviderField.Equals(value) != true)) {
                    this.TextMessageProviderField = value;
                    this.RaisePropertyChanged("TextMessageProvider");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GMTOffset TimeZoneOffset {
            get {
                return this.TimeZoneOffsetField;
            }
            set {
                if ((this.TimeZoneOffsetField.Equals(value) != true)) {
                    this.TimeZoneOffsetField = value;
                    this.RaisePropertyChanged("TimeZoneOffset");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TransferDeposit {
            get {
                return this.TransferDepositField;
            }
            set {
                if ((this.TransferDepositField.Equals(value) != true)) {
                    this.TransferDepositField = value;
                    this.RaisePropertyChanged("TransferDeposit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TransferReceiptId {
            get {
                return this.TransferReceiptIdField;
            }
            set {
                if ((this.TransferReceiptIdField.Equals(value) != true)) {
                    this.TransferReceiptIdField = value;
                    this.RaisePropertyChanged("TransferReceiptId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TwilioApiKey {
            get {
                return this.TwilioApiKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.TwilioApiKeyField, value) != true)) {
                    this.TwilioApiKeyField = value;
                    this.RaisePropertyChanged("TwilioApiKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TwilioAppID {
            get {
                return this.TwilioAppIDField;
            }
            set {
                if ((object.ReferenceEquals(this.TwilioAppIDField, value) != true)) {
                    this.TwilioAppIDField = value;
                    this.RaisePropertyChanged("TwilioAppID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TwilioSecretKey {
            get {
                return this.TwilioSecretKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.TwilioSecretKeyField, value) != true)) {
                    this.TwilioSecretKeyField = value;
                    this.RaisePropertyChanged("TwilioSecretKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EnumLocationTypes Type {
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
        public bool UseAlternativeInsuranceName {
            get {
                return this.UseAlternativeInsuranceNameField;
            }
            set {
                if ((this.UseAlternativeInsuranceNameField.Equals(value) != true)) {
                    this.UseAlternativeInsuranceNameField = value;
                    this.RaisePropertyChanged("UseAlternativeInsuranceName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseBlueMoon {
            get {
                return this.UseBlueMoonField;
            }
            set {
                if ((this.UseBlueMoonField.Equals(value) != true)) {
                    this.UseBlueMoonField = value;
                    this.RaisePropertyChanged("UseBlueMoon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseLogin {
            get {
                return this.UseLoginField;
            }
            set {
                if ((this.UseLoginField.Equals(value) != true)) {
                    this.UseLoginField = value;
                    this.RaisePropertyChanged("UseLogin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseMultiUnitStatements {
            get {
                return this.UseMultiUnitStatementsField;
            }
            set {
                if ((this.UseMultiUnitStatementsField.Equals(value) != true)) {
                    this.UseMultiUnitStatementsField = value;
                    this.RaisePropertyChanged("UseMultiUnitStatements");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseSSL {
            get {
                return this.UseSSLField;
            }
            set {
                if ((this.UseSSLField.Equals(value) != true)) {
                    this.UseSSLField = value;
                    this.RaisePropertyChanged("UseSSL");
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
