namespace StorageCollectionsLib.PritaNo
{
    using System.CodeDom.Compiler;
    using System.Data;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://pritanos.net/automatedui/", ConfigurationName="PritaNo.ServiceSoap")]
    public interface ServiceSoap
    {
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetStatusPlusSummariesRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetStatusPlusSummariesRS(int customerNumber, int startrow, int maxrows, string sortord, string jobType, string jobNumber, string tid, string startDate, string endDate);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetStatusPlusSummariesRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetStatusPlusSummariesRSAsync(int customerNumber, int startrow, int maxrows, string sortord, string jobType, string jobNumber, string tid, string startDate, string endDate);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetStatusPlusSummaries2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetStatusPlusSummaries2RS(int customerNumber, int startrow, int maxrows, string sortord, string jobType, string jobNumber, string tid, string startDate, string endDate, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetStatusPlusSummaries2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetStatusPlusSummaries2RSAsync(int customerNumber, int startrow, int maxrows, string sortord, string jobType, string jobNumber, string tid, string startDate, string endDate, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetStatusPlusCountRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetStatusPlusCountRS(int customerNumber, string jobType, string jobNumber, string tid, string startDate, string endDate);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetStatusPlusCountRS", ReplyAction="*")]
        System.Threading.Tasks.Task<int> GetStatusPlusCountRSAsync(int customerNumber, string jobType, string jobNumber, string tid, string startDate, string endDate);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetStatusPlusCount2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetStatusPlusCount2RS(int customerNumber, string jobType, string jobNumber, string tid, string startDate, string endDate, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetStatusPlusCount2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<int> GetStatusPlusCount2RSAsync(int customerNumber, string jobType, string jobNumber, string tid, string startDate, string endDate, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetStatusPlusSummaries2", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetStatusPlusSummaries2(int startrow, int maxrows, string sortord, string jobType, string jobNumber, string tid, string startDate, string endDate, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetStatusPlusSummaries2", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetStatusPlusSummaries2Async(int startrow, int maxrows, string sortord, string jobType, string jobNumber, string tid, string startDate, string endDate, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetStatusPlusCount", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetStatusPlusCount(string jobType, string jobNumber, string tid, string startDate, string endDate);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetStatusPlusCount", ReplyAction="*")]
        System.Threading.Tasks.Task<int> GetStatusPlusCountAsync(string jobType, string jobNumber, string tid, string startDate, string endDate);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetStatusPlusCount2", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetStatusPlusCount2(string jobType, string jobNumber, string tid, string startDate, string endDate, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetStatusPlusCount2", ReplyAction="*")]
        System.Threading.Tasks.Task<int> GetStatusPlusCount2Async(string jobType, string jobNumber, string tid, string startDate, string endDate, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/SaveFilterExpressionToSubscriberFilters", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        int SaveFilterExpressionToSubscriberFilters(string AlertName, string FilterName, string FilterExpression, string FilterStructure);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/SaveFilterExpressionToSubscriberFilters", ReplyAction="*")]
        System.Threading.Tasks.Task<int> SaveFilterExpressionToSubscriberFiltersAsync(string AlertName, string FilterName, string FilterExpression, string FilterStructure);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/SaveFilterExpressionToSubscriberFiltersRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        int SaveFilterExpressionToSubscriberFiltersRS(int CustomerNumber, string AlertName, string FilterName, string FilterExpression, string FilterStructure);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/SaveFilterExpressionToSubscriberFiltersRS", ReplyAction="*")]
        System.Threading.Tasks.Task<int> SaveFilterExpressionToSubscriberFiltersRSAsync(int CustomerNumber, string AlertName, string FilterName, string FilterExpression, string FilterStructure);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFilterListFromAlertName", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetFilterListFromAlertName(string AlertName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFilterListFromAlertName", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetFilterListFromAlertNameAsync(string AlertName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFilterListFromAlertNameRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetFilterListFromAlertNameRS(int CustomerNumber, string AlertName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFilterListFromAlertNameRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetFilterListFromAlertNameRSAsync(int CustomerNumber, string AlertName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFilterExpressionFromFilterName", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetFilterExpressionFromFilterName(string AlertName, string FilterName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFilterExpressionFromFilterName", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetFilterExpressionFromFilterNameAsync(string AlertName, string FilterName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFilterExpressionFromFilterNameRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetFilterExpressionFromFilterNameRS(int CustomerNumber, string AlertName, string FilterName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFilterExpressionFromFilterNameRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetFilterExpressionFromFilterNameRSAsync(int CustomerNumber, string AlertName, string FilterName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RemoveSubscriberFilter", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        int RemoveSubscriberFilter(string AlertName, string FilterName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RemoveSubscriberFilter", ReplyAction="*")]
        System.Threading.Tasks.Task<int> RemoveSubscriberFilterAsync(string AlertName, string FilterName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RemoveSubscriberFilterRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        int RemoveSubscriberFilterRS(int CustomerNumber, string AlertName, string FilterName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RemoveSubscriberFilterRS", ReplyAction="*")]
        System.Threading.Tasks.Task<int> RemoveSubscriberFilterRSAsync(int CustomerNumber, string AlertName, string FilterName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getAllMobileNumberListForMultiAlerts", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable getAllMobileNumberListForMultiAlerts(string alertName, object[] alertList, bool includeSubscribed, bool includeUnsubscribed, bool includeCarrierNameColumn);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getAllMobileNumberListForMultiAlerts", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> getAllMobileNumberListForMultiAlertsAsync(string alertName, object[] alertList, bool includeSubscribed, bool includeUnsubscribed, bool includeCarrierNameColumn);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getAllMobileNumberListForMultiAlertsRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable getAllMobileNumberListForMultiAlertsRS(int customerNumber, string alertName, object[] alertList, bool includeSubscribed, bool includeUnsubscribed);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getAllMobileNumberListForMultiAlertsRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> getAllMobileNumberListForMultiAlertsRSAsync(int customerNumber, string alertName, object[] alertList, bool includeSubscribed, bool includeUnsubscribed);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetSubscriberCountsForMultiAlertsRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetSubscriberCountsForMultiAlertsRS(int customerNumber, object[] alertList);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetSubscriberCountsForMultiAlertsRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetSubscriberCountsForMultiAlertsRSAsync(int customerNumber, object[] alertList);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetSubscriberCountsForMultiAlerts", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetSubscriberCountsForMultiAlerts(object[] alertList);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetSubscriberCountsForMultiAlerts", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetSubscriberCountsForMultiAlertsAsync(object[] alertList);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/UnsubscribeMobileNumbersForMultiAlerts", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] UnsubscribeMobileNumbersForMultiAlerts(object[] alertList, string[] mobileNumbers, bool unsubscribeAllAlerts, bool sendUnsubscribeNotification);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/UnsubscribeMobileNumbersForMultiAlerts", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> UnsubscribeMobileNumbersForMultiAlertsAsync(object[] alertList, string[] mobileNumbers, bool unsubscribeAllAlerts, bool sendUnsubscribeNotification);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/UnsubscribeMobileNumbersForMultiAlertsRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] UnsubscribeMobileNumbersForMultiAlertsRS(int customerNumber, object[] alertList, string[] mobileNumbers, bool unsubscribeAllAlerts, bool sendUnsubscribeNotification);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/UnsubscribeMobileNumbersForMultiAlertsRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> UnsubscribeMobileNumbersForMultiAlertsRSAsync(int customerNumber, object[] alertList, string[] mobileNumbers, bool unsubscribeAllAlerts, bool sendUnsubscribeNotification);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getAllMobileNumberListForMultiAlertsFromDB", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable getAllMobileNumberListForMultiAlertsFromDB(int customerNumber, string alertName, object[] alertList, bool includeSubscribed, bool includeUnsubscribed, bool includeCarrierNameColumn);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getAllMobileNumberListForMultiAlertsFromDB", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> getAllMobileNumberListForMultiAlertsFromDBAsync(int customerNumber, string alertName, object[] alertList, bool includeSubscribed, bool includeUnsubscribed, bool includeCarrierNameColumn);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetSMSJobSummariesWithPagingRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetSMSJobSummariesWithPagingRS(int customerNumber, System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetSMSJobSummariesWithPagingRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetSMSJobSummariesWithPagingRSAsync(int customerNumber, System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetSMSJobSummariesWithPaging2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetSMSJobSummariesWithPaging2RS(int customerNumber, System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetSMSJobSummariesWithPaging2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetSMSJobSummariesWithPaging2RSAsync(int customerNumber, System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetSMSJobPagingStatusCountRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int GetSMSJobPagingStatusCountRS(int customerNumber, System.DateTime fromDT, System.DateTime toDT);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetSMSJobPagingStatusCountRS", ReplyAction="*")]
        System.Threading.Tasks.Task<int> GetSMSJobPagingStatusCountRSAsync(int customerNumber, System.DateTime fromDT, System.DateTime toDT);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetSMSJobPagingStatusCount2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int GetSMSJobPagingStatusCount2RS(int customerNumber, System.DateTime fromDT, System.DateTime toDT, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetSMSJobPagingStatusCount2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<int> GetSMSJobPagingStatusCount2RSAsync(int customerNumber, System.DateTime fromDT, System.DateTime toDT, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobDetailWithSMSFollowupDataSetRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetJobDetailWithSMSFollowupDataSetRS(string Job, bool FilterFailedOrNonDelivered, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobDetailWithSMSFollowupDataSetRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetJobDetailWithSMSFollowupDataSetRSAsync(string Job, bool FilterFailedOrNonDelivered, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobDetailWithSMSFollowupDataSet", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetJobDetailWithSMSFollowupDataSet(string Job, bool FilterFailedOrNonDelivered);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobDetailWithSMSFollowupDataSet", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetJobDetailWithSMSFollowupDataSetAsync(string Job, bool FilterFailedOrNonDelivered);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobDetailWithSMSFollowupAsAFileRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetJobDetailWithSMSFollowupAsAFileRS(string Job, bool FilterFailedOrNonDelivered, string fileformat, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobDetailWithSMSFollowupAsAFileRS", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetJobDetailWithSMSFollowupAsAFileRSAsync(string Job, bool FilterFailedOrNonDelivered, string fileformat, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobDetailWithSMSFollowupAsAFile", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetJobDetailWithSMSFollowupAsAFile(string Job, bool FilterFailedOrNonDelivered, string fileformat);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobDetailWithSMSFollowupAsAFile", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetJobDetailWithSMSFollowupAsAFileAsync(string Job, bool FilterFailedOrNonDelivered, string fileformat);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetSMSJobFollowupReportsRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetSMSJobFollowupReportsRS(string Job, string orderBy, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetSMSJobFollowupReportsRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetSMSJobFollowupReportsRSAsync(string Job, string orderBy, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetSMSJobFollowupReports", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetSMSJobFollowupReports(string Job, string orderBy);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetSMSJobFollowupReports", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetSMSJobFollowupReportsAsync(string Job, string orderBy);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RequestSMSJobFollowupReportRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void RequestSMSJobFollowupReportRS(string jobType, int job, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RequestSMSJobFollowupReportRS", ReplyAction="*")]
        System.Threading.Tasks.Task RequestSMSJobFollowupReportRSAsync(string jobType, int job, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RequestSMSJobFollowupReport", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void RequestSMSJobFollowupReport(string jobType, int job);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RequestSMSJobFollowupReport", ReplyAction="*")]
        System.Threading.Tasks.Task RequestSMSJobFollowupReportAsync(string jobType, int job);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/AllocateVoiceRecordingPINRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string AllocateVoiceRecordingPINRS(int customerNumber, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/AllocateVoiceRecordingPINRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string> AllocateVoiceRecordingPINRSAsync(int customerNumber, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/AllocateVoiceRecordingPIN", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string AllocateVoiceRecordingPIN(string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/AllocateVoiceRecordingPIN", ReplyAction="*")]
        System.Threading.Tasks.Task<string> AllocateVoiceRecordingPINAsync(string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetVoiceRecordingRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetVoiceRecordingRS(int customerNumber, string userID, string pin);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetVoiceRecordingRS", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetVoiceRecordingRSAsync(int customerNumber, string userID, string pin);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetVoiceRecording", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetVoiceRecording(string userID, string pin);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetVoiceRecording", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetVoiceRecordingAsync(string userID, string pin);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/HelloWorld", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference2 HelloWorld(Broadcast4 b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/HelloWorld", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference2> HelloWorldAsync(Broadcast4 b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/HelloWorld2", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        VoiceType HelloWorld2();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/HelloWorld2", ReplyAction="*")]
        System.Threading.Tasks.Task<VoiceType> HelloWorld2Async();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/HelloWorld3", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        Recipient2 HelloWorld3();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/HelloWorld3", ReplyAction="*")]
        System.Threading.Tasks.Task<Recipient2> HelloWorld3Async();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/VoiceRecordAMessagePhoneNumbersRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] VoiceRecordAMessagePhoneNumbersRS(int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/VoiceRecordAMessagePhoneNumbersRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> VoiceRecordAMessagePhoneNumbersRSAsync(int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/VoiceRecordAMessagePhoneNumbers", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] VoiceRecordAMessagePhoneNumbers();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/VoiceRecordAMessagePhoneNumbers", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> VoiceRecordAMessagePhoneNumbersAsync();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReceivedFaxProcessingOptionsRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetReceivedFaxProcessingOptionsRS(int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReceivedFaxProcessingOptionsRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetReceivedFaxProcessingOptionsRSAsync(int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReceivedFaxProcessingOptions", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetReceivedFaxProcessingOptions();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReceivedFaxProcessingOptions", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetReceivedFaxProcessingOptionsAsync();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetVoiceSystemInvalidInput", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetVoiceSystemInvalidInput();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetVoiceSystemInvalidInput", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetVoiceSystemInvalidInputAsync();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetVoiceSystemInvalidInputRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetVoiceSystemInvalidInputRS(int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetVoiceSystemInvalidInputRS", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetVoiceSystemInvalidInputRSAsync(int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextAlertKeywordsRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetTextAlertKeywordsRS(string alertName, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextAlertKeywordsRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetTextAlertKeywordsRSAsync(string alertName, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextAlertKeywordAutoResponseInfo", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetTextAlertKeywordAutoResponseInfo(string alertName, string keyword, string shortCode);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextAlertKeywordAutoResponseInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetTextAlertKeywordAutoResponseInfoAsync(string alertName, string keyword, string shortCode);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextAlertKeywordAutoResponseInfoRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetTextAlertKeywordAutoResponseInfoRS(string alertName, string keyword, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextAlertKeywordAutoResponseInfoRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetTextAlertKeywordAutoResponseInfoRSAsync(string alertName, string keyword, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/UpdateTextAlertKeywordAutoResponseText", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void UpdateTextAlertKeywordAutoResponseText(string alertName, string keyword, string autoResponseText);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/UpdateTextAlertKeywordAutoResponseText", ReplyAction="*")]
        System.Threading.Tasks.Task UpdateTextAlertKeywordAutoResponseTextAsync(string alertName, string keyword, string autoResponseText);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/UpdateTextAlertKeywordAutoResponseTextRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void UpdateTextAlertKeywordAutoResponseTextRS(string alertName, string keyword, string autoResponseText, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/UpdateTextAlertKeywordAutoResponseTextRS", ReplyAction="*")]
        System.Threading.Tasks.Task UpdateTextAlertKeywordAutoResponseTextRSAsync(string alertName, string keyword, string autoResponseText, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetUserAgentList", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        UA[] GetUserAgentList(int startIndex);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetUserAgentList", ReplyAction="*")]
        System.Threading.Tasks.Task<UA[]> GetUserAgentListAsync(int startIndex);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetInboundFaxActivityRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetInboundFaxActivityRS(int CustomerNumber, System.DateTime fromDateTime, System.DateTime toDateTime);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetInboundFaxActivityRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetInboundFaxActivityRSAsync(int CustomerNumber, System.DateTime fromDateTime, System.DateTime toDateTime);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetInboundFaxActivity2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetInboundFaxActivity2RS(int CustomerNumber, System.DateTime fromDateTime, System.DateTime toDateTime, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetInboundFaxActivity2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetInboundFaxActivity2RSAsync(int CustomerNumber, System.DateTime fromDateTime, System.DateTime toDateTime, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetInboundFaxActivity3RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetInboundFaxActivity3RS(int CustomerNumber, System.DateTime fromDateTime, System.DateTime toDateTime, string userID, bool filterManagementStatus, bool includeNew, bool includeActive, bool includeDone);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetInboundFaxActivity3RS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetInboundFaxActivity3RSAsync(int CustomerNumber, System.DateTime fromDateTime, System.DateTime toDateTime, string userID, bool filterManagementStatus, bool includeNew, bool includeActive, bool includeDone);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetInboundFaxActivity3", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetInboundFaxActivity3(System.DateTime fromDateTime, System.DateTime toDateTime, string userID, bool filterManagementStatus, bool includeNew, bool includeActive, bool includeDone);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetInboundFaxActivity3", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetInboundFaxActivity3Async(System.DateTime fromDateTime, System.DateTime toDateTime, string userID, bool filterManagementStatus, bool includeNew, bool includeActive, bool includeDone);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetInboundFaxActivityForAReceivedFaxRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetInboundFaxActivityForAReceivedFaxRS(int customerNumber, string receivedFaxID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetInboundFaxActivityForAReceivedFaxRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetInboundFaxActivityForAReceivedFaxRSAsync(int customerNumber, string receivedFaxID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetInboundFaxActivityForAReceivedFax", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetInboundFaxActivityForAReceivedFax(string receivedFaxID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetInboundFaxActivityForAReceivedFax", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetInboundFaxActivityForAReceivedFaxAsync(string receivedFaxID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetInboundFaxActivity", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetInboundFaxActivity(System.DateTime fromDateTime, System.DateTime toDateTime);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetInboundFaxActivity", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetInboundFaxActivityAsync(System.DateTime fromDateTime, System.DateTime toDateTime);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetInboundFaxActivity2", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetInboundFaxActivity2(System.DateTime fromDateTime, System.DateTime toDateTime, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetInboundFaxActivity2", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetInboundFaxActivity2Async(System.DateTime fromDateTime, System.DateTime toDateTime, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReceivedFaxActivityLogRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetReceivedFaxActivityLogRS(int customerNumber, string receivedFaxID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReceivedFaxActivityLogRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetReceivedFaxActivityLogRSAsync(int customerNumber, string receivedFaxID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReceivedFaxActivityLog", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetReceivedFaxActivityLog(string receivedFaxID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReceivedFaxActivityLog", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetReceivedFaxActivityLogAsync(string receivedFaxID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/LogReceivedFaxActivityRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        bool LogReceivedFaxActivityRS(int customerNumber, string receivedFaxID, string action, string userID, string origin, string userHostAddress, string note, bool overrideSingleDownloader);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/LogReceivedFaxActivityRS", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> LogReceivedFaxActivityRSAsync(int customerNumber, string receivedFaxID, string action, string userID, string origin, string userHostAddress, string note, bool overrideSingleDownloader);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/LogReceivedFaxActivity", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        bool LogReceivedFaxActivity(string receivedFaxID, string action, string userID, string origin, string userHostAddress, string note, bool overrideSingleDownloader);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/LogReceivedFaxActivity", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> LogReceivedFaxActivityAsync(string receivedFaxID, string action, string userID, string origin, string userHostAddress, string note, bool overrideSingleDownloader);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReceivedFoldersRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetReceivedFoldersRS(int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReceivedFoldersRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetReceivedFoldersRSAsync(int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReceivedFolders", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetReceivedFolders();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReceivedFolders", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetReceivedFoldersAsync();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReceivedFileNamesRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetReceivedFileNamesRS(int CustomerNumber, string folder);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReceivedFileNamesRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetReceivedFileNamesRSAsync(int CustomerNumber, string folder);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReceivedFileNames", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetReceivedFileNames(string folder);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReceivedFileNames", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetReceivedFileNamesAsync(string folder);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DownLoadFilesFromReceivedFolderRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference[] DownLoadFilesFromReceivedFolderRS(int CustomerNumber, string folder, string[] names);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DownLoadFilesFromReceivedFolderRS", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference[]> DownLoadFilesFromReceivedFolderRSAsync(int CustomerNumber, string folder, string[] names);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DownLoadFilesFromReceivedFolder", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference[] DownLoadFilesFromReceivedFolder(string folder, string[] names);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DownLoadFilesFromReceivedFolder", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference[]> DownLoadFilesFromReceivedFolderAsync(string folder, string[] names);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DeleteFilesFromReceivedFolderRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] DeleteFilesFromReceivedFolderRS(int CustomerNumber, string folder, string[] names);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DeleteFilesFromReceivedFolderRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> DeleteFilesFromReceivedFolderRSAsync(int CustomerNumber, string folder, string[] names);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DeleteFilesFromReceivedFolder", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] DeleteFilesFromReceivedFolder(string folder, string[] names);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DeleteFilesFromReceivedFolder", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> DeleteFilesFromReceivedFolderAsync(string folder, string[] names);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobNumberListRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetJobNumberListRS(int customerNumber, string startDate, string endDate);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobNumberListRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetJobNumberListRSAsync(int customerNumber, string startDate, string endDate);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobNumberList2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetJobNumberList2RS(int customerNumber, string startDate, string endDate, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobNumberList2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetJobNumberList2RSAsync(int customerNumber, string startDate, string endDate, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingIDListRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetTrackingIDListRS(int customerNumber, string startDate, string endDate);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingIDListRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetTrackingIDListRSAsync(int customerNumber, string startDate, string endDate);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingIDList2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetTrackingIDList2RS(int customerNumber, string startDate, string endDate, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingIDList2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetTrackingIDList2RSAsync(int customerNumber, string startDate, string endDate, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RequestJobTrackingReport", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void RequestJobTrackingReport(string jobType, int job);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RequestJobTrackingReport", ReplyAction="*")]
        System.Threading.Tasks.Task RequestJobTrackingReportAsync(string jobType, int job);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetEmailBody", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetEmailBody(string JobType, bool AltBody);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetEmailBody", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetEmailBodyAsync(string JobType, bool AltBody);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetEmailBodyRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetEmailBodyRS(string Jobtype, bool AltBody, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetEmailBodyRS", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetEmailBodyRSAsync(string Jobtype, bool AltBody, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetSMSBody", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetSMSBody(string JobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetSMSBody", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetSMSBodyAsync(string JobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetSMSBodyRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetSMSBodyRS(string Jobtype, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetSMSBodyRS", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetSMSBodyRSAsync(string Jobtype, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RequestFormsManagementReportRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void RequestFormsManagementReportRS(string jobType, int job, string campaignName, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RequestFormsManagementReportRS", ReplyAction="*")]
        System.Threading.Tasks.Task RequestFormsManagementReportRSAsync(string jobType, int job, string campaignName, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RequestFormsManagementReport", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void RequestFormsManagementReport(string jobType, string campaignName, int job);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RequestFormsManagementReport", ReplyAction="*")]
        System.Threading.Tasks.Task RequestFormsManagementReportAsync(string jobType, string campaignName, int job);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFormsManagementReportsRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetFormsManagementReportsRS(string prefix, string orderBy, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFormsManagementReportsRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetFormsManagementReportsRSAsync(string prefix, string orderBy, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFormsManagementReports", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetFormsManagementReports(string prefix, string orderBy);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFormsManagementReports", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetFormsManagementReportsAsync(string prefix, string orderBy);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFormsManagementJobSummariesWithPagingRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetFormsManagementJobSummariesWithPagingRS(System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFormsManagementJobSummariesWithPagingRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetFormsManagementJobSummariesWithPagingRSAsync(System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFormsManagementJobSummariesWithPaging2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetFormsManagementJobSummariesWithPaging2RS(System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns, int customerNumber, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFormsManagementJobSummariesWithPaging2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetFormsManagementJobSummariesWithPaging2RSAsync(System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns, int customerNumber, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFormsManagementJobSummariesWithPaging", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void GetFormsManagementJobSummariesWithPaging(System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFormsManagementJobSummariesWithPaging", ReplyAction="*")]
        System.Threading.Tasks.Task GetFormsManagementJobSummariesWithPagingAsync(System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFormsManagementJobSummariesWithPaging2", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void GetFormsManagementJobSummariesWithPaging2(System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFormsManagementJobSummariesWithPaging2", ReplyAction="*")]
        System.Threading.Tasks.Task GetFormsManagementJobSummariesWithPaging2Async(System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFormsManagementJobPagingStatusCountRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int GetFormsManagementJobPagingStatusCountRS(System.DateTime fromDT, System.DateTime toDT, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFormsManagementJobPagingStatusCountRS", ReplyAction="*")]
        System.Threading.Tasks.Task<int> GetFormsManagementJobPagingStatusCountRSAsync(System.DateTime fromDT, System.DateTime toDT, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFormsManagementJobPagingStatusCount2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int GetFormsManagementJobPagingStatusCount2RS(System.DateTime fromDT, System.DateTime toDT, int customerNumber, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFormsManagementJobPagingStatusCount2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<int> GetFormsManagementJobPagingStatusCount2RSAsync(System.DateTime fromDT, System.DateTime toDT, int customerNumber, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFormsManagementJobPagingStatusCount", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void GetFormsManagementJobPagingStatusCount(System.DateTime fromDT, System.DateTime toDT);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFormsManagementJobPagingStatusCount", ReplyAction="*")]
        System.Threading.Tasks.Task GetFormsManagementJobPagingStatusCountAsync(System.DateTime fromDT, System.DateTime toDT);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFormsManagementJobPagingStatusCount2", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void GetFormsManagementJobPagingStatusCount2(System.DateTime fromDT, System.DateTime toDT, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetFormsManagementJobPagingStatusCount2", ReplyAction="*")]
        System.Threading.Tasks.Task GetFormsManagementJobPagingStatusCount2Async(System.DateTime fromDT, System.DateTime toDT, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByJobRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable getFormsDataByJobRS(int jobNumber, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByJobRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> getFormsDataByJobRSAsync(int jobNumber, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByJobDateRangeRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable getFormsDataByJobDateRangeRS(int jobNumber, int customerNumber, System.DateTime fromDT, System.DateTime toDT);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByJobDateRangeRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> getFormsDataByJobDateRangeRSAsync(int jobNumber, int customerNumber, System.DateTime fromDT, System.DateTime toDT);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByJobDateRange", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable getFormsDataByJobDateRange(int jobNumber, System.DateTime fromDT, System.DateTime toDT);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByJobDateRange", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> getFormsDataByJobDateRangeAsync(int jobNumber, System.DateTime fromDT, System.DateTime toDT);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByJobAsAFileRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference getFormsDataByJobAsAFileRS(int jobNumber, string fileformat, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByJobAsAFileRS", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> getFormsDataByJobAsAFileRSAsync(int jobNumber, string fileformat, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByJobDateRangeAsAFileRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference getFormsDataByJobDateRangeAsAFileRS(int jobNumber, string fileformat, System.DateTime fromDT, System.DateTime toDT, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByJobDateRangeAsAFileRS", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> getFormsDataByJobDateRangeAsAFileRSAsync(int jobNumber, string fileformat, System.DateTime fromDT, System.DateTime toDT, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByJobAsAFile", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference getFormsDataByJobAsAFile(int jobNumber, string fileformat);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByJobAsAFile", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> getFormsDataByJobAsAFileAsync(int jobNumber, string fileformat);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByJobDateRangeAsAFile", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference getFormsDataByJobDateRangeAsAFile(int jobNumber, string fileformat, System.DateTime fromDT, System.DateTime toDT);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByJobDateRangeAsAFile", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> getFormsDataByJobDateRangeAsAFileAsync(int jobNumber, string fileformat, System.DateTime fromDT, System.DateTime toDT);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByCampaignDateRangeRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable getFormsDataByCampaignDateRangeRS(string campaignName, System.DateTime fromDT, System.DateTime toDT, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByCampaignDateRangeRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> getFormsDataByCampaignDateRangeRSAsync(string campaignName, System.DateTime fromDT, System.DateTime toDT, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByCampaignRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable getFormsDataByCampaignRS(string campaignName, System.DateTime fromDT, System.DateTime toDT, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByCampaignRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> getFormsDataByCampaignRSAsync(string campaignName, System.DateTime fromDT, System.DateTime toDT, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByCampaignDateRangeAsAFileRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference getFormsDataByCampaignDateRangeAsAFileRS(string campaignName, string fileformat, System.DateTime fromDT, System.DateTime toDT, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByCampaignDateRangeAsAFileRS", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> getFormsDataByCampaignDateRangeAsAFileRSAsync(string campaignName, string fileformat, System.DateTime fromDT, System.DateTime toDT, int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByCampaignDateRangeAsAFile", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference getFormsDataByCampaignDateRangeAsAFile(string campaignName, string fileformat, System.DateTime fromDT, System.DateTime toDT);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getFormsDataByCampaignDateRangeAsAFile", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> getFormsDataByCampaignDateRangeAsAFileAsync(string campaignName, string fileformat, System.DateTime fromDT, System.DateTime toDT);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/AddDoNotSend", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        AddDoNotSendResults[] AddDoNotSend(string[] entries);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/AddDoNotSend", ReplyAction="*")]
        System.Threading.Tasks.Task<AddDoNotSendResults[]> AddDoNotSendAsync(string[] entries);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/AddDoNotSendRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        AddDoNotSendResults[] AddDoNotSendRS(int customerNumber, string[] entries);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/AddDoNotSendRS", ReplyAction="*")]
        System.Threading.Tasks.Task<AddDoNotSendResults[]> AddDoNotSendRSAsync(int customerNumber, string[] entries);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetDoNotSend", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetDoNotSend(string addressType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetDoNotSend", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetDoNotSendAsync(string addressType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetDoNotSendRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetDoNotSendRS(int customerNumber, string addressType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetDoNotSendRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetDoNotSendRSAsync(int customerNumber, string addressType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetOptOutAndBlockActivity", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetOptOutAndBlockActivity(string addressType, System.DateTime fromDateTime, System.DateTime toDateTime);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetOptOutAndBlockActivity", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetOptOutAndBlockActivityAsync(string addressType, System.DateTime fromDateTime, System.DateTime toDateTime);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetOptOutAndBlockActivityRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetOptOutAndBlockActivityRS(int customerNumber, string addressType, System.DateTime fromDateTime, System.DateTime toDateTime);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetOptOutAndBlockActivityRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetOptOutAndBlockActivityRSAsync(int customerNumber, string addressType, System.DateTime fromDateTime, System.DateTime toDateTime);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetOptOutActivity", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetOptOutActivity(string addressType, System.DateTime fromDateTime, System.DateTime toDateTime);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetOptOutActivity", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetOptOutActivityAsync(string addressType, System.DateTime fromDateTime, System.DateTime toDateTime);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetOptOutActivityRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetOptOutActivityRS(int customerNumber, string addressType, System.DateTime fromDateTime, System.DateTime toDateTime);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetOptOutActivityRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetOptOutActivityRSAsync(int customerNumber, string addressType, System.DateTime fromDateTime, System.DateTime toDateTime);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetAllTextAlertConfig", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetAllTextAlertConfig();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetAllTextAlertConfig", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetAllTextAlertConfigAsync();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetAllTextAlertConfigRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetAllTextAlertConfigRS(int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetAllTextAlertConfigRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetAllTextAlertConfigRSAsync(int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetAllTextAlertConfig2", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetAllTextAlertConfig2(bool includeTransactional);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetAllTextAlertConfig2", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetAllTextAlertConfig2Async(bool includeTransactional);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetAllTextAlertConfig2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetAllTextAlertConfig2RS(int CustomerNumber, bool includeTransactional);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetAllTextAlertConfig2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetAllTextAlertConfig2RSAsync(int CustomerNumber, bool includeTransactional);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextAlertsMobileNumberList", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetTextAlertsMobileNumberList(string alertName, bool includeSubscribed, bool includeUnsubscribed);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextAlertsMobileNumberList", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetTextAlertsMobileNumberListAsync(string alertName, bool includeSubscribed, bool includeUnsubscribed);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextAlertsMobileNumberListRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetTextAlertsMobileNumberListRS(string alertName, bool includeSubscribed, bool includeUnsubscribed, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextAlertsMobileNumberListRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetTextAlertsMobileNumberListRSAsync(string alertName, bool includeSubscribed, bool includeUnsubscribed, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextAlertSubscriberCounts", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetTextAlertSubscriberCounts(string alertName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextAlertSubscriberCounts", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetTextAlertSubscriberCountsAsync(string alertName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextAlertSubscriberCountsRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetTextAlertSubscriberCountsRS(string alertName, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextAlertSubscriberCountsRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetTextAlertSubscriberCountsRSAsync(string alertName, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextAlertsMobileNumberListAsAFile", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetTextAlertsMobileNumberListAsAFile(string alertName, bool includeSubscribed, bool includeUnsubscribed, string fileformat);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextAlertsMobileNumberListAsAFile", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetTextAlertsMobileNumberListAsAFileAsync(string alertName, bool includeSubscribed, bool includeUnsubscribed, string fileformat);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextAlertsMobileNumberListAsAFileRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetTextAlertsMobileNumberListAsAFileRS(string alertName, bool includeSubscribed, bool includeUnsubscribed, string fileformat, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextAlertsMobileNumberListAsAFileRS", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetTextAlertsMobileNumberListAsAFileRSAsync(string alertName, bool includeSubscribed, bool includeUnsubscribed, string fileformat, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/UnsubscribeMobileNumbersFromTextAlert", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] UnsubscribeMobileNumbersFromTextAlert(string alertName, string[] mobileNumbers, bool unsubscribeAllAlerts, bool sendUnsubscribeNotification);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/UnsubscribeMobileNumbersFromTextAlert", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> UnsubscribeMobileNumbersFromTextAlertAsync(string alertName, string[] mobileNumbers, bool unsubscribeAllAlerts, bool sendUnsubscribeNotification);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/UnsubscribeMobileNumbersFromTextAlertRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] UnsubscribeMobileNumbersFromTextAlertRS(int customerNumber, string alertName, string[] mobileNumbers, bool unsubscribeAllAlerts, bool sendUnsubscribeNotification);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/UnsubscribeMobileNumbersFromTextAlertRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> UnsubscribeMobileNumbersFromTextAlertRSAsync(int customerNumber, string alertName, string[] mobileNumbers, bool unsubscribeAllAlerts, bool sendUnsubscribeNotification);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/ResubscribeMobileNumbersToTextAlert", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] ResubscribeMobileNumbersToTextAlert(string alertName, string[] mobileNumbers, bool sendSubscribeNotification);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/ResubscribeMobileNumbersToTextAlert", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> ResubscribeMobileNumbersToTextAlertAsync(string alertName, string[] mobileNumbers, bool sendSubscribeNotification);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/ResubscribeMobileNumbersToTextAlertRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] ResubscribeMobileNumbersToTextAlertRS(int customerNumber, string alertName, string[] mobileNumbers, bool sendSubscribeNotification);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/ResubscribeMobileNumbersToTextAlertRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> ResubscribeMobileNumbersToTextAlertRSAsync(int customerNumber, string alertName, string[] mobileNumbers, bool sendSubscribeNotification);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextResponseAndActionActivity", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetTextResponseAndActionActivity(System.DateTime fromDateTime, System.DateTime toDateTime, string mobileNumber, string alertName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextResponseAndActionActivity", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetTextResponseAndActionActivityAsync(System.DateTime fromDateTime, System.DateTime toDateTime, string mobileNumber, string alertName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextResponseAndActionActivityRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataTable GetTextResponseAndActionActivityRS(int customerNumber, System.DateTime fromDateTime, System.DateTime toDateTime, string mobileNumber, string alertName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextResponseAndActionActivityRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> GetTextResponseAndActionActivityRSAsync(int customerNumber, System.DateTime fromDateTime, System.DateTime toDateTime, string mobileNumber, string alertName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextResponseAndActionActivityAsAFile", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetTextResponseAndActionActivityAsAFile(System.DateTime fromDateTime, System.DateTime toDateTime, string mobileNumber, string alertName, string fileformat);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextResponseAndActionActivityAsAFile", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetTextResponseAndActionActivityAsAFileAsync(System.DateTime fromDateTime, System.DateTime toDateTime, string mobileNumber, string alertName, string fileformat);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextResponseAndActionActivityAsAFileRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetTextResponseAndActionActivityAsAFileRS(int customerNumber, System.DateTime fromDateTime, System.DateTime toDateTime, string mobileNumber, string alertName, string fileformat);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTextResponseAndActionActivityAsAFileRS", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetTextResponseAndActionActivityAsAFileRSAsync(int customerNumber, System.DateTime fromDateTime, System.DateTime toDateTime, string mobileNumber, string alertName, string fileformat);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobNumberList", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetJobNumberList(string startDate, string endDate);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobNumberList", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetJobNumberListAsync(string startDate, string endDate);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingIDList", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetTrackingIDList(string startDate, string endDate);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingIDList", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetTrackingIDListAsync(string startDate, string endDate);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingIDList2", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetTrackingIDList2(string startDate, string endDate, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingIDList2", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetTrackingIDList2Async(string startDate, string endDate, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetStatusPlusSummaries", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetStatusPlusSummaries(int startrow, int maxrows, string sortord, string jobType, string jobNumber, string tid, string startDate, string endDate);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetStatusPlusSummaries", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetStatusPlusSummariesAsync(int startrow, int maxrows, string sortord, string jobType, string jobNumber, string tid, string startDate, string endDate);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetDefaultVoiceLocalStartTime", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string GetDefaultVoiceLocalStartTime();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetDefaultVoiceLocalStartTime", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetDefaultVoiceLocalStartTimeAsync();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetDefaultVoiceLocalEndTime", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string GetDefaultVoiceLocalEndTime();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetDefaultVoiceLocalEndTime", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetDefaultVoiceLocalEndTimeAsync();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTypeOptionSettings", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetJobTypeOptionSettingsResponse GetJobTypeOptionSettings(GetJobTypeOptionSettingsRequest request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTypeOptionSettings", ReplyAction="*")]
        System.Threading.Tasks.Task<GetJobTypeOptionSettingsResponse> GetJobTypeOptionSettingsAsync(GetJobTypeOptionSettingsRequest request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTypeOptionSettingsRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetJobTypeOptionSettingsRSResponse GetJobTypeOptionSettingsRS(GetJobTypeOptionSettingsRSRequest request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTypeOptionSettingsRS", ReplyAction="*")]
        System.Threading.Tasks.Task<GetJobTypeOptionSettingsRSResponse> GetJobTypeOptionSettingsRSAsync(GetJobTypeOptionSettingsRSRequest request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetEmailFromChoices", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetEmailFromChoices();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetEmailFromChoices", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetEmailFromChoicesAsync();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetEmailFromChoicesRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetEmailFromChoicesRS(int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetEmailFromChoicesRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetEmailFromChoicesRSAsync(int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/AddEmailFromChoice", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void AddEmailFromChoice(string address);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/AddEmailFromChoice", ReplyAction="*")]
        System.Threading.Tasks.Task AddEmailFromChoiceAsync(string address);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/AddEmailFromChoiceRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void AddEmailFromChoiceRS(string address, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/AddEmailFromChoiceRS", ReplyAction="*")]
        System.Threading.Tasks.Task AddEmailFromChoiceRSAsync(string address, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DeleteEmailFromChoice", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void DeleteEmailFromChoice(string address);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DeleteEmailFromChoice", ReplyAction="*")]
        System.Threading.Tasks.Task DeleteEmailFromChoiceAsync(string address);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DeleteEmailFromChoiceRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void DeleteEmailFromChoiceRS(string address, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DeleteEmailFromChoiceRS", ReplyAction="*")]
        System.Threading.Tasks.Task DeleteEmailFromChoiceRSAsync(string address, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobSummariesWithPagingRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetTrackingJobSummariesWithPagingRS(int customerNumber, System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobSummariesWithPagingRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetTrackingJobSummariesWithPagingRSAsync(int customerNumber, System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobSummariesWithPaging2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetTrackingJobSummariesWithPaging2RS(int customerNumber, System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobSummariesWithPaging2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetTrackingJobSummariesWithPaging2RSAsync(int customerNumber, System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobPagingStatusCountRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int GetTrackingJobPagingStatusCountRS(int customerNumber, System.DateTime fromDT, System.DateTime toDT);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobPagingStatusCountRS", ReplyAction="*")]
        System.Threading.Tasks.Task<int> GetTrackingJobPagingStatusCountRSAsync(int customerNumber, System.DateTime fromDT, System.DateTime toDT);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobPagingStatusCount2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int GetTrackingJobPagingStatusCount2RS(int customerNumber, System.DateTime fromDT, System.DateTime toDT, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobPagingStatusCount2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<int> GetTrackingJobPagingStatusCount2RSAsync(int customerNumber, System.DateTime fromDT, System.DateTime toDT, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsDataSetRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetTrackingJobDetailAsDataSetRS(string Job, string JobType, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsDataSetRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetTrackingJobDetailAsDataSetRSAsync(string Job, string JobType, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsDataSet", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetTrackingJobDetailAsDataSet(string Job, string JobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsDataSet", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetTrackingJobDetailAsDataSetAsync(string Job, string JobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsAFileRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetTrackingJobDetailAsAFileRS(string Job, string JobType, string fileformat, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsAFileRS", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetTrackingJobDetailAsAFileRSAsync(string Job, string JobType, string fileformat, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsAFile", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetTrackingJobDetailAsAFile(string Job, string JobType, string fileformat);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsAFile", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetTrackingJobDetailAsAFileAsync(string Job, string JobType, string fileformat);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsAnObject", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetTrackingJobDetailAsAnObjectResponse GetTrackingJobDetailAsAnObject(GetTrackingJobDetailAsAnObjectRequest request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsAnObject", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObjectResponse> GetTrackingJobDetailAsAnObjectAsync(GetTrackingJobDetailAsAnObjectRequest request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsAnObjectRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetTrackingJobDetailAsAnObjectRSResponse GetTrackingJobDetailAsAnObjectRS(GetTrackingJobDetailAsAnObjectRSRequest request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsAnObjectRS", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObjectRSResponse> GetTrackingJobDetailAsAnObjectRSAsync(GetTrackingJobDetailAsAnObjectRSRequest request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsAnObject2", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetTrackingJobDetailAsAnObject2Response GetTrackingJobDetailAsAnObject2(GetTrackingJobDetailAsAnObject2Request request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsAnObject2", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObject2Response> GetTrackingJobDetailAsAnObject2Async(GetTrackingJobDetailAsAnObject2Request request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsAnObjectRS2", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetTrackingJobDetailAsAnObjectRS2Response GetTrackingJobDetailAsAnObjectRS2(GetTrackingJobDetailAsAnObjectRS2Request request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsAnObjectRS2", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObjectRS2Response> GetTrackingJobDetailAsAnObjectRS2Async(GetTrackingJobDetailAsAnObjectRS2Request request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsAnObject3", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetTrackingJobDetailAsAnObject3Response GetTrackingJobDetailAsAnObject3(GetTrackingJobDetailAsAnObject3Request request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsAnObject3", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObject3Response> GetTrackingJobDetailAsAnObject3Async(GetTrackingJobDetailAsAnObject3Request request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsAnObjectRS3", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetTrackingJobDetailAsAnObjectRS3Response GetTrackingJobDetailAsAnObjectRS3(GetTrackingJobDetailAsAnObjectRS3Request request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsAnObjectRS3", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObjectRS3Response> GetTrackingJobDetailAsAnObjectRS3Async(GetTrackingJobDetailAsAnObjectRS3Request request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsAnObject4", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetTrackingJobDetailAsAnObject4Response GetTrackingJobDetailAsAnObject4(GetTrackingJobDetailAsAnObject4Request request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsAnObject4", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObject4Response> GetTrackingJobDetailAsAnObject4Async(GetTrackingJobDetailAsAnObject4Request request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsAnObjectRS4", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetTrackingJobDetailAsAnObjectRS4Response GetTrackingJobDetailAsAnObjectRS4(GetTrackingJobDetailAsAnObjectRS4Request request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetTrackingJobDetailAsAnObjectRS4", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObjectRS4Response> GetTrackingJobDetailAsAnObjectRS4Async(GetTrackingJobDetailAsAnObjectRS4Request request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTrackingReportsRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetJobTrackingReportsRS(string Job, string orderBy, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTrackingReportsRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetJobTrackingReportsRSAsync(string Job, string orderBy, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTrackingReports", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetJobTrackingReports(string Job, string orderBy);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTrackingReports", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetJobTrackingReportsAsync(string Job, string orderBy);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RequestJobTrackingReportRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void RequestJobTrackingReportRS(string jobType, int job, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RequestJobTrackingReportRS", ReplyAction="*")]
        System.Threading.Tasks.Task RequestJobTrackingReportRSAsync(string jobType, int job, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RenameListFileRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void RenameListFileRS(string oldName, string newName, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RenameListFileRS", ReplyAction="*")]
        System.Threading.Tasks.Task RenameListFileRSAsync(string oldName, string newName, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReportFileRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetReportFileRS(string ReportFile, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReportFileRS", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetReportFileRSAsync(string ReportFile, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReportFile", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetReportFile(string ReportFile);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReportFile", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetReportFileAsync(string ReportFile);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReportRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetReportRS(string Job, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReportRS", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetReportRSAsync(string Job, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReports", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetReports();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReports", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetReportsAsync();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReportsRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetReportsRS(int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReportsRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetReportsRSAsync(int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DeleteFilesFromFoldersRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] DeleteFilesFromFoldersRS(HostedFileCollection c, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DeleteFilesFromFoldersRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> DeleteFilesFromFoldersRSAsync(HostedFileCollection c, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/UploadFilesToFoldersRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] UploadFilesToFoldersRS(HostedFileCollection c, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/UploadFilesToFoldersRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> UploadFilesToFoldersRSAsync(HostedFileCollection c, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetCustomerNumber", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int GetCustomerNumber();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetCustomerNumber", ReplyAction="*")]
        System.Threading.Tasks.Task<int> GetCustomerNumberAsync();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DeleteFilesFromReportsFolderRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] DeleteFilesFromReportsFolderRS(string[] names, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DeleteFilesFromReportsFolderRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> DeleteFilesFromReportsFolderRSAsync(string[] names, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DeleteFilesFromReportsFolder", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] DeleteFilesFromReportsFolder(string[] names);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DeleteFilesFromReportsFolder", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> DeleteFilesFromReportsFolderAsync(string[] names);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetDocumentsRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetDocumentsRS(int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetDocumentsRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetDocumentsRSAsync(int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/CancelJobRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] CancelJobRS(string Job, string jobType, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/CancelJobRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> CancelJobRSAsync(string Job, string jobType, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/ApprovePreview", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] ApprovePreview(string Job, string jobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/ApprovePreview", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> ApprovePreviewAsync(string Job, string jobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/ApprovePreviewRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] ApprovePreviewRS(string Job, string jobType, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/ApprovePreviewRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> ApprovePreviewRSAsync(string Job, string jobType, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetPreview", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetPreview(string Job, string jobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetPreview", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetPreviewAsync(string Job, string jobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetPreviewRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetPreviewRS(string Job, string jobType, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetPreviewRS", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetPreviewRSAsync(string Job, string jobType, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetListsRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetListsRS(int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetListsRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetListsRSAsync(int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTypes2", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetJobTypes2(string selection);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTypes2", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetJobTypes2Async(string selection);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTypesRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetJobTypesRS(int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTypesRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetJobTypesRSAsync(int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTypes2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetJobTypes2RS(int CustomerNumber, string selection);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTypes2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetJobTypes2RSAsync(int CustomerNumber, string selection);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StatusRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        JobData StatusRS(int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StatusRS", ReplyAction="*")]
        System.Threading.Tasks.Task<JobData> StatusRSAsync(int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StatusForJobRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        JobDataEx StatusForJobRS(string Job, string JobType, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StatusForJobRS", ReplyAction="*")]
        System.Threading.Tasks.Task<JobDataEx> StatusForJobRSAsync(string Job, string JobType, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StatusForJob2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        JobStats StatusForJob2RS(string Job, string JobType, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StatusForJob2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<JobStats> StatusForJob2RSAsync(string Job, string JobType, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StatusExRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        JobDataEx StatusExRS(int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StatusExRS", ReplyAction="*")]
        System.Threading.Tasks.Task<JobDataEx> StatusExRSAsync(int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StatusEx2", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        JobStats[] StatusEx2();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StatusEx2", ReplyAction="*")]
        System.Threading.Tasks.Task<JobStats[]> StatusEx2Async();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StatusEx2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        JobStats[] StatusEx2RS(int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StatusEx2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<JobStats[]> StatusEx2RSAsync(int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StatusEx2PagedRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        JobStats[] StatusEx2PagedRS(int CustomerNumber, int startrow, int maxrows);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StatusEx2PagedRS", ReplyAction="*")]
        System.Threading.Tasks.Task<JobStats[]> StatusEx2PagedRSAsync(int CustomerNumber, int startrow, int maxrows);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetRecentJobsPaged", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetRecentJobsPaged(int startrow, int maxrows, string sortstring);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetRecentJobsPaged", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetRecentJobsPagedAsync(int startrow, int maxrows, string sortstring);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetRecentJobsPaged2", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetRecentJobsPaged2(int startrow, int maxrows, string sortstring, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetRecentJobsPaged2", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetRecentJobsPaged2Async(int startrow, int maxrows, string sortstring, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetRecentJobsCount", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int GetRecentJobsCount();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetRecentJobsCount", ReplyAction="*")]
        System.Threading.Tasks.Task<int> GetRecentJobsCountAsync();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetRecentJobsCount2", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int GetRecentJobsCount2(string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetRecentJobsCount2", ReplyAction="*")]
        System.Threading.Tasks.Task<int> GetRecentJobsCount2Async(string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetRecentJobsPagedRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetRecentJobsPagedRS(int customerNumber, int startrow, int maxrows, string sortstring);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetRecentJobsPagedRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetRecentJobsPagedRSAsync(int customerNumber, int startrow, int maxrows, string sortstring);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetRecentJobsPaged2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetRecentJobsPaged2RS(int customerNumber, int startrow, int maxrows, string sortstring, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetRecentJobsPaged2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetRecentJobsPaged2RSAsync(int customerNumber, int startrow, int maxrows, string sortstring, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobsSummaryWithOpenClickAsAnObject", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        JobSummaryWithOpenClick[] GetJobsSummaryWithOpenClickAsAnObject(string tid, System.DateTime start, System.DateTime end, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobsSummaryWithOpenClickAsAnObject", ReplyAction="*")]
        System.Threading.Tasks.Task<JobSummaryWithOpenClick[]> GetJobsSummaryWithOpenClickAsAnObjectAsync(string tid, System.DateTime start, System.DateTime end, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobsSummaryWithOpenClickAsAnObjectRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        JobSummaryWithOpenClick[] GetJobsSummaryWithOpenClickAsAnObjectRS(int customerNumber, string tid, System.DateTime start, System.DateTime end, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobsSummaryWithOpenClickAsAnObjectRS", ReplyAction="*")]
        System.Threading.Tasks.Task<JobSummaryWithOpenClick[]> GetJobsSummaryWithOpenClickAsAnObjectRSAsync(int customerNumber, string tid, System.DateTime start, System.DateTime end, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetRecentJobsCountRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int GetRecentJobsCountRS(int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetRecentJobsCountRS", ReplyAction="*")]
        System.Threading.Tasks.Task<int> GetRecentJobsCountRSAsync(int customerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetRecentJobsCount2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int GetRecentJobsCount2RS(int customerNumber, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetRecentJobsCount2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<int> GetRecentJobsCount2RSAsync(int customerNumber, string userID);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobDocuments", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetJobDocuments(string Job, string JobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobDocuments", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetJobDocumentsAsync(string Job, string JobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobDocumentsRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetJobDocumentsRS(string Job, string JobType, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobDocumentsRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetJobDocumentsRSAsync(string Job, string JobType, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobLists", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetJobLists(string Job, string JobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobLists", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetJobListsAsync(string Job, string JobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobListsRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        System.Data.DataSet GetJobListsRS(string Job, string JobType, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobListsRS", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> GetJobListsRSAsync(string Job, string JobType, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartBroadcastRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        BroadcastReturn StartBroadcastRS(Broadcast b, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartBroadcastRS", ReplyAction="*")]
        System.Threading.Tasks.Task<BroadcastReturn> StartBroadcastRSAsync(Broadcast b, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartBroadcast2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        BroadcastReturn StartBroadcast2RS(Broadcast2 b, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartBroadcast2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<BroadcastReturn> StartBroadcast2RSAsync(Broadcast2 b, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartHtmlMerge", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        BroadcastReturn StartHtmlMerge(Broadcast b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartHtmlMerge", ReplyAction="*")]
        System.Threading.Tasks.Task<BroadcastReturn> StartHtmlMergeAsync(Broadcast b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartHtmlMergeRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        BroadcastReturn StartHtmlMergeRS(Broadcast b, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartHtmlMergeRS", ReplyAction="*")]
        System.Threading.Tasks.Task<BroadcastReturn> StartHtmlMergeRSAsync(Broadcast b, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartPreviewRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        BroadcastReturn StartPreviewRS(Broadcast b, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartPreviewRS", ReplyAction="*")]
        System.Threading.Tasks.Task<BroadcastReturn> StartPreviewRSAsync(Broadcast b, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartPreview2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        BroadcastReturn StartPreview2RS(Broadcast2 b, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartPreview2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<BroadcastReturn> StartPreview2RSAsync(Broadcast2 b, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/SubmitFile", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        BroadcastReturn SubmitFile(SubmitFileInfo f);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/SubmitFile", ReplyAction="*")]
        System.Threading.Tasks.Task<BroadcastReturn> SubmitFileAsync(SubmitFileInfo f);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/SubmitFileRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        BroadcastReturn SubmitFileRS(SubmitFileInfo f, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/SubmitFileRS", ReplyAction="*")]
        System.Threading.Tasks.Task<BroadcastReturn> SubmitFileRSAsync(SubmitFileInfo f, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getPreferredInstance", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string getPreferredInstance();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getPreferredInstance", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getPreferredInstanceAsync();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DummyDoNotUse1", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string DummyDoNotUse1(Broadcast2 b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DummyDoNotUse1", ReplyAction="*")]
        System.Threading.Tasks.Task<string> DummyDoNotUse1Async(Broadcast2 b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getPreferredInstanceRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string getPreferredInstanceRS(int Customernumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getPreferredInstanceRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getPreferredInstanceRSAsync(int Customernumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getJobDetail4", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        getJobDetail4Response getJobDetail4(getJobDetail4Request request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getJobDetail4", ReplyAction="*")]
        System.Threading.Tasks.Task<getJobDetail4Response> getJobDetail4Async(getJobDetail4Request request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getJobDetail4RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        getJobDetail4RSResponse getJobDetail4RS(getJobDetail4RSRequest request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getJobDetail4RS", ReplyAction="*")]
        System.Threading.Tasks.Task<getJobDetail4RSResponse> getJobDetail4RSAsync(getJobDetail4RSRequest request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getJobDetail3", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        getJobDetail3Response getJobDetail3(getJobDetail3Request request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getJobDetail3", ReplyAction="*")]
        System.Threading.Tasks.Task<getJobDetail3Response> getJobDetail3Async(getJobDetail3Request request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getJobDetail3RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        getJobDetail3RSResponse getJobDetail3RS(getJobDetail3RSRequest request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getJobDetail3RS", ReplyAction="*")]
        System.Threading.Tasks.Task<getJobDetail3RSResponse> getJobDetail3RSAsync(getJobDetail3RSRequest request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getJobDetail", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        getJobDetailResponse getJobDetail(getJobDetailRequest request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getJobDetail", ReplyAction="*")]
        System.Threading.Tasks.Task<getJobDetailResponse> getJobDetailAsync(getJobDetailRequest request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getJobDetailRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        getJobDetailRSResponse getJobDetailRS(getJobDetailRSRequest request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getJobDetailRS", ReplyAction="*")]
        System.Threading.Tasks.Task<getJobDetailRSResponse> getJobDetailRSAsync(getJobDetailRSRequest request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getJobDetail2", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        getJobDetail2Response getJobDetail2(getJobDetail2Request request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getJobDetail2", ReplyAction="*")]
        System.Threading.Tasks.Task<getJobDetail2Response> getJobDetail2Async(getJobDetail2Request request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getJobDetail2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        getJobDetail2RSResponse getJobDetail2RS(getJobDetail2RSRequest request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getJobDetail2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<getJobDetail2RSResponse> getJobDetail2RSAsync(getJobDetail2RSRequest request);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getItemDetailByDates", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ItemDetail2 getItemDetailByDates(System.DateTime startDateTime, System.DateTime endDateTime, string TID, bool filterFailed);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getItemDetailByDates", ReplyAction="*")]
        System.Threading.Tasks.Task<ItemDetail2> getItemDetailByDatesAsync(System.DateTime startDateTime, System.DateTime endDateTime, string TID, bool filterFailed);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getItemDetailByDatesRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ItemDetail2 getItemDetailByDatesRS(int CustomerNumber, System.DateTime startDateTime, System.DateTime endDateTime, string TID, bool filterFailed);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getItemDetailByDatesRS", ReplyAction="*")]
        System.Threading.Tasks.Task<ItemDetail2> getItemDetailByDatesRSAsync(int CustomerNumber, System.DateTime startDateTime, System.DateTime endDateTime, string TID, bool filterFailed);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getItemDetailByDates2", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        DeliveryItem2[] getItemDetailByDates2(string startDateTimeString, string endDateTimeString, string TID, bool filterFailed);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getItemDetailByDates2", ReplyAction="*")]
        System.Threading.Tasks.Task<DeliveryItem2[]> getItemDetailByDates2Async(string startDateTimeString, string endDateTimeString, string TID, bool filterFailed);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getItemDetailByDates2RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        DeliveryItem2[] getItemDetailByDates2RS(int CustomerNumber, string startDateTimeString, string endDateTimeString, string TID, bool filterFailed);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/getItemDetailByDates2RS", ReplyAction="*")]
        System.Threading.Tasks.Task<DeliveryItem2[]> getItemDetailByDates2RSAsync(int CustomerNumber, string startDateTimeString, string endDateTimeString, string TID, bool filterFailed);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTypeDocs", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetJobTypeDocs(string JobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTypeDocs", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetJobTypeDocsAsync(string JobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTypeDocsRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetJobTypeDocsRS(string JobType, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTypeDocsRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetJobTypeDocsRSAsync(string JobType, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTypeLists", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetJobTypeLists(string JobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTypeLists", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetJobTypeListsAsync(string JobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTypeListsRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetJobTypeListsRS(string JobType, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTypeListsRS", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetJobTypeListsRSAsync(string JobType, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetDefaultMode", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        Faxmode GetDefaultMode(string Jobtype);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetDefaultMode", ReplyAction="*")]
        System.Threading.Tasks.Task<Faxmode> GetDefaultModeAsync(string Jobtype);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetDefaultModeRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        Faxmode GetDefaultModeRS(string Jobtype, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetDefaultModeRS", ReplyAction="*")]
        System.Threading.Tasks.Task<Faxmode> GetDefaultModeRSAsync(string Jobtype, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetShouldSuppressFaxConversion", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        bool GetShouldSuppressFaxConversion(string Jobtype);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetShouldSuppressFaxConversion", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> GetShouldSuppressFaxConversionAsync(string Jobtype);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetShouldSuppressFaxConversionRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        bool GetShouldSuppressFaxConversionRS(string Jobtype, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetShouldSuppressFaxConversionRS", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> GetShouldSuppressFaxConversionRSAsync(string Jobtype, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StatusEx", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        JobDataEx StatusEx();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StatusEx", ReplyAction="*")]
        System.Threading.Tasks.Task<JobDataEx> StatusExAsync();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/Status", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        JobData Status();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/Status", ReplyAction="*")]
        System.Threading.Tasks.Task<JobData> StatusAsync();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StatusForJob", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        JobDataEx StatusForJob(string JobNumber, string JobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StatusForJob", ReplyAction="*")]
        System.Threading.Tasks.Task<JobDataEx> StatusForJobAsync(string JobNumber, string JobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StatusForJob2", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        JobStats StatusForJob2(string JobNumber, string JobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StatusForJob2", ReplyAction="*")]
        System.Threading.Tasks.Task<JobStats> StatusForJob2Async(string JobNumber, string JobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTypes", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetJobTypes();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetJobTypes", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetJobTypesAsync();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartBroadcast", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        BroadcastReturn StartBroadcast(Broadcast b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartBroadcast", ReplyAction="*")]
        System.Threading.Tasks.Task<BroadcastReturn> StartBroadcastAsync(Broadcast b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartBroadcast2", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        BroadcastReturn StartBroadcast2(Broadcast2 b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartBroadcast2", ReplyAction="*")]
        System.Threading.Tasks.Task<BroadcastReturn> StartBroadcast2Async(Broadcast2 b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartBroadcast3", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        BroadcastReturn StartBroadcast3(Broadcast3 b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartBroadcast3", ReplyAction="*")]
        System.Threading.Tasks.Task<BroadcastReturn> StartBroadcast3Async(Broadcast3 b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartBroadcast3RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        BroadcastReturn StartBroadcast3RS(Broadcast3 b, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartBroadcast3RS", ReplyAction="*")]
        System.Threading.Tasks.Task<BroadcastReturn> StartBroadcast3RSAsync(Broadcast3 b, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartBroadcast4", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        BroadcastReturn StartBroadcast4(Broadcast4 b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartBroadcast4", ReplyAction="*")]
        System.Threading.Tasks.Task<BroadcastReturn> StartBroadcast4Async(Broadcast4 b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartBroadcast4RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        BroadcastReturn StartBroadcast4RS(Broadcast4 b, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartBroadcast4RS", ReplyAction="*")]
        System.Threading.Tasks.Task<BroadcastReturn> StartBroadcast4RSAsync(Broadcast4 b, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartPreview", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        BroadcastReturn StartPreview(Broadcast b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartPreview", ReplyAction="*")]
        System.Threading.Tasks.Task<BroadcastReturn> StartPreviewAsync(Broadcast b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartPreview2", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        BroadcastReturn StartPreview2(Broadcast2 b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartPreview2", ReplyAction="*")]
        System.Threading.Tasks.Task<BroadcastReturn> StartPreview2Async(Broadcast2 b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartPreview3", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        BroadcastReturn StartPreview3(Broadcast3 b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartPreview3", ReplyAction="*")]
        System.Threading.Tasks.Task<BroadcastReturn> StartPreview3Async(Broadcast3 b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartPreview3RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        BroadcastReturn StartPreview3RS(Broadcast3 b, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartPreview3RS", ReplyAction="*")]
        System.Threading.Tasks.Task<BroadcastReturn> StartPreview3RSAsync(Broadcast3 b, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartPreview4", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        BroadcastReturn StartPreview4(Broadcast4 b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartPreview4", ReplyAction="*")]
        System.Threading.Tasks.Task<BroadcastReturn> StartPreview4Async(Broadcast4 b);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartPreview4RS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        BroadcastReturn StartPreview4RS(Broadcast4 b, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/StartPreview4RS", ReplyAction="*")]
        System.Threading.Tasks.Task<BroadcastReturn> StartPreview4RSAsync(Broadcast4 b, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetGroup", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GroupMember[] GetGroup();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetGroup", ReplyAction="*")]
        System.Threading.Tasks.Task<GroupMember[]> GetGroupAsync();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DownLoadFilesFromFolders", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference[] DownLoadFilesFromFolders(HostedFileCollection c);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DownLoadFilesFromFolders", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference[]> DownLoadFilesFromFoldersAsync(HostedFileCollection c);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RenameDocumentFile", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void RenameDocumentFile(string oldName, string newName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RenameDocumentFile", ReplyAction="*")]
        System.Threading.Tasks.Task RenameDocumentFileAsync(string oldName, string newName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RenameListFile", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void RenameListFile(string oldName, string newName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RenameListFile", ReplyAction="*")]
        System.Threading.Tasks.Task RenameListFileAsync(string oldName, string newName);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReport", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference GetReport(string Job);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetReport", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference> GetReportAsync(string Job);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DeleteFilesFromFolders", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] DeleteFilesFromFolders(HostedFileCollection c);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DeleteFilesFromFolders", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> DeleteFilesFromFoldersAsync(HostedFileCollection c);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/UploadFilesToFolders", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] UploadFilesToFolders(HostedFileCollection c);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/UploadFilesToFolders", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> UploadFilesToFoldersAsync(HostedFileCollection c);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetDocuments", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetDocuments();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetDocuments", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetDocumentsAsync();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetLists", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] GetLists();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/GetLists", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetListsAsync();
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/CancelJob", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string[] CancelJob(string Job, string jobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/CancelJob", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> CancelJobAsync(string Job, string jobType);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DownLoadFilesFromFoldersRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileReference[] DownLoadFilesFromFoldersRS(HostedFileCollection c, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/DownLoadFilesFromFoldersRS", ReplyAction="*")]
        System.Threading.Tasks.Task<FileReference[]> DownLoadFilesFromFoldersRSAsync(HostedFileCollection c, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RenameDocumentFileRS", ReplyAction="*")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void RenameDocumentFileRS(string oldName, string newName, int CustomerNumber);
        
        [OperationContractAttribute(Action="http://pritanos.net/automatedui/RenameDocumentFileRS", ReplyAction="*")]
        System.Threading.Tasks.Task RenameDocumentFileRSAsync(string oldName, string newName, int CustomerNumber);
    }
}
