namespace Velsatro.Financial.Processing.FirstAmericanService {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReAuthInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class ReAuthInput : GatewayInput {
        
        private System.Nullable<bool> autoGenerateorderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string closeDateField;
        
        private string orderIdField;
        
        private System.Nullable<bool> orderIdIsUniqueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string processingFeeField;
        
        private string recurringField;
        
        private string refNumberField;
        
        private string transactionAmountField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<bool> autoGenerateorderId {
            get {
                return this.autoGenerateorderIdField;
            }
            set {
                if ((this.autoGenerateorderIdField.Equals(value) != true)) {
                    this.autoGenerateorderIdField = value;
                    this.RaisePropertyChanged("autoGenerateorderId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string closeDate {
            get {
                return this.closeDateField;
            }
            set {
                if ((object.ReferenceEquals(this.closeDateField, value) != true)) {
                    this.closeDateField = value;
                    this.RaisePropertyChanged("closeDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string orderId {
            get {
                return this.orderIdField;
            }
            set {
                if ((object.ReferenceEquals(this.orderIdField, value) != true)) {
                    this.orderIdField = value;
                    this.RaisePropertyChanged("orderId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<bool> orderIdIsUnique {
            get {
                return this.orderIdIsUniqueField;
            }
            set {
                if ((this.orderIdIsUniqueField.Equals(value) != true)) {
                    this.orderIdIsUniqueField = value;
                    this.RaisePropertyChanged("orderIdIsUnique");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string processingFee {
            get {
                return this.processingFeeField;
            }
            set {
                if ((object.ReferenceEquals(this.processingFeeField, value) != true)) {
                    this.processingFeeField = value;
                    this.RaisePropertyChanged("processingFee");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string recurring {
            get {
                return this.recurringField;
            }
            set {
                if ((object.ReferenceEquals(this.recurringField, value) != true)) {
                    this.recurringField = value;
                    this.RaisePropertyChanged("recurring");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string refNumber {
            get {
                return this.refNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.refNumberField, value) != true)) {
                    this.refNumberField = value;
                    this.RaisePropertyChanged("refNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string transactionAmount {
            get {
                return this.transactionAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.transactionAmountField, value) != true)) {
                    this.transactionAmountField = value;
                    this.RaisePropertyChanged("transactionAmount");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class QueryInput : GatewayInput {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsRecurringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryAbaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryAchAccountTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryAchCategoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryAchTransStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryAchTransTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryAmountMaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryAmountMinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryBankNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryBatchNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryCCLast4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryDdaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> queryDisabledRecurringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryEmailAddrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryEndAMPMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryEndDayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryEndHourField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryEndMinuteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryEndMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryEndYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> queryGetCCTypeAmexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> queryGetCCTypeDiscoverField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> queryGetCCTypeMasterCardField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> queryGetCCTypeVisaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryOrderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryOrderIdEndingWithField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryPhoneNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryReferenceNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryStartAMPMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryStartDayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryStartHourField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryStartMinuteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryStartMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryStartYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryTimeZoneOffsetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryTransStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryTransTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryTransitNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string queryVaultKeyField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsRecurring {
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryAba {
            get {
                return this.queryAbaField;
            }
            set {
                if ((object.ReferenceEquals(this.queryAbaField, value) != true)) {
                    this.queryAbaField = value;
                    this.RaisePropertyChanged("queryAba");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryAchAccountType {
            get {
                return this.queryAchAccountTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.queryAchAccountTypeField, value) != true)) {
                    this.queryAchAccountTypeField = value;
                    this.RaisePropertyChanged("queryAchAccountType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryAchCategory {
            get {
                return this.queryAchCategoryField;
            }
            set {
                if ((object.ReferenceEquals(this.queryAchCategoryField, value) != true)) {
                    this.queryAchCategoryField = value;
                    this.RaisePropertyChanged("queryAchCategory");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryAchTransStatus {
            get {
                return this.queryAchTransStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.queryAchTransStatusField, value) != true)) {
                    this.queryAchTransStatusField = value;
                    this.RaisePropertyChanged("queryAchTransStatus");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryAchTransType {
            get {
                return this.queryAchTransTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.queryAchTransTypeField, value) != true)) {
                    this.queryAchTransTypeField = value;
                    this.RaisePropertyChanged("queryAchTransType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryAmountMax {
            get {
                return this.queryAmountMaxField;
            }
            set {
                if ((object.ReferenceEquals(this.queryAmountMaxField, value) != true)) {
                    this.queryAmountMaxField = value;
                    this.RaisePropertyChanged("queryAmountMax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryAmountMin {
            get {
                return this.queryAmountMinField;
            }
            set {
                if ((object.ReferenceEquals(this.queryAmountMinField, value) != true)) {
                    this.queryAmountMinField = value;
                    this.RaisePropertyChanged("queryAmountMin");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryBankNumber {
            get {
                return this.queryBankNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.queryBankNumberField, value) != true)) {
                    this.queryBankNumberField = value;
                    this.RaisePropertyChanged("queryBankNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryBatchNo {
            get {
                return this.queryBatchNoField;
            }
            set {
                if ((object.ReferenceEquals(this.queryBatchNoField, value) != true)) {
                    this.queryBatchNoField = value;
                    this.RaisePropertyChanged("queryBatchNo");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryCCLast4 {
            get {
                return this.queryCCLast4Field;
            }
            set {
                if ((object.ReferenceEquals(this.queryCCLast4Field, value) != true)) {
                    this.queryCCLast4Field = value;
                    this.RaisePropertyChanged("queryCCLast4");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryDda {
            get {
                return this.queryDdaField;
            }
            set {
                if ((object.ReferenceEquals(this.queryDdaField, value) != true)) {
                    this.queryDdaField = value;
                    this.RaisePropertyChanged("queryDda");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> queryDisabledRecurring {
            get {
                return this.queryDisabledRecurringField;
            }
            set {
                if ((this.queryDisabledRecurringField.Equals(value) != true)) {
                    this.queryDisabledRecurringField = value;
                    this.RaisePropertyChanged("queryDisabledRecurring");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryEmailAddr {
            get {
                return this.queryEmailAddrField;
            }
            set {
                if ((object.ReferenceEquals(this.queryEmailAddrField, value) != true)) {
                    this.queryEmailAddrField = value;
                    this.RaisePropertyChanged("queryEmailAddr");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryEndAMPM {
            get {
                return this.queryEndAMPMField;
            }
            set {
                if ((object.ReferenceEquals(this.queryEndAMPMField, value) != true)) {
                    this.queryEndAMPMField = value;
                    this.RaisePropertyChanged("queryEndAMPM");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryEndDay {
            get {
                return this.queryEndDayField;
            }
            set {
                if ((object.ReferenceEquals(this.queryEndDayField, value) != true)) {
                    this.queryEndDayField = value;
                    this.RaisePropertyChanged("queryEndDay");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryEndHour {
            get {
                return this.queryEndHourField;
            }
            set {
                if ((object.ReferenceEquals(this.queryEndHourField, value) != true)) {
                    this.queryEndHourField = value;
                    this.RaisePropertyChanged("queryEndHour");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryEndMinute {
            get {
                return this.queryEndMinuteField;
            }
            set {
                if ((object.ReferenceEquals(this.queryEndMinuteField, value) != true)) {
                    this.queryEndMinuteField = value;
                    this.RaisePropertyChanged("queryEndMinute");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryEndMonth {
            get {
                return this.queryEndMonthField;
            }
            set {
                if ((object.ReferenceEquals(this.queryEndMonthField, value) != true)) {
                    this.queryEndMonthField = value;
                    this.RaisePropertyChanged("queryEndMonth");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryEndYear {
            get {
                return this.queryEndYearField;
            }
            set {
                if ((object.ReferenceEquals(this.queryEndYearField, value) != true)) {
                    this.queryEndYearField = value;
                    this.RaisePropertyChanged("queryEndYear");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> queryGetCCTypeAmex {
            get {
                return this.queryGetCCTypeAmexField;
            }
            set {
                if ((this.queryGetCCTypeAmexField.Equals(value) != true)) {
                    this.queryGetCCTypeAmexField = value;
                    this.RaisePropertyChanged("queryGetCCTypeAmex");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> queryGetCCTypeDiscover {
            get {
                return this.queryGetCCTypeDiscoverField;
            }
            set {
                if ((this.queryGetCCTypeDiscoverField.Equals(value) != true)) {
                    this.queryGetCCTypeDiscoverField = value;
                    this.RaisePropertyChanged("queryGetCCTypeDiscover");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> queryGetCCTypeMasterCard {
            get {
                return this.queryGetCCTypeMasterCardField;
            }
            set {
                if ((this.queryGetCCTypeMasterCardField.Equals(value) != true)) {
                    this.queryGetCCTypeMasterCardField = value;
                    this.RaisePropertyChanged("queryGetCCTypeMasterCard");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> queryGetCCTypeVisa {
            get {
                return this.queryGetCCTypeVisaField;
            }
            set {
                if ((this.queryGetCCTypeVisaField.Equals(value) != true)) {
                    this.queryGetCCTypeVisaField = value;
                    this.RaisePropertyChanged("queryGetCCTypeVisa");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryName {
            get {
                return this.queryNameField;
            }
            set {
                if ((object.ReferenceEquals(this.queryNameField, value) != true)) {
                    this.queryNameField = value;
                    this.RaisePropertyChanged("queryName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryOrderId {
            get {
                return this.queryOrderIdField;
            }
            set {
                if ((object.ReferenceEquals(this.queryOrderIdField, value) != true)) {
                    this.queryOrderIdField = value;
                    this.RaisePropertyChanged("queryOrderId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryOrderIdEndingWith {
            get {
                return this.queryOrderIdEndingWithField;
            }
            set {
                if ((object.ReferenceEquals(this.queryOrderIdEndingWithField, value) != true)) {
                    this.queryOrderIdEndingWithField = value;
                    this.RaisePropertyChanged("queryOrderIdEndingWith");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryPhoneNo {
            get {
                return this.queryPhoneNoField;
            }
            set {
                if ((object.ReferenceEquals(this.queryPhoneNoField, value) != true)) {
                    this.queryPhoneNoField = value;
                    this.RaisePropertyChanged("queryPhoneNo");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryReferenceNo {
            get {
                return this.queryReferenceNoField;
            }
            set {
                if ((object.ReferenceEquals(this.queryReferenceNoField, value) != true)) {
                    this.queryReferenceNoField = value;
                    this.RaisePropertyChanged("queryReferenceNo");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryStartAMPM {
            get {
                return this.queryStartAMPMField;
            }
            set {
                if ((object.ReferenceEquals(this.queryStartAMPMField, value) != true)) {
                    this.queryStartAMPMField = value;
                    this.RaisePropertyChanged("queryStartAMPM");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryStartDay {
            get {
                return this.queryStartDayField;
            }
            set {
                if ((object.ReferenceEquals(this.queryStartDayField, value) != true)) {
                    this.queryStartDayField = value;
                    this.RaisePropertyChanged("queryStartDay");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryStartHour {
            get {
                return this.queryStartHourField;
            }
            set {
                if ((object.ReferenceEquals(this.queryStartHourField, value) != true)) {
                    this.queryStartHourField = value;
                    this.RaisePropertyChanged("queryStartHour");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryStartMinute {
            get {
                return this.queryStartMinuteField;
            }
            set {
                if ((object.ReferenceEquals(this.queryStartMinuteField, value) != true)) {
                    this.queryStartMinuteField = value;
                    this.RaisePropertyChanged("queryStartMinute");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryStartMonth {
            get {
                return this.queryStartMonthField;
            }
            set {
                if ((object.ReferenceEquals(this.queryStartMonthField, value) != true)) {
                    this.queryStartMonthField = value;
                    this.RaisePropertyChanged("queryStartMonth");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryStartYear {
            get {
                return this.queryStartYearField;
            }
            set {
                if ((object.ReferenceEquals(this.queryStartYearField, value) != true)) {
                    this.queryStartYearField = value;
                    this.RaisePropertyChanged("queryStartYear");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryTimeZoneOffset {
            get {
                return this.queryTimeZoneOffsetField;
            }
            set {
                if ((object.ReferenceEquals(this.queryTimeZoneOffsetField, value) != true)) {
                    this.queryTimeZoneOffsetField = value;
                    this.RaisePropertyChanged("queryTimeZoneOffset");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryTransStatus {
            get {
                return this.queryTransStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.queryTransStatusField, value) != true)) {
                    this.queryTransStatusField = value;
                    this.RaisePropertyChanged("queryTransStatus");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryTransType {
            get {
                return this.queryTransTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.queryTransTypeField, value) != true)) {
                    this.queryTransTypeField = value;
                    this.RaisePropertyChanged("queryTransType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryTransitNumber {
            get {
                return this.queryTransitNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.queryTransitNumberField, value) != true)) {
                    this.queryTransitNumberField = value;
                    this.RaisePropertyChanged("queryTransitNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string queryVaultKey {
            get {
                return this.queryVaultKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.queryVaultKeyField, value) != true)) {
                    this.queryVaultKeyField = value;
                    this.RaisePropertyChanged("queryVaultKey");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReDebitInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class ReDebitInput : GatewayInput {
        
        private System.Nullable<bool> autoGenerateorderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string closeDateField;
        
        private string orderIdField;
        
        private System.Nullable<bool> orderIdIsUniqueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string processingFeeField;
        
        private string recurringField;
        
        private string refNumberField;
        
        private string transactionAmountField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<bool> autoGenerateorderId {
            get {
                return this.autoGenerateorderIdField;
            }
            set {
                if ((this.autoGenerateorderIdField.Equals(value) != true)) {
                    this.autoGenerateorderIdField = value;
                    this.RaisePropertyChanged("autoGenerateorderId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string closeDate {
            get {
                return this.closeDateField;
            }
            set {
                if ((object.ReferenceEquals(this.closeDateField, value) != true)) {
                    this.closeDateField = value;
                    this.RaisePropertyChanged("closeDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string orderId {
            get {
                return this.orderIdField;
            }
            set {
                if ((object.ReferenceEquals(this.orderIdField, value) != true)) {
                    this.orderIdField = value;
                    this.RaisePropertyChanged("orderId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<bool> orderIdIsUnique {
            get {
                return this.orderIdIsUniqueField;
            }
            set {
                if ((this.orderIdIsUniqueField.Equals(value) != true)) {
                    this.orderIdIsUniqueField = value;
                    this.RaisePropertyChanged("orderIdIsUnique");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string processingFee {
            get {
                return this.processingFeeField;
            }
            set {
                if ((object.ReferenceEquals(this.processingFeeField, value) != true)) {
                    this.processingFeeField = value;
                    this.RaisePropertyChanged("processingFee");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string recurring {
            get {
                return this.recurringField;
            }
            set {
                if ((object.ReferenceEquals(this.recurringField, value) != true)) {
                    this.recurringField = value;
                    this.RaisePropertyChanged("recurring");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string refNumber {
            get {
                return this.refNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.refNumberField, value) != true)) {
                    this.refNumberField = value;
                    this.RaisePropertyChanged("refNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string transactionAmount {
            get {
                return this.transactionAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.transactionAmountField, value) != true)) {
                    this.transactionAmountField = value;
                    this.RaisePropertyChanged("transactionAmount");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReSaleInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class ReSaleInput : GatewayInput {
        
        private System.Nullable<bool> autoGenerateorderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string closeDateField;
        
        private string orderIdField;
        
        private System.Nullable<bool> orderIdIsUniqueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string processingFeeField;
        
        private string recurringField;
        
        private string refNumberField;
        
        private string transactionAmountField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<bool> autoGenerateorderId {
            get {
                return this.autoGenerateorderIdField;
            }
            set {
                if ((this.autoGenerateorderIdField.Equals(value) != true)) {
                    this.autoGenerateorderIdField = value;
                    this.RaisePropertyChanged("autoGenerateorderId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string closeDate {
            get {
                return this.closeDateField;
            }
            set {
                if ((object.ReferenceEquals(this.closeDateField, value) != true)) {
                    this.closeDateField = value;
                    this.RaisePropertyChanged("closeDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string orderId {
            get {
                return this.orderIdField;
            }
            set {
                if ((object.ReferenceEquals(this.orderIdField, value) != true)) {
                    this.orderIdField = value;
                    this.RaisePropertyChanged("orderId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<bool> orderIdIsUnique {
            get {
                return this.orderIdIsUniqueField;
            }
            set {
                if ((this.orderIdIsUniqueField.Equals(value) != true)) {
                    this.orderIdIsUniqueField = value;
                    this.RaisePropertyChanged("orderIdIsUnique");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string processingFee {
            get {
                return this.processingFeeField;
            }
            set {
                if ((object.ReferenceEquals(this.processingFeeField, value) != true)) {
                    this.processingFeeField = value;
                    this.RaisePropertyChanged("processingFee");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string recurring {
            get {
                return this.recurringField;
            }
            set {
                if ((object.ReferenceEquals(this.recurringField, value) != true)) {
                    this.recurringField = value;
                    this.RaisePropertyChanged("recurring");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string refNumber {
            get {
                return this.refNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.refNumberField, value) != true)) {
                    this.refNumberField = value;
                    this.RaisePropertyChanged("refNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string transactionAmount {
            get {
                return this.transactionAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.transactionAmountField, value) != true)) {
                    this.transactionAmountField = value;
                    this.RaisePropertyChanged("transactionAmount");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SettleInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class SettleInput : GatewayInput {
        
        private bool isAdjustmentField;
        
        private string refNumberField;
        
        private string transactionAmountField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool isAdjustment {
            get {
                return this.isAdjustmentField;
            }
            set {
                if ((this.isAdjustmentField.Equals(value) != true)) {
                    this.isAdjustmentField = value;
                    this.RaisePropertyChanged("isAdjustment");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string refNumber {
            get {
                return this.refNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.refNumberField, value) != true)) {
                    this.refNumberField = value;
                    this.RaisePropertyChanged("refNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string transactionAmount {
            get {
                return this.transactionAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.transactionAmountField, value) != true)) {
                    this.transactionAmountField = value;
                    this.RaisePropertyChanged("transactionAmount");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TipAdjustInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class TipAdjustInput : GatewayInput {
        
        private string refNumberField;
        
        private string tipAmountField;
        
        private string transactionAmountField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string refNumber {
            get {
                return this.refNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.refNumberField, value) != true)) {
                    this.refNumberField = value;
                    this.RaisePropertyChanged("refNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string tipAmount {
            get {
                return this.tipAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.tipAmountField, value) != true)) {
                    this.tipAmountField = value;
                    this.RaisePropertyChanged("tipAmount");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string transactionAmount {
            get {
                return this.transactionAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.transactionAmountField, value) != true)) {
                    this.transactionAmountField = value;
                    this.RaisePropertyChanged("transactionAmount");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VoidInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class VoidInput : GatewayInput {
        
        private string refNumberField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string refNumber {
            get {
                return this.refNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.refNumberField, value) != true)) {
                    this.refNumberField = value;
                    this.RaisePropertyChanged("refNumber");
                }
            }
        }
    }
}
