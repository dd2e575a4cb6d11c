using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using Velsatro.Web.Security;

namespace Velsatro.StorageCommander.ConfigurationManager.ESTServices
{
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace="http://Velsatro.Cloud.Services", ConfigurationName="ESTServices.IESTServices")]
    public interface IESTServices
    {

        [OperationContract(Action="http://tempuri.org/IAddress/GetAddresses", ReplyAction="http://tempuri.org/IAddress/GetAddressesResponse")]
        GetAddressesResponse GetAddresses(GetAddressesRequest request);

        [OperationContract(Action="http://tempuri.org/IAddress/UpdateAddress", ReplyAction="http://tempuri.org/IAddress/UpdateAddressResponse")]
        UpdateAddressResponse UpdateAddress(UpdateAddressRequest request);

        [OperationContract(Action="http://tempuri.org/IAddress/RemoveAddress", ReplyAction="http://tempuri.org/IAddress/RemoveAddressResponse")]
        RemoveAddressResponse RemoveAddress(RemoveAddressRequest request);

        [OperationContract(Action="http://tempuri.org/IBillingPlan/GetBillingPlanList", ReplyAction="http://tempuri.org/IBillingPlan/GetBillingPlanListResponse")]
        GetBillingPlanListResponse GetBillingPlanList(GetBillingPlanListRequest request);

        [OperationContract(Action="http://tempuri.org/IBillingPlan/GetBillingPlans", ReplyAction="http://tempuri.org/IBillingPlan/GetBillingPlansResponse")]
        GetBillingPlansResponse GetBillingPlans(GetBillingPlansRequest request);

        [OperationContract(Action="http://tempuri.org/IBillingPlan/GetBillingPlansFor", ReplyAction="http://tempuri.org/IBillingPlan/GetBillingPlansForResponse")]
        GetBillingPlansForResponse GetBillingPlansFor(GetBillingPlansForRequest request);

        [OperationContract(Action="http://tempuri.org/IBillingPlan/UpdateBillPlan", ReplyAction="http://tempuri.org/IBillingPlan/UpdateBillPlanResponse")]
        UpdateBillPlanResponse UpdateBillPlan(UpdateBillPlanRequest request);

        [OperationContract(Action="http://tempuri.org/IBillingPlan/RemoveBillPlan", ReplyAction="http://tempuri.org/IBillingPlan/RemoveBillPlanResponse")]
        RemoveBillPlanResponse RemoveBillPlan(RemoveBillPlanRequest request);

        [OperationContract(Action="http://tempuri.org/IBinaryObject/GetCompanyImagesByType", ReplyAction="http://tempuri.org/IBinaryObject/GetCompanyImagesByTypeResponse")]
        GetCompanyImagesByTypeResponse GetCompanyImagesByType(GetCompanyImagesByTypeRequest request);

        [OperationContract(Action="http://tempuri.org/IBinaryObject/GetBinaryObject", ReplyAction="http://tempuri.org/IBinaryObject/GetBinaryObjectResponse")]
        GetBinaryObjectResponse GetBinaryObject(GetBinaryObjectRequest request);

        [OperationContract(Action="http://tempuri.org/IBinaryObject/GetBinaryObjectsFor", ReplyAction="http://tempuri.org/IBinaryObject/GetBinaryObjectsForResponse")]
        GetBinaryObjectsForResponse GetBinaryObjectsFor(GetBinaryObjectsForRequest request);

        [OperationContract(Action="http://tempuri.org/IBinaryObject/UpdateBinaryObjectsFor", ReplyAction="http://tempuri.org/IBinaryObject/UpdateBinaryObjectsForResponse")]
        UpdateBinaryObjectsForResponse UpdateBinaryObjectsFor(UpdateBinaryObjectsForRequest request);

        [OperationContract(Action="http://tempuri.org/IBinaryObject/UpdateBinaryObjectsForWithHistory", ReplyAction="http://tempuri.org/IBinaryObject/UpdateBinaryObjectsForWithHistoryResponse")]
        UpdateBinaryObjectsForWithHistoryResponse UpdateBinaryObjectsForWithHistory(UpdateBinaryObjectsForWithHistoryRequest request);

        [OperationContract(Action="http://tempuri.org/IBinaryObject/UpdateBinaryObject", ReplyAction="http://tempuri.org/IBinaryObject/UpdateBinaryObjectResponse")]
        UpdateBinaryObjectResponse UpdateBinaryObject(UpdateBinaryObjectRequest request);

        [OperationContract(Action="http://tempuri.org/IBinaryObject/UpdateBinaryObjectWithHistory", ReplyAction="http://tempuri.org/IBinaryObject/UpdateBinaryObjectWithHistoryResponse")]
        UpdateBinaryObjectWithHistoryResponse UpdateBinaryObjectWithHistory(UpdateBinaryObjectWithHistoryRequest request);

        [OperationContract(Action="http://tempuri.org/IBinaryObject/DeleteBinaryObject", ReplyAction="http://tempuri.org/IBinaryObject/DeleteBinaryObjectResponse")]
        DeleteBinaryObjectResponse DeleteBinaryObject(DeleteBinaryObjectRequest request);

        [OperationContract(Action="http://tempuri.org/IBinaryObject/ConvertUploadedBlobFiles", ReplyAction="http://tempuri.org/IBinaryObject/ConvertUploadedBlobFilesResponse")]
        ConvertUploadedBlobFilesResponse ConvertUploadedBlobFiles(ConvertUploadedBlobFilesRequest request);

        [OperationContract(Action="http://tempuri.org/ICalendarEvent/GetCalendarEventList", ReplyAction="http://tempuri.org/ICalendarEvent/GetCalendarEventListResponse")]
        GetCalendarEventListResponse GetCalendarEventList(GetCalendarEventListRequest request);

        [OperationContract(Action="http://tempuri.org/ICalendarEvent/GetCalendarEvents", ReplyAction="http://tempuri.org/ICalendarEvent/GetCalendarEventsResponse")]
        GetCalendarEventsResponse GetCalendarEvents(GetCalendarEventsRequest request);

        [OperationContract(Action="http://tempuri.org/ICalendarEvent/UpdateCalendarEvent", ReplyAction="http://tempuri.org/ICalendarEvent/UpdateCalendarEventResponse")]
        UpdateCalendarEventResponse UpdateCalendarEvent(UpdateCalendarEventRequest request);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IApiSpecificServices/GetBillingPlan", ReplyAction="http://Velsatro.Cloud.Services/IApiSpecificServices/GetBillingPlanResponse")]
        _BillingPlan GetBillingPlan(System.Guid billing_plan_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IApiSpecificServices/GetContractsForEntity", ReplyAction="http://Velsatro.Cloud.Services/IApiSpecificServices/GetContractsForEntityResponse")]
        _Contract[] GetContractsForEntity(System.Guid entity_id, long entity_nbr, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IApiSpecificServices/GetEntityIdFromEntityNumber", ReplyAction="http://Velsatro.Cloud.Services/IApiSpecificServices/GetEntityIdFromEntityNumberResponse")]
        System.Guid GetEntityIdFromEntityNumber(long entity_nbr, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IApiSpecificServices/GetAutoAppliedDiscountsApi", ReplyAction="http://Velsatro.Cloud.Services/IApiSpecificServices/GetAutoAppliedDiscountsApiResponse")]
        _DiscountListItem[] GetAutoAppliedDiscountsApi(Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IApiSpecificServices/GetRecentPaymentHistoryFor", ReplyAction="http://Velsatro.Cloud.Services/IApiSpecificServices/GetRecentPaymentHistoryForResponse")]
        _PaymentHistoryItem[] GetRecentPaymentHistoryFor(System.Guid contract_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IApiSpecificServices/GetProduct", ReplyAction="http://Velsatro.Cloud.Services/IApiSpecificServices/GetProductResponse")]
        _Products GetProduct(System.Guid product_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IApiSpecificServices/GetSizeApi", ReplyAction="http://Velsatro.Cloud.Services/IApiSpecificServices/GetSizeApiResponse")]
        _Size GetSizeApi(System.Guid size_id, bool use_managed_rate, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IApiSpecificServices/GetSizesApi", ReplyAction="http://Velsatro.Cloud.Services/IApiSpecificServices/GetSizesApiResponse")]
        _Size[] GetSizesApi(System.Guid location_id, bool use_managed_rate, bool available_only, Velsatro.Web.Security.RegistrationAuthorization ra);
        
        [OperationContract(Action="http://Velsatro.Cloud.Services/IApiSpecificServices/GetLastPayDatesAndAmounts", ReplyAction="http://Velsatro.Cloud.Services/IApiSpecificServices/GetLastPayDatesAndAmountsResponse")]
        System.Data.DataTable GetLastPayDatesAndAmounts(Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IApiSpecificServices/GetContractsLightweight", ReplyAction="http://Velsatro.Cloud.Services/IApiSpecificServices/GetContractsLightweightResponse")]
        _Contract[] GetContractsLightweight(Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IApiSpecificServices/GetContractsLightweightWithResv", ReplyAction="http://Velsatro.Cloud.Services/IApiSpecificServices/GetContractsLightweightWithResvResponse")]
        _Contract[] GetContractsLightweightWithResv(bool incl_reserved, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://tempuri.org/IVeritec/GetUnitInfo_Veritec", ReplyAction="http://tempuri.org/IVeritec/GetUnitInfo_VeritecResponse")]
        GetUnitInfo_VeritecResponse GetUnitInfo_Veritec(GetUnitInfo_VeritecRequest request);

        [OperationContract(Action="http://tempuri.org/IVeritec/GetCustomers_Veritec", ReplyAction="http://tempuri.org/IVeritec/GetCustomers_VeritecResponse")]
        GetCustomers_VeritecResponse GetCustomers_Veritec(GetCustomers_VeritecRequest request);

        [OperationContract(Action="http://tempuri.org/IVeritec/GetLeases_Veritec", ReplyAction="http://tempuri.org/IVeritec/GetLeases_VeritecResponse")]
        GetLeases_VeritecResponse GetLeases_Veritec(GetLeases_VeritecRequest request);

        [OperationContract(Action="http://tempuri.org/IVeritec/GetInquiries_Veritec", ReplyAction="http://tempuri.org/IVeritec/GetInquiries_VeritecResponse")]
        GetInquiries_VeritecResponse GetInquiries_Veritec(GetInquiries_VeritecRequest request);

        [OperationContract(Action="http://tempuri.org/IVeritec/GetSpecials_Veritec", ReplyAction="http://tempuri.org/IVeritec/GetSpecials_VeritecResponse")]
        GetSpecials_VeritecResponse GetSpecials_Veritec(GetSpecials_VeritecRequest request);

        [OperationContract(Action="http://tempuri.org/IVeritec/GetSpecialsSold_Veritec", ReplyAction="http://tempuri.org/IVeritec/GetSpecialsSold_VeritecResponse")]
        GetSpecialsSold_VeritecResponse GetSpecialsSold_Veritec(GetSpecialsSold_VeritecRequest request);

        [OperationContract(Action="http://tempuri.org/IVeritec/GetStores_Veritec", ReplyAction="http://tempuri.org/IVeritec/GetStores_VeritecResponse")]
        GetStores_VeritecResponse GetStores_Veritec(GetStores_VeritecRequest request);

        [OperationContract(Action="http://tempuri.org/IVeritec/GetTransactions_Veritec", ReplyAction="http://tempuri.org/IVeritec/GetTransactions_VeritecResponse")]
        GetTransactions_VeritecResponse GetTransactions_Veritec(GetTransactions_VeritecRequest request);

        [OperationContract(Action="http://tempuri.org/IVeritec/UpdateStreetRate_Veritec", ReplyAction="http://tempuri.org/IVeritec/UpdateStreetRate_VeritecResponse")]
        UpdateStreetRate_VeritecResponse UpdateStreetRate_Veritec(UpdateStreetRate_VeritecRequest request);

        [OperationContract(Action="http://tempuri.org/IVeritec/UpdatePushRate_Veritec", ReplyAction="http://tempuri.org/IVeritec/UpdatePushRate_VeritecResponse")]
        UpdatePushRate_VeritecResponse UpdatePushRate_Veritec(UpdatePushRate_VeritecRequest request);

        [OperationContract(Action="http://tempuri.org/IVeritec/UpdateFutureLeaseRateChange_Veritec", ReplyAction="http://tempuri.org/IVeritec/UpdateFutureLeaseRateChange_VeritecResponse")]
        UpdateFutureLeaseRateChange_VeritecResponse UpdateFutureLeaseRateChange_Veritec(UpdateFutureLeaseRateChange_VeritecRequest request);

        [OperationContract(Action="http://tempuri.org/IVeritec/GetPushPricingFor", ReplyAction="http://tempuri.org/IVeritec/GetPushPricingForResponse")]
        GetPushPricingForResponse GetPushPricingFor(GetPushPricingForRequest request);

        [OperationContract(Action="http://tempuri.org/ITags/GetTags", ReplyAction="http://tempuri.org/ITags/GetTagsResponse")]
        GetTagsResponse GetTags(GetTagsRequest request);

        [OperationContract(Action="http://tempuri.org/ITags/GetTagsFor", ReplyAction="http://tempuri.org/ITags/GetTagsForResponse")]
        GetTagsForResponse GetTagsFor(GetTagsForRequest request);

        [OperationContract(Action="http://tempuri.org/ITags/AddTags", ReplyAction="http://tempuri.org/ITags/AddTagsResponse")]
        AddTagsResponse AddTags(AddTagsRequest request);

        [OperationContract(Action="http://tempuri.org/ITags/UpdateTag", ReplyAction="http://tempuri.org/ITags/UpdateTagResponse")]
        UpdateTagResponse UpdateTag(UpdateTagRequest request);

        [OperationContract(Action="http://tempuri.org/ITags/DeleteTags", ReplyAction="http://tempuri.org/ITags/DeleteTagsResponse")]
        DeleteTagsResponse DeleteTags(DeleteTagsRequest request);

        [OperationContract(Action="http://tempuri.org/ITags/AssociateTags", ReplyAction="http://tempuri.org/ITags/AssociateTagsResponse")]
        AssociateTagsResponse AssociateTags(AssociateTagsRequest request);

        [OperationContract(Action="http://tempuri.org/ITags/DisassociateTags", ReplyAction="http://tempuri.org/ITags/DisassociateTagsResponse")]
        DisassociateTagsResponse DisassociateTags(DisassociateTagsRequest request);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetWorkOrder", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetWorkOrderResponse")]
        _WorkOrder GetWorkOrder(System.Guid workorder_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetWorkOrders", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetWorkOrdersResponse")]
        _WorkOrder[] GetWorkOrders(System.Guid location_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetWorkOrders_ByStatus", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetWorkOrders_ByStatusResponse")]
        _WorkOrder[] GetWorkOrders_ByStatus(System.Guid location_id, EnumOrderStatus status, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetWorkOrders_ByDate", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetWorkOrders_ByDateResponse")]
        _WorkOrder[] GetWorkOrders_ByDate(System.Guid location_id, System.DateTime from, System.DateTime to, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateWorkOrder", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateWorkOrderResponse")]
        Response_WorkOrder UpdateWorkOrder(_WorkOrder wo, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateWorkOrderItem", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateWorkOrderItemResponse")]
        Response_WorkOrderItem UpdateWorkOrderItem(_WorkOrderItem woi, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetNextWorkOrderNumber", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetNextWorkOrderNumberResponse")]
        int GetNextWorkOrderNumber(System.Guid location_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetWarrantyTypes", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetWarrantyTypesResponse")]
        string[] GetWarrantyTypes(Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateWarrantyTypes", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateWarrantyTypesResponse")]
        Response UpdateWarrantyTypes(string[] warranty_types, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ValidateBillingPlanChange", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ValidateBillingPlanChangeResponse")]
        Response ValidateBillingPlanChange(System.Guid contract_id, System.Guid to_plan_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ValidateGateCodeAssociation", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ValidateGateCodeAssociationResponse")]
        Response ValidateGateCodeAssociation(System.Guid location_id, string unit_name, string gate_code, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GenerateNotices", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GenerateNoticesResponse")]
        _QueueItem[] GenerateNotices(System.Guid[] contracts, System.Guid notice_id, System.Guid parent_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GenerateNoticesWithHistory", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GenerateNoticesWithHistoryResponse")]
        _QueueItem[] GenerateNoticesWithHistory(System.Guid[] contracts, System.Guid notice_id, System.Guid parent_id, bool save_to_history, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetNotices", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetNoticesResponse")]
        _Notice[] GetNotices(Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetNoticesList", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetNoticesListResponse")]
        _NoticeDescriptionListItem[] GetNoticesList(Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateNotices", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateNoticesResponse")]
        Response_Notice UpdateNotices(_Notice[] notices, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateNotice", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateNoticeResponse")]
        Response_Notice UpdateNotice(_Notice notice, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetNotice", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetNoticeResponse")]
        _Notice GetNotice(System.Guid noticeid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/RemoveNotice", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/RemoveNoticeResponse")]
        Response_Notice RemoveNotice(System.Guid noticeid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetPendingNotice", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetPendingNoticeResponse")]
        _QueueItem GetPendingNotice(System.Guid queueid, EnumPopulatedDocumentFormat format, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetPendingNotices", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetPendingNoticesResponse")]
        _QueueListItem[] GetPendingNotices(System.Guid[] locationid, bool AllFromLast30, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdatePendingNotices", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdatePendingNoticesResponse")]
        Response UpdatePendingNotices(_QueueListItem[] items, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdatePendingNotice", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdatePendingNoticeResponse")]
        Response UpdatePendingNotice(_QueueItem item, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(IsOneWay=true, Action="http://Velsatro.Cloud.Services/IESTServices/MoveQueueToCloud")]
        void MoveQueueToCloud(System.Guid file_name, byte[] content, Velsatro.Web.Security.RegistrationAuthorization ra);
        
        [OperationContract(IsOneWay=true, Action="http://Velsatro.Cloud.Services/IESTServices/RemoveQueueFromCloud")]
        void RemoveQueueFromCloud(System.Guid file_name, bool remove_from_db, Velsatro.Web.Security.RegistrationAuthorization ra);
        
        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetAllPendingNoticeIds", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetAllPendingNoticeIdsResponse")]
        System.Collections.Generic.Dictionary<System.Guid, EnumPopulatedDocumentFormat> GetAllPendingNoticeIds(System.Guid[] location_ids, Velsatro.Web.Security.RegistrationAuthorization ra);
        
        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetPhoneNumbers", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetPhoneNumbersResponse")]
        _PhoneNumber[] GetPhoneNumbers(System.Guid entityid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdatePhoneNumber", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdatePhoneNumberResponse")]
        Response_Phone UpdatePhoneNumber(_PhoneNumber phn, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/RemovePhoneNumber", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/RemovePhoneNumberResponse")]
        Response_Phone RemovePhoneNumber(_PhoneNumber phn, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/SetCellPhonesToTextable", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/SetCellPhonesToTextableResponse")]
        Response_Phone SetCellPhonesToTextable(System.Guid location_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ProcessReservation", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ProcessReservationResponse")]
        Response_Reservation ProcessReservation(_CartContainer reservation, EnumMoveInType type, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ProcessCancelReservation", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ProcessCancelReservationResponse")]
        Response ProcessCancelReservation(_CartContainer reservation, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ProcessMoveIn", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ProcessMoveInResponse")]
        Response_MoveIn ProcessMoveIn(_CartContainer movein, EnumMoveInType type, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ProcessMultiUnitMoveIns", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ProcessMultiUnitMoveInsResponse")]
        Response_MoveIn[] ProcessMultiUnitMoveIns(_MultiUnitPaymentContainer movein, EnumMoveInType type, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ProcessReturnedCheck", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ProcessReturnedCheckResponse")]
        Response_NSF ProcessReturnedCheck(System.Guid tranid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ProcessReverseTransaction", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ProcessReverseTransactionResponse")]
        Response ProcessReverseTransaction(System.Guid tranid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ProcessMoveOut", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ProcessMoveOutResponse")]
        Response_MoveOut ProcessMoveOut(_CartContainer moveout, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ProcessTransfer", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ProcessTransferResponse")]
        Response_Transfer ProcessTransfer(_CartContainer tsfrOut, _CartContainer tsfrIn, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ProcessPayment", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ProcessPaymentResponse")]
        Response_Payment ProcessPayment(_CartContainer payment, bool auto_processed, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ProcessMultiUnitPayment", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ProcessMultiUnitPaymentResponse")]
        Response_Payment ProcessMultiUnitPayment(_MultiUnitPaymentContainer payment, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ProcessChargeMisc", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ProcessChargeMiscResponse")]
        Response_Payment ProcessChargeMisc(_CartContainer charge, EnumTransactionTypes tran_type, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetPaymentTransaction", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetPaymentTransactionResponse")]
        Response_PayTran GetPaymentTransaction(System.Guid contractid, EnumTransactionTypes paytype, Velsatro.Web.Security.RegistrationAuthorization ra);
    
        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetLastCardsUsed", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetLastCardsUsedResponse")]
        _TokenizedCreditCard[] GetLastCardsUsed(System.Guid contractid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdatePaymentStatusDeclined", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdatePaymentStatusDeclinedResponse")]
        Response_Declined UpdatePaymentStatusDeclined(System.Guid tranid, _CartContainer cart, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdatePaymentStatus", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdatePaymentStatusResponse")]
        Response UpdatePaymentStatus(System.Guid tranid, string status, string avs, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateTransactionOrderId", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateTransactionOrderIdResponse")]
        Response UpdateTransactionOrderId(System.Guid tranid, int orderId, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateProcessorTransactionId", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateProcessorTransactionIdResponse")]
        Response UpdateProcessorTransactionId(System.Guid tranid, string procTID, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ProcessRefund", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ProcessRefundResponse")]
        Response ProcessRefund(System.Guid tranid, string status, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/PreProcessAdjustment", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/PreProcessAdjustmentResponse")]
        Response_Adjustment PreProcessAdjustment(System.Guid contractid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetAdjustables", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetAdjustablesResponse")]
        Response_Adjustable[] GetAdjustables(System.Guid contract_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ProcessAdjustables", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ProcessAdjustablesResponse")]
        Response_Adjustment ProcessAdjustables(Response_Adjustable[] adjs, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/PrePayOnDayChange", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/PrePayOnDayChangeResponse")]
        Response_PayOnDay PrePayOnDayChange(System.Guid contract_id, int new_day, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/PayOnDayChange", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/PayOnDayChangeResponse")]
        Response_PayOnDay PayOnDayChange(_Contract contract, Response_PayOnDay changes, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ProcessAdjustment", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ProcessAdjustmentResponse")]
        Response_Adjustment ProcessAdjustment(Response_Adjustment[] adj, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ProcessMerchandiseOnlySale", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ProcessMerchandiseOnlySaleResponse")]
        Response_Process ProcessMerchandiseOnlySale(_CartContainer merch, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ProcessMerchandiseReturn", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ProcessMerchandiseReturnResponse")]
        Response_Process ProcessMerchandiseReturn(_CartContainer merch, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(IsOneWay=true, Action="http://Velsatro.Cloud.Services/IESTServices/ProcessPaymentAftermath")]
        void ProcessPaymentAftermath(System.Guid contract_id, Velsatro.Web.Security.RegistrationAuthorization ra);
        
        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ProcessChargeback", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ProcessChargebackResponse")]
        Response_Chargeback ProcessChargeback(System.Guid tranid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetTransactionReference", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetTransactionReferenceResponse")]
        string GetTransactionReference(System.Guid transaction_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetTransactionByReference", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetTransactionByReferenceResponse")]
        _TransactionParent GetTransactionByReference(string reference_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetProducts", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetProductsResponse")]
        _Products[] GetProducts(System.Guid productid, EnumProductTypes type, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetProductsFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetProductsForResponse")]
        _Products[] GetProductsFor(System.Guid locationid, System.Guid xid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetProductsForByType", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetProductsForByTypeResponse")]
        _Products[] GetProductsForByType(System.Guid locationid, System.Guid xid, EnumProductTypes type, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetMerchandiseDiscountsFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetMerchandiseDiscountsForResponse")]
        _Products[] GetMerchandiseDiscountsFor(System.Guid[] locationid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateProduct", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateProductResponse")]
        Response_Product UpdateProduct(_Products prod, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateProductFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateProductForResponse")]
        Response_CrossRef UpdateProductFor(System.Guid locationid, System.Guid xid, _Products[] prods, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateProductForByType", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateProductForByTypeResponse")]
        Response_Product UpdateProductForByType(System.Guid xid, System.Guid locationid, _Products[] prods, EnumProductTypes type, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/RemoveProduct", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/RemoveProductResponse")]
        Response_Product RemoveProduct(_Products prod, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ApplyRateChanges", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ApplyRateChangesResponse")]
        Response ApplyRateChanges(_RateChangeApplyItem[] contracts, _Products ratechng, System.DateTime starting, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/DeleteRateChange", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/DeleteRateChangeResponse")]
        Response DeleteRateChange(_AssociatedIdentifiersItem rc_item, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/DeleteRateChanges", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/DeleteRateChangesResponse")]
        Response DeleteRateChanges(_AssociatedIdentifiersItem[] rc_items, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GenerateRateChangeNotices", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GenerateRateChangeNoticesResponse")]
        System.Guid[] GenerateRateChangeNotices(System.Guid[] location_ids, System.DateTime as_of, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetActiveRateChangeList", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetActiveRateChangeListResponse")]
        _RateChangeItem[] GetActiveRateChangeList(System.Guid[] location_ids, System.DateTime as_of, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetRateChangeList", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetRateChangeListResponse")]
        _RateChangeApplyItem[] GetRateChangeList(_RateChangeFilter filter, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/DeleteReports", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/DeleteReportsResponse")]
        Response_Reports DeleteReports(System.Guid[] report_ids, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetReportList", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetReportListResponse")]
        _ReportDescriptionListItem[] GetReportList(Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetReportTemplate", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetReportTemplateResponse")]
        _Report GetReportTemplate(System.Guid reportid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateReport", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateReportResponse")]
        Response_Reports UpdateReport(_Report rpt, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateReportGroup", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateReportGroupResponse")]
        Response_Reports UpdateReportGroup(_ReportGroup grp, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetReportGroups", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetReportGroupsResponse")]
        _ReportGroup[] GetReportGroups(System.Guid[] locationid, System.Guid reportgroupid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetReportData", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetReportDataResponse")]
        _ReportData GetReportData(_ReportDataRequest req, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetReportDataWithCustom", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetReportDataWithCustomResponse")]
        _ReportData GetReportDataWithCustom(_ReportDataRequest req, System.Guid[] rpt_ids, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/AssignReportGroupTo", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/AssignReportGroupToResponse")]
        Response_Reports AssignReportGroupTo(System.Guid[] locationids, System.Guid[] rptgrpid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/RemoveReportGroupFrom", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/RemoveReportGroupFromResponse")]
        Response_Reports RemoveReportGroupFrom(System.Guid[] locationids, System.Guid rptgrpid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetEmployees", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetEmployeesResponse")]
        _Employee[] GetEmployees(System.Guid employeeid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateEmployee", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateEmployeeResponse")]
        Response_Employee UpdateEmployee(_Employee employee, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateEmployeesFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateEmployeesForResponse")]
        Response_Employee UpdateEmployeesFor(System.Guid location, _Employee[] employees, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/DeleteEmployees", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/DeleteEmployeesResponse")]
        Response_Employee DeleteEmployees(_Employee employee, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetFeatures", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetFeaturesResponse")]
        _Feature[] GetFeatures(System.Guid featureid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateFeature", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateFeatureResponse")]
        Response UpdateFeature(_Feature feature, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetFeaturesFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetFeaturesForResponse")]
        _Feature[] GetFeaturesFor(System.Guid groupid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateFeaturesFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateFeaturesForResponse")]
        Response_CrossRef UpdateFeaturesFor(System.Guid groupid, _Feature[] features, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetGroups", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetGroupsResponse")]
        _Group[] GetGroups(System.Guid groupid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateGroup", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateGroupResponse")]
        Response UpdateGroup(_Group group, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/DeleteGroup", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/DeleteGroupResponse")]
        Response DeleteGroup(System.Guid group_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetSizes", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetSizesResponse")]
        _Size[] GetSizes(System.Guid[] facilityid, System.Guid sizeid, bool rate_managed_price, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateSize", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateSizeResponse")]
        Response_Size UpdateSize(_Size size, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateSizes", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateSizesResponse")]
        Response_Size UpdateSizes(_Size[] sizes, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/RemoveSize", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/RemoveSizeResponse")]
        Response_Size RemoveSize(_Size size, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetTaxes", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetTaxesResponse")]
        _Tax[] GetTaxes(System.Guid taxid, System.Guid location_id, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateTax", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateTaxResponse")]
        Response_Tax UpdateTax(_Tax tax, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/RemoveTax", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/RemoveTaxResponse")]
        Response_Tax RemoveTax(_Tax tax, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetCrossReferencesTax", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetCrossReferencesTaxResponse")]
        _DescriptionListItemEx GetCrossReferencesTax(System.Guid locationid, System.Guid itemid, string desc, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateCrossReferencesTax", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateCrossReferencesTaxResponse")]
        Response_CrossRef UpdateCrossReferencesTax(_DescriptionListItemEx associations, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateCrossTax", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateCrossTaxResponse")]
        Response_Tax UpdateCrossTax(System.Guid location_id, System.Guid xid, _Tax[] taxes, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetPendingTextMessage", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetPendingTextMessageResponse")]
        _TextMessage GetPendingTextMessage(System.Guid pending_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetPendingTextMessages", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetPendingTextMessagesResponse")]
        _TextMessage[] GetPendingTextMessages(System.Guid[] location_ids, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdatePendingTextMessage", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdatePendingTextMessageResponse")]
        Response UpdatePendingTextMessage(_TextMessage msg, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetUnitFeaturesFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetUnitFeaturesForResponse")]
        _UnitFeature[] GetUnitFeaturesFor(System.Guid xid, bool include_image, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetUnitFeaturesInUseAt", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetUnitFeaturesInUseAtResponse")]
        _UnitFeature[] GetUnitFeaturesInUseAt(System.Guid[] locationids, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateUnitFeaturesFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateUnitFeaturesForResponse")]
        Response_CrossRef UpdateUnitFeaturesFor(System.Guid[] xids, _UnitFeature[] features, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateUnitFeature", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateUnitFeatureResponse")]
        Response UpdateUnitFeature(_UnitFeature feature, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/DeleteUnitFeatures", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/DeleteUnitFeaturesResponse")]
        Response DeleteUnitFeatures(System.Guid featureid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetUnit", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetUnitResponse")]
        _Space GetUnit(System.Guid unitid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetUnits", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetUnitsResponse")]
        _Space[] GetUnits(System.Guid[] facilityid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetUnitsByType", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetUnitsByTypeResponse")]
        _Space[] GetUnitsByType(System.Guid[] facilityid, string unittype, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetUnitsByStatus", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetUnitsByStatusResponse")]
        _Space[] GetUnitsByStatus(System.Guid[] facilityid, EnumUnitStatus unitstatus, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateUnit", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateUnitResponse")]
        Response_Space UpdateUnit(_Space unit, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateUnits", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateUnitsResponse")]
        Response_Space UpdateUnits(_Space[] units, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/RemoveUnit", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/RemoveUnitResponse")]
        Response_Space RemoveUnit(_Space unit, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/SetUnitStatus", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/SetUnitStatusResponse")]
        Response SetUnitStatus(_Space unit, EnumUnitStatus status, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateUnitCondition", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateUnitConditionResponse")]
        Response UpdateUnitCondition(System.Guid unit_id, EnumUnitConditions new_condition, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/HoldAndReleaseUnits", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/HoldAndReleaseUnitsResponse")]
        void HoldAndReleaseUnits(System.Guid hold, System.Guid release, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateGateLocales", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateGateLocalesResponse")]
        Response UpdateGateLocales(System.Guid[] unit_ids, string gate_locale, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetUnitTypes", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetUnitTypesResponse")]
        _DescriptionListItem[] GetUnitTypes(bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetUnitTypesFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetUnitTypesForResponse")]
        _DescriptionListItem[] GetUnitTypesFor(System.Guid[] location_ids, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateUnitTypes", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateUnitTypesResponse")]
        Response UpdateUnitTypes(_DescriptionListItem[] srcs, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateUnitTypesFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateUnitTypesForResponse")]
        Response_CrossRef UpdateUnitTypesFor(System.Guid x_id, _DescriptionListItem[] srcs, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetBillingPlanForUnitTypeByLocation", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetBillingPlanForUnitTypeByLocationResponse")]
        _DescriptionListItem GetBillingPlanForUnitTypeByLocation(System.Guid location_id, System.Guid unit_type_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateBillingPlanForUnitTypeByLocation", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateBillingPlanForUnitTypeByLocationResponse")]
        Response UpdateBillingPlanForUnitTypeByLocation(System.Guid location_id, System.Guid unit_type_id, System.Guid billing_plan_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ConvInsertProductAssociationsFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ConvInsertProductAssociationsForResponse")]
        bool ConvInsertProductAssociationsFor(System.Guid locationid, System.Guid xid, _Products[] prods, EnumProductAssociation assn, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ConvRemoveFacility", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ConvRemoveFacilityResponse")]
        bool ConvRemoveFacility(System.Guid locationid, bool data_only, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetSizeStatistics", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetSizeStatisticsResponse")]
        _SizeStats GetSizeStatistics(System.Guid sizeid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetRateManagementScheduleFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetRateManagementScheduleForResponse")]
        _RateManagementItem[] GetRateManagementScheduleFor(System.Guid facilityid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateRateManagementScheduleFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateRateManagementScheduleForResponse")]
        Response UpdateRateManagementScheduleFor(System.Guid facilityid, _RateManagementItem[] schedule, Velsatro.Web.Security.RegistrationAuthorization ra);
        
        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetLeaseDocumentsPrep", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetLeaseDocumentsPrepResponse")]
        BlueMoonSettings GetLeaseDocumentsPrep(BlueMoonSettings settings, Velsatro.Web.Security.RegistrationAuthorization ra);
        
        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetLeasePreview", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetLeasePreviewResponse")]
        Response_Lease GetLeasePreview(_TransactionCart tcart, BlueMoonSettings bm_settings, Velsatro.Web.Security.RegistrationAuthorization reg_auth);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/DeleteWorkOrder", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/DeleteWorkOrderResponse")]
        Response_WorkOrder DeleteWorkOrder(System.Guid workorder_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/DeleteWorkOrderItem", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/DeleteWorkOrderItemResponse")]
        Response_WorkOrderItem DeleteWorkOrderItem(System.Guid workorderitem_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ServiceVersion", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ServiceVersionResponse")]
        System.Version ServiceVersion();
        
        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/HelloVelsatro", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/HelloVelsatroResponse")]
        string HelloVelsatro(string who, Velsatro.Web.Security.RegistrationAuthorization ra);
        
        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/HelloData", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/HelloDataResponse")]
        int HelloData(string tbl, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/PreAdjustmentRollup", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/PreAdjustmentRollupResponse")]
        Response_Adjust[] PreAdjustmentRollup(System.Guid contract_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ProcessAdjustments", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ProcessAdjustmentsResponse")]
        Response ProcessAdjustments(Response_Adjust[] adjustments, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/AssignInitialBalances", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/AssignInitialBalancesResponse")]
        Response AssignInitialBalances(System.Guid contract_id, InitialBalanceItem[] balances, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetPendingAutoPayItemsFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetPendingAutoPayItemsForResponse")]
        _AutoPayRequest[] GetPendingAutoPayItemsFor(System.Guid[] location_ids, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdatePendingAutoPayItem", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdatePendingAutoPayItemResponse")]
        Response UpdatePendingAutoPayItem(_AutoPayRequest[] requests, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetAutoPayInfoFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetAutoPayInfoForResponse")]
        _TokenizedCreditCard GetAutoPayInfoFor(System.Guid contractid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateAutoPayInfo", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateAutoPayInfoResponse")]
        Response_AutoPay UpdateAutoPayInfo(System.Guid contractid, _TokenizedCreditCard tokenized, EnumAutoPayTypes type, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateTokenizedInfo", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateTokenizedInfoResponse")]
        Response UpdateTokenizedInfo(System.Guid contract_id, _TokenizedCreditCard tcc, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/HasPendingAutoPayItems", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/HasPendingAutoPayItemsResponse")]
        bool HasPendingAutoPayItems(System.Guid[] locations, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/RemoveCreditCard", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/RemoveCreditCardResponse")]
        Response RemoveCreditCard(System.Guid cc_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/CanBackupTo", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/CanBackupToResponse")]
        bool CanBackupTo(string path);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/CreateBackup", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/CreateBackupResponse")]
        bool CreateBackup(string path, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/RestoreBackup", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/RestoreBackupResponse")]
        Response RestoreBackup(string path, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateGaugeInformation", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateGaugeInformationResponse")]
        _GaugeData UpdateGaugeInformation(_GaugeData gauges, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateQuickListInformation", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateQuickListInformationResponse")]
        _QuickListData UpdateQuickListInformation(_QuickListData qlist, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/CalculateCostOfCart", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/CalculateCostOfCartResponse")]
        _ShoppingCart CalculateCostOfCart(_ShoppingCart cart, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/CalculateCostOfTransactionCart", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/CalculateCostOfTransactionCartResponse")]
        _TransactionCart CalculateCostOfTransactionCart(_TransactionCart cart, Velsatro.Web.Security.RegistrationAuthorization ra);
        
        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/CalculateCostOfTransactionCart_JSON", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/CalculateCostOfTransactionCart_JSONResponse")]
        _TransactionCart CalculateCostOfTransactionCart_JSON(CalculateCostOfTransactionCartParameters parameters);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/CalculateCostsOfTransactionCarts", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/CalculateCostsOfTransactionCartsResponse")]
        _TransactionCart[] CalculateCostsOfTransactionCarts(_TransactionCart[] cart, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetAccounts", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetAccountsResponse")]
        _Account[] GetAccounts(int accountid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateAccounts", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateAccountsResponse")]
        Response_Accounts UpdateAccounts(_Account[] accounts, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetCommands", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetCommandsResponse")]
        _Command[] GetCommands(System.Guid locationid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/AddCommand", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/AddCommandResponse")]
        Response_Command AddCommand(_Command cmd, Velsatro.Web.Security.RegistrationAuthorization ra);
        
        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/AddCommands", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/AddCommandsResponse")]
        Response AddCommands(_Command[] cmds, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/CompleteCommands", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/CompleteCommandsResponse")]
        Response CompleteCommands(System.Guid[] commandids, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetComments", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetCommentsResponse")]
        _Comment[] GetComments(System.Guid contractid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetCommentsFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetCommentsForResponse")]
        _Comment[] GetCommentsFor(System.Guid contractid, bool active, bool inactive, bool incl_for_entity, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateComments", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateCommentsResponse")]
        Response_Comment UpdateComments(_Comment[] comments, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetCompetitorsFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetCompetitorsForResponse")]
        _Competition[] GetCompetitorsFor(System.Guid[] locationid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateCompetitor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateCompetitorResponse")]
        Response_Competition UpdateCompetitor(_Competition comp, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/RemoveCompetitor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/RemoveCompetitorResponse")]
        Response_Competition RemoveCompetitor(_Competition comp, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetContacts", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetContactsResponse")]
        _Contact[] GetContacts(System.Guid contactid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetContactsByLocation", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetContactsByLocationResponse")]
        _Contact[] GetContactsByLocation(System.Guid[] locationid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateContact", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateContactResponse")]
        Response_Contact UpdateContact(_Contact contact, bool upd_date, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetContactOutcomes", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetContactOutcomesResponse")]
        _ContactOutcome[] GetContactOutcomes(bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateContactOutcomes", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateContactOutcomesResponse")]
        Response UpdateContactOutcomes(_ContactOutcome[] outcomes, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetContractSourceListFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetContractSourceListForResponse")]
        _DescriptionListItem[] GetContractSourceListFor(System.Guid[] locationid, EnumMarketType type, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetContractSourceList", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetContractSourceListResponse")]
        _DescriptionListItem[] GetContractSourceList(EnumMarketType type, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateContractSources", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateContractSourcesResponse")]
        Response UpdateContractSources(_DescriptionListItem[] source_list, EnumMarketType type, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetContracts", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetContractsResponse")]
        _Contract[] GetContracts(System.Guid contractid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetContractsFromEntity", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetContractsFromEntityResponse")]
        _Contract[] GetContractsFromEntity(System.Guid entityid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetContractsByLocation", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetContractsByLocationResponse")]
        _Contract[] GetContractsByLocation(System.Guid[] locationid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);
        
        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetContractListItems", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetContractListItemsResponse")]
        _ContractListItem[] GetContractListItems(System.Guid[] contractids, Velsatro.Web.Security.RegistrationAuthorization ra);
        
        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetContractListItemsByLocation", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetContractListItemsByLocationResponse")]
        _ContractListItem[] GetContractListItemsByLocation(System.Guid[] locationid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetContractByLocationAndUnitName", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetContractByLocationAndUnitNameResponse")]
        _Contract GetContractByLocationAndUnitName(System.Guid locationid, string unitname, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateContract", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateContractResponse")]
        Response_Contract UpdateContract(_Contract contract, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateAuctionStatus", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateAuctionStatusResponse")]
        Response_Process UpdateAuctionStatus(System.Guid[] contract_ids, _Products fee, System.DateTime auction, System.Guid notice_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/RemoveAuctionStatus", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/RemoveAuctionStatusResponse")]
        Response RemoveAuctionStatus(_Contract c, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(IsOneWay=true, Action="http://Velsatro.Cloud.Services/IESTServices/AssignOverlocks")]
        void AssignOverlocks(System.Guid[] contract_ids, EnumOverlockStatus overlock_status, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetContractAssociationsFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetContractAssociationsForResponse")]
        System.Data.DataTable GetContractAssociationsFor(Velsatro.Web.Security.RegistrationAuthorization ra);
        
        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetContractBalance", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetContractBalanceResponse")]
        decimal GetContractBalance(System.Guid contract_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateCrossBillingPlan", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateCrossBillingPlanResponse")]
        Response_BillingPlan UpdateCrossBillingPlan(System.Guid[] locations, System.Guid xid, _BillingPlan[] plans, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateCrossProduct", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateCrossProductResponse")]
        Response_CrossRef UpdateCrossProduct(System.Guid xid, System.Guid locationid, _Products[] products, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateCrossSource", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateCrossSourceResponse")]
        Response_CrossRef UpdateCrossSource(System.Guid xid, _DescriptionListItem[] sources, EnumMarketType type, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateCrossEmployee", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateCrossEmployeeResponse")]
        Response_CrossRef UpdateCrossEmployee(System.Guid empid, _DescriptionListItem[] locations, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetEntities", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetEntitiesResponse")]
        _Entity[] GetEntities(System.Guid entityid, bool active, bool inactive, EnumEntityTypes type, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetPrimaryEntities", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetPrimaryEntitiesResponse")]
        _Entity[] GetPrimaryEntities(System.Guid[] location_ids, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateEntity", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateEntityResponse")]
        Response_Entity UpdateEntity(_Entity ent, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/RemoveEntity", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/RemoveEntityResponse")]
        Response_Entity RemoveEntity(_Entity ent, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/EOD_0_Prep", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/EOD_0_PrepResponse")]
        Response_EOD EOD_0_Prep(System.Guid[] locations, System.DateTime current_to, Velsatro.Web.Security.RegistrationAuthorization ra);
        
        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/EOD_1_RateChanges", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/EOD_1_RateChangesResponse")]
        Response_EOD EOD_1_RateChanges(System.Guid[] locations, System.DateTime current_to, Velsatro.Web.Security.RegistrationAuthorization ra);
        
        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/EOD_2_Reports", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/EOD_2_ReportsResponse")]
        Response_EOD EOD_2_Reports(System.Guid[] locations, System.DateTime current_to, Velsatro.Web.Security.RegistrationAuthorization ra);
        
        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/EOD_3_ChargeRent", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/EOD_3_ChargeRentResponse")]
        Response_EOD EOD_3_ChargeRent(System.Guid[] locations, System.DateTime current_to, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/EOD_4_RecurringLateNotices", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/EOD_4_RecurringLateNoticesResponse")]
        Response_EOD EOD_4_RecurringLateNotices(System.Guid[] locations, System.DateTime current_to, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/EOD_5_LateNotices", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/EOD_5_LateNoticesResponse")]
        Response_EOD EOD_5_LateNotices(System.Guid[] locations, System.DateTime current_to, string next_unit, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/EOD_6_Statements", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/EOD_6_StatementsResponse")]
        Response_EOD EOD_6_Statements(System.Guid[] locations, System.DateTime current_to, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/EOD_8_PTDAffective", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/EOD_8_PTDAffectiveResponse")]
        Response_EOD EOD_8_PTDAffective(System.Guid[] locations, System.DateTime current_to, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/EOD_9_Finish", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/EOD_9_FinishResponse")]
        Response_EOD EOD_9_Finish(System.Guid[] locations, System.DateTime current_to, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(IsOneWay=true, Action="http://Velsatro.Cloud.Services/IESTServices/EndOfDay")]
        void EndOfDay(System.Guid[] locations, System.DateTime current_to, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(IsOneWay=true, Action="http://Velsatro.Cloud.Services/IESTServices/CancelEndOfDay")]
        void CancelEndOfDay(System.Guid[] locations, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetEODStatus", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetEODStatusResponse")]
        Response_EndOfDay GetEODStatus(System.Guid location, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(IsOneWay=true, Action="http://Velsatro.Cloud.Services/IESTServices/AutoTexts")]
        void AutoTexts(Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateFingerprint", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateFingerprintResponse")]
        Response UpdateFingerprint(_Fingerprint fp, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/DeleteFingerprint", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/DeleteFingerprintResponse")]
        Response DeleteFingerprint(_Fingerprint fp, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetFingerprintsFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetFingerprintsForResponse")]
        _Fingerprint[] GetFingerprintsFor(System.Guid entityid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetContractFromFingerprint", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetContractFromFingerprintResponse")]
        _Contract GetContractFromFingerprint(byte[] fp, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetEmployeeFromFingerprint", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetEmployeeFromFingerprintResponse")]
        _Employee GetEmployeeFromFingerprint(byte[] fp, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetEmployeeFromLogin", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetEmployeeFromLoginResponse")]
        _Employee GetEmployeeFromLogin(Velsatro.Web.Security.RegistrationAuthorization ra, _Employee e);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/InsertFollowUp", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/InsertFollowUpResponse")]
        Response InsertFollowUp(System.Guid loc_or_tran_id, string desc, EnumFollowUpTypes type, string notes, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/DoesGateCodeExist", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/DoesGateCodeExistResponse")]
        Response DoesGateCodeExist(System.Guid location_id, System.Guid entity_id, string access_code, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetGateAccessInfo", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetGateAccessInfoResponse")]
        Response_GateInfo GetGateAccessInfo(System.Guid[] location_ids, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetGateInfoFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetGateInfoForResponse")]
        _GateInfo GetGateInfoFor(System.Guid contract_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetGateInfoFor_Multi", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetGateInfoFor_MultiResponse")]
        _GateInfo[] GetGateInfoFor_Multi(System.Guid[] contract_ids, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/SubmitNewPolicy", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/SubmitNewPolicyResponse")]
        bool SubmitNewPolicy(System.Guid facility_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/SubmitInsuranceTransaction", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/SubmitInsuranceTransactionResponse")]
        bool SubmitInsuranceTransaction(InsuranceInfo info, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdatePolicyInfo", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdatePolicyInfoResponse")]
        bool UpdatePolicyInfo(System.Guid locationid, string policy, int site, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetInsuranceSummary", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetInsuranceSummaryResponse")]
        System.Data.DataTable GetInsuranceSummary(System.Guid location_id, System.DateTime from, System.DateTime to, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/DeleteInventoryItem", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/DeleteInventoryItemResponse")]
        Response DeleteInventoryItem(System.Guid inventory_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetInventoryItem", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetInventoryItemResponse")]
        _InventoryItem GetInventoryItem(System.Guid inventory_id, bool incl_img, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetInventoryItemsFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetInventoryItemsForResponse")]
        _InventoryItem[] GetInventoryItemsFor(System.Guid contract_id, bool incl_img, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateInventoryItem", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateInventoryItemResponse")]
        Response_Inventory UpdateInventoryItem(_InventoryItem item, bool upd_img, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateInventoryItemsFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateInventoryItemsForResponse")]
        Response_Inventory UpdateInventoryItemsFor(System.Guid contract_id, _InventoryItem[] items, bool upd_img, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetLateGroups", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetLateGroupsResponse")]
        _LateGroup[] GetLateGroups(System.Guid groupid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateLateGroup", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateLateGroupResponse")]
        Response_LateGroup UpdateLateGroup(_LateGroup group, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/RemoveLateGroup", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/RemoveLateGroupResponse")]
        Response_LateGroup RemoveLateGroup(_LateGroup group, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetLateSteps", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetLateStepsResponse")]
        _LateStep[] GetLateSteps(System.Guid groupid, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateLateStep", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateLateStepResponse")]
        Response_LateStep UpdateLateStep(_LateStep step, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/RemoveLateStep", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/RemoveLateStepResponse")]
        Response_LateStep RemoveLateStep(_LateStep step, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetLocations", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetLocationsResponse")]
        _Location[] GetLocations(System.Guid[] locationid, bool active, bool inactive, EnumLocationTypes type, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/UpdateLocation", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/UpdateLocationResponse")]
        Response_Location UpdateLocation(_Location loc, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/RemoveLocation", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/RemoveLocationResponse")]
        Response_Location RemoveLocation(_Location loc, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/StockInventory", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/StockInventoryResponse")]
        Response StockInventory(_QOHListItem[] qty, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/InternalizeInventory", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/InternalizeInventoryResponse")]
        Response InternalizeInventory(_QOHListItem[] qty, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/LostAndFoundInventory", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/LostAndFoundInventoryResponse")]
        Response LostAndFoundInventory(_QOHListItem[] qty, bool found, string notes, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetMerchandiseQuantities", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetMerchandiseQuantitiesResponse")]
        _QOHListItem[] GetMerchandiseQuantities(System.Guid[] locationids, System.Guid productid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/ReportBugs", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/ReportBugsResponse")]
        void ReportBugs(string desc, bool high_priority, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/FollowUpCompleted", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/FollowUpCompletedResponse")]
        Response FollowUpCompleted(System.Guid followupid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetMergeFields", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetMergeFieldsResponse")]
        _MergeField[] GetMergeFields(Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetGoogleMap", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetGoogleMapResponse")]
        _MapLinks GetGoogleMap(_Entity[] entities, string company_name, MappingFunctionType fxn, bool singlepath, int radius, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetBuildings", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetBuildingsResponse")]
        string[] GetBuildings(System.Guid locationid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetFloors", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetFloorsResponse")]
        string[] GetFloors(System.Guid locationid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetTransactionsFor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetTransactionsForResponse")]
        _TransactionParent[] GetTransactionsFor(System.Guid id, bool is_entity_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetTransactionsForLocationByDates", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetTransactionsForLocationByDatesResponse")]
        _TransactionParent[] GetTransactionsForLocationByDates(System.Guid[] facilityid, System.DateTime from, System.DateTime to, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetTransactionsForLocationByDatesAndType", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetTransactionsForLocationByDatesAndTypeResponse")]
        _TransactionParent[] GetTransactionsForLocationByDatesAndType(System.Guid[] facilityid, EnumTransactionTypes type, System.DateTime from, System.DateTime to, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetPayInfoWithImagesFromParentTransaction", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetPayInfoWithImagesFromParentTransactionResponse")]
        _PaymentInfo[] GetPayInfoWithImagesFromParentTransaction(System.Guid parent_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetProcessor", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetProcessorResponse")]
        _Processor GetProcessor(System.Guid processor_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetProjectedPastDue", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetProjectedPastDueResponse")]
        _ProjectedItems[] GetProjectedPastDue(System.Guid[] facilityid, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetProjectedRentCharges", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetProjectedRentChargesResponse")]
        _ProjectedItems[] GetProjectedRentCharges(System.Guid[] facilityid, System.DateTime from, System.DateTime to, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetProjectedStatements", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetProjectedStatementsResponse")]
        _ProjectedItems[] GetProjectedStatements(System.Guid[] facilityid, System.DateTime from, System.DateTime to, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetLocationByRadius", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetLocationByRadiusResponse")]
        _Location[] GetLocationByRadius(string zip_code, int radius_miles, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/GetMapPointData", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/GetMapPointDataResponse")]
        _MapPointData[] GetMapPointData(System.Guid[] location_ids, bool active, bool inactive, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/SearchByCheckInfo", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/SearchByCheckInfoResponse")]
        Response_Search SearchByCheckInfo(System.Guid[] locationids, string chk_nbr, string act_nbr, string rt_nbr, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/SearchByCheckInfoExt", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/SearchByCheckInfoExtResponse")]
        Response_Search SearchByCheckInfoExt(System.Guid[] locationids, string chk_nbr, string act_nbr, string rt_nbr, int ord_id, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/SearchOnVehicleInfo", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/SearchOnVehicleInfoResponse")]
        Response_Search SearchOnVehicleInfo(System.Guid[] locationids, string search_for, Velsatro.Web.Security.RegistrationAuthorization ra);

        [OperationContract(Action="http://Velsatro.Cloud.Services/IESTServices/SearchOnContractInfo", ReplyAction="http://Velsatro.Cloud.Services/IESTServices/SearchOnContractInfoResponse")]
        Response_Search SearchOnContractInfo(System.Guid[] locationids, string search_for, Velsatro.Web.Security.RegistrationAuthorization ra);
    }
}
