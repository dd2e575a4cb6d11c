namespace Velsatro.StorageCommander.ConfigurationManager.ESTServices {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetInquiries_Veritec", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetInquiries_VeritecRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime start_range;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime end_range;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetInquiries_VeritecRequest() {
        }
        
        public GetInquiries_VeritecRequest(
                    System.DateTime start_range, 
                    System.DateTime end_range, 
                    Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.start_range = start_range;
            this.end_range = end_range;
            this.ra = ra;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSpecials_Veritec", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetSpecials_VeritecRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime start_range;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime end_range;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetSpecials_VeritecRequest() {
        }
        
        public GetSpecials_VeritecRequest(
                    System.DateTime start_range, 
                    System.DateTime end_range, 
                    Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.start_range = start_range;
            this.end_range = end_range;
            this.ra = ra;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSpecialsSold_Veritec", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetSpecialsSold_VeritecRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime start_range;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime end_range;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetSpecialsSold_VeritecRequest() {
        }
        
        public GetSpecialsSold_VeritecRequest(
                    System.DateTime start_range, 
                    System.DateTime end_range, 
                    Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.start_range = start_range;
            this.end_range = end_range;
            this.ra = ra;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStores_Veritec", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetStores_VeritecRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime start_range;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime end_range;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetStores_VeritecRequest() {
        }
        
        public GetStores_VeritecRequest(
                    System.DateTime start_range, 
                    System.DateTime end_range, 
                    Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.start_range = start_range;
            this.end_range = end_range;
            this.ra = ra;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTransactions_Veritec", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTransactions_VeritecRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime start_range;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime end_range;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetTransactions_VeritecRequest() {
        }
        
        public GetTransactions_VeritecRequest(
                    System.DateTime start_range, 
                    System.DateTime end_range, 
                    Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.start_range = start_range;
            this.end_range = end_range;
            this.ra = ra;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateStreetRate_Veritec", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateStreetRate_VeritecRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int[] unit_ids;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public decimal new_rate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public bool incl_tax;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public UpdateStreetRate_VeritecRequest() {
        }
        
        public UpdateStreetRate_VeritecRequest(int[] unit_ids, decimal new_rate, bool incl_tax, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.unit_ids = unit_ids;
            this.new_rate = new_rate;
            this.incl_tax = incl_tax;
            this.ra = ra;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdatePushRate_Veritec", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdatePushRate_VeritecRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int[] unit_ids;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public decimal new_rate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public bool incl_tax;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public UpdatePushRate_VeritecRequest() {
        }
        
        public UpdatePushRate_VeritecRequest(int[] unit_ids, decimal new_rate, bool incl_tax, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.unit_ids = unit_ids;
            this.new_rate = new_rate;
            this.incl_tax = incl_tax;
            this.ra = ra;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateFutureLeaseRateChange_Veritec", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateFutureLeaseRateChange_VeritecRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int contract_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public decimal new_rate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime effective_date;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public UpdateFutureLeaseRateChange_VeritecRequest() {
        }
        
        public UpdateFutureLeaseRateChange_VeritecRequest(
                    int contract_id, 
                    decimal new_rate, 
                    System.DateTime effective_date, 
                    Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.contract_id = contract_id;
            this.new_rate = new_rate;
            this.effective_date = effective_date;
            this.ra = ra;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPushPricingFor", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetPushPricingForRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Guid unit_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetPushPricingForRequest() {
        }
        
        public GetPushPricingForRequest(System.Guid unit_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.unit_id = unit_id;
            this.ra = ra;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTagsFor", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTagsForRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Guid subject_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetTagsForRequest() {
        }
        
        public GetTagsForRequest(System.Guid subject_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.subject_id = subject_id;
            this.ra = ra;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddTags", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AddTagsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string[] tags;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public AddTagsRequest() {
        }
        
        public AddTagsRequest(string[] tags, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.tags = tags;
            this.ra = ra;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateTag", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateTagRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Guid tag_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string new_tag_name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public UpdateTagRequest() {
        }
        
        public UpdateTagRequest(System.Guid tag_id, string new_tag_name, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.tag_id = tag_id;
            this.new_tag_name = new_tag_name;
            this.ra = ra;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteTags", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteTagsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public _Tag[] tags;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public DeleteTagsRequest() {
        }
        
        public DeleteTagsRequest(_Tag[] tags, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.tags = tags;
            this.ra = ra;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AssociateTags", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AssociateTagsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public _Tag[] tags;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.Guid subject_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public AssociateTagsRequest() {
        }
        
        public AssociateTagsRequest(_Tag[] tags, System.Guid subject_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.tags = tags;
            this.subject_id = subject_id;
            this.ra = ra;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DisassociateTags", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DisassociateTagsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public _Tag[] tags;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.Guid subject_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public DisassociateTagsRequest() {
        }
        
        public DisassociateTagsRequest(_Tag[] tags, System.Guid subject_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.tags = tags;
            this.subject_id = subject_id;
            this.ra = ra;
        }
    }
}
