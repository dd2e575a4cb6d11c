namespace Velsatro.StorageCommander.ConfigurationManager.ESTServices {
    using System;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCompanyImagesByType", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCompanyImagesByTypeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public EnumImageCategoryType type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetCompanyImagesByTypeRequest() {
        }
        
        public GetCompanyImagesByTypeRequest(EnumImageCategoryType type, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.type = type;
            this.ra = ra;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBinaryObject", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBinaryObjectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Guid objectid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetBinaryObjectRequest() {
        }
        
        public GetBinaryObjectRequest(System.Guid objectid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.objectid = objectid;
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBinaryObjectsFor", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBinaryObjectsForRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Guid ownerid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public EnumBinaryObjectTypes type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public bool active;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public bool inactive;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetBinaryObjectsForRequest() {
        }
        
        public GetBinaryObjectsForRequest(System.Guid ownerid, EnumBinaryObjectTypes type, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.ownerid = ownerid;
            this.type = type;
            this.active = active;
            this.inactive = inactive;
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateBinaryObjectsFor", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateBinaryObjectsForRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Guid ownerid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public _BinaryObject[] objs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public EnumBinaryObjectTypes type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public UpdateBinaryObjectsForRequest() {
        }
        
        public UpdateBinaryObjectsForRequest(System.Guid ownerid, _BinaryObject[] objs, EnumBinaryObjectTypes type, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.ownerid = ownerid;
            this.objs = objs;
            this.type = type;
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateBinaryObjectsForWithHistory", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateBinaryObjectsForWithHistoryRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Guid ownerid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public _BinaryObject[] objs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public EnumBinaryObjectTypes type;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public UpdateBinaryObjectsForWithHistoryRequest() {
        }
        
        public UpdateBinaryObjectsForWithHistoryRequest(System.Guid ownerid, _BinaryObject[] objs, EnumBinaryObjectTypes type, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.ownerid = ownerid;
            this.objs = objs;
            this.type = type;
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateBinaryObject", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateBinaryObjectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public _BinaryObject obj;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public UpdateBinaryObjectRequest() {
        }
        
        public UpdateBinaryObjectRequest(_BinaryObject obj, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.obj = obj;
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateBinaryObjectWithHistory", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateBinaryObjectWithHistoryRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public _BinaryObject obj;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public UpdateBinaryObjectWithHistoryRequest() {
        }
        
        public UpdateBinaryObjectWithHistoryRequest(_BinaryObject obj, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.obj = obj;
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteBinaryObject", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteBinaryObjectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public _BinaryObject obj;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public DeleteBinaryObjectRequest() {
        }
        
        public DeleteBinaryObjectRequest(_BinaryObject obj, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.obj = obj;
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCalendarEventList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCalendarEventListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool active;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public bool inactive;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetCalendarEventListRequest() {
        }
        
        public GetCalendarEventListRequest(bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.active = active;
            this.inactive = inactive;
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCalendarEvents", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCalendarEventsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Guid[] location_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.Guid employee_id;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public System.DateTime from;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public System.DateTime to;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public bool inactive;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetCalendarEventsRequest() {
        }
        
        public GetCalendarEventsRequest(System.Guid[] location_id, System.Guid employee_id, System.DateTime from, System.DateTime to, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.location_id = location_id;
            this.employee_id = employee_id;
            this.from = from;
            this.to = to;
            this.inactive = inactive;
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateCalendarEvent", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UpdateCalendarEventRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public _CalendarEvent evnt;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public UpdateCalendarEventRequest() {
        }
        
        public UpdateCalendarEventRequest(_CalendarEvent evnt, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.evnt = evnt;
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUnitInfo_Veritec", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetUnitInfo_VeritecRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime start_range;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime end_range;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetUnitInfo_VeritecRequest() {
        }
        
        public GetUnitInfo_VeritecRequest(System.DateTime start_range, System.DateTime end_range, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.start_range = start_range;
            this.end_range = end_range;
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCustomers_Veritec", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCustomers_VeritecRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime start_range;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime end_range;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetCustomers_VeritecRequest() {
        }
        
        public GetCustomers_VeritecRequest(System.DateTime start_range, System.DateTime end_range, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.start_range = start_range;
            this.end_range = end_range;
            this.ra = ra;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLeases_Veritec", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetLeases_VeritecRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.DateTime start_range;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime end_range;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetLeases_VeritecRequest() {
        }
        
        public GetLeases_VeritecRequest(System.DateTime start_range, System.DateTime end_range, Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.start_range = start_range;
            this.end_range = end_range;
            this.ra = ra;
        }
    }
}
