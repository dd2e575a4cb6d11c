namespace Velsatro.Financial.Processing.FirstAmericanService {
    using System.Runtime.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AchQueryRejectsInput", Namespace="http://schemas.datacontract.org/2004/07/RestGatewayDataStructures")]
    public class AchQueryRejectsInput : Velsatro.Financial.Processing.FirstAmericanService.GatewayInput {
        
        [System.Runtime.Serialization.OptionalField()]
        private string queryEndAMPMField;
        
        private string queryEndDayField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string queryEndHourField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string queryEndMinuteField;
        
        private string queryEndMonthField;
        
        private string queryEndYearField;
        
        private string queryRefNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string queryStartAMPMField;
        
        private string queryStartDayField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string queryStartHourField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string queryStartMinuteField;
        
        private string queryStartMonthField;
        
        private string queryStartYearField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string queryTimeZoneOffsetField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string queryRefNumber {
            get {
                return this.queryRefNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.queryRefNumberField, value) != true)) {
                    this.queryRefNumberField = value;
                    this.RaisePropertyChanged("queryRefNumber");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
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
    }
}
