namespace Velsatro.StorageCommander.ConfigurationManager.ESTServices {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Accounts))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Address))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Adjust))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Adjustable))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Adjustment))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_AutoPay))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_BillingPlan))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_BinaryObject))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_CalendarEvent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Chargeback))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Command))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Comment))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Competition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Contact))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Contract))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_CrossRef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Declined))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_EOD))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Employee))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_EndOfDay))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Entity))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_GateInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Inventory))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_LateGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_LateStep))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Lease))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Location))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_MoveIn))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_MoveOut))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_NSF))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Notice))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_PayOnDay))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_PayTran))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Payment))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Phone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Process))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Product))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Reports))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Reservation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Search))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Size))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Space))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Tax))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_Transfer))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_WorkOrder))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Response_WorkOrderItem))]
    public partial class Response : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] ErrorDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SuccessField;
        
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
        public string[] ErrorDescription {
            get {
                return this.ErrorDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorDescriptionField, value) != true)) {
                    this.ErrorDescriptionField = value;
                    this.RaisePropertyChanged("ErrorDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                if ((this.SuccessField.Equals(value) != true)) {
                    this.SuccessField = value;
                    this.RaisePropertyChanged("Success");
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Accounts", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Accounts : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Address", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Address : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Adjust", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Adjust : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSelectedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSelected {
            get {
                return this.IsSelectedField;
            }
            set {
                if ((this.IsSelectedField.Equals(value) != true)) {
                    this.IsSelectedField = value;
                    this.RaisePropertyChanged("IsSelected");
                }
            }
        }
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AdjustmentAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdjustmentExplanationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ContractIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ItemAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ItemIdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AdjustmentAmount {
            get {
                return this.AdjustmentAmountField;
            }
            set {
                if ((this.AdjustmentAmountField.Equals(value) != true)) {
                    this.AdjustmentAmountField = value;
                    this.RaisePropertyChanged("AdjustmentAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdjustmentExplanation {
            get {
                return this.AdjustmentExplanationField;
            }
            set {
                if ((object.ReferenceEquals(this.AdjustmentExplanationField, value) != true)) {
                    this.AdjustmentExplanationField = value;
                    this.RaisePropertyChanged("AdjustmentExplanation");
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
        public decimal ItemAmount {
            get {
                return this.ItemAmountField;
            }
            set {
                if ((this.ItemAmountField.Equals(value) != true)) {
                    this.ItemAmountField = value;
                    this.RaisePropertyChanged("ItemAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ItemIdentifier {
            get {
                return this.ItemIdentifierField;
            }
            set {
                if ((this.ItemIdentifierField.Equals(value) != true)) {
                    this.ItemIdentifierField = value;
                    this.RaisePropertyChanged("ItemIdentifier");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Adjustable", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Adjustable : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Adjustment", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Adjustment : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_AutoPay", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_AutoPay : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AutoPayIdField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_BillingPlan", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_BillingPlan : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid BillingPlanIdField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_BinaryObject", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_BinaryObject : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_CalendarEvent", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_CalendarEvent : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Chargeback", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Chargeback : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Command", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Command : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid CommandIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CommandId {
            get {
                return this.CommandIdField;
            }
            set {
                if ((this.CommandIdField.Equals(value) != true)) {
                    this.CommandIdField = value;
                    this.RaisePropertyChanged("CommandId");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Comment", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Comment : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Competition", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Competition : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid CompetitionIdField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Contact", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Contact : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ContactIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ContactId {
            get {
                return this.ContactIdField;
            }
            set {
                if ((this.ContactIdField.Equals(value) != true)) {
                    this.ContactIdField = value;
                    this.RaisePropertyChanged("ContactId");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Contract", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Contract : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ContractIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid VehicleIDField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_CrossRef", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_CrossRef : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Declined", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Declined : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid NoticeIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid NoticeId {
            get {
                return this.NoticeIdField;
            }
            set {
                if ((this.NoticeIdField.Equals(value) != true)) {
                    this.NoticeIdField = value;
                    this.RaisePropertyChanged("NoticeId");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_EOD", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_EOD : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _ReportGroupEod[] ReportsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _ReportGroupEod[] Reports {
            get {
                return this.ReportsField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportsField, value) != true)) {
                    this.ReportsField = value;
                    this.RaisePropertyChanged("Reports");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Employee", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Employee : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid EmployeeIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Response_Entity EntityResponseField;
        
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
        public Response_Entity EntityResponse {
            get {
                return this.EntityResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityResponseField, value) != true)) {
                    this.EntityResponseField = value;
                    this.RaisePropertyChanged("EntityResponse");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_EndOfDay", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_EndOfDay : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EodStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasAutoPaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasCompletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasNoticesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EodStatus {
            get {
                return this.EodStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.EodStatusField, value) != true)) {
                    this.EodStatusField = value;
                    this.RaisePropertyChanged("EodStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasAutoPays {
            get {
                return this.HasAutoPaysField;
            }
            set {
                if ((this.HasAutoPaysField.Equals(value) != true)) {
                    this.HasAutoPaysField = value;
                    this.RaisePropertyChanged("HasAutoPays");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasCompleted {
            get {
                return this.HasCompletedField;
            }
            set {
                if ((this.HasCompletedField.Equals(value) != true)) {
                    this.HasCompletedField = value;
                    this.RaisePropertyChanged("HasCompleted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasNotices {
            get {
                return this.HasNoticesField;
            }
            set {
                if ((this.HasNoticesField.Equals(value) != true)) {
                    this.HasNoticesField = value;
                    this.RaisePropertyChanged("HasNotices");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Entity", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Entity : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid EntityIdField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_GateInfo", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_GateInfo : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _GateInfo[] GateInfoListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _GateInfo[] GateInfoList {
            get {
                return this.GateInfoListField;
            }
            set {
                if ((object.ReferenceEquals(this.GateInfoListField, value) != true)) {
                    this.GateInfoListField = value;
                    this.RaisePropertyChanged("GateInfoList");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Inventory", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Inventory : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_LateGroup", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_LateGroup : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_LateStep", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_LateStep : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Lease", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Lease : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] DocumentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DocumentFileFormatField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Document {
            get {
                return this.DocumentField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentField, value) != true)) {
                    this.DocumentField = value;
                    this.RaisePropertyChanged("Document");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentFileFormat {
            get {
                return this.DocumentFileFormatField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentFileFormatField, value) != true)) {
                    this.DocumentFileFormatField = value;
                    this.RaisePropertyChanged("DocumentFileFormat");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Location", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Location : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_MoveIn", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_MoveIn : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ContractIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ContractNoticeIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid InsuranceNoticeIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid RecieptNoticeIDField;
        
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
        public System.Guid ContractNoticeID {
            get {
                return this.ContractNoticeIDField;
            }
            set {
                if ((this.ContractNoticeIDField.Equals(value) != true)) {
                    this.ContractNoticeIDField = value;
                    this.RaisePropertyChanged("ContractNoticeID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid InsuranceNoticeID {
            get {
                return this.InsuranceNoticeIDField;
            }
            set {
                if ((this.InsuranceNoticeIDField.Equals(value) != true)) {
                    this.InsuranceNoticeIDField = value;
                    this.RaisePropertyChanged("InsuranceNoticeID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid RecieptNoticeID {
            get {
                return this.RecieptNoticeIDField;
            }
            set {
                if ((this.RecieptNoticeIDField.Equals(value) != true)) {
                    this.RecieptNoticeIDField = value;
                    this.RaisePropertyChanged("RecieptNoticeID");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_MoveOut", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_MoveOut : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid RecieptNoticeIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid RecieptNoticeID {
            get {
                return this.RecieptNoticeIDField;
            }
            set {
                if ((this.RecieptNoticeIDField.Equals(value) != true)) {
                    this.RecieptNoticeIDField = value;
                    this.RaisePropertyChanged("RecieptNoticeID");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_NSF", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_NSF : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Notice", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Notice : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid NoticeIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid NoticeId {
            get {
                return this.NoticeIdField;
            }
            set {
                if ((this.NoticeIdField.Equals(value) != true)) {
                    this.NoticeIdField = value;
                    this.RaisePropertyChanged("NoticeId");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_PayOnDay", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_PayOnDay : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AddProrateAdjustmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid BillingPlanIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ChangeBillingPlanField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ChangeNextChargeDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime NextChargeDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ProrateAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _DescriptionListItem[] QualifyingPlansField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AddProrateAdjustment {
            get {
                return this.AddProrateAdjustmentField;
            }
            set {
                if ((this.AddProrateAdjustmentField.Equals(value) != true)) {
                    this.AddProrateAdjustmentField = value;
                    this.RaisePropertyChanged("AddProrateAdjustment");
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
        public bool ChangeBillingPlan {
            get {
                return this.ChangeBillingPlanField;
            }
            set {
                if ((this.ChangeBillingPlanField.Equals(value) != true)) {
                    this.ChangeBillingPlanField = value;
                    this.RaisePropertyChanged("ChangeBillingPlan");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ChangeNextChargeDate {
            get {
                return this.ChangeNextChargeDateField;
            }
            set {
                if ((this.ChangeNextChargeDateField.Equals(value) != true)) {
                    this.ChangeNextChargeDateField = value;
                    this.RaisePropertyChanged("ChangeNextChargeDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime NextChargeDate {
            get {
                return this.NextChargeDateField;
            }
            set {
                if ((this.NextChargeDateField.Equals(value) != true)) {
                    this.NextChargeDateField = value;
                    this.RaisePropertyChanged("NextChargeDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ProrateAmount {
            get {
                return this.ProrateAmountField;
            }
            set {
                if ((this.ProrateAmountField.Equals(value) != true)) {
                    this.ProrateAmountField = value;
                    this.RaisePropertyChanged("ProrateAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _DescriptionListItem[] QualifyingPlans {
            get {
                return this.QualifyingPlansField;
            }
            set {
                if ((object.ReferenceEquals(this.QualifyingPlansField, value) != true)) {
                    this.QualifyingPlansField = value;
                    this.RaisePropertyChanged("QualifyingPlans");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_PayTran", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_PayTran : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid TransactionIdField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Payment", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Payment : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid RecieptNoticeIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid RecieptNoticeID {
            get {
                return this.RecieptNoticeIDField;
            }
            set {
                if ((this.RecieptNoticeIDField.Equals(value) != true)) {
                    this.RecieptNoticeIDField = value;
                    this.RaisePropertyChanged("RecieptNoticeID");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Phone", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Phone : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Process", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Process : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid[] RecieptNoticeIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid[] RecieptNoticeID {
            get {
                return this.RecieptNoticeIDField;
            }
            set {
                if ((object.ReferenceEquals(this.RecieptNoticeIDField, value) != true)) {
                    this.RecieptNoticeIDField = value;
                    this.RaisePropertyChanged("RecieptNoticeID");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Product", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Product : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ProductIdField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Reports", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Reports : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Reservation", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Reservation : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ConfirmationIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ContractIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Response_Payment RespPaymentField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ConfirmationId {
            get {
                return this.ConfirmationIdField;
            }
            set {
                if ((this.ConfirmationIdField.Equals(value) != true)) {
                    this.ConfirmationIdField = value;
                    this.RaisePropertyChanged("ConfirmationId");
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
        public Response_Payment RespPayment {
            get {
                return this.RespPaymentField;
            }
            set {
                if ((object.ReferenceEquals(this.RespPaymentField, value) != true)) {
                    this.RespPaymentField = value;
                    this.RaisePropertyChanged("RespPayment");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Search", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Search : Response {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private _ContractListItem[] ContractsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public _ContractListItem[] Contracts {
            get {
                return this.ContractsField;
            }
            set {
                if ((object.ReferenceEquals(this.ContractsField, value) != true)) {
                    this.ContractsField = value;
                    this.RaisePropertyChanged("Contracts");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Size", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Size : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Space", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Space : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Tax", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Tax : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_Transfer", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_Transfer : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_WorkOrder", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_WorkOrder : Response {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Response_WorkOrderItem", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public partial class Response_WorkOrderItem : Response {
    }
}
