namespace Velsatro.StorageCommander.ConfigurationManager.ESTServices {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ESTServicesClient : System.ServiceModel.ClientBase<Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices>, Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices {
        
        public ESTServicesClient() {
        }
        
        public ESTServicesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ESTServicesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ESTServicesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ESTServicesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetAddressesResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.GetAddresses(Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetAddressesRequest request) {
            return base.Channel.GetAddresses(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Address[] GetAddresses(System.Guid entityid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetAddressesRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetAddressesRequest();
            inValue.entityid = entityid;
            inValue.active = active;
            inValue.inactive = inactive;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetAddressesResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).GetAddresses(inValue);
            return retVal.GetAddressesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateAddressResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.UpdateAddress(Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateAddressRequest request) {
            return base.Channel.UpdateAddress(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Address UpdateAddress(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Address addr, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateAddressRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateAddressRequest();
            inValue.addr = addr;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateAddressResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).UpdateAddress(inValue);
            return retVal.UpdateAddressResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.RemoveAddressResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.RemoveAddress(Velsatro.StorageCommander.ConfigurationManager.ESTServices.RemoveAddressRequest request) {
            return base.Channel.RemoveAddress(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Address RemoveAddress(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Address addr, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.RemoveAddressRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.RemoveAddressRequest();
            inValue.addr = addr;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.RemoveAddressResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).RemoveAddress(inValue);
            return retVal.RemoveAddressResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBillingPlanListResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.GetBillingPlanList(Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBillingPlanListRequest request) {
            return base.Channel.GetBillingPlanList(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[] GetBillingPlanList(System.Guid location_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBillingPlanListRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBillingPlanListRequest();
            inValue.location_id = location_id;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBillingPlanListResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).GetBillingPlanList(inValue);
            return retVal.GetBillingPlanListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBillingPlansResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.GetBillingPlans(Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBillingPlansRequest request) {
            return base.Channel.GetBillingPlans(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._BillingPlan[] GetBillingPlans(System.Guid planid, System.Guid locationid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBillingPlansRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBillingPlansRequest();
            inValue.planid = planid;
            inValue.locationid = locationid;
            inValue.active = active;
            inValue.inactive = inactive;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBillingPlansResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).GetBillingPlans(inValue);
            return retVal.GetBillingPlansResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBillingPlansForResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.GetBillingPlansFor(Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBillingPlansForRequest request) {
            return base.Channel.GetBillingPlansFor(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._BillingPlan[] GetBillingPlansFor(System.Guid location_id, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBillingPlansForRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBillingPlansForRequest();
            inValue.location_id = location_id;
            inValue.active = active;
            inValue.inactive = inactive;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBillingPlansForResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).GetBillingPlansFor(inValue);
            return retVal.GetBillingPlansForResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBillPlanResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.UpdateBillPlan(Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBillPlanRequest request) {
            return base.Channel.UpdateBillPlan(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_BillingPlan UpdateBillPlan(Velsatro.StorageCommander.ConfigurationManager.ESTServices._BillingPlan plan, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBillPlanRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBillPlanRequest();
            inValue.plan = plan;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBillPlanResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).UpdateBillPlan(inValue);
            return retVal.UpdateBillPlanResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.RemoveBillPlanResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.RemoveBillPlan(Velsatro.StorageCommander.ConfigurationManager.ESTServices.RemoveBillPlanRequest request) {
            return base.Channel.RemoveBillPlan(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_BillingPlan RemoveBillPlan(System.Guid locations, Velsatro.StorageCommander.ConfigurationManager.ESTServices._BillingPlan plan, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.RemoveBillPlanRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.RemoveBillPlanRequest();
            inValue.locations = locations;
            inValue.plan = plan;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.RemoveBillPlanResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).RemoveBillPlan(inValue);
            return retVal.RemoveBillPlanResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetCompanyImagesByTypeResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.GetCompanyImagesByType(Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetCompanyImagesByTypeRequest request) {
            return base.Channel.GetCompanyImagesByType(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._BinaryObject[] GetCompanyImagesByType(Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumImageCategoryType type, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetCompanyImagesByTypeRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetCompanyImagesByTypeRequest();
            inValue.type = type;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetCompanyImagesByTypeResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).GetCompanyImagesByType(inValue);
            return retVal.GetCompanyImagesByTypeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBinaryObjectResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.GetBinaryObject(Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBinaryObjectRequest request) {
            return base.Channel.GetBinaryObject(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._BinaryObject GetBinaryObject(System.Guid objectid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBinaryObjectRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBinaryObjectRequest();
            inValue.objectid = objectid;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBinaryObjectResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).GetBinaryObject(inValue);
            return retVal.GetBinaryObjectResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBinaryObjectsForResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.GetBinaryObjectsFor(Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBinaryObjectsForRequest request) {
            return base.Channel.GetBinaryObjectsFor(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._BinaryObject[] GetBinaryObjectsFor(System.Guid ownerid, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumBinaryObjectTypes type, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBinaryObjectsForRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBinaryObjectsForRequest();
            inValue.ownerid = ownerid;
            inValue.type = type;
            inValue.active = active;
            inValue.inactive = inactive;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetBinaryObjectsForResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).GetBinaryObjectsFor(inValue);
            return retVal.GetBinaryObjectsForResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBinaryObjectsForResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.UpdateBinaryObjectsFor(Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBinaryObjectsForRequest request) {
            return base.Channel.UpdateBinaryObjectsFor(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_BinaryObject UpdateBinaryObjectsFor(System.Guid ownerid, Velsatro.StorageCommander.ConfigurationManager.ESTServices._BinaryObject[] objs, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumBinaryObjectTypes type, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBinaryObjectsForRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBinaryObjectsForRequest();
            inValue.ownerid = ownerid;
            inValue.objs = objs;
            inValue.type = type;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBinaryObjectsForResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).UpdateBinaryObjectsFor(inValue);
            return retVal.UpdateBinaryObjectsForResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBinaryObjectsForWithHistoryResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.UpdateBinaryObjectsForWithHistory(Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBinaryObjectsForWithHistoryRequest request) {
            return base.Channel.UpdateBinaryObjectsForWithHistory(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_BinaryObject UpdateBinaryObjectsForWithHistory(System.Guid ownerid, Velsatro.StorageCommander.ConfigurationManager.ESTServices._BinaryObject[] objs, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumBinaryObjectTypes type, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBinaryObjectsForWithHistoryRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBinaryObjectsForWithHistoryRequest();
            inValue.ownerid = ownerid;
            inValue.objs = objs;
            inValue.type = type;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBinaryObjectsForWithHistoryResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).UpdateBinaryObjectsForWithHistory(inValue);
            return retVal.UpdateBinaryObjectsForWithHistoryResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBinaryObjectResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.UpdateBinaryObject(Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBinaryObjectRequest request) {
            return base.Channel.UpdateBinaryObject(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_BinaryObject UpdateBinaryObject(Velsatro.StorageCommander.ConfigurationManager.ESTServices._BinaryObject obj, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBinaryObjectRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBinaryObjectRequest();
            inValue.obj = obj;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBinaryObjectResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).UpdateBinaryObject(inValue);
            return retVal.UpdateBinaryObjectResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBinaryObjectWithHistoryResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.UpdateBinaryObjectWithHistory(Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBinaryObjectWithHistoryRequest request) {
            return base.Channel.UpdateBinaryObjectWithHistory(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_BinaryObject UpdateBinaryObjectWithHistory(Velsatro.StorageCommander.ConfigurationManager.ESTServices._BinaryObject obj, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBinaryObjectWithHistoryRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBinaryObjectWithHistoryRequest();
            inValue.obj = obj;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateBinaryObjectWithHistoryResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).UpdateBinaryObjectWithHistory(inValue);
            return retVal.UpdateBinaryObjectWithHistoryResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.DeleteBinaryObjectResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.DeleteBinaryObject(Velsatro.StorageCommander.ConfigurationManager.ESTServices.DeleteBinaryObjectRequest request) {
            return base.Channel.DeleteBinaryObject(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_BinaryObject DeleteBinaryObject(Velsatro.StorageCommander.ConfigurationManager.ESTServices._BinaryObject obj, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.DeleteBinaryObjectRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.DeleteBinaryObjectRequest();
            inValue.obj = obj;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.DeleteBinaryObjectResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).DeleteBinaryObject(inValue);
            return retVal.DeleteBinaryObjectResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.ConvertUploadedBlobFilesResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.ConvertUploadedBlobFiles(Velsatro.StorageCommander.ConfigurationManager.ESTServices.ConvertUploadedBlobFilesRequest request) {
            return base.Channel.ConvertUploadedBlobFiles(request);
        }
        
        public void ConvertUploadedBlobFiles(Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.ConvertUploadedBlobFilesRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.ConvertUploadedBlobFilesRequest();
            inValue.ra = ra;
            ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).ConvertUploadedBlobFiles(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetCalendarEventListResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.GetCalendarEventList(Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetCalendarEventListRequest request) {
            return base.Channel.GetCalendarEventList(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._CalendarEvent[] GetCalendarEventList(bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetCalendarEventListRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetCalendarEventListRequest();
            inValue.active = active;
            inValue.inactive = inactive;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetCalendarEventListResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).GetCalendarEventList(inValue);
            return retVal.GetCalendarEventListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetCalendarEventsResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.GetCalendarEvents(Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetCalendarEventsRequest request) {
            return base.Channel.GetCalendarEvents(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._CalendarEvent[] GetCalendarEvents(System.Guid[] location_id, System.Guid employee_id, System.DateTime from, System.DateTime to, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetCalendarEventsRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetCalendarEventsRequest();
            inValue.location_id = location_id;
            inValue.employee_id = employee_id;
            inValue.from = from;
            inValue.to = to;
            inValue.inactive = inactive;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetCalendarEventsResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).GetCalendarEvents(inValue);
            return retVal.GetCalendarEventsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateCalendarEventResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.UpdateCalendarEvent(Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateCalendarEventRequest request) {
            return base.Channel.UpdateCalendarEvent(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_CalendarEvent UpdateCalendarEvent(Velsatro.StorageCommander.ConfigurationManager.ESTServices._CalendarEvent evnt, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateCalendarEventRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateCalendarEventRequest();
            inValue.evnt = evnt;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateCalendarEventResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).UpdateCalendarEvent(inValue);
            return retVal.UpdateCalendarEventResult;
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._BillingPlan GetBillingPlan(System.Guid billing_plan_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetBillingPlan(billing_plan_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contract[] GetContractsForEntity(System.Guid entity_id, long entity_nbr, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetContractsForEntity(entity_id, entity_nbr, ra);
        }
        
        public System.Guid GetEntityIdFromEntityNumber(long entity_nbr, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetEntityIdFromEntityNumber(entity_nbr, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._DiscountListItem[] GetAutoAppliedDiscountsApi(Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetAutoAppliedDiscountsApi(ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._PaymentHistoryItem[] GetRecentPaymentHistoryFor(System.Guid contract_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetRecentPaymentHistoryFor(contract_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Products GetProduct(System.Guid product_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetProduct(product_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size GetSizeApi(System.Guid size_id, bool use_managed_rate, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetSizeApi(size_id, use_managed_rate, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size[] GetSizesApi(System.Guid location_id, bool use_managed_rate, bool available_only, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetSizesApi(location_id, use_managed_rate, available_only, ra);
        }
        
        public System.Data.DataTable GetLastPayDatesAndAmounts(Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetLastPayDatesAndAmounts(ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contract[] GetContractsLightweight(Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetContractsLightweight(ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contract[] GetContractsLightweightWithResv(bool incl_reserved, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetContractsLightweightWithResv(incl_reserved, ra);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetUnitInfo_VeritecResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.GetUnitInfo_Veritec(Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetUnitInfo_VeritecRequest request) {
            return base.Channel.GetUnitInfo_Veritec(request);
        }
        
        public System.Data.DataTable GetUnitInfo_Veritec(System.DateTime start_range, System.DateTime end_range, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetUnitInfo_VeritecRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetUnitInfo_VeritecRequest();
            inValue.start_range = start_range;
            inValue.end_range = end_range;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetUnitInfo_VeritecResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).GetUnitInfo_Veritec(inValue);
            return retVal.GetUnitInfo_VeritecResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetCustomers_VeritecResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.GetCustomers_Veritec(Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetCustomers_VeritecRequest request) {
            return base.Channel.GetCustomers_Veritec(request);
        }
        
        public System.Data.DataTable GetCustomers_Veritec(System.DateTime start_range, System.DateTime end_range, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetCustomers_VeritecRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetCustomers_VeritecRequest();
            inValue.start_range = start_range;
            inValue.end_range = end_range;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetCustomers_VeritecResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).GetCustomers_Veritec(inValue);
            return retVal.GetCustomers_VeritecResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetLeases_VeritecResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.GetLeases_Veritec(Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetLeases_VeritecRequest request) {
            return base.Channel.GetLeases_Veritec(request);
        }
        
        public System.Data.DataTable GetLeases_Veritec(System.DateTime start_range, System.DateTime end_range, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetLeases_VeritecRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetLeases_VeritecRequest();
            inValue.start_range = start_range;
            inValue.end_range = end_range;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetLeases_VeritecResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).GetLeases_Veritec(inValue);
            return retVal.GetLeases_VeritecResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetInquiries_VeritecResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.GetInquiries_Veritec(Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetInquiries_VeritecRequest request) {
            return base.Channel.GetInquiries_Veritec(request);
        }
        
        public System.Data.DataTable GetInquiries_Veritec(System.DateTime start_range, System.DateTime end_range, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetInquiries_VeritecRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetInquiries_VeritecRequest();
            inValue.start_range = start_range;
            inValue.end_range = end_range;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetInquiries_VeritecResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).GetInquiries_Veritec(inValue);
            return retVal.GetInquiries_VeritecResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetSpecials_VeritecResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.GetSpecials_Veritec(Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetSpecials_VeritecRequest request) {
            return base.Channel.GetSpecials_Veritec(request);
        }
        
        public System.Data.DataTable GetSpecials_Veritec(System.DateTime start_range, System.DateTime end_range, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetSpecials_VeritecRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetSpecials_VeritecRequest();
            inValue.start_range = start_range;
            inValue.end_range = end_range;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetSpecials_VeritecResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).GetSpecials_Veritec(inValue);
            return retVal.GetSpecials_VeritecResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetSpecialsSold_VeritecResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.GetSpecialsSold_Veritec(Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetSpecialsSold_VeritecRequest request) {
            return base.Channel.GetSpecialsSold_Veritec(request);
        }
        
        public System.Data.DataTable GetSpecialsSold_Veritec(System.DateTime start_range, System.DateTime end_range, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetSpecialsSold_VeritecRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetSpecialsSold_VeritecRequest();
            inValue.start_range = start_range;
            inValue.end_range = end_range;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetSpecialsSold_VeritecResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).GetSpecialsSold_Veritec(inValue);
            return retVal.GetSpecialsSold_VeritecResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetStores_VeritecResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.GetStores_Veritec(Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetStores_VeritecRequest request) {
            return base.Channel.GetStores_Veritec(request);
        }
        
        public System.Data.DataTable GetStores_Veritec(System.DateTime start_range, System.DateTime end_range, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetStores_VeritecRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetStores_VeritecRequest();
            inValue.start_range = start_range;
            inValue.end_range = end_range;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetStores_VeritecResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).GetStores_Veritec(inValue);
            return retVal.GetStores_VeritecResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetTransactions_VeritecResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.GetTransactions_Veritec(Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetTransactions_VeritecRequest request) {
            return base.Channel.GetTransactions_Veritec(request);
        }
        
        public System.Data.DataTable GetTransactions_Veritec(System.DateTime start_range, System.DateTime end_range, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetTransactions_VeritecRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetTransactions_VeritecRequest();
            inValue.start_range = start_range;
            inValue.end_range = end_range;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetTransactions_VeritecResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).GetTransactions_Veritec(inValue);
            return retVal.GetTransactions_VeritecResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateStreetRate_VeritecResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.UpdateStreetRate_Veritec(Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateStreetRate_VeritecRequest request) {
            return base.Channel.UpdateStreetRate_Veritec(request);
        }
        
        public System.Collections.Generic.Dictionary<int, bool> UpdateStreetRate_Veritec(int[] unit_ids, decimal new_rate, bool incl_tax, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateStreetRate_VeritecRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateStreetRate_VeritecRequest();
            inValue.unit_ids = unit_ids;
            inValue.new_rate = new_rate;
            inValue.incl_tax = incl_tax;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateStreetRate_VeritecResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).UpdateStreetRate_Veritec(inValue);
            return retVal.UpdateStreetRate_VeritecResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdatePushRate_VeritecResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.UpdatePushRate_Veritec(Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdatePushRate_VeritecRequest request) {
            return base.Channel.UpdatePushRate_Veritec(request);
        }
        
        public System.Collections.Generic.Dictionary<int, bool> UpdatePushRate_Veritec(int[] unit_ids, decimal new_rate, bool incl_tax, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdatePushRate_VeritecRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdatePushRate_VeritecRequest();
            inValue.unit_ids = unit_ids;
            inValue.new_rate = new_rate;
            inValue.incl_tax = incl_tax;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdatePushRate_VeritecResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).UpdatePushRate_Veritec(inValue);
            return retVal.UpdatePushRate_VeritecResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateFutureLeaseRateChange_VeritecResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.UpdateFutureLeaseRateChange_Veritec(Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateFutureLeaseRateChange_VeritecRequest request) {
            return base.Channel.UpdateFutureLeaseRateChange_Veritec(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdateFutureLeaseRateChange_Veritec(int contract_id, decimal new_rate, System.DateTime effective_date, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateFutureLeaseRateChange_VeritecRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateFutureLeaseRateChange_VeritecRequest();
            inValue.contract_id = contract_id;
            inValue.new_rate = new_rate;
            inValue.effective_date = effective_date;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateFutureLeaseRateChange_VeritecResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).UpdateFutureLeaseRateChange_Veritec(inValue);
            return retVal.UpdateFutureLeaseRateChange_VeritecResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetPushPricingForResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.GetPushPricingFor(Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetPushPricingForRequest request) {
            return base.Channel.GetPushPricingFor(request);
        }
        
        public decimal GetPushPricingFor(System.Guid unit_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetPushPricingForRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetPushPricingForRequest();
            inValue.unit_id = unit_id;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetPushPricingForResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).GetPushPricingFor(inValue);
            return retVal.GetPushPricingForResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetTagsResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.GetTags(Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetTagsRequest request) {
            return base.Channel.GetTags(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Tag[] GetTags(Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetTagsRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetTagsRequest();
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetTagsResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).GetTags(inValue);
            return retVal.GetTagsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetTagsForResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.GetTagsFor(Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetTagsForRequest request) {
            return base.Channel.GetTagsFor(request);
        }
        
        public System.Collections.Generic.Dictionary<System.Guid, string> GetTagsFor(System.Guid subject_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetTagsForRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetTagsForRequest();
            inValue.subject_id = subject_id;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.GetTagsForResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).GetTagsFor(inValue);
            return retVal.GetTagsForResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.AddTagsResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.AddTags(Velsatro.StorageCommander.ConfigurationManager.ESTServices.AddTagsRequest request) {
            return base.Channel.AddTags(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response AddTags(string[] tags, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.AddTagsRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.AddTagsRequest();
            inValue.tags = tags;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.AddTagsResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).AddTags(inValue);
            return retVal.AddTagsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateTagResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.UpdateTag(Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateTagRequest request) {
            return base.Channel.UpdateTag(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdateTag(System.Guid tag_id, string new_tag_name, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateTagRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateTagRequest();
            inValue.tag_id = tag_id;
            inValue.new_tag_name = new_tag_name;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.UpdateTagResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).UpdateTag(inValue);
            return retVal.UpdateTagResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.DeleteTagsResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.DeleteTags(Velsatro.StorageCommander.ConfigurationManager.ESTServices.DeleteTagsRequest request) {
            return base.Channel.DeleteTags(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response DeleteTags(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Tag[] tags, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.DeleteTagsRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.DeleteTagsRequest();
            inValue.tags = tags;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.DeleteTagsResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).DeleteTags(inValue);
            return retVal.DeleteTagsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.AssociateTagsResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.AssociateTags(Velsatro.StorageCommander.ConfigurationManager.ESTServices.AssociateTagsRequest request) {
            return base.Channel.AssociateTags(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response AssociateTags(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Tag[] tags, System.Guid subject_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.AssociateTagsRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.AssociateTagsRequest();
            inValue.tags = tags;
            inValue.subject_id = subject_id;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.AssociateTagsResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).AssociateTags(inValue);
            return retVal.AssociateTagsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Velsatro.StorageCommander.ConfigurationManager.ESTServices.DisassociateTagsResponse Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices.DisassociateTags(Velsatro.StorageCommander.ConfigurationManager.ESTServices.DisassociateTagsRequest request) {
            return base.Channel.DisassociateTags(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response DisassociateTags(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Tag[] tags, System.Guid subject_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.DisassociateTagsRequest inValue = new Velsatro.StorageCommander.ConfigurationManager.ESTServices.DisassociateTagsRequest();
            inValue.tags = tags;
            inValue.subject_id = subject_id;
            inValue.ra = ra;
            Velsatro.StorageCommander.ConfigurationManager.ESTServices.DisassociateTagsResponse retVal = ((Velsatro.StorageCommander.ConfigurationManager.ESTServices.IESTServices)(this)).DisassociateTags(inValue);
            return retVal.DisassociateTagsResult;
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._WorkOrder GetWorkOrder(System.Guid workorder_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetWorkOrder(workorder_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._WorkOrder[] GetWorkOrders(System.Guid location_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetWorkOrders(location_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._WorkOrder[] GetWorkOrders_ByStatus(System.Guid location_id, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumOrderStatus status, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetWorkOrders_ByStatus(location_id, status, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._WorkOrder[] GetWorkOrders_ByDate(System.Guid location_id, System.DateTime from, System.DateTime to, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetWorkOrders_ByDate(location_id, from, to, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_WorkOrder UpdateWorkOrder(Velsatro.StorageCommander.ConfigurationManager.ESTServices._WorkOrder wo, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateWorkOrder(wo, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_WorkOrderItem UpdateWorkOrderItem(Velsatro.StorageCommander.ConfigurationManager.ESTServices._WorkOrderItem woi, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateWorkOrderItem(woi, ra);
        }
        
        public int GetNextWorkOrderNumber(System.Guid location_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetNextWorkOrderNumber(location_id, ra);
        }
        
        public string[] GetWarrantyTypes(Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetWarrantyTypes(ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdateWarrantyTypes(string[] warranty_types, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateWarrantyTypes(warranty_types, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response ValidateBillingPlanChange(System.Guid contract_id, System.Guid to_plan_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ValidateBillingPlanChange(contract_id, to_plan_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response ValidateGateCodeAssociation(System.Guid location_id, string unit_name, string gate_code, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ValidateGateCodeAssociation(location_id, unit_name, gate_code, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._QueueItem[] GenerateNotices(System.Guid[] contracts, System.Guid notice_id, System.Guid parent_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GenerateNotices(contracts, notice_id, parent_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._QueueItem[] GenerateNoticesWithHistory(System.Guid[] contracts, System.Guid notice_id, System.Guid parent_id, bool save_to_history, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GenerateNoticesWithHistory(contracts, notice_id, parent_id, save_to_history, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Notice[] GetNotices(Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetNotices(ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._NoticeDescriptionListItem[] GetNoticesList(Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetNoticesList(ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Notice UpdateNotices(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Notice[] notices, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateNotices(notices, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Notice UpdateNotice(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Notice notice, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateNotice(notice, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Notice GetNotice(System.Guid noticeid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetNotice(noticeid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Notice RemoveNotice(System.Guid noticeid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.RemoveNotice(noticeid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._QueueItem GetPendingNotice(System.Guid queueid, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumPopulatedDocumentFormat format, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetPendingNotice(queueid, format, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._QueueListItem[] GetPendingNotices(System.Guid[] locationid, bool AllFromLast30, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetPendingNotices(locationid, AllFromLast30, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdatePendingNotices(Velsatro.StorageCommander.ConfigurationManager.ESTServices._QueueListItem[] items, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdatePendingNotices(items, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdatePendingNotice(Velsatro.StorageCommander.ConfigurationManager.ESTServices._QueueItem item, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdatePendingNotice(item, ra);
        }
        
        public void MoveQueueToCloud(System.Guid file_name, byte[] content, Velsatro.Web.Security.RegistrationAuthorization ra) {
            base.Channel.MoveQueueToCloud(file_name, content, ra);
        }
        
        public void RemoveQueueFromCloud(System.Guid file_name, bool remove_from_db, Velsatro.Web.Security.RegistrationAuthorization ra) {
            base.Channel.RemoveQueueFromCloud(file_name, remove_from_db, ra);
        }
        
        public System.Collections.Generic.Dictionary<System.Guid, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumPopulatedDocumentFormat> GetAllPendingNoticeIds(System.Guid[] location_ids, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetAllPendingNoticeIds(location_ids, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._PhoneNumber[] GetPhoneNumbers(System.Guid entityid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetPhoneNumbers(entityid, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Phone UpdatePhoneNumber(Velsatro.StorageCommander.ConfigurationManager.ESTServices._PhoneNumber phn, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdatePhoneNumber(phn, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Phone RemovePhoneNumber(Velsatro.StorageCommander.ConfigurationManager.ESTServices._PhoneNumber phn, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.RemovePhoneNumber(phn, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Phone SetCellPhonesToTextable(System.Guid location_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.SetCellPhonesToTextable(location_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Reservation ProcessReservation(Velsatro.StorageCommander.ConfigurationManager.ESTServices._CartContainer reservation, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumMoveInType type, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ProcessReservation(reservation, type, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response ProcessCancelReservation(Velsatro.StorageCommander.ConfigurationManager.ESTServices._CartContainer reservation, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ProcessCancelReservation(reservation, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_MoveIn ProcessMoveIn(Velsatro.StorageCommander.ConfigurationManager.ESTServices._CartContainer movein, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumMoveInType type, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ProcessMoveIn(movein, type, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_MoveIn[] ProcessMultiUnitMoveIns(Velsatro.StorageCommander.ConfigurationManager.ESTServices._MultiUnitPaymentContainer movein, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumMoveInType type, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ProcessMultiUnitMoveIns(movein, type, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_NSF ProcessReturnedCheck(System.Guid tranid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ProcessReturnedCheck(tranid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response ProcessReverseTransaction(System.Guid tranid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ProcessReverseTransaction(tranid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_MoveOut ProcessMoveOut(Velsatro.StorageCommander.ConfigurationManager.ESTServices._CartContainer moveout, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ProcessMoveOut(moveout, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Transfer ProcessTransfer(Velsatro.StorageCommander.ConfigurationManager.ESTServices._CartContainer tsfrOut, Velsatro.StorageCommander.ConfigurationManager.ESTServices._CartContainer tsfrIn, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ProcessTransfer(tsfrOut, tsfrIn, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Payment ProcessPayment(Velsatro.StorageCommander.ConfigurationManager.ESTServices._CartContainer payment, bool auto_processed, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ProcessPayment(payment, auto_processed, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Payment ProcessMultiUnitPayment(Velsatro.StorageCommander.ConfigurationManager.ESTServices._MultiUnitPaymentContainer payment, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ProcessMultiUnitPayment(payment, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Payment ProcessChargeMisc(Velsatro.StorageCommander.ConfigurationManager.ESTServices._CartContainer charge, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumTransactionTypes tran_type, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ProcessChargeMisc(charge, tran_type, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_PayTran GetPaymentTransaction(System.Guid contractid, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumTransactionTypes paytype, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetPaymentTransaction(contractid, paytype, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._TokenizedCreditCard[] GetLastCardsUsed(System.Guid contractid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetLastCardsUsed(contractid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Declined UpdatePaymentStatusDeclined(System.Guid tranid, Velsatro.StorageCommander.ConfigurationManager.ESTServices._CartContainer cart, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdatePaymentStatusDeclined(tranid, cart, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdatePaymentStatus(System.Guid tranid, string status, string avs, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdatePaymentStatus(tranid, status, avs, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdateTransactionOrderId(System.Guid tranid, int orderId, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateTransactionOrderId(tranid, orderId, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdateProcessorTransactionId(System.Guid tranid, string procTID, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateProcessorTransactionId(tranid, procTID, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response ProcessRefund(System.Guid tranid, string status, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ProcessRefund(tranid, status, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Adjustment PreProcessAdjustment(System.Guid contractid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.PreProcessAdjustment(contractid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Adjustable[] GetAdjustables(System.Guid contract_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetAdjustables(contract_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Adjustment ProcessAdjustables(Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Adjustable[] adjs, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ProcessAdjustables(adjs, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_PayOnDay PrePayOnDayChange(System.Guid contract_id, int new_day, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.PrePayOnDayChange(contract_id, new_day, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_PayOnDay PayOnDayChange(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contract contract, Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_PayOnDay changes, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.PayOnDayChange(contract, changes, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Adjustment ProcessAdjustment(Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Adjustment[] adj, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ProcessAdjustment(adj, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Process ProcessMerchandiseOnlySale(Velsatro.StorageCommander.ConfigurationManager.ESTServices._CartContainer merch, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ProcessMerchandiseOnlySale(merch, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Process ProcessMerchandiseReturn(Velsatro.StorageCommander.ConfigurationManager.ESTServices._CartContainer merch, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ProcessMerchandiseReturn(merch, ra);
        }
        
        public void ProcessPaymentAftermath(System.Guid contract_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            base.Channel.ProcessPaymentAftermath(contract_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Chargeback ProcessChargeback(System.Guid tranid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ProcessChargeback(tranid, ra);
        }
        
        public string GetTransactionReference(System.Guid transaction_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetTransactionReference(transaction_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._TransactionParent GetTransactionByReference(string reference_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetTransactionByReference(reference_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Products[] GetProducts(System.Guid productid, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumProductTypes type, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetProducts(productid, type, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Products[] GetProductsFor(System.Guid locationid, System.Guid xid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetProductsFor(locationid, xid, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Products[] GetProductsForByType(System.Guid locationid, System.Guid xid, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumProductTypes type, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetProductsForByType(locationid, xid, type, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Products[] GetMerchandiseDiscountsFor(System.Guid[] locationid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetMerchandiseDiscountsFor(locationid, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Product UpdateProduct(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Products prod, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateProduct(prod, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_CrossRef UpdateProductFor(System.Guid locationid, System.Guid xid, Velsatro.StorageCommander.ConfigurationManager.ESTServices._Products[] prods, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateProductFor(locationid, xid, prods, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Product UpdateProductForByType(System.Guid xid, System.Guid locationid, Velsatro.StorageCommander.ConfigurationManager.ESTServices._Products[] prods, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumProductTypes type, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateProductForByType(xid, locationid, prods, type, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Product RemoveProduct(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Products prod, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.RemoveProduct(prod, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response ApplyRateChanges(Velsatro.StorageCommander.ConfigurationManager.ESTServices._RateChangeApplyItem[] contracts, Velsatro.StorageCommander.ConfigurationManager.ESTServices._Products ratechng, System.DateTime starting, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ApplyRateChanges(contracts, ratechng, starting, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response DeleteRateChange(Velsatro.StorageCommander.ConfigurationManager.ESTServices._AssociatedIdentifiersItem rc_item, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.DeleteRateChange(rc_item, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response DeleteRateChanges(Velsatro.StorageCommander.ConfigurationManager.ESTServices._AssociatedIdentifiersItem[] rc_items, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.DeleteRateChanges(rc_items, ra);
        }
        
        public System.Guid[] GenerateRateChangeNotices(System.Guid[] location_ids, System.DateTime as_of, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GenerateRateChangeNotices(location_ids, as_of, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._RateChangeItem[] GetActiveRateChangeList(System.Guid[] location_ids, System.DateTime as_of, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetActiveRateChangeList(location_ids, as_of, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._RateChangeApplyItem[] GetRateChangeList(Velsatro.StorageCommander.ConfigurationManager.ESTServices._RateChangeFilter filter, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetRateChangeList(filter, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Reports DeleteReports(System.Guid[] report_ids, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.DeleteReports(report_ids, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._ReportDescriptionListItem[] GetReportList(Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetReportList(ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Report GetReportTemplate(System.Guid reportid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetReportTemplate(reportid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Reports UpdateReport(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Report rpt, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateReport(rpt, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Reports UpdateReportGroup(Velsatro.StorageCommander.ConfigurationManager.ESTServices._ReportGroup grp, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateReportGroup(grp, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._ReportGroup[] GetReportGroups(System.Guid[] locationid, System.Guid reportgroupid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetReportGroups(locationid, reportgroupid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._ReportData GetReportData(Velsatro.StorageCommander.ConfigurationManager.ESTServices._ReportDataRequest req, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetReportData(req, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._ReportData GetReportDataWithCustom(Velsatro.StorageCommander.ConfigurationManager.ESTServices._ReportDataRequest req, System.Guid[] rpt_ids, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetReportDataWithCustom(req, rpt_ids, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Reports AssignReportGroupTo(System.Guid[] locationids, System.Guid[] rptgrpid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.AssignReportGroupTo(locationids, rptgrpid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Reports RemoveReportGroupFrom(System.Guid[] locationids, System.Guid rptgrpid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.RemoveReportGroupFrom(locationids, rptgrpid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Employee[] GetEmployees(System.Guid employeeid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetEmployees(employeeid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Employee UpdateEmployee(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Employee employee, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateEmployee(employee, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Employee UpdateEmployeesFor(System.Guid location, Velsatro.StorageCommander.ConfigurationManager.ESTServices._Employee[] employees, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateEmployeesFor(location, employees, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Employee DeleteEmployees(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Employee employee, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.DeleteEmployees(employee, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Feature[] GetFeatures(System.Guid featureid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetFeatures(featureid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdateFeature(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Feature feature, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateFeature(feature, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Feature[] GetFeaturesFor(System.Guid groupid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetFeaturesFor(groupid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_CrossRef UpdateFeaturesFor(System.Guid groupid, Velsatro.StorageCommander.ConfigurationManager.ESTServices._Feature[] features, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateFeaturesFor(groupid, features, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Group[] GetGroups(System.Guid groupid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetGroups(groupid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdateGroup(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Group group, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateGroup(group, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response DeleteGroup(System.Guid group_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.DeleteGroup(group_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size[] GetSizes(System.Guid[] facilityid, System.Guid sizeid, bool rate_managed_price, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetSizes(facilityid, sizeid, rate_managed_price, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Size UpdateSize(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size size, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateSize(size, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Size UpdateSizes(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size[] sizes, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateSizes(sizes, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Size RemoveSize(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size size, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.RemoveSize(size, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Tax[] GetTaxes(System.Guid taxid, System.Guid location_id, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetTaxes(taxid, location_id, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Tax UpdateTax(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Tax tax, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateTax(tax, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Tax RemoveTax(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Tax tax, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.RemoveTax(tax, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItemEx GetCrossReferencesTax(System.Guid locationid, System.Guid itemid, string desc, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetCrossReferencesTax(locationid, itemid, desc, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_CrossRef UpdateCrossReferencesTax(Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItemEx associations, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateCrossReferencesTax(associations, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Tax UpdateCrossTax(System.Guid location_id, System.Guid xid, Velsatro.StorageCommander.ConfigurationManager.ESTServices._Tax[] taxes, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateCrossTax(location_id, xid, taxes, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._TextMessage GetPendingTextMessage(System.Guid pending_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetPendingTextMessage(pending_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._TextMessage[] GetPendingTextMessages(System.Guid[] location_ids, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetPendingTextMessages(location_ids, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdatePendingTextMessage(Velsatro.StorageCommander.ConfigurationManager.ESTServices._TextMessage msg, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdatePendingTextMessage(msg, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._UnitFeature[] GetUnitFeaturesFor(System.Guid xid, bool include_image, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetUnitFeaturesFor(xid, include_image, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._UnitFeature[] GetUnitFeaturesInUseAt(System.Guid[] locationids, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetUnitFeaturesInUseAt(locationids, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_CrossRef UpdateUnitFeaturesFor(System.Guid[] xids, Velsatro.StorageCommander.ConfigurationManager.ESTServices._UnitFeature[] features, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateUnitFeaturesFor(xids, features, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdateUnitFeature(Velsatro.StorageCommander.ConfigurationManager.ESTServices._UnitFeature feature, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateUnitFeature(feature, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response DeleteUnitFeatures(System.Guid featureid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.DeleteUnitFeatures(featureid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space GetUnit(System.Guid unitid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetUnit(unitid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space[] GetUnits(System.Guid[] facilityid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetUnits(facilityid, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space[] GetUnitsByType(System.Guid[] facilityid, string unittype, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetUnitsByType(facilityid, unittype, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space[] GetUnitsByStatus(System.Guid[] facilityid, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumUnitStatus unitstatus, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetUnitsByStatus(facilityid, unitstatus, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Space UpdateUnit(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space unit, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateUnit(unit, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Space UpdateUnits(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space[] units, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateUnits(units, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Space RemoveUnit(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space unit, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.RemoveUnit(unit, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response SetUnitStatus(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space unit, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumUnitStatus status, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.SetUnitStatus(unit, status, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdateUnitCondition(System.Guid unit_id, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumUnitConditions new_condition, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateUnitCondition(unit_id, new_condition, ra);
        }
        
        public void HoldAndReleaseUnits(System.Guid hold, System.Guid release, Velsatro.Web.Security.RegistrationAuthorization ra) {
            base.Channel.HoldAndReleaseUnits(hold, release, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdateGateLocales(System.Guid[] unit_ids, string gate_locale, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateGateLocales(unit_ids, gate_locale, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[] GetUnitTypes(bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetUnitTypes(active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[] GetUnitTypesFor(System.Guid[] location_ids, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetUnitTypesFor(location_ids, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdateUnitTypes(Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[] srcs, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateUnitTypes(srcs, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_CrossRef UpdateUnitTypesFor(System.Guid x_id, Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[] srcs, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateUnitTypesFor(x_id, srcs, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem GetBillingPlanForUnitTypeByLocation(System.Guid location_id, System.Guid unit_type_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetBillingPlanForUnitTypeByLocation(location_id, unit_type_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdateBillingPlanForUnitTypeByLocation(System.Guid location_id, System.Guid unit_type_id, System.Guid billing_plan_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateBillingPlanForUnitTypeByLocation(location_id, unit_type_id, billing_plan_id, ra);
        }
        
        public bool ConvInsertProductAssociationsFor(System.Guid locationid, System.Guid xid, Velsatro.StorageCommander.ConfigurationManager.ESTServices._Products[] prods, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumProductAssociation assn, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ConvInsertProductAssociationsFor(locationid, xid, prods, assn, ra);
        }
        
        public bool ConvRemoveFacility(System.Guid locationid, bool data_only, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ConvRemoveFacility(locationid, data_only, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._SizeStats GetSizeStatistics(System.Guid sizeid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetSizeStatistics(sizeid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._RateManagementItem[] GetRateManagementScheduleFor(System.Guid facilityid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetRateManagementScheduleFor(facilityid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdateRateManagementScheduleFor(System.Guid facilityid, Velsatro.StorageCommander.ConfigurationManager.ESTServices._RateManagementItem[] schedule, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateRateManagementScheduleFor(facilityid, schedule, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.BlueMoonSettings GetLeaseDocumentsPrep(Velsatro.StorageCommander.ConfigurationManager.ESTServices.BlueMoonSettings settings, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetLeaseDocumentsPrep(settings, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Lease GetLeasePreview(Velsatro.StorageCommander.ConfigurationManager.ESTServices._TransactionCart tcart, Velsatro.StorageCommander.ConfigurationManager.ESTServices.BlueMoonSettings bm_settings, Velsatro.Web.Security.RegistrationAuthorization reg_auth) {
            return base.Channel.GetLeasePreview(tcart, bm_settings, reg_auth);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_WorkOrder DeleteWorkOrder(System.Guid workorder_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.DeleteWorkOrder(workorder_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_WorkOrderItem DeleteWorkOrderItem(System.Guid workorderitem_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.DeleteWorkOrderItem(workorderitem_id, ra);
        }
        
        public System.Version ServiceVersion() {
            return base.Channel.ServiceVersion();
        }
        
        public string HelloVelsatro(string who, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.HelloVelsatro(who, ra);
        }
        
        public int HelloData(string tbl, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.HelloData(tbl, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Adjust[] PreAdjustmentRollup(System.Guid contract_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.PreAdjustmentRollup(contract_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response ProcessAdjustments(Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Adjust[] adjustments, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.ProcessAdjustments(adjustments, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response AssignInitialBalances(System.Guid contract_id, Velsatro.StorageCommander.ConfigurationManager.ESTServices.InitialBalanceItem[] balances, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.AssignInitialBalances(contract_id, balances, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._AutoPayRequest[] GetPendingAutoPayItemsFor(System.Guid[] location_ids, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetPendingAutoPayItemsFor(location_ids, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdatePendingAutoPayItem(Velsatro.StorageCommander.ConfigurationManager.ESTServices._AutoPayRequest[] requests, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdatePendingAutoPayItem(requests, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._TokenizedCreditCard GetAutoPayInfoFor(System.Guid contractid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetAutoPayInfoFor(contractid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_AutoPay UpdateAutoPayInfo(System.Guid contractid, Velsatro.StorageCommander.ConfigurationManager.ESTServices._TokenizedCreditCard tokenized, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumAutoPayTypes type, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateAutoPayInfo(contractid, tokenized, type, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdateTokenizedInfo(System.Guid contract_id, Velsatro.StorageCommander.ConfigurationManager.ESTServices._TokenizedCreditCard tcc, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateTokenizedInfo(contract_id, tcc, ra);
        }
        
        public bool HasPendingAutoPayItems(System.Guid[] locations, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.HasPendingAutoPayItems(locations, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response RemoveCreditCard(System.Guid cc_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.RemoveCreditCard(cc_id, ra);
        }
        
        public bool CanBackupTo(string path) {
            return base.Channel.CanBackupTo(path);
        }
        
        public bool CreateBackup(string path, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.CreateBackup(path, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response RestoreBackup(string path, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.RestoreBackup(path, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._GaugeData UpdateGaugeInformation(Velsatro.StorageCommander.ConfigurationManager.ESTServices._GaugeData gauges, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateGaugeInformation(gauges, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._QuickListData UpdateQuickListInformation(Velsatro.StorageCommander.ConfigurationManager.ESTServices._QuickListData qlist, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateQuickListInformation(qlist, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._ShoppingCart CalculateCostOfCart(Velsatro.StorageCommander.ConfigurationManager.ESTServices._ShoppingCart cart, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.CalculateCostOfCart(cart, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._TransactionCart CalculateCostOfTransactionCart(Velsatro.StorageCommander.ConfigurationManager.ESTServices._TransactionCart cart, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.CalculateCostOfTransactionCart(cart, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._TransactionCart CalculateCostOfTransactionCart_JSON(Velsatro.StorageCommander.ConfigurationManager.ESTServices.CalculateCostOfTransactionCartParameters parameters) {
            return base.Channel.CalculateCostOfTransactionCart_JSON(parameters);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._TransactionCart[] CalculateCostsOfTransactionCarts(Velsatro.StorageCommander.ConfigurationManager.ESTServices._TransactionCart[] cart, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.CalculateCostsOfTransactionCarts(cart, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Account[] GetAccounts(int accountid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetAccounts(accountid, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Accounts UpdateAccounts(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Account[] accounts, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateAccounts(accounts, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Command[] GetCommands(System.Guid locationid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetCommands(locationid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Command AddCommand(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Command cmd, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.AddCommand(cmd, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response AddCommands(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Command[] cmds, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.AddCommands(cmds, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response CompleteCommands(System.Guid[] commandids, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.CompleteCommands(commandids, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Comment[] GetComments(System.Guid contractid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetComments(contractid, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Comment[] GetCommentsFor(System.Guid contractid, bool active, bool inactive, bool incl_for_entity, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetCommentsFor(contractid, active, inactive, incl_for_entity, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Comment UpdateComments(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Comment[] comments, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateComments(comments, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition[] GetCompetitorsFor(System.Guid[] locationid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetCompetitorsFor(locationid, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Competition UpdateCompetitor(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition comp, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateCompetitor(comp, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Competition RemoveCompetitor(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition comp, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.RemoveCompetitor(comp, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contact[] GetContacts(System.Guid contactid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetContacts(contactid, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contact[] GetContactsByLocation(System.Guid[] locationid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetContactsByLocation(locationid, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Contact UpdateContact(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contact contact, bool upd_date, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateContact(contact, upd_date, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._ContactOutcome[] GetContactOutcomes(bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetContactOutcomes(active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdateContactOutcomes(Velsatro.StorageCommander.ConfigurationManager.ESTServices._ContactOutcome[] outcomes, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateContactOutcomes(outcomes, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[] GetContractSourceListFor(System.Guid[] locationid, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumMarketType type, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetContractSourceListFor(locationid, type, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[] GetContractSourceList(Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumMarketType type, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetContractSourceList(type, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdateContractSources(Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[] source_list, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumMarketType type, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateContractSources(source_list, type, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contract[] GetContracts(System.Guid contractid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetContracts(contractid, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contract[] GetContractsFromEntity(System.Guid entityid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetContractsFromEntity(entityid, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contract[] GetContractsByLocation(System.Guid[] locationid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetContractsByLocation(locationid, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._ContractListItem[] GetContractListItems(System.Guid[] contractids, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetContractListItems(contractids, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._ContractListItem[] GetContractListItemsByLocation(System.Guid[] locationid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetContractListItemsByLocation(locationid, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contract GetContractByLocationAndUnitName(System.Guid locationid, string unitname, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetContractByLocationAndUnitName(locationid, unitname, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Contract UpdateContract(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contract contract, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateContract(contract, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Process UpdateAuctionStatus(System.Guid[] contract_ids, Velsatro.StorageCommander.ConfigurationManager.ESTServices._Products fee, System.DateTime auction, System.Guid notice_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateAuctionStatus(contract_ids, fee, auction, notice_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response RemoveAuctionStatus(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contract c, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.RemoveAuctionStatus(c, ra);
        }
        
        public void AssignOverlocks(System.Guid[] contract_ids, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumOverlockStatus overlock_status, Velsatro.Web.Security.RegistrationAuthorization ra) {
            base.Channel.AssignOverlocks(contract_ids, overlock_status, ra);
        }
        
        public System.Data.DataTable GetContractAssociationsFor(Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetContractAssociationsFor(ra);
        }
        
        public decimal GetContractBalance(System.Guid contract_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetContractBalance(contract_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_BillingPlan UpdateCrossBillingPlan(System.Guid[] locations, System.Guid xid, Velsatro.StorageCommander.ConfigurationManager.ESTServices._BillingPlan[] plans, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateCrossBillingPlan(locations, xid, plans, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_CrossRef UpdateCrossProduct(System.Guid xid, System.Guid locationid, Velsatro.StorageCommander.ConfigurationManager.ESTServices._Products[] products, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateCrossProduct(xid, locationid, products, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_CrossRef UpdateCrossSource(System.Guid xid, Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[] sources, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumMarketType type, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateCrossSource(xid, sources, type, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_CrossRef UpdateCrossEmployee(System.Guid empid, Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[] locations, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateCrossEmployee(empid, locations, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Entity[] GetEntities(System.Guid entityid, bool active, bool inactive, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumEntityTypes type, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetEntities(entityid, active, inactive, type, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Entity[] GetPrimaryEntities(System.Guid[] location_ids, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetPrimaryEntities(location_ids, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Entity UpdateEntity(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Entity ent, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateEntity(ent, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Entity RemoveEntity(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Entity ent, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.RemoveEntity(ent, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_EOD EOD_0_Prep(System.Guid[] locations, System.DateTime current_to, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.EOD_0_Prep(locations, current_to, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_EOD EOD_1_RateChanges(System.Guid[] locations, System.DateTime current_to, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.EOD_1_RateChanges(locations, current_to, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_EOD EOD_2_Reports(System.Guid[] locations, System.DateTime current_to, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.EOD_2_Reports(locations, current_to, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_EOD EOD_3_ChargeRent(System.Guid[] locations, System.DateTime current_to, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.EOD_3_ChargeRent(locations, current_to, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_EOD EOD_4_RecurringLateNotices(System.Guid[] locations, System.DateTime current_to, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.EOD_4_RecurringLateNotices(locations, current_to, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_EOD EOD_5_LateNotices(System.Guid[] locations, System.DateTime current_to, string next_unit, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.EOD_5_LateNotices(locations, current_to, next_unit, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_EOD EOD_6_Statements(System.Guid[] locations, System.DateTime current_to, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.EOD_6_Statements(locations, current_to, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_EOD EOD_8_PTDAffective(System.Guid[] locations, System.DateTime current_to, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.EOD_8_PTDAffective(locations, current_to, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_EOD EOD_9_Finish(System.Guid[] locations, System.DateTime current_to, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.EOD_9_Finish(locations, current_to, ra);
        }
        
        public void EndOfDay(System.Guid[] locations, System.DateTime current_to, Velsatro.Web.Security.RegistrationAuthorization ra) {
            base.Channel.EndOfDay(locations, current_to, ra);
        }
        
        public void CancelEndOfDay(System.Guid[] locations, Velsatro.Web.Security.RegistrationAuthorization ra) {
            base.Channel.CancelEndOfDay(locations, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_EndOfDay GetEODStatus(System.Guid location, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetEODStatus(location, ra);
        }
        
        public void AutoTexts(Velsatro.Web.Security.RegistrationAuthorization ra) {
            base.Channel.AutoTexts(ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response UpdateFingerprint(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Fingerprint fp, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateFingerprint(fp, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response DeleteFingerprint(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Fingerprint fp, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.DeleteFingerprint(fp, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Fingerprint[] GetFingerprintsFor(System.Guid entityid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetFingerprintsFor(entityid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contract GetContractFromFingerprint(byte[] fp, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetContractFromFingerprint(fp, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Employee GetEmployeeFromFingerprint(byte[] fp, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetEmployeeFromFingerprint(fp, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Employee GetEmployeeFromLogin(Velsatro.Web.Security.RegistrationAuthorization ra, Velsatro.StorageCommander.ConfigurationManager.ESTServices._Employee e) {
            return base.Channel.GetEmployeeFromLogin(ra, e);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response InsertFollowUp(System.Guid loc_or_tran_id, string desc, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumFollowUpTypes type, string notes, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.InsertFollowUp(loc_or_tran_id, desc, type, notes, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response DoesGateCodeExist(System.Guid location_id, System.Guid entity_id, string access_code, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.DoesGateCodeExist(location_id, entity_id, access_code, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_GateInfo GetGateAccessInfo(System.Guid[] location_ids, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetGateAccessInfo(location_ids, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._GateInfo GetGateInfoFor(System.Guid contract_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetGateInfoFor(contract_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._GateInfo[] GetGateInfoFor_Multi(System.Guid[] contract_ids, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetGateInfoFor_Multi(contract_ids, ra);
        }
        
        public bool SubmitNewPolicy(System.Guid facility_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.SubmitNewPolicy(facility_id, ra);
        }
        
        public bool SubmitInsuranceTransaction(Velsatro.StorageCommander.ConfigurationManager.ESTServices.InsuranceInfo info, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.SubmitInsuranceTransaction(info, ra);
        }
        
        public bool UpdatePolicyInfo(System.Guid locationid, string policy, int site, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdatePolicyInfo(locationid, policy, site, ra);
        }
        
        public System.Data.DataTable GetInsuranceSummary(System.Guid location_id, System.DateTime from, System.DateTime to, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetInsuranceSummary(location_id, from, to, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response DeleteInventoryItem(System.Guid inventory_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.DeleteInventoryItem(inventory_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._InventoryItem GetInventoryItem(System.Guid inventory_id, bool incl_img, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetInventoryItem(inventory_id, incl_img, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._InventoryItem[] GetInventoryItemsFor(System.Guid contract_id, bool incl_img, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetInventoryItemsFor(contract_id, incl_img, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Inventory UpdateInventoryItem(Velsatro.StorageCommander.ConfigurationManager.ESTServices._InventoryItem item, bool upd_img, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateInventoryItem(item, upd_img, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Inventory UpdateInventoryItemsFor(System.Guid contract_id, Velsatro.StorageCommander.ConfigurationManager.ESTServices._InventoryItem[] items, bool upd_img, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateInventoryItemsFor(contract_id, items, upd_img, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._LateGroup[] GetLateGroups(System.Guid groupid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetLateGroups(groupid, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_LateGroup UpdateLateGroup(Velsatro.StorageCommander.ConfigurationManager.ESTServices._LateGroup group, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateLateGroup(group, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_LateGroup RemoveLateGroup(Velsatro.StorageCommander.ConfigurationManager.ESTServices._LateGroup group, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.RemoveLateGroup(group, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._LateStep[] GetLateSteps(System.Guid groupid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetLateSteps(groupid, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_LateStep UpdateLateStep(Velsatro.StorageCommander.ConfigurationManager.ESTServices._LateStep step, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateLateStep(step, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_LateStep RemoveLateStep(Velsatro.StorageCommander.ConfigurationManager.ESTServices._LateStep step, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.RemoveLateStep(step, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Location[] GetLocations(System.Guid[] locationid, bool active, bool inactive, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumLocationTypes type, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetLocations(locationid, active, inactive, type, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Location UpdateLocation(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Location loc, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.UpdateLocation(loc, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Location RemoveLocation(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Location loc, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.RemoveLocation(loc, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response StockInventory(Velsatro.StorageCommander.ConfigurationManager.ESTServices._QOHListItem[] qty, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.StockInventory(qty, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response InternalizeInventory(Velsatro.StorageCommander.ConfigurationManager.ESTServices._QOHListItem[] qty, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.InternalizeInventory(qty, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response LostAndFoundInventory(Velsatro.StorageCommander.ConfigurationManager.ESTServices._QOHListItem[] qty, bool found, string notes, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.LostAndFoundInventory(qty, found, notes, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._QOHListItem[] GetMerchandiseQuantities(System.Guid[] locationids, System.Guid productid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetMerchandiseQuantities(locationids, productid, ra);
        }
        
        public void ReportBugs(string desc, bool high_priority, Velsatro.Web.Security.RegistrationAuthorization ra) {
            base.Channel.ReportBugs(desc, high_priority, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response FollowUpCompleted(System.Guid followupid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.FollowUpCompleted(followupid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._MergeField[] GetMergeFields(Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetMergeFields(ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._MapLinks GetGoogleMap(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Entity[] entities, string company_name, Velsatro.StorageCommander.ConfigurationManager.ESTServices.MappingFunctionType fxn, bool singlepath, int radius, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetGoogleMap(entities, company_name, fxn, singlepath, radius, ra);
        }
        
        public string[] GetBuildings(System.Guid locationid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetBuildings(locationid, ra);
        }
        
        public string[] GetFloors(System.Guid locationid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetFloors(locationid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._TransactionParent[] GetTransactionsFor(System.Guid id, bool is_entity_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetTransactionsFor(id, is_entity_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._TransactionParent[] GetTransactionsForLocationByDates(System.Guid[] facilityid, System.DateTime from, System.DateTime to, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetTransactionsForLocationByDates(facilityid, from, to, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._TransactionParent[] GetTransactionsForLocationByDatesAndType(System.Guid[] facilityid, Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumTransactionTypes type, System.DateTime from, System.DateTime to, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetTransactionsForLocationByDatesAndType(facilityid, type, from, to, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._PaymentInfo[] GetPayInfoWithImagesFromParentTransaction(System.Guid parent_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetPayInfoWithImagesFromParentTransaction(parent_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Processor GetProcessor(System.Guid processor_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetProcessor(processor_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._ProjectedItems[] GetProjectedPastDue(System.Guid[] facilityid, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetProjectedPastDue(facilityid, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._ProjectedItems[] GetProjectedRentCharges(System.Guid[] facilityid, System.DateTime from, System.DateTime to, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetProjectedRentCharges(facilityid, from, to, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._ProjectedItems[] GetProjectedStatements(System.Guid[] facilityid, System.DateTime from, System.DateTime to, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetProjectedStatements(facilityid, from, to, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Location[] GetLocationByRadius(string zip_code, int radius_miles, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetLocationByRadius(zip_code, radius_miles, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._MapPointData[] GetMapPointData(System.Guid[] location_ids, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.GetMapPointData(location_ids, active, inactive, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Search SearchByCheckInfo(System.Guid[] locationids, string chk_nbr, string act_nbr, string rt_nbr, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.SearchByCheckInfo(locationids, chk_nbr, act_nbr, rt_nbr, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Search SearchByCheckInfoExt(System.Guid[] locationids, string chk_nbr, string act_nbr, string rt_nbr, int ord_id, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.SearchByCheckInfoExt(locationids, chk_nbr, act_nbr, rt_nbr, ord_id, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Search SearchOnVehicleInfo(System.Guid[] locationids, string search_for, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.SearchOnVehicleInfo(locationids, search_for, ra);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Search SearchOnContractInfo(System.Guid[] locationids, string search_for, Velsatro.Web.Security.RegistrationAuthorization ra) {
            return base.Channel.SearchOnContractInfo(locationids, search_for, ra);
        }
    }
}
