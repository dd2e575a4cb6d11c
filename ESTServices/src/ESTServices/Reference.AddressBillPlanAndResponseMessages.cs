namespace Velsatro.StorageCommander.ConfigurationManager.ESTServices {
    using System;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAddresses", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAddressesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Guid entityid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public bool active;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public bool inactive;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetAddressesRequest() {
        }
        
        public GetAddressesRequest(System.Guid entityid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.entityid = entityid;
            this.active = active;
            this.inactive = inactive;
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAddressesResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAddressesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public _Address[] GetAddressesResult;
        
        public GetAddressesResponse() {
        }
        
        public GetAddressesResponse(_Address[] GetAddressesResult) {
            this.GetAddressesResult = GetAddressesResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateAddress", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateAddressRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public _Address addr;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public UpdateAddressRequest() {
        }
        
        public UpdateAddressRequest(_Address addr, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.addr = addr;
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateAddressResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateAddressResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Response_Address UpdateAddressResult;
        
        public UpdateAddressResponse() {
        }
        
        public UpdateAddressResponse(Response_Address UpdateAddressResult) {
            this.UpdateAddressResult = UpdateAddressResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveAddress", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RemoveAddressRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public _Address addr;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public RemoveAddressRequest() {
        }
        
        public RemoveAddressRequest(_Address addr, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.addr = addr;
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveAddressResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RemoveAddressResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Response_Address RemoveAddressResult;
        
        public RemoveAddressResponse() {
        }
        
        public RemoveAddressResponse(Response_Address RemoveAddressResult) {
            this.RemoveAddressResult = RemoveAddressResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBillingPlanList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBillingPlanListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Guid location_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetBillingPlanListRequest() {
        }
        
        public GetBillingPlanListRequest(System.Guid location_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.location_id = location_id;
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBillingPlanListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBillingPlanListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public _DescriptionListItem[] GetBillingPlanListResult;
        
        public GetBillingPlanListResponse() {
        }
        
        public GetBillingPlanListResponse(_DescriptionListItem[] GetBillingPlanListResult) {
            this.GetBillingPlanListResult = GetBillingPlanListResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBillingPlans", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBillingPlansRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Guid planid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.Guid locationid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public bool active;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public bool inactive;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetBillingPlansRequest() {
        }
        
        public GetBillingPlansRequest(System.Guid planid, System.Guid locationid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.planid = planid;
            this.locationid = locationid;
            this.active = active;
            this.inactive = inactive;
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBillingPlansResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBillingPlansResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public _BillingPlan[] GetBillingPlansResult;
        
        public GetBillingPlansResponse() {
        }
        
        public GetBillingPlansResponse(_BillingPlan[] GetBillingPlansResult) {
            this.GetBillingPlansResult = GetBillingPlansResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBillingPlansFor", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBillingPlansForRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Guid location_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public bool active;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public bool inactive;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetBillingPlansForRequest() {
        }
        
        public GetBillingPlansForRequest(System.Guid location_id, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.location_id = location_id;
            this.active = active;
            this.inactive = inactive;
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBillingPlansForResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBillingPlansForResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public _BillingPlan[] GetBillingPlansForResult;
        
        public GetBillingPlansForResponse() {
        }
        
        public GetBillingPlansForResponse(_BillingPlan[] GetBillingPlansForResult) {
            this.GetBillingPlansForResult = GetBillingPlansForResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateBillPlan", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateBillPlanRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public _BillingPlan plan;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public UpdateBillPlanRequest() {
        }
        
        public UpdateBillPlanRequest(_BillingPlan plan, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.plan = plan;
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateBillPlanResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateBillPlanResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Response_BillingPlan UpdateBillPlanResult;
        
        public UpdateBillPlanResponse() {
        }
        
        public UpdateBillPlanResponse(Response_BillingPlan UpdateBillPlanResult) {
            this.UpdateBillPlanResult = UpdateBillPlanResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveBillPlan", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RemoveBillPlanRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Guid locations;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public _BillingPlan plan;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public RemoveBillPlanRequest() {
        }
        
        public RemoveBillPlanRequest(System.Guid locations, _BillingPlan plan, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.locations = locations;
            this.plan = plan;
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveBillPlanResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RemoveBillPlanResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Response_BillingPlan RemoveBillPlanResult;
        
        public RemoveBillPlanResponse() {
        }
        
        public RemoveBillPlanResponse(Response_BillingPlan RemoveBillPlanResult) {
            this.RemoveBillPlanResult = RemoveBillPlanResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCompanyImagesByTypeResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCompanyImagesByTypeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public _BinaryObject[] GetCompanyImagesByTypeResult;
        
        public GetCompanyImagesByTypeResponse() {
        }
        
        public GetCompanyImagesByTypeResponse(_BinaryObject[] GetCompanyImagesByTypeResult) {
            this.GetCompanyImagesByTypeResult = GetCompanyImagesByTypeResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBinaryObjectResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBinaryObjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public _BinaryObject GetBinaryObjectResult;
        
        public GetBinaryObjectResponse() {
        }
        
        public GetBinaryObjectResponse(_BinaryObject GetBinaryObjectResult) {
            this.GetBinaryObjectResult = GetBinaryObjectResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBinaryObjectsForResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBinaryObjectsForResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public _BinaryObject[] GetBinaryObjectsForResult;
        
        public GetBinaryObjectsForResponse() {
        }
        
        public GetBinaryObjectsForResponse(_BinaryObject[] GetBinaryObjectsForResult) {
            this.GetBinaryObjectsForResult = GetBinaryObjectsForResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateBinaryObjectsForResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateBinaryObjectsForResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Response_BinaryObject UpdateBinaryObjectsForResult;
        
        public UpdateBinaryObjectsForResponse() {
        }
        
        public UpdateBinaryObjectsForResponse(Response_BinaryObject UpdateBinaryObjectsForResult) {
            this.UpdateBinaryObjectsForResult = UpdateBinaryObjectsForResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateBinaryObjectsForWithHistoryResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateBinaryObjectsForWithHistoryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Response_BinaryObject UpdateBinaryObjectsForWithHistoryResult;
        
        public UpdateBinaryObjectsForWithHistoryResponse() {
        }
        
        public UpdateBinaryObjectsForWithHistoryResponse(Response_BinaryObject UpdateBinaryObjectsForWithHistoryResult) {
            this.UpdateBinaryObjectsForWithHistoryResult = UpdateBinaryObjectsForWithHistoryResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateBinaryObjectResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateBinaryObjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Response_BinaryObject UpdateBinaryObjectResult;
        
        public UpdateBinaryObjectResponse() {
        }
        
        public UpdateBinaryObjectResponse(Response_BinaryObject UpdateBinaryObjectResult) {
            this.UpdateBinaryObjectResult = UpdateBinaryObjectResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateBinaryObjectWithHistoryResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateBinaryObjectWithHistoryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Response_BinaryObject UpdateBinaryObjectWithHistoryResult;
        
        public UpdateBinaryObjectWithHistoryResponse() {
        }
        
        public UpdateBinaryObjectWithHistoryResponse(Response_BinaryObject UpdateBinaryObjectWithHistoryResult) {
            this.UpdateBinaryObjectWithHistoryResult = UpdateBinaryObjectWithHistoryResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteBinaryObjectResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteBinaryObjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Response_BinaryObject DeleteBinaryObjectResult;
        
        public DeleteBinaryObjectResponse() {
        }
        
        public DeleteBinaryObjectResponse(Response_BinaryObject DeleteBinaryObjectResult) {
            this.DeleteBinaryObjectResult = DeleteBinaryObjectResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConvertUploadedBlobFiles", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConvertUploadedBlobFilesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public ConvertUploadedBlobFilesRequest() {
        }
        
        public ConvertUploadedBlobFilesRequest(Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ConvertUploadedBlobFilesResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ConvertUploadedBlobFilesResponse {
        
        public ConvertUploadedBlobFilesResponse() {
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCalendarEventListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCalendarEventListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public _CalendarEvent[] GetCalendarEventListResult;
        
        public GetCalendarEventListResponse() {
        }
        
        public GetCalendarEventListResponse(_CalendarEvent[] GetCalendarEventListResult) {
            this.GetCalendarEventListResult = GetCalendarEventListResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCalendarEventsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCalendarEventsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public _CalendarEvent[] GetCalendarEventsResult;
        
        public GetCalendarEventsResponse() {
        }
        
        public GetCalendarEventsResponse(_CalendarEvent[] GetCalendarEventsResult) {
            this.GetCalendarEventsResult = GetCalendarEventsResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateCalendarEventResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateCalendarEventResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Response_CalendarEvent UpdateCalendarEventResult;
        
        public UpdateCalendarEventResponse() {
        }
        
        public UpdateCalendarEventResponse(Response_CalendarEvent UpdateCalendarEventResult) {
            this.UpdateCalendarEventResult = UpdateCalendarEventResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUnitInfo_VeritecResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetUnitInfo_VeritecResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Data.DataTable GetUnitInfo_VeritecResult;
        
        public GetUnitInfo_VeritecResponse() {
        }
        
        public GetUnitInfo_VeritecResponse(System.Data.DataTable GetUnitInfo_VeritecResult) {
            this.GetUnitInfo_VeritecResult = GetUnitInfo_VeritecResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCustomers_VeritecResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCustomers_VeritecResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Data.DataTable GetCustomers_VeritecResult;
        
        public GetCustomers_VeritecResponse() {
        }
        
        public GetCustomers_VeritecResponse(System.Data.DataTable GetCustomers_VeritecResult) {
            this.GetCustomers_VeritecResult = GetCustomers_VeritecResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLeases_VeritecResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetLeases_VeritecResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Data.DataTable GetLeases_VeritecResult;
        
        public GetLeases_VeritecResponse() {
        }
        
        public GetLeases_VeritecResponse(System.Data.DataTable GetLeases_VeritecResult) {
            this.GetLeases_VeritecResult = GetLeases_VeritecResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetInquiries_VeritecResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetInquiries_VeritecResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Data.DataTable GetInquiries_VeritecResult;
        
        public GetInquiries_VeritecResponse() {
        }
        
        public GetInquiries_VeritecResponse(System.Data.DataTable GetInquiries_VeritecResult) {
            this.GetInquiries_VeritecResult = GetInquiries_VeritecResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSpecials_VeritecResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetSpecials_VeritecResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Data.DataTable GetSpecials_VeritecResult;
        
        public GetSpecials_VeritecResponse() {
        }
        
        public GetSpecials_VeritecResponse(System.Data.DataTable GetSpecials_VeritecResult) {
            this.GetSpecials_VeritecResult = GetSpecials_VeritecResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSpecialsSold_VeritecResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetSpecialsSold_VeritecResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Data.DataTable GetSpecialsSold_VeritecResult;
        
        public GetSpecialsSold_VeritecResponse() {
        }
        
        public GetSpecialsSold_VeritecResponse(System.Data.DataTable GetSpecialsSold_VeritecResult) {
            this.GetSpecialsSold_VeritecResult = GetSpecialsSold_VeritecResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStores_VeritecResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetStores_VeritecResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Data.DataTable GetStores_VeritecResult;
        
        public GetStores_VeritecResponse() {
        }
        
        public GetStores_VeritecResponse(System.Data.DataTable GetStores_VeritecResult) {
            this.GetStores_VeritecResult = GetStores_VeritecResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTransactions_VeritecResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTransactions_VeritecResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Data.DataTable GetTransactions_VeritecResult;
        
        public GetTransactions_VeritecResponse() {
        }
        
        public GetTransactions_VeritecResponse(System.Data.DataTable GetTransactions_VeritecResult) {
            this.GetTransactions_VeritecResult = GetTransactions_VeritecResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateStreetRate_VeritecResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateStreetRate_VeritecResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Collections.Generic.Dictionary<int, bool> UpdateStreetRate_VeritecResult;
        
        public UpdateStreetRate_VeritecResponse() {
        }
        
        public UpdateStreetRate_VeritecResponse(System.Collections.Generic.Dictionary<int, bool> UpdateStreetRate_VeritecResult) {
            this.UpdateStreetRate_VeritecResult = UpdateStreetRate_VeritecResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdatePushRate_VeritecResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdatePushRate_VeritecResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Collections.Generic.Dictionary<int, bool> UpdatePushRate_VeritecResult;
        
        public UpdatePushRate_VeritecResponse() {
        }
        
        public UpdatePushRate_VeritecResponse(System.Collections.Generic.Dictionary<int, bool> UpdatePushRate_VeritecResult) {
            this.UpdatePushRate_VeritecResult = UpdatePushRate_VeritecResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateFutureLeaseRateChange_VeritecResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateFutureLeaseRateChange_VeritecResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Response UpdateFutureLeaseRateChange_VeritecResult;
        
        public UpdateFutureLeaseRateChange_VeritecResponse() {
        }
        
        public UpdateFutureLeaseRateChange_VeritecResponse(Response UpdateFutureLeaseRateChange_VeritecResult) {
            this.UpdateFutureLeaseRateChange_VeritecResult = UpdateFutureLeaseRateChange_VeritecResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPushPricingForResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetPushPricingForResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public decimal GetPushPricingForResult;
        
        public GetPushPricingForResponse() {
        }
        
        public GetPushPricingForResponse(decimal GetPushPricingForResult) {
            this.GetPushPricingForResult = GetPushPricingForResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTags", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTagsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetTagsRequest() {
        }
        
        public GetTagsRequest(Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTagsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTagsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public _Tag[] GetTagsResult;
        
        public GetTagsResponse() {
        }
        
        public GetTagsResponse(_Tag[] GetTagsResult) {
            this.GetTagsResult = GetTagsResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTagsForResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTagsForResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Collections.Generic.Dictionary<System.Guid, string> GetTagsForResult;
        
        public GetTagsForResponse() {
        }
        
        public GetTagsForResponse(System.Collections.Generic.Dictionary<System.Guid, string> GetTagsForResult) {
            this.GetTagsForResult = GetTagsForResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddTagsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AddTagsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Response AddTagsResult;
        
        public AddTagsResponse() {
        }
        
        public AddTagsResponse(Response AddTagsResult) {
            this.AddTagsResult = AddTagsResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateTagResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateTagResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Response UpdateTagResult;
        
        public UpdateTagResponse() {
        }
        
        public UpdateTagResponse(Response UpdateTagResult) {
            this.UpdateTagResult = UpdateTagResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteTagsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteTagsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Response DeleteTagsResult;
        
        public DeleteTagsResponse() {
        }
        
        public DeleteTagsResponse(Response DeleteTagsResult) {
            this.DeleteTagsResult = DeleteTagsResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AssociateTagsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class AssociateTagsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Response AssociateTagsResult;
        
        public AssociateTagsResponse() {
        }
        
        public AssociateTagsResponse(Response AssociateTagsResult) {
            this.AssociateTagsResult = AssociateTagsResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DisassociateTagsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DisassociateTagsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Response DisassociateTagsResult;
        
        public DisassociateTagsResponse() {
        }
        
        public DisassociateTagsResponse(Response DisassociateTagsResult) {
            this.DisassociateTagsResult = DisassociateTagsResult;
        }
    }
}
