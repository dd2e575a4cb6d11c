using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading.Tasks;

namespace StorageCollectionsLib.PritaNo {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    
    public class ServiceSoapClient : System.ServiceModel.ClientBase<ServiceSoap>, ServiceSoap {
        
        public ServiceSoapClient() {
        }
        
        public ServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Data.DataSet GetStatusPlusSummariesRS(int customerNumber, int startrow, int maxrows, string sortord, string jobType, string jobNumber, string tid, string startDate, string endDate) {
            return base.Channel.GetStatusPlusSummariesRS(customerNumber, startrow, maxrows, sortord, jobType, jobNumber, tid, startDate, endDate);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetStatusPlusSummariesRSAsync(int customerNumber, int startrow, int maxrows, string sortord, string jobType, string jobNumber, string tid, string startDate, string endDate) {
            return base.Channel.GetStatusPlusSummariesRSAsync(customerNumber, startrow, maxrows, sortord, jobType, jobNumber, tid, startDate, endDate);
        }
        
        public System.Data.DataSet GetStatusPlusSummaries2RS(int customerNumber, int startrow, int maxrows, string sortord, string jobType, string jobNumber, string tid, string startDate, string endDate, string userID) {
            return base.Channel.GetStatusPlusSummaries2RS(customerNumber, startrow, maxrows, sortord, jobType, jobNumber, tid, startDate, endDate, userID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetStatusPlusSummaries2RSAsync(int customerNumber, int startrow, int maxrows, string sortord, string jobType, string jobNumber, string tid, string startDate, string endDate, string userID) {
            return base.Channel.GetStatusPlusSummaries2RSAsync(customerNumber, startrow, maxrows, sortord, jobType, jobNumber, tid, startDate, endDate, userID);
        }
        
        public int GetStatusPlusCountRS(int customerNumber, string jobType, string jobNumber, string tid, string startDate, string endDate) {
            return base.Channel.GetStatusPlusCountRS(customerNumber, jobType, jobNumber, tid, startDate, endDate);
        }
        
        public System.Threading.Tasks.Task<int> GetStatusPlusCountRSAsync(int customerNumber, string jobType, string jobNumber, string tid, string startDate, string endDate) {
            return base.Channel.GetStatusPlusCountRSAsync(customerNumber, jobType, jobNumber, tid, startDate, endDate);
        }
        
        public int GetStatusPlusCount2RS(int customerNumber, string jobType, string jobNumber, string tid, string startDate, string endDate, string userID) {
            return base.Channel.GetStatusPlusCount2RS(customerNumber, jobType, jobNumber, tid, startDate, endDate, userID);
        }
        
        public System.Threading.Tasks.Task<int> GetStatusPlusCount2RSAsync(int customerNumber, string jobType, string jobNumber, string tid, string startDate, string endDate, string userID) {
            return base.Channel.GetStatusPlusCount2RSAsync(customerNumber, jobType, jobNumber, tid, startDate, endDate, userID);
        }
        
        public System.Data.DataSet GetStatusPlusSummaries2(int startrow, int maxrows, string sortord, string jobType, string jobNumber, string tid, string startDate, string endDate, string userID) {
            return base.Channel.GetStatusPlusSummaries2(startrow, maxrows, sortord, jobType, jobNumber, tid, startDate, endDate, userID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetStatusPlusSummaries2Async(int startrow, int maxrows, string sortord, string jobType, string jobNumber, string tid, string startDate, string endDate, string userID) {
            return base.Channel.GetStatusPlusSummaries2Async(startrow, maxrows, sortord, jobType, jobNumber, tid, startDate, endDate, userID);
        }
        
        public int GetStatusPlusCount(string jobType, string jobNumber, string tid, string startDate, string endDate) {
            return base.Channel.GetStatusPlusCount(jobType, jobNumber, tid, startDate, endDate);
        }
        
        public System.Threading.Tasks.Task<int> GetStatusPlusCountAsync(string jobType, string jobNumber, string tid, string startDate, string endDate) {
            return base.Channel.GetStatusPlusCountAsync(jobType, jobNumber, tid, startDate, endDate);
        }
        
        public int GetStatusPlusCount2(string jobType, string jobNumber, string tid, string startDate, string endDate, string userID) {
            return base.Channel.GetStatusPlusCount2(jobType, jobNumber, tid, startDate, endDate, userID);
        }
        
        public System.Threading.Tasks.Task<int> GetStatusPlusCount2Async(string jobType, string jobNumber, string tid, string startDate, string endDate, string userID) {
            return base.Channel.GetStatusPlusCount2Async(jobType, jobNumber, tid, startDate, endDate, userID);
        }
        
        public int SaveFilterExpressionToSubscriberFilters(string AlertName, string FilterName, string FilterExpression, string FilterStructure) {
            return base.Channel.SaveFilterExpressionToSubscriberFilters(AlertName, FilterName, FilterExpression, FilterStructure);
        }
        
        public System.Threading.Tasks.Task<int> SaveFilterExpressionToSubscriberFiltersAsync(string AlertName, string FilterName, string FilterExpression, string FilterStructure) {
            return base.Channel.SaveFilterExpressionToSubscriberFiltersAsync(AlertName, FilterName, FilterExpression, FilterStructure);
        }
        
        public int SaveFilterExpressionToSubscriberFiltersRS(int CustomerNumber, string AlertName, string FilterName, string FilterExpression, string FilterStructure) {
            return base.Channel.SaveFilterExpressionToSubscriberFiltersRS(CustomerNumber, AlertName, FilterName, FilterExpression, FilterStructure);
        }
        
        public System.Threading.Tasks.Task<int> SaveFilterExpressionToSubscriberFiltersRSAsync(int CustomerNumber, string AlertName, string FilterName, string FilterExpression, string FilterStructure) {
            return base.Channel.SaveFilterExpressionToSubscriberFiltersRSAsync(CustomerNumber, AlertName, FilterName, FilterExpression, FilterStructure);
        }
        
        public string[] GetFilterListFromAlertName(string AlertName) {
            return base.Channel.GetFilterListFromAlertName(AlertName);
        }
        
        public System.Threading.Tasks.Task<string[]> GetFilterListFromAlertNameAsync(string AlertName) {
            return base.Channel.GetFilterListFromAlertNameAsync(AlertName);
        }
        
        public string[] GetFilterListFromAlertNameRS(int CustomerNumber, string AlertName) {
            return base.Channel.GetFilterListFromAlertNameRS(CustomerNumber, AlertName);
        }
        
        public System.Threading.Tasks.Task<string[]> GetFilterListFromAlertNameRSAsync(int CustomerNumber, string AlertName) {
            return base.Channel.GetFilterListFromAlertNameRSAsync(CustomerNumber, AlertName);
        }
        
        public System.Data.DataTable GetFilterExpressionFromFilterName(string AlertName, string FilterName) {
            return base.Channel.GetFilterExpressionFromFilterName(AlertName, FilterName);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetFilterExpressionFromFilterNameAsync(string AlertName, string FilterName) {
            return base.Channel.GetFilterExpressionFromFilterNameAsync(AlertName, FilterName);
        }
        
        public System.Data.DataTable GetFilterExpressionFromFilterNameRS(int CustomerNumber, string AlertName, string FilterName) {
            return base.Channel.GetFilterExpressionFromFilterNameRS(CustomerNumber, AlertName, FilterName);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetFilterExpressionFromFilterNameRSAsync(int CustomerNumber, string AlertName, string FilterName) {
            return base.Channel.GetFilterExpressionFromFilterNameRSAsync(CustomerNumber, AlertName, FilterName);
        }
        
        public int RemoveSubscriberFilter(string AlertName, string FilterName) {
            return base.Channel.RemoveSubscriberFilter(AlertName, FilterName);
        }
        
        public System.Threading.Tasks.Task<int> RemoveSubscriberFilterAsync(string AlertName, string FilterName) {
            return base.Channel.RemoveSubscriberFilterAsync(AlertName, FilterName);
        }
        
        public int RemoveSubscriberFilterRS(int CustomerNumber, string AlertName, string FilterName) {
            return base.Channel.RemoveSubscriberFilterRS(CustomerNumber, AlertName, FilterName);
        }
        
        public System.Threading.Tasks.Task<int> RemoveSubscriberFilterRSAsync(int CustomerNumber, string AlertName, string FilterName) {
            return base.Channel.RemoveSubscriberFilterRSAsync(CustomerNumber, AlertName, FilterName);
        }
        
        public System.Data.DataTable getAllMobileNumberListForMultiAlerts(string alertName, object[] alertList, bool includeSubscribed, bool includeUnsubscribed, bool includeCarrierNameColumn) {
            return base.Channel.getAllMobileNumberListForMultiAlerts(alertName, alertList, includeSubscribed, includeUnsubscribed, includeCarrierNameColumn);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> getAllMobileNumberListForMultiAlertsAsync(string alertName, object[] alertList, bool includeSubscribed, bool includeUnsubscribed, bool includeCarrierNameColumn) {
            return base.Channel.getAllMobileNumberListForMultiAlertsAsync(alertName, alertList, includeSubscribed, includeUnsubscribed, includeCarrierNameColumn);
        }
        
        public System.Data.DataTable getAllMobileNumberListForMultiAlertsRS(int customerNumber, string alertName, object[] alertList, bool includeSubscribed, bool includeUnsubscribed) {
            return base.Channel.getAllMobileNumberListForMultiAlertsRS(customerNumber, alertName, alertList, includeSubscribed, includeUnsubscribed);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> getAllMobileNumberListForMultiAlertsRSAsync(int customerNumber, string alertName, object[] alertList, bool includeSubscribed, bool includeUnsubscribed) {
            return base.Channel.getAllMobileNumberListForMultiAlertsRSAsync(customerNumber, alertName, alertList, includeSubscribed, includeUnsubscribed);
        }
        
        public System.Data.DataTable GetSubscriberCountsForMultiAlertsRS(int customerNumber, object[] alertList) {
            return base.Channel.GetSubscriberCountsForMultiAlertsRS(customerNumber, alertList);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetSubscriberCountsForMultiAlertsRSAsync(int customerNumber, object[] alertList) {
            return base.Channel.GetSubscriberCountsForMultiAlertsRSAsync(customerNumber, alertList);
        }
        
        public System.Data.DataTable GetSubscriberCountsForMultiAlerts(object[] alertList) {
            return base.Channel.GetSubscriberCountsForMultiAlerts(alertList);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetSubscriberCountsForMultiAlertsAsync(object[] alertList) {
            return base.Channel.GetSubscriberCountsForMultiAlertsAsync(alertList);
        }
        
        public string[] UnsubscribeMobileNumbersForMultiAlerts(object[] alertList, string[] mobileNumbers, bool unsubscribeAllAlerts, bool sendUnsubscribeNotification) {
            return base.Channel.UnsubscribeMobileNumbersForMultiAlerts(alertList, mobileNumbers, unsubscribeAllAlerts, sendUnsubscribeNotification);
        }
        
        public System.Threading.Tasks.Task<string[]> UnsubscribeMobileNumbersForMultiAlertsAsync(object[] alertList, string[] mobileNumbers, bool unsubscribeAllAlerts, bool sendUnsubscribeNotification) {
            return base.Channel.UnsubscribeMobileNumbersForMultiAlertsAsync(alertList, mobileNumbers, unsubscribeAllAlerts, sendUnsubscribeNotification);
        }
        
        public string[] UnsubscribeMobileNumbersForMultiAlertsRS(int customerNumber, object[] alertList, string[] mobileNumbers, bool unsubscribeAllAlerts, bool sendUnsubscribeNotification) {
            return base.Channel.UnsubscribeMobileNumbersForMultiAlertsRS(customerNumber, alertList, mobileNumbers, unsubscribeAllAlerts, sendUnsubscribeNotification);
        }
        
        public System.Threading.Tasks.Task<string[]> UnsubscribeMobileNumbersForMultiAlertsRSAsync(int customerNumber, object[] alertList, string[] mobileNumbers, bool unsubscribeAllAlerts, bool sendUnsubscribeNotification) {
            return base.Channel.UnsubscribeMobileNumbersForMultiAlertsRSAsync(customerNumber, alertList, mobileNumbers, unsubscribeAllAlerts, sendUnsubscribeNotification);
        }
        
        public System.Data.DataTable getAllMobileNumberListForMultiAlertsFromDB(int customerNumber, string alertName, object[] alertList, bool includeSubscribed, bool includeUnsubscribed, bool includeCarrierNameColumn) {
            return base.Channel.getAllMobileNumberListForMultiAlertsFromDB(customerNumber, alertName, alertList, includeSubscribed, includeUnsubscribed, includeCarrierNameColumn);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> getAllMobileNumberListForMultiAlertsFromDBAsync(int customerNumber, string alertName, object[] alertList, bool includeSubscribed, bool includeUnsubscribed, bool includeCarrierNameColumn) {
            return base.Channel.getAllMobileNumberListForMultiAlertsFromDBAsync(customerNumber, alertName, alertList, includeSubscribed, includeUnsubscribed, includeCarrierNameColumn);
        }
        
        public System.Data.DataSet GetSMSJobSummariesWithPagingRS(int customerNumber, System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns) {
            return base.Channel.GetSMSJobSummariesWithPagingRS(customerNumber, fromDT, toDT, startrow, maxrows, sortColumns);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetSMSJobSummariesWithPagingRSAsync(int customerNumber, System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns) {
            return base.Channel.GetSMSJobSummariesWithPagingRSAsync(customerNumber, fromDT, toDT, startrow, maxrows, sortColumns);
        }
        
        public System.Data.DataSet GetSMSJobSummariesWithPaging2RS(int customerNumber, System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns, string userID) {
            return base.Channel.GetSMSJobSummariesWithPaging2RS(customerNumber, fromDT, toDT, startrow, maxrows, sortColumns, userID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetSMSJobSummariesWithPaging2RSAsync(int customerNumber, System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns, string userID) {
            return base.Channel.GetSMSJobSummariesWithPaging2RSAsync(customerNumber, fromDT, toDT, startrow, maxrows, sortColumns, userID);
        }
        
        public int GetSMSJobPagingStatusCountRS(int customerNumber, System.DateTime fromDT, System.DateTime toDT) {
            return base.Channel.GetSMSJobPagingStatusCountRS(customerNumber, fromDT, toDT);
        }
        
        public System.Threading.Tasks.Task<int> GetSMSJobPagingStatusCountRSAsync(int customerNumber, System.DateTime fromDT, System.DateTime toDT) {
            return base.Channel.GetSMSJobPagingStatusCountRSAsync(customerNumber, fromDT, toDT);
        }
        
        public int GetSMSJobPagingStatusCount2RS(int customerNumber, System.DateTime fromDT, System.DateTime toDT, string userID) {
            return base.Channel.GetSMSJobPagingStatusCount2RS(customerNumber, fromDT, toDT, userID);
        }
        
        public System.Threading.Tasks.Task<int> GetSMSJobPagingStatusCount2RSAsync(int customerNumber, System.DateTime fromDT, System.DateTime toDT, string userID) {
            return base.Channel.GetSMSJobPagingStatusCount2RSAsync(customerNumber, fromDT, toDT, userID);
        }
        
        public System.Data.DataSet GetJobDetailWithSMSFollowupDataSetRS(string Job, bool FilterFailedOrNonDelivered, int CustomerNumber) {
            return base.Channel.GetJobDetailWithSMSFollowupDataSetRS(Job, FilterFailedOrNonDelivered, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetJobDetailWithSMSFollowupDataSetRSAsync(string Job, bool FilterFailedOrNonDelivered, int CustomerNumber) {
            return base.Channel.GetJobDetailWithSMSFollowupDataSetRSAsync(Job, FilterFailedOrNonDelivered, CustomerNumber);
        }
        
        public System.Data.DataSet GetJobDetailWithSMSFollowupDataSet(string Job, bool FilterFailedOrNonDelivered) {
            return base.Channel.GetJobDetailWithSMSFollowupDataSet(Job, FilterFailedOrNonDelivered);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetJobDetailWithSMSFollowupDataSetAsync(string Job, bool FilterFailedOrNonDelivered) {
            return base.Channel.GetJobDetailWithSMSFollowupDataSetAsync(Job, FilterFailedOrNonDelivered);
        }
        
        public FileReference GetJobDetailWithSMSFollowupAsAFileRS(string Job, bool FilterFailedOrNonDelivered, string fileformat, int CustomerNumber) {
            return base.Channel.GetJobDetailWithSMSFollowupAsAFileRS(Job, FilterFailedOrNonDelivered, fileformat, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetJobDetailWithSMSFollowupAsAFileRSAsync(string Job, bool FilterFailedOrNonDelivered, string fileformat, int CustomerNumber) {
            return base.Channel.GetJobDetailWithSMSFollowupAsAFileRSAsync(Job, FilterFailedOrNonDelivered, fileformat, CustomerNumber);
        }
        
        public FileReference GetJobDetailWithSMSFollowupAsAFile(string Job, bool FilterFailedOrNonDelivered, string fileformat) {
            return base.Channel.GetJobDetailWithSMSFollowupAsAFile(Job, FilterFailedOrNonDelivered, fileformat);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetJobDetailWithSMSFollowupAsAFileAsync(string Job, bool FilterFailedOrNonDelivered, string fileformat) {
            return base.Channel.GetJobDetailWithSMSFollowupAsAFileAsync(Job, FilterFailedOrNonDelivered, fileformat);
        }
        
        public System.Data.DataSet GetSMSJobFollowupReportsRS(string Job, string orderBy, int CustomerNumber) {
            return base.Channel.GetSMSJobFollowupReportsRS(Job, orderBy, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetSMSJobFollowupReportsRSAsync(string Job, string orderBy, int CustomerNumber) {
            return base.Channel.GetSMSJobFollowupReportsRSAsync(Job, orderBy, CustomerNumber);
        }
        
        public System.Data.DataSet GetSMSJobFollowupReports(string Job, string orderBy) {
            return base.Channel.GetSMSJobFollowupReports(Job, orderBy);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetSMSJobFollowupReportsAsync(string Job, string orderBy) {
            return base.Channel.GetSMSJobFollowupReportsAsync(Job, orderBy);
        }
        
        public void RequestSMSJobFollowupReportRS(string jobType, int job, int CustomerNumber) {
            base.Channel.RequestSMSJobFollowupReportRS(jobType, job, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task RequestSMSJobFollowupReportRSAsync(string jobType, int job, int CustomerNumber) {
            return base.Channel.RequestSMSJobFollowupReportRSAsync(jobType, job, CustomerNumber);
        }
        
        public void RequestSMSJobFollowupReport(string jobType, int job) {
            base.Channel.RequestSMSJobFollowupReport(jobType, job);
        }
        
        public System.Threading.Tasks.Task RequestSMSJobFollowupReportAsync(string jobType, int job) {
            return base.Channel.RequestSMSJobFollowupReportAsync(jobType, job);
        }
        
        public string AllocateVoiceRecordingPINRS(int customerNumber, string userID) {
            return base.Channel.AllocateVoiceRecordingPINRS(customerNumber, userID);
        }
        
        public System.Threading.Tasks.Task<string> AllocateVoiceRecordingPINRSAsync(int customerNumber, string userID) {
            return base.Channel.AllocateVoiceRecordingPINRSAsync(customerNumber, userID);
        }
        
        public string AllocateVoiceRecordingPIN(string userID) {
            return base.Channel.AllocateVoiceRecordingPIN(userID);
        }
        
        public System.Threading.Tasks.Task<string> AllocateVoiceRecordingPINAsync(string userID) {
            return base.Channel.AllocateVoiceRecordingPINAsync(userID);
        }
        
        public FileReference GetVoiceRecordingRS(int customerNumber, string userID, string pin) {
            return base.Channel.GetVoiceRecordingRS(customerNumber, userID, pin);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetVoiceRecordingRSAsync(int customerNumber, string userID, string pin) {
            return base.Channel.GetVoiceRecordingRSAsync(customerNumber, userID, pin);
        }
        
        public FileReference GetVoiceRecording(string userID, string pin) {
            return base.Channel.GetVoiceRecording(userID, pin);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetVoiceRecordingAsync(string userID, string pin) {
            return base.Channel.GetVoiceRecordingAsync(userID, pin);
        }
        
        public FileReference2 HelloWorld(Broadcast4 b) {
            return base.Channel.HelloWorld(b);
        }
        
        public System.Threading.Tasks.Task<FileReference2> HelloWorldAsync(Broadcast4 b) {
            return base.Channel.HelloWorldAsync(b);
        }
        
        public VoiceType HelloWorld2() {
            return base.Channel.HelloWorld2();
        }
        
        public System.Threading.Tasks.Task<VoiceType> HelloWorld2Async() {
            return base.Channel.HelloWorld2Async();
        }
        
        public Recipient2 HelloWorld3() {
            return base.Channel.HelloWorld3();
        }
        
        public System.Threading.Tasks.Task<Recipient2> HelloWorld3Async() {
            return base.Channel.HelloWorld3Async();
        }
        
        public string[] VoiceRecordAMessagePhoneNumbersRS(int customerNumber) {
            return base.Channel.VoiceRecordAMessagePhoneNumbersRS(customerNumber);
        }
        
        public System.Threading.Tasks.Task<string[]> VoiceRecordAMessagePhoneNumbersRSAsync(int customerNumber) {
            return base.Channel.VoiceRecordAMessagePhoneNumbersRSAsync(customerNumber);
        }
        
        public string[] VoiceRecordAMessagePhoneNumbers() {
            return base.Channel.VoiceRecordAMessagePhoneNumbers();
        }
        
        public System.Threading.Tasks.Task<string[]> VoiceRecordAMessagePhoneNumbersAsync() {
            return base.Channel.VoiceRecordAMessagePhoneNumbersAsync();
        }
        
        public System.Data.DataTable GetReceivedFaxProcessingOptionsRS(int customerNumber) {
            return base.Channel.GetReceivedFaxProcessingOptionsRS(customerNumber);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetReceivedFaxProcessingOptionsRSAsync(int customerNumber) {
            return base.Channel.GetReceivedFaxProcessingOptionsRSAsync(customerNumber);
        }
        
        public System.Data.DataTable GetReceivedFaxProcessingOptions() {
            return base.Channel.GetReceivedFaxProcessingOptions();
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetReceivedFaxProcessingOptionsAsync() {
            return base.Channel.GetReceivedFaxProcessingOptionsAsync();
        }
        
        public FileReference GetVoiceSystemInvalidInput() {
            return base.Channel.GetVoiceSystemInvalidInput();
        }
        
        public System.Threading.Tasks.Task<FileReference> GetVoiceSystemInvalidInputAsync() {
            return base.Channel.GetVoiceSystemInvalidInputAsync();
        }
        
        public FileReference GetVoiceSystemInvalidInputRS(int customerNumber) {
            return base.Channel.GetVoiceSystemInvalidInputRS(customerNumber);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetVoiceSystemInvalidInputRSAsync(int customerNumber) {
            return base.Channel.GetVoiceSystemInvalidInputRSAsync(customerNumber);
        }
        
        public System.Data.DataTable GetTextAlertKeywordsRS(string alertName, int customerNumber) {
            return base.Channel.GetTextAlertKeywordsRS(alertName, customerNumber);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetTextAlertKeywordsRSAsync(string alertName, int customerNumber) {
            return base.Channel.GetTextAlertKeywordsRSAsync(alertName, customerNumber);
        }
        
        public System.Data.DataTable GetTextAlertKeywordAutoResponseInfo(string alertName, string keyword, string shortCode) {
            return base.Channel.GetTextAlertKeywordAutoResponseInfo(alertName, keyword, shortCode);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetTextAlertKeywordAutoResponseInfoAsync(string alertName, string keyword, string shortCode) {
            return base.Channel.GetTextAlertKeywordAutoResponseInfoAsync(alertName, keyword, shortCode);
        }
        
        public System.Data.DataTable GetTextAlertKeywordAutoResponseInfoRS(string alertName, string keyword, int customerNumber) {
            return base.Channel.GetTextAlertKeywordAutoResponseInfoRS(alertName, keyword, customerNumber);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetTextAlertKeywordAutoResponseInfoRSAsync(string alertName, string keyword, int customerNumber) {
            return base.Channel.GetTextAlertKeywordAutoResponseInfoRSAsync(alertName, keyword, customerNumber);
        }
        
        public void UpdateTextAlertKeywordAutoResponseText(string alertName, string keyword, string autoResponseText) {
            base.Channel.UpdateTextAlertKeywordAutoResponseText(alertName, keyword, autoResponseText);
        }
        
        public System.Threading.Tasks.Task UpdateTextAlertKeywordAutoResponseTextAsync(string alertName, string keyword, string autoResponseText) {
            return base.Channel.UpdateTextAlertKeywordAutoResponseTextAsync(alertName, keyword, autoResponseText);
        }
        
        public void UpdateTextAlertKeywordAutoResponseTextRS(string alertName, string keyword, string autoResponseText, int customerNumber) {
            base.Channel.UpdateTextAlertKeywordAutoResponseTextRS(alertName, keyword, autoResponseText, customerNumber);
        }
        
        public System.Threading.Tasks.Task UpdateTextAlertKeywordAutoResponseTextRSAsync(string alertName, string keyword, string autoResponseText, int customerNumber) {
            return base.Channel.UpdateTextAlertKeywordAutoResponseTextRSAsync(alertName, keyword, autoResponseText, customerNumber);
        }
        
        public UA[] GetUserAgentList(int startIndex) {
            return base.Channel.GetUserAgentList(startIndex);
        }
        
        public System.Threading.Tasks.Task<UA[]> GetUserAgentListAsync(int startIndex) {
            return base.Channel.GetUserAgentListAsync(startIndex);
        }
        
        public System.Data.DataSet GetInboundFaxActivityRS(int CustomerNumber, System.DateTime fromDateTime, System.DateTime toDateTime) {
            return base.Channel.GetInboundFaxActivityRS(CustomerNumber, fromDateTime, toDateTime);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetInboundFaxActivityRSAsync(int CustomerNumber, System.DateTime fromDateTime, System.DateTime toDateTime) {
            return base.Channel.GetInboundFaxActivityRSAsync(CustomerNumber, fromDateTime, toDateTime);
        }
        
        public System.Data.DataSet GetInboundFaxActivity2RS(int CustomerNumber, System.DateTime fromDateTime, System.DateTime toDateTime, string userID) {
            return base.Channel.GetInboundFaxActivity2RS(CustomerNumber, fromDateTime, toDateTime, userID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetInboundFaxActivity2RSAsync(int CustomerNumber, System.DateTime fromDateTime, System.DateTime toDateTime, string userID) {
            return base.Channel.GetInboundFaxActivity2RSAsync(CustomerNumber, fromDateTime, toDateTime, userID);
        }
        
        public System.Data.DataSet GetInboundFaxActivity3RS(int CustomerNumber, System.DateTime fromDateTime, System.DateTime toDateTime, string userID, bool filterManagementStatus, bool includeNew, bool includeActive, bool includeDone) {
            return base.Channel.GetInboundFaxActivity3RS(CustomerNumber, fromDateTime, toDateTime, userID, filterManagementStatus, includeNew, includeActive, includeDone);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetInboundFaxActivity3RSAsync(int CustomerNumber, System.DateTime fromDateTime, System.DateTime toDateTime, string userID, bool filterManagementStatus, bool includeNew, bool includeActive, bool includeDone) {
            return base.Channel.GetInboundFaxActivity3RSAsync(CustomerNumber, fromDateTime, toDateTime, userID, filterManagementStatus, includeNew, includeActive, includeDone);
        }
        
        public System.Data.DataSet GetInboundFaxActivity3(System.DateTime fromDateTime, System.DateTime toDateTime, string userID, bool filterManagementStatus, bool includeNew, bool includeActive, bool includeDone) {
            return base.Channel.GetInboundFaxActivity3(fromDateTime, toDateTime, userID, filterManagementStatus, includeNew, includeActive, includeDone);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetInboundFaxActivity3Async(System.DateTime fromDateTime, System.DateTime toDateTime, string userID, bool filterManagementStatus, bool includeNew, bool includeActive, bool includeDone) {
            return base.Channel.GetInboundFaxActivity3Async(fromDateTime, toDateTime, userID, filterManagementStatus, includeNew, includeActive, includeDone);
        }
        
        public System.Data.DataSet GetInboundFaxActivityForAReceivedFaxRS(int customerNumber, string receivedFaxID) {
            return base.Channel.GetInboundFaxActivityForAReceivedFaxRS(customerNumber, receivedFaxID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetInboundFaxActivityForAReceivedFaxRSAsync(int customerNumber, string receivedFaxID) {
            return base.Channel.GetInboundFaxActivityForAReceivedFaxRSAsync(customerNumber, receivedFaxID);
        }
        
        public System.Data.DataSet GetInboundFaxActivityForAReceivedFax(string receivedFaxID) {
            return base.Channel.GetInboundFaxActivityForAReceivedFax(receivedFaxID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetInboundFaxActivityForAReceivedFaxAsync(string receivedFaxID) {
            return base.Channel.GetInboundFaxActivityForAReceivedFaxAsync(receivedFaxID);
        }
        
        public System.Data.DataSet GetInboundFaxActivity(System.DateTime fromDateTime, System.DateTime toDateTime) {
            return base.Channel.GetInboundFaxActivity(fromDateTime, toDateTime);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetInboundFaxActivityAsync(System.DateTime fromDateTime, System.DateTime toDateTime) {
            return base.Channel.GetInboundFaxActivityAsync(fromDateTime, toDateTime);
        }
        
        public System.Data.DataSet GetInboundFaxActivity2(System.DateTime fromDateTime, System.DateTime toDateTime, string userID) {
            return base.Channel.GetInboundFaxActivity2(fromDateTime, toDateTime, userID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetInboundFaxActivity2Async(System.DateTime fromDateTime, System.DateTime toDateTime, string userID) {
            return base.Channel.GetInboundFaxActivity2Async(fromDateTime, toDateTime, userID);
        }
        
        public System.Data.DataSet GetReceivedFaxActivityLogRS(int customerNumber, string receivedFaxID) {
            return base.Channel.GetReceivedFaxActivityLogRS(customerNumber, receivedFaxID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetReceivedFaxActivityLogRSAsync(int customerNumber, string receivedFaxID) {
            return base.Channel.GetReceivedFaxActivityLogRSAsync(customerNumber, receivedFaxID);
        }
        
        public System.Data.DataSet GetReceivedFaxActivityLog(string receivedFaxID) {
            return base.Channel.GetReceivedFaxActivityLog(receivedFaxID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetReceivedFaxActivityLogAsync(string receivedFaxID) {
            return base.Channel.GetReceivedFaxActivityLogAsync(receivedFaxID);
        }
        
        public bool LogReceivedFaxActivityRS(int customerNumber, string receivedFaxID, string action, string userID, string origin, string userHostAddress, string note, bool overrideSingleDownloader) {
            return base.Channel.LogReceivedFaxActivityRS(customerNumber, receivedFaxID, action, userID, origin, userHostAddress, note, overrideSingleDownloader);
        }
        
        public System.Threading.Tasks.Task<bool> LogReceivedFaxActivityRSAsync(int customerNumber, string receivedFaxID, string action, string userID, string origin, string userHostAddress, string note, bool overrideSingleDownloader) {
            return base.Channel.LogReceivedFaxActivityRSAsync(customerNumber, receivedFaxID, action, userID, origin, userHostAddress, note, overrideSingleDownloader);
        }
        
        public bool LogReceivedFaxActivity(string receivedFaxID, string action, string userID, string origin, string userHostAddress, string note, bool overrideSingleDownloader) {
            return base.Channel.LogReceivedFaxActivity(receivedFaxID, action, userID, origin, userHostAddress, note, overrideSingleDownloader);
        }
        
        public System.Threading.Tasks.Task<bool> LogReceivedFaxActivityAsync(string receivedFaxID, string action, string userID, string origin, string userHostAddress, string note, bool overrideSingleDownloader) {
            return base.Channel.LogReceivedFaxActivityAsync(receivedFaxID, action, userID, origin, userHostAddress, note, overrideSingleDownloader);
        }
        
        public string[] GetReceivedFoldersRS(int CustomerNumber) {
            return base.Channel.GetReceivedFoldersRS(CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<string[]> GetReceivedFoldersRSAsync(int CustomerNumber) {
            return base.Channel.GetReceivedFoldersRSAsync(CustomerNumber);
        }
        
        public string[] GetReceivedFolders() {
            return base.Channel.GetReceivedFolders();
        }
        
        public System.Threading.Tasks.Task<string[]> GetReceivedFoldersAsync() {
            return base.Channel.GetReceivedFoldersAsync();
        }
        
        public string[] GetReceivedFileNamesRS(int CustomerNumber, string folder) {
            return base.Channel.GetReceivedFileNamesRS(CustomerNumber, folder);
        }
        
        public System.Threading.Tasks.Task<string[]> GetReceivedFileNamesRSAsync(int CustomerNumber, string folder) {
            return base.Channel.GetReceivedFileNamesRSAsync(CustomerNumber, folder);
        }
        
        public string[] GetReceivedFileNames(string folder) {
            return base.Channel.GetReceivedFileNames(folder);
        }
        
        public System.Threading.Tasks.Task<string[]> GetReceivedFileNamesAsync(string folder) {
            return base.Channel.GetReceivedFileNamesAsync(folder);
        }
        
        public FileReference[] DownLoadFilesFromReceivedFolderRS(int CustomerNumber, string folder, string[] names) {
            return base.Channel.DownLoadFilesFromReceivedFolderRS(CustomerNumber, folder, names);
        }
        
        public System.Threading.Tasks.Task<FileReference[]> DownLoadFilesFromReceivedFolderRSAsync(int CustomerNumber, string folder, string[] names) {
            return base.Channel.DownLoadFilesFromReceivedFolderRSAsync(CustomerNumber, folder, names);
        }
        
        public FileReference[] DownLoadFilesFromReceivedFolder(string folder, string[] names) {
            return base.Channel.DownLoadFilesFromReceivedFolder(folder, names);
        }
        
        public System.Threading.Tasks.Task<FileReference[]> DownLoadFilesFromReceivedFolderAsync(string folder, string[] names) {
            return base.Channel.DownLoadFilesFromReceivedFolderAsync(folder, names);
        }
        
        public string[] DeleteFilesFromReceivedFolderRS(int CustomerNumber, string folder, string[] names) {
            return base.Channel.DeleteFilesFromReceivedFolderRS(CustomerNumber, folder, names);
        }
        
        public System.Threading.Tasks.Task<string[]> DeleteFilesFromReceivedFolderRSAsync(int CustomerNumber, string folder, string[] names) {
            return base.Channel.DeleteFilesFromReceivedFolderRSAsync(CustomerNumber, folder, names);
        }
        
        public string[] DeleteFilesFromReceivedFolder(string folder, string[] names) {
            return base.Channel.DeleteFilesFromReceivedFolder(folder, names);
        }
        
        public System.Threading.Tasks.Task<string[]> DeleteFilesFromReceivedFolderAsync(string folder, string[] names) {
            return base.Channel.DeleteFilesFromReceivedFolderAsync(folder, names);
        }
        
        public System.Data.DataSet GetJobNumberListRS(int customerNumber, string startDate, string endDate) {
            return base.Channel.GetJobNumberListRS(customerNumber, startDate, endDate);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetJobNumberListRSAsync(int customerNumber, string startDate, string endDate) {
            return base.Channel.GetJobNumberListRSAsync(customerNumber, startDate, endDate);
        }
        
        public System.Data.DataSet GetJobNumberList2RS(int customerNumber, string startDate, string endDate, string userID) {
            return base.Channel.GetJobNumberList2RS(customerNumber, startDate, endDate, userID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetJobNumberList2RSAsync(int customerNumber, string startDate, string endDate, string userID) {
            return base.Channel.GetJobNumberList2RSAsync(customerNumber, startDate, endDate, userID);
        }
        
        public System.Data.DataSet GetTrackingIDListRS(int customerNumber, string startDate, string endDate) {
            return base.Channel.GetTrackingIDListRS(customerNumber, startDate, endDate);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetTrackingIDListRSAsync(int customerNumber, string startDate, string endDate) {
            return base.Channel.GetTrackingIDListRSAsync(customerNumber, startDate, endDate);
        }
        
        public System.Data.DataSet GetTrackingIDList2RS(int customerNumber, string startDate, string endDate, string userID) {
            return base.Channel.GetTrackingIDList2RS(customerNumber, startDate, endDate, userID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetTrackingIDList2RSAsync(int customerNumber, string startDate, string endDate, string userID) {
            return base.Channel.GetTrackingIDList2RSAsync(customerNumber, startDate, endDate, userID);
        }
        
        public void RequestJobTrackingReport(string jobType, int job) {
            base.Channel.RequestJobTrackingReport(jobType, job);
        }
        
        public System.Threading.Tasks.Task RequestJobTrackingReportAsync(string jobType, int job) {
            return base.Channel.RequestJobTrackingReportAsync(jobType, job);
        }
        
        public FileReference GetEmailBody(string JobType, bool AltBody) {
            return base.Channel.GetEmailBody(JobType, AltBody);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetEmailBodyAsync(string JobType, bool AltBody) {
            return base.Channel.GetEmailBodyAsync(JobType, AltBody);
        }
        
        public FileReference GetEmailBodyRS(string Jobtype, bool AltBody, int CustomerNumber) {
            return base.Channel.GetEmailBodyRS(Jobtype, AltBody, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetEmailBodyRSAsync(string Jobtype, bool AltBody, int CustomerNumber) {
            return base.Channel.GetEmailBodyRSAsync(Jobtype, AltBody, CustomerNumber);
        }
        
        public FileReference GetSMSBody(string JobType) {
            return base.Channel.GetSMSBody(JobType);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetSMSBodyAsync(string JobType) {
            return base.Channel.GetSMSBodyAsync(JobType);
        }
        
        public FileReference GetSMSBodyRS(string Jobtype, int CustomerNumber) {
            return base.Channel.GetSMSBodyRS(Jobtype, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetSMSBodyRSAsync(string Jobtype, int CustomerNumber) {
            return base.Channel.GetSMSBodyRSAsync(Jobtype, CustomerNumber);
        }
        
        public void RequestFormsManagementReportRS(string jobType, int job, string campaignName, int CustomerNumber) {
            base.Channel.RequestFormsManagementReportRS(jobType, job, campaignName, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task RequestFormsManagementReportRSAsync(string jobType, int job, string campaignName, int CustomerNumber) {
            return base.Channel.RequestFormsManagementReportRSAsync(jobType, job, campaignName, CustomerNumber);
        }
        
        public void RequestFormsManagementReport(string jobType, string campaignName, int job) {
            base.Channel.RequestFormsManagementReport(jobType, campaignName, job);
        }
        
        public System.Threading.Tasks.Task RequestFormsManagementReportAsync(string jobType, string campaignName, int job) {
            return base.Channel.RequestFormsManagementReportAsync(jobType, campaignName, job);
        }
        
        public System.Data.DataSet GetFormsManagementReportsRS(string prefix, string orderBy, int CustomerNumber) {
            return base.Channel.GetFormsManagementReportsRS(prefix, orderBy, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetFormsManagementReportsRSAsync(string prefix, string orderBy, int CustomerNumber) {
            return base.Channel.GetFormsManagementReportsRSAsync(prefix, orderBy, CustomerNumber);
        }
        
        public System.Data.DataSet GetFormsManagementReports(string prefix, string orderBy) {
            return base.Channel.GetFormsManagementReports(prefix, orderBy);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetFormsManagementReportsAsync(string prefix, string orderBy) {
            return base.Channel.GetFormsManagementReportsAsync(prefix, orderBy);
        }
        
        public System.Data.DataSet GetFormsManagementJobSummariesWithPagingRS(System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns, int customerNumber) {
            return base.Channel.GetFormsManagementJobSummariesWithPagingRS(fromDT, toDT, startrow, maxrows, sortColumns, customerNumber);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetFormsManagementJobSummariesWithPagingRSAsync(System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns, int customerNumber) {
            return base.Channel.GetFormsManagementJobSummariesWithPagingRSAsync(fromDT, toDT, startrow, maxrows, sortColumns, customerNumber);
        }
        
        public System.Data.DataSet GetFormsManagementJobSummariesWithPaging2RS(System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns, int customerNumber, string userID) {
            return base.Channel.GetFormsManagementJobSummariesWithPaging2RS(fromDT, toDT, startrow, maxrows, sortColumns, customerNumber, userID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetFormsManagementJobSummariesWithPaging2RSAsync(System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns, int customerNumber, string userID) {
            return base.Channel.GetFormsManagementJobSummariesWithPaging2RSAsync(fromDT, toDT, startrow, maxrows, sortColumns, customerNumber, userID);
        }
        
        public void GetFormsManagementJobSummariesWithPaging(System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns) {
            base.Channel.GetFormsManagementJobSummariesWithPaging(fromDT, toDT, startrow, maxrows, sortColumns);
        }
        
        public System.Threading.Tasks.Task GetFormsManagementJobSummariesWithPagingAsync(System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns) {
            return base.Channel.GetFormsManagementJobSummariesWithPagingAsync(fromDT, toDT, startrow, maxrows, sortColumns);
        }
        
        public void GetFormsManagementJobSummariesWithPaging2(System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns, string userID) {
            base.Channel.GetFormsManagementJobSummariesWithPaging2(fromDT, toDT, startrow, maxrows, sortColumns, userID);
        }
        
        public System.Threading.Tasks.Task GetFormsManagementJobSummariesWithPaging2Async(System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns, string userID) {
            return base.Channel.GetFormsManagementJobSummariesWithPaging2Async(fromDT, toDT, startrow, maxrows, sortColumns, userID);
        }
        
        public int GetFormsManagementJobPagingStatusCountRS(System.DateTime fromDT, System.DateTime toDT, int customerNumber) {
            return base.Channel.GetFormsManagementJobPagingStatusCountRS(fromDT, toDT, customerNumber);
        }
        
        public System.Threading.Tasks.Task<int> GetFormsManagementJobPagingStatusCountRSAsync(System.DateTime fromDT, System.DateTime toDT, int customerNumber) {
            return base.Channel.GetFormsManagementJobPagingStatusCountRSAsync(fromDT, toDT, customerNumber);
        }
        
        public int GetFormsManagementJobPagingStatusCount2RS(System.DateTime fromDT, System.DateTime toDT, int customerNumber, string userID) {
            return base.Channel.GetFormsManagementJobPagingStatusCount2RS(fromDT, toDT, customerNumber, userID);
        }
        
        public System.Threading.Tasks.Task<int> GetFormsManagementJobPagingStatusCount2RSAsync(System.DateTime fromDT, System.DateTime toDT, int customerNumber, string userID) {
            return base.Channel.GetFormsManagementJobPagingStatusCount2RSAsync(fromDT, toDT, customerNumber, userID);
        }
        
        public void GetFormsManagementJobPagingStatusCount(System.DateTime fromDT, System.DateTime toDT) {
            base.Channel.GetFormsManagementJobPagingStatusCount(fromDT, toDT);
        }
        
        public System.Threading.Tasks.Task GetFormsManagementJobPagingStatusCountAsync(System.DateTime fromDT, System.DateTime toDT) {
            return base.Channel.GetFormsManagementJobPagingStatusCountAsync(fromDT, toDT);
        }
        
        public void GetFormsManagementJobPagingStatusCount2(System.DateTime fromDT, System.DateTime toDT, string userID) {
            base.Channel.GetFormsManagementJobPagingStatusCount2(fromDT, toDT, userID);
        }
        
        public System.Threading.Tasks.Task GetFormsManagementJobPagingStatusCount2Async(System.DateTime fromDT, System.DateTime toDT, string userID) {
            return base.Channel.GetFormsManagementJobPagingStatusCount2Async(fromDT, toDT, userID);
        }
        
        public System.Data.DataTable getFormsDataByJobRS(int jobNumber, int customerNumber) {
            return base.Channel.getFormsDataByJobRS(jobNumber, customerNumber);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> getFormsDataByJobRSAsync(int jobNumber, int customerNumber) {
            return base.Channel.getFormsDataByJobRSAsync(jobNumber, customerNumber);
        }
        
        public System.Data.DataTable getFormsDataByJobDateRangeRS(int jobNumber, int customerNumber, System.DateTime fromDT, System.DateTime toDT) {
            return base.Channel.getFormsDataByJobDateRangeRS(jobNumber, customerNumber, fromDT, toDT);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> getFormsDataByJobDateRangeRSAsync(int jobNumber, int customerNumber, System.DateTime fromDT, System.DateTime toDT) {
            return base.Channel.getFormsDataByJobDateRangeRSAsync(jobNumber, customerNumber, fromDT, toDT);
        }
        
        public System.Data.DataTable getFormsDataByJobDateRange(int jobNumber, System.DateTime fromDT, System.DateTime toDT) {
            return base.Channel.getFormsDataByJobDateRange(jobNumber, fromDT, toDT);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> getFormsDataByJobDateRangeAsync(int jobNumber, System.DateTime fromDT, System.DateTime toDT) {
            return base.Channel.getFormsDataByJobDateRangeAsync(jobNumber, fromDT, toDT);
        }
        
        public FileReference getFormsDataByJobAsAFileRS(int jobNumber, string fileformat, int customerNumber) {
            return base.Channel.getFormsDataByJobAsAFileRS(jobNumber, fileformat, customerNumber);
        }
        
        public System.Threading.Tasks.Task<FileReference> getFormsDataByJobAsAFileRSAsync(int jobNumber, string fileformat, int customerNumber) {
            return base.Channel.getFormsDataByJobAsAFileRSAsync(jobNumber, fileformat, customerNumber);
        }
        
        public FileReference getFormsDataByJobDateRangeAsAFileRS(int jobNumber, string fileformat, System.DateTime fromDT, System.DateTime toDT, int customerNumber) {
            return base.Channel.getFormsDataByJobDateRangeAsAFileRS(jobNumber, fileformat, fromDT, toDT, customerNumber);
        }
        
        public System.Threading.Tasks.Task<FileReference> getFormsDataByJobDateRangeAsAFileRSAsync(int jobNumber, string fileformat, System.DateTime fromDT, System.DateTime toDT, int customerNumber) {
            return base.Channel.getFormsDataByJobDateRangeAsAFileRSAsync(jobNumber, fileformat, fromDT, toDT, customerNumber);
        }
        
        public FileReference getFormsDataByJobAsAFile(int jobNumber, string fileformat) {
            return base.Channel.getFormsDataByJobAsAFile(jobNumber, fileformat);
        }
        
        public System.Threading.Tasks.Task<FileReference> getFormsDataByJobAsAFileAsync(int jobNumber, string fileformat) {
            return base.Channel.getFormsDataByJobAsAFileAsync(jobNumber, fileformat);
        }
        
        public FileReference getFormsDataByJobDateRangeAsAFile(int jobNumber, string fileformat, System.DateTime fromDT, System.DateTime toDT) {
            return base.Channel.getFormsDataByJobDateRangeAsAFile(jobNumber, fileformat, fromDT, toDT);
        }
        
        public System.Threading.Tasks.Task<FileReference> getFormsDataByJobDateRangeAsAFileAsync(int jobNumber, string fileformat, System.DateTime fromDT, System.DateTime toDT) {
            return base.Channel.getFormsDataByJobDateRangeAsAFileAsync(jobNumber, fileformat, fromDT, toDT);
        }
        
        public System.Data.DataTable getFormsDataByCampaignDateRangeRS(string campaignName, System.DateTime fromDT, System.DateTime toDT, int customerNumber) {
            return base.Channel.getFormsDataByCampaignDateRangeRS(campaignName, fromDT, toDT, customerNumber);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> getFormsDataByCampaignDateRangeRSAsync(string campaignName, System.DateTime fromDT, System.DateTime toDT, int customerNumber) {
            return base.Channel.getFormsDataByCampaignDateRangeRSAsync(campaignName, fromDT, toDT, customerNumber);
        }
        
        public System.Data.DataTable getFormsDataByCampaignRS(string campaignName, System.DateTime fromDT, System.DateTime toDT, int customerNumber) {
            return base.Channel.getFormsDataByCampaignRS(campaignName, fromDT, toDT, customerNumber);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> getFormsDataByCampaignRSAsync(string campaignName, System.DateTime fromDT, System.DateTime toDT, int customerNumber) {
            return base.Channel.getFormsDataByCampaignRSAsync(campaignName, fromDT, toDT, customerNumber);
        }
        
        public FileReference getFormsDataByCampaignDateRangeAsAFileRS(string campaignName, string fileformat, System.DateTime fromDT, System.DateTime toDT, int customerNumber) {
            return base.Channel.getFormsDataByCampaignDateRangeAsAFileRS(campaignName, fileformat, fromDT, toDT, customerNumber);
        }
        
        public System.Threading.Tasks.Task<FileReference> getFormsDataByCampaignDateRangeAsAFileRSAsync(string campaignName, string fileformat, System.DateTime fromDT, System.DateTime toDT, int customerNumber) {
            return base.Channel.getFormsDataByCampaignDateRangeAsAFileRSAsync(campaignName, fileformat, fromDT, toDT, customerNumber);
        }
        
        public FileReference getFormsDataByCampaignDateRangeAsAFile(string campaignName, string fileformat, System.DateTime fromDT, System.DateTime toDT) {
            return base.Channel.getFormsDataByCampaignDateRangeAsAFile(campaignName, fileformat, fromDT, toDT);
        }
        
        public System.Threading.Tasks.Task<FileReference> getFormsDataByCampaignDateRangeAsAFileAsync(string campaignName, string fileformat, System.DateTime fromDT, System.DateTime toDT) {
            return base.Channel.getFormsDataByCampaignDateRangeAsAFileAsync(campaignName, fileformat, fromDT, toDT);
        }
        
        public AddDoNotSendResults[] AddDoNotSend(string[] entries) {
            return base.Channel.AddDoNotSend(entries);
        }
        
        public System.Threading.Tasks.Task<AddDoNotSendResults[]> AddDoNotSendAsync(string[] entries) {
            return base.Channel.AddDoNotSendAsync(entries);
        }
        
        public AddDoNotSendResults[] AddDoNotSendRS(int customerNumber, string[] entries) {
            return base.Channel.AddDoNotSendRS(customerNumber, entries);
        }
        
        public System.Threading.Tasks.Task<AddDoNotSendResults[]> AddDoNotSendRSAsync(int customerNumber, string[] entries) {
            return base.Channel.AddDoNotSendRSAsync(customerNumber, entries);
        }
        
        public string[] GetDoNotSend(string addressType) {
            return base.Channel.GetDoNotSend(addressType);
        }
        
        public System.Threading.Tasks.Task<string[]> GetDoNotSendAsync(string addressType) {
            return base.Channel.GetDoNotSendAsync(addressType);
        }
        
        public string[] GetDoNotSendRS(int customerNumber, string addressType) {
            return base.Channel.GetDoNotSendRS(customerNumber, addressType);
        }
        
        public System.Threading.Tasks.Task<string[]> GetDoNotSendRSAsync(int customerNumber, string addressType) {
            return base.Channel.GetDoNotSendRSAsync(customerNumber, addressType);
        }
        
        public System.Data.DataTable GetOptOutAndBlockActivity(string addressType, System.DateTime fromDateTime, System.DateTime toDateTime) {
            return base.Channel.GetOptOutAndBlockActivity(addressType, fromDateTime, toDateTime);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetOptOutAndBlockActivityAsync(string addressType, System.DateTime fromDateTime, System.DateTime toDateTime) {
            return base.Channel.GetOptOutAndBlockActivityAsync(addressType, fromDateTime, toDateTime);
        }
        
        public System.Data.DataTable GetOptOutAndBlockActivityRS(int customerNumber, string addressType, System.DateTime fromDateTime, System.DateTime toDateTime) {
            return base.Channel.GetOptOutAndBlockActivityRS(customerNumber, addressType, fromDateTime, toDateTime);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetOptOutAndBlockActivityRSAsync(int customerNumber, string addressType, System.DateTime fromDateTime, System.DateTime toDateTime) {
            return base.Channel.GetOptOutAndBlockActivityRSAsync(customerNumber, addressType, fromDateTime, toDateTime);
        }
        
        public System.Data.DataTable GetOptOutActivity(string addressType, System.DateTime fromDateTime, System.DateTime toDateTime) {
            return base.Channel.GetOptOutActivity(addressType, fromDateTime, toDateTime);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetOptOutActivityAsync(string addressType, System.DateTime fromDateTime, System.DateTime toDateTime) {
            return base.Channel.GetOptOutActivityAsync(addressType, fromDateTime, toDateTime);
        }
        
        public System.Data.DataTable GetOptOutActivityRS(int customerNumber, string addressType, System.DateTime fromDateTime, System.DateTime toDateTime) {
            return base.Channel.GetOptOutActivityRS(customerNumber, addressType, fromDateTime, toDateTime);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetOptOutActivityRSAsync(int customerNumber, string addressType, System.DateTime fromDateTime, System.DateTime toDateTime) {
            return base.Channel.GetOptOutActivityRSAsync(customerNumber, addressType, fromDateTime, toDateTime);
        }
        
        public System.Data.DataTable GetAllTextAlertConfig() {
            return base.Channel.GetAllTextAlertConfig();
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetAllTextAlertConfigAsync() {
            return base.Channel.GetAllTextAlertConfigAsync();
        }
        
        public System.Data.DataTable GetAllTextAlertConfigRS(int CustomerNumber) {
            return base.Channel.GetAllTextAlertConfigRS(CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetAllTextAlertConfigRSAsync(int CustomerNumber) {
            return base.Channel.GetAllTextAlertConfigRSAsync(CustomerNumber);
        }
        
        public System.Data.DataTable GetAllTextAlertConfig2(bool includeTransactional) {
            return base.Channel.GetAllTextAlertConfig2(includeTransactional);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetAllTextAlertConfig2Async(bool includeTransactional) {
            return base.Channel.GetAllTextAlertConfig2Async(includeTransactional);
        }
        
        public System.Data.DataTable GetAllTextAlertConfig2RS(int CustomerNumber, bool includeTransactional) {
            return base.Channel.GetAllTextAlertConfig2RS(CustomerNumber, includeTransactional);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetAllTextAlertConfig2RSAsync(int CustomerNumber, bool includeTransactional) {
            return base.Channel.GetAllTextAlertConfig2RSAsync(CustomerNumber, includeTransactional);
        }
        
        public System.Data.DataTable GetTextAlertsMobileNumberList(string alertName, bool includeSubscribed, bool includeUnsubscribed) {
            return base.Channel.GetTextAlertsMobileNumberList(alertName, includeSubscribed, includeUnsubscribed);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetTextAlertsMobileNumberListAsync(string alertName, bool includeSubscribed, bool includeUnsubscribed) {
            return base.Channel.GetTextAlertsMobileNumberListAsync(alertName, includeSubscribed, includeUnsubscribed);
        }
        
        public System.Data.DataTable GetTextAlertsMobileNumberListRS(string alertName, bool includeSubscribed, bool includeUnsubscribed, int CustomerNumber) {
            return base.Channel.GetTextAlertsMobileNumberListRS(alertName, includeSubscribed, includeUnsubscribed, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetTextAlertsMobileNumberListRSAsync(string alertName, bool includeSubscribed, bool includeUnsubscribed, int CustomerNumber) {
            return base.Channel.GetTextAlertsMobileNumberListRSAsync(alertName, includeSubscribed, includeUnsubscribed, CustomerNumber);
        }
        
        public System.Data.DataTable GetTextAlertSubscriberCounts(string alertName) {
            return base.Channel.GetTextAlertSubscriberCounts(alertName);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetTextAlertSubscriberCountsAsync(string alertName) {
            return base.Channel.GetTextAlertSubscriberCountsAsync(alertName);
        }
        
        public System.Data.DataTable GetTextAlertSubscriberCountsRS(string alertName, int CustomerNumber) {
            return base.Channel.GetTextAlertSubscriberCountsRS(alertName, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetTextAlertSubscriberCountsRSAsync(string alertName, int CustomerNumber) {
            return base.Channel.GetTextAlertSubscriberCountsRSAsync(alertName, CustomerNumber);
        }
        
        public FileReference GetTextAlertsMobileNumberListAsAFile(string alertName, bool includeSubscribed, bool includeUnsubscribed, string fileformat) {
            return base.Channel.GetTextAlertsMobileNumberListAsAFile(alertName, includeSubscribed, includeUnsubscribed, fileformat);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetTextAlertsMobileNumberListAsAFileAsync(string alertName, bool includeSubscribed, bool includeUnsubscribed, string fileformat) {
            return base.Channel.GetTextAlertsMobileNumberListAsAFileAsync(alertName, includeSubscribed, includeUnsubscribed, fileformat);
        }
        
        public FileReference GetTextAlertsMobileNumberListAsAFileRS(string alertName, bool includeSubscribed, bool includeUnsubscribed, string fileformat, int CustomerNumber) {
            return base.Channel.GetTextAlertsMobileNumberListAsAFileRS(alertName, includeSubscribed, includeUnsubscribed, fileformat, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetTextAlertsMobileNumberListAsAFileRSAsync(string alertName, bool includeSubscribed, bool includeUnsubscribed, string fileformat, int CustomerNumber) {
            return base.Channel.GetTextAlertsMobileNumberListAsAFileRSAsync(alertName, includeSubscribed, includeUnsubscribed, fileformat, CustomerNumber);
        }
        
        public string[] UnsubscribeMobileNumbersFromTextAlert(string alertName, string[] mobileNumbers, bool unsubscribeAllAlerts, bool sendUnsubscribeNotification) {
            return base.Channel.UnsubscribeMobileNumbersFromTextAlert(alertName, mobileNumbers, unsubscribeAllAlerts, sendUnsubscribeNotification);
        }
        
        public System.Threading.Tasks.Task<string[]> UnsubscribeMobileNumbersFromTextAlertAsync(string alertName, string[] mobileNumbers, bool unsubscribeAllAlerts, bool sendUnsubscribeNotification) {
            return base.Channel.UnsubscribeMobileNumbersFromTextAlertAsync(alertName, mobileNumbers, unsubscribeAllAlerts, sendUnsubscribeNotification);
        }
        
        public string[] UnsubscribeMobileNumbersFromTextAlertRS(int customerNumber, string alertName, string[] mobileNumbers, bool unsubscribeAllAlerts, bool sendUnsubscribeNotification) {
            return base.Channel.UnsubscribeMobileNumbersFromTextAlertRS(customerNumber, alertName, mobileNumbers, unsubscribeAllAlerts, sendUnsubscribeNotification);
        }
        
        public System.Threading.Tasks.Task<string[]> UnsubscribeMobileNumbersFromTextAlertRSAsync(int customerNumber, string alertName, string[] mobileNumbers, bool unsubscribeAllAlerts, bool sendUnsubscribeNotification) {
            return base.Channel.UnsubscribeMobileNumbersFromTextAlertRSAsync(customerNumber, alertName, mobileNumbers, unsubscribeAllAlerts, sendUnsubscribeNotification);
        }
        
        public string[] ResubscribeMobileNumbersToTextAlert(string alertName, string[] mobileNumbers, bool sendSubscribeNotification) {
            return base.Channel.ResubscribeMobileNumbersToTextAlert(alertName, mobileNumbers, sendSubscribeNotification);
        }
        
        public System.Threading.Tasks.Task<string[]> ResubscribeMobileNumbersToTextAlertAsync(string alertName, string[] mobileNumbers, bool sendSubscribeNotification) {
            return base.Channel.ResubscribeMobileNumbersToTextAlertAsync(alertName, mobileNumbers, sendSubscribeNotification);
        }
        
        public string[] ResubscribeMobileNumbersToTextAlertRS(int customerNumber, string alertName, string[] mobileNumbers, bool sendSubscribeNotification) {
            return base.Channel.ResubscribeMobileNumbersToTextAlertRS(customerNumber, alertName, mobileNumbers, sendSubscribeNotification);
        }
        
        public System.Threading.Tasks.Task<string[]> ResubscribeMobileNumbersToTextAlertRSAsync(int customerNumber, string alertName, string[] mobileNumbers, bool sendSubscribeNotification) {
            return base.Channel.ResubscribeMobileNumbersToTextAlertRSAsync(customerNumber, alertName, mobileNumbers, sendSubscribeNotification);
        }
        
        public System.Data.DataTable GetTextResponseAndActionActivity(System.DateTime fromDateTime, System.DateTime toDateTime, string mobileNumber, string alertName) {
            return base.Channel.GetTextResponseAndActionActivity(fromDateTime, toDateTime, mobileNumber, alertName);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetTextResponseAndActionActivityAsync(System.DateTime fromDateTime, System.DateTime toDateTime, string mobileNumber, string alertName) {
            return base.Channel.GetTextResponseAndActionActivityAsync(fromDateTime, toDateTime, mobileNumber, alertName);
        }
        
        public System.Data.DataTable GetTextResponseAndActionActivityRS(int customerNumber, System.DateTime fromDateTime, System.DateTime toDateTime, string mobileNumber, string alertName) {
            return base.Channel.GetTextResponseAndActionActivityRS(customerNumber, fromDateTime, toDateTime, mobileNumber, alertName);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> GetTextResponseAndActionActivityRSAsync(int customerNumber, System.DateTime fromDateTime, System.DateTime toDateTime, string mobileNumber, string alertName) {
            return base.Channel.GetTextResponseAndActionActivityRSAsync(customerNumber, fromDateTime, toDateTime, mobileNumber, alertName);
        }
        
        public FileReference GetTextResponseAndActionActivityAsAFile(System.DateTime fromDateTime, System.DateTime toDateTime, string mobileNumber, string alertName, string fileformat) {
            return base.Channel.GetTextResponseAndActionActivityAsAFile(fromDateTime, toDateTime, mobileNumber, alertName, fileformat);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetTextResponseAndActionActivityAsAFileAsync(System.DateTime fromDateTime, System.DateTime toDateTime, string mobileNumber, string alertName, string fileformat) {
            return base.Channel.GetTextResponseAndActionActivityAsAFileAsync(fromDateTime, toDateTime, mobileNumber, alertName, fileformat);
        }
        
        public FileReference GetTextResponseAndActionActivityAsAFileRS(int customerNumber, System.DateTime fromDateTime, System.DateTime toDateTime, string mobileNumber, string alertName, string fileformat) {
            return base.Channel.GetTextResponseAndActionActivityAsAFileRS(customerNumber, fromDateTime, toDateTime, mobileNumber, alertName, fileformat);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetTextResponseAndActionActivityAsAFileRSAsync(int customerNumber, System.DateTime fromDateTime, System.DateTime toDateTime, string mobileNumber, string alertName, string fileformat) {
            return base.Channel.GetTextResponseAndActionActivityAsAFileRSAsync(customerNumber, fromDateTime, toDateTime, mobileNumber, alertName, fileformat);
        }
        
        public System.Data.DataSet GetJobNumberList(string startDate, string endDate) {
            return base.Channel.GetJobNumberList(startDate, endDate);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetJobNumberListAsync(string startDate, string endDate) {
            return base.Channel.GetJobNumberListAsync(startDate, endDate);
        }
        
        public System.Data.DataSet GetTrackingIDList(string startDate, string endDate) {
            return base.Channel.GetTrackingIDList(startDate, endDate);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetTrackingIDListAsync(string startDate, string endDate) {
            return base.Channel.GetTrackingIDListAsync(startDate, endDate);
        }
        
        public System.Data.DataSet GetTrackingIDList2(string startDate, string endDate, string userID) {
            return base.Channel.GetTrackingIDList2(startDate, endDate, userID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetTrackingIDList2Async(string startDate, string endDate, string userID) {
            return base.Channel.GetTrackingIDList2Async(startDate, endDate, userID);
        }
        
        public System.Data.DataSet GetStatusPlusSummaries(int startrow, int maxrows, string sortord, string jobType, string jobNumber, string tid, string startDate, string endDate) {
            return base.Channel.GetStatusPlusSummaries(startrow, maxrows, sortord, jobType, jobNumber, tid, startDate, endDate);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetStatusPlusSummariesAsync(int startrow, int maxrows, string sortord, string jobType, string jobNumber, string tid, string startDate, string endDate) {
            return base.Channel.GetStatusPlusSummariesAsync(startrow, maxrows, sortord, jobType, jobNumber, tid, startDate, endDate);
        }
        
        public string GetDefaultVoiceLocalStartTime() {
            return base.Channel.GetDefaultVoiceLocalStartTime();
        }
        
        public System.Threading.Tasks.Task<string> GetDefaultVoiceLocalStartTimeAsync() {
            return base.Channel.GetDefaultVoiceLocalStartTimeAsync();
        }
        
        public string GetDefaultVoiceLocalEndTime() {
            return base.Channel.GetDefaultVoiceLocalEndTime();
        }
        
        public System.Threading.Tasks.Task<string> GetDefaultVoiceLocalEndTimeAsync() {
            return base.Channel.GetDefaultVoiceLocalEndTimeAsync();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetJobTypeOptionSettingsResponse ServiceSoap.GetJobTypeOptionSettings(GetJobTypeOptionSettingsRequest request) {
            return base.Channel.GetJobTypeOptionSettings(request);
        }
        
        public KVP[] GetJobTypeOptionSettings(string Jobtype) {
            GetJobTypeOptionSettingsRequest inValue = new GetJobTypeOptionSettingsRequest();
            inValue.Jobtype = Jobtype;
            GetJobTypeOptionSettingsResponse retVal = ((ServiceSoap)(this)).GetJobTypeOptionSettings(inValue);
            return retVal.GetJobTypeOptionSettingsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetJobTypeOptionSettingsResponse> ServiceSoap.GetJobTypeOptionSettingsAsync(GetJobTypeOptionSettingsRequest request) {
            return base.Channel.GetJobTypeOptionSettingsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetJobTypeOptionSettingsResponse> GetJobTypeOptionSettingsAsync(string Jobtype) {
            GetJobTypeOptionSettingsRequest inValue = new GetJobTypeOptionSettingsRequest();
            inValue.Jobtype = Jobtype;
            return ((ServiceSoap)(this)).GetJobTypeOptionSettingsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetJobTypeOptionSettingsRSResponse ServiceSoap.GetJobTypeOptionSettingsRS(GetJobTypeOptionSettingsRSRequest request) {
            return base.Channel.GetJobTypeOptionSettingsRS(request);
        }
        
        public KVP[] GetJobTypeOptionSettingsRS(string Jobtype, int CustomerNumber) {
            GetJobTypeOptionSettingsRSRequest inValue = new GetJobTypeOptionSettingsRSRequest();
            inValue.Jobtype = Jobtype;
            inValue.CustomerNumber = CustomerNumber;
            GetJobTypeOptionSettingsRSResponse retVal = ((ServiceSoap)(this)).GetJobTypeOptionSettingsRS(inValue);
            return retVal.GetJobTypeOptionSettingsRSResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetJobTypeOptionSettingsRSResponse> ServiceSoap.GetJobTypeOptionSettingsRSAsync(GetJobTypeOptionSettingsRSRequest request) {
            return base.Channel.GetJobTypeOptionSettingsRSAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetJobTypeOptionSettingsRSResponse> GetJobTypeOptionSettingsRSAsync(string Jobtype, int CustomerNumber) {
            GetJobTypeOptionSettingsRSRequest inValue = new GetJobTypeOptionSettingsRSRequest();
            inValue.Jobtype = Jobtype;
            inValue.CustomerNumber = CustomerNumber;
            return ((ServiceSoap)(this)).GetJobTypeOptionSettingsRSAsync(inValue);
        }
        
        public string[] GetEmailFromChoices() {
            return base.Channel.GetEmailFromChoices();
        }
        
        public System.Threading.Tasks.Task<string[]> GetEmailFromChoicesAsync() {
            return base.Channel.GetEmailFromChoicesAsync();
        }
        
        public string[] GetEmailFromChoicesRS(int CustomerNumber) {
            return base.Channel.GetEmailFromChoicesRS(CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<string[]> GetEmailFromChoicesRSAsync(int CustomerNumber) {
            return base.Channel.GetEmailFromChoicesRSAsync(CustomerNumber);
        }
        
        public void AddEmailFromChoice(string address) {
            base.Channel.AddEmailFromChoice(address);
        }
        
        public System.Threading.Tasks.Task AddEmailFromChoiceAsync(string address) {
            return base.Channel.AddEmailFromChoiceAsync(address);
        }
        
        public void AddEmailFromChoiceRS(string address, int CustomerNumber) {
            base.Channel.AddEmailFromChoiceRS(address, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task AddEmailFromChoiceRSAsync(string address, int CustomerNumber) {
            return base.Channel.AddEmailFromChoiceRSAsync(address, CustomerNumber);
        }
        
        public void DeleteEmailFromChoice(string address) {
            base.Channel.DeleteEmailFromChoice(address);
        }
        
        public System.Threading.Tasks.Task DeleteEmailFromChoiceAsync(string address) {
            return base.Channel.DeleteEmailFromChoiceAsync(address);
        }
        
        public void DeleteEmailFromChoiceRS(string address, int CustomerNumber) {
            base.Channel.DeleteEmailFromChoiceRS(address, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task DeleteEmailFromChoiceRSAsync(string address, int CustomerNumber) {
            return base.Channel.DeleteEmailFromChoiceRSAsync(address, CustomerNumber);
        }
        
        public System.Data.DataSet GetTrackingJobSummariesWithPagingRS(int customerNumber, System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns) {
            return base.Channel.GetTrackingJobSummariesWithPagingRS(customerNumber, fromDT, toDT, startrow, maxrows, sortColumns);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetTrackingJobSummariesWithPagingRSAsync(int customerNumber, System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns) {
            return base.Channel.GetTrackingJobSummariesWithPagingRSAsync(customerNumber, fromDT, toDT, startrow, maxrows, sortColumns);
        }
        
        public System.Data.DataSet GetTrackingJobSummariesWithPaging2RS(int customerNumber, System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns, string userID) {
            return base.Channel.GetTrackingJobSummariesWithPaging2RS(customerNumber, fromDT, toDT, startrow, maxrows, sortColumns, userID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetTrackingJobSummariesWithPaging2RSAsync(int customerNumber, System.DateTime fromDT, System.DateTime toDT, int startrow, int maxrows, string sortColumns, string userID) {
            return base.Channel.GetTrackingJobSummariesWithPaging2RSAsync(customerNumber, fromDT, toDT, startrow, maxrows, sortColumns, userID);
        }
        
        public int GetTrackingJobPagingStatusCountRS(int customerNumber, System.DateTime fromDT, System.DateTime toDT) {
            return base.Channel.GetTrackingJobPagingStatusCountRS(customerNumber, fromDT, toDT);
        }
        
        public System.Threading.Tasks.Task<int> GetTrackingJobPagingStatusCountRSAsync(int customerNumber, System.DateTime fromDT, System.DateTime toDT) {
            return base.Channel.GetTrackingJobPagingStatusCountRSAsync(customerNumber, fromDT, toDT);
        }
        
        public int GetTrackingJobPagingStatusCount2RS(int customerNumber, System.DateTime fromDT, System.DateTime toDT, string userID) {
            return base.Channel.GetTrackingJobPagingStatusCount2RS(customerNumber, fromDT, toDT, userID);
        }
        
        public System.Threading.Tasks.Task<int> GetTrackingJobPagingStatusCount2RSAsync(int customerNumber, System.DateTime fromDT, System.DateTime toDT, string userID) {
            return base.Channel.GetTrackingJobPagingStatusCount2RSAsync(customerNumber, fromDT, toDT, userID);
        }
        
        public System.Data.DataSet GetTrackingJobDetailAsDataSetRS(string Job, string JobType, int CustomerNumber) {
            return base.Channel.GetTrackingJobDetailAsDataSetRS(Job, JobType, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetTrackingJobDetailAsDataSetRSAsync(string Job, string JobType, int CustomerNumber) {
            return base.Channel.GetTrackingJobDetailAsDataSetRSAsync(Job, JobType, CustomerNumber);
        }
        
        public System.Data.DataSet GetTrackingJobDetailAsDataSet(string Job, string JobType) {
            return base.Channel.GetTrackingJobDetailAsDataSet(Job, JobType);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetTrackingJobDetailAsDataSetAsync(string Job, string JobType) {
            return base.Channel.GetTrackingJobDetailAsDataSetAsync(Job, JobType);
        }
        
        public FileReference GetTrackingJobDetailAsAFileRS(string Job, string JobType, string fileformat, int CustomerNumber) {
            return base.Channel.GetTrackingJobDetailAsAFileRS(Job, JobType, fileformat, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetTrackingJobDetailAsAFileRSAsync(string Job, string JobType, string fileformat, int CustomerNumber) {
            return base.Channel.GetTrackingJobDetailAsAFileRSAsync(Job, JobType, fileformat, CustomerNumber);
        }
        
        public FileReference GetTrackingJobDetailAsAFile(string Job, string JobType, string fileformat) {
            return base.Channel.GetTrackingJobDetailAsAFile(Job, JobType, fileformat);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetTrackingJobDetailAsAFileAsync(string Job, string JobType, string fileformat) {
            return base.Channel.GetTrackingJobDetailAsAFileAsync(Job, JobType, fileformat);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTrackingJobDetailAsAnObjectResponse ServiceSoap.GetTrackingJobDetailAsAnObject(GetTrackingJobDetailAsAnObjectRequest request) {
            return base.Channel.GetTrackingJobDetailAsAnObject(request);
        }
        
        public JobTrackingInfo GetTrackingJobDetailAsAnObject(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem) {
            GetTrackingJobDetailAsAnObjectRequest inValue = new GetTrackingJobDetailAsAnObjectRequest();
            inValue.Job = Job;
            inValue.fromDT = fromDT;
            inValue.toDT = toDT;
            inValue.minJobItem = minJobItem;
            inValue.maxJobItem = maxJobItem;
            GetTrackingJobDetailAsAnObjectResponse retVal = ((ServiceSoap)(this)).GetTrackingJobDetailAsAnObject(inValue);
            return retVal.GetTrackingJobDetailAsAnObjectResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObjectResponse> ServiceSoap.GetTrackingJobDetailAsAnObjectAsync(GetTrackingJobDetailAsAnObjectRequest request) {
            return base.Channel.GetTrackingJobDetailAsAnObjectAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObjectResponse> GetTrackingJobDetailAsAnObjectAsync(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem) {
            GetTrackingJobDetailAsAnObjectRequest inValue = new GetTrackingJobDetailAsAnObjectRequest();
            inValue.Job = Job;
            inValue.fromDT = fromDT;
            inValue.toDT = toDT;
            inValue.minJobItem = minJobItem;
            inValue.maxJobItem = maxJobItem;
            return ((ServiceSoap)(this)).GetTrackingJobDetailAsAnObjectAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTrackingJobDetailAsAnObjectRSResponse ServiceSoap.GetTrackingJobDetailAsAnObjectRS(GetTrackingJobDetailAsAnObjectRSRequest request) {
            return base.Channel.GetTrackingJobDetailAsAnObjectRS(request);
        }
        
        public JobTrackingInfo GetTrackingJobDetailAsAnObjectRS(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem, int CustomerNumber) {
            GetTrackingJobDetailAsAnObjectRSRequest inValue = new GetTrackingJobDetailAsAnObjectRSRequest();
            inValue.Job = Job;
            inValue.fromDT = fromDT;
            inValue.toDT = toDT;
            inValue.minJobItem = minJobItem;
            inValue.maxJobItem = maxJobItem;
            inValue.CustomerNumber = CustomerNumber;
            GetTrackingJobDetailAsAnObjectRSResponse retVal = ((ServiceSoap)(this)).GetTrackingJobDetailAsAnObjectRS(inValue);
            return retVal.GetTrackingJobDetailAsAnObjectRSResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObjectRSResponse> ServiceSoap.GetTrackingJobDetailAsAnObjectRSAsync(GetTrackingJobDetailAsAnObjectRSRequest request) {
            return base.Channel.GetTrackingJobDetailAsAnObjectRSAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObjectRSResponse> GetTrackingJobDetailAsAnObjectRSAsync(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem, int CustomerNumber) {
            GetTrackingJobDetailAsAnObjectRSRequest inValue = new GetTrackingJobDetailAsAnObjectRSRequest();
            inValue.Job = Job;
            inValue.fromDT = fromDT;
            inValue.toDT = toDT;
            inValue.minJobItem = minJobItem;
            inValue.maxJobItem = maxJobItem;
            inValue.CustomerNumber = CustomerNumber;
            return ((ServiceSoap)(this)).GetTrackingJobDetailAsAnObjectRSAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTrackingJobDetailAsAnObject2Response ServiceSoap.GetTrackingJobDetailAsAnObject2(GetTrackingJobDetailAsAnObject2Request request) {
            return base.Channel.GetTrackingJobDetailAsAnObject2(request);
        }
        
        public JobTrackingInfo2 GetTrackingJobDetailAsAnObject2(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem) {
            GetTrackingJobDetailAsAnObject2Request inValue = new GetTrackingJobDetailAsAnObject2Request();
            inValue.Job = Job;
            inValue.fromDT = fromDT;
            inValue.toDT = toDT;
            inValue.minJobItem = minJobItem;
            inValue.maxJobItem = maxJobItem;
            GetTrackingJobDetailAsAnObject2Response retVal = ((ServiceSoap)(this)).GetTrackingJobDetailAsAnObject2(inValue);
            return retVal.GetTrackingJobDetailAsAnObject2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObject2Response> ServiceSoap.GetTrackingJobDetailAsAnObject2Async(GetTrackingJobDetailAsAnObject2Request request) {
            return base.Channel.GetTrackingJobDetailAsAnObject2Async(request);
        }
        
        public System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObject2Response> GetTrackingJobDetailAsAnObject2Async(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem) {
            GetTrackingJobDetailAsAnObject2Request inValue = new GetTrackingJobDetailAsAnObject2Request();
            inValue.Job = Job;
            inValue.fromDT = fromDT;
            inValue.toDT = toDT;
            inValue.minJobItem = minJobItem;
            inValue.maxJobItem = maxJobItem;
            return ((ServiceSoap)(this)).GetTrackingJobDetailAsAnObject2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTrackingJobDetailAsAnObjectRS2Response ServiceSoap.GetTrackingJobDetailAsAnObjectRS2(GetTrackingJobDetailAsAnObjectRS2Request request) {
            return base.Channel.GetTrackingJobDetailAsAnObjectRS2(request);
        }
        
        public JobTrackingInfo2 GetTrackingJobDetailAsAnObjectRS2(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem, int CustomerNumber) {
            GetTrackingJobDetailAsAnObjectRS2Request inValue = new GetTrackingJobDetailAsAnObjectRS2Request();
            inValue.Job = Job;
            inValue.fromDT = fromDT;
            inValue.toDT = toDT;
            inValue.minJobItem = minJobItem;
            inValue.maxJobItem = maxJobItem;
            inValue.CustomerNumber = CustomerNumber;
            GetTrackingJobDetailAsAnObjectRS2Response retVal = ((ServiceSoap)(this)).GetTrackingJobDetailAsAnObjectRS2(inValue);
            return retVal.GetTrackingJobDetailAsAnObjectRS2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObjectRS2Response> ServiceSoap.GetTrackingJobDetailAsAnObjectRS2Async(GetTrackingJobDetailAsAnObjectRS2Request request) {
            return base.Channel.GetTrackingJobDetailAsAnObjectRS2Async(request);
        }
        
        public System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObjectRS2Response> GetTrackingJobDetailAsAnObjectRS2Async(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem, int CustomerNumber) {
            GetTrackingJobDetailAsAnObjectRS2Request inValue = new GetTrackingJobDetailAsAnObjectRS2Request();
            inValue.Job = Job;
            inValue.fromDT = fromDT;
            inValue.toDT = toDT;
            inValue.minJobItem = minJobItem;
            inValue.maxJobItem = maxJobItem;
            inValue.CustomerNumber = CustomerNumber;
            return ((ServiceSoap)(this)).GetTrackingJobDetailAsAnObjectRS2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTrackingJobDetailAsAnObject3Response ServiceSoap.GetTrackingJobDetailAsAnObject3(GetTrackingJobDetailAsAnObject3Request request) {
            return base.Channel.GetTrackingJobDetailAsAnObject3(request);
        }
        
        public JobTrackingInfo3 GetTrackingJobDetailAsAnObject3(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem) {
            GetTrackingJobDetailAsAnObject3Request inValue = new GetTrackingJobDetailAsAnObject3Request();
            inValue.Job = Job;
            inValue.fromDT = fromDT;
            inValue.toDT = toDT;
            inValue.minJobItem = minJobItem;
            inValue.maxJobItem = maxJobItem;
            GetTrackingJobDetailAsAnObject3Response retVal = ((ServiceSoap)(this)).GetTrackingJobDetailAsAnObject3(inValue);
            return retVal.GetTrackingJobDetailAsAnObject3Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObject3Response> ServiceSoap.GetTrackingJobDetailAsAnObject3Async(GetTrackingJobDetailAsAnObject3Request request) {
            return base.Channel.GetTrackingJobDetailAsAnObject3Async(request);
        }
        
        public System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObject3Response> GetTrackingJobDetailAsAnObject3Async(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem) {
            GetTrackingJobDetailAsAnObject3Request inValue = new GetTrackingJobDetailAsAnObject3Request();
            inValue.Job = Job;
            inValue.fromDT = fromDT;
            inValue.toDT = toDT;
            inValue.minJobItem = minJobItem;
            inValue.maxJobItem = maxJobItem;
            return ((ServiceSoap)(this)).GetTrackingJobDetailAsAnObject3Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTrackingJobDetailAsAnObjectRS3Response ServiceSoap.GetTrackingJobDetailAsAnObjectRS3(GetTrackingJobDetailAsAnObjectRS3Request request) {
            return base.Channel.GetTrackingJobDetailAsAnObjectRS3(request);
        }
        
        public JobTrackingInfo3 GetTrackingJobDetailAsAnObjectRS3(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem, int CustomerNumber) {
            GetTrackingJobDetailAsAnObjectRS3Request inValue = new GetTrackingJobDetailAsAnObjectRS3Request();
            inValue.Job = Job;
            inValue.fromDT = fromDT;
            inValue.toDT = toDT;
            inValue.minJobItem = minJobItem;
            inValue.maxJobItem = maxJobItem;
            inValue.CustomerNumber = CustomerNumber;
            GetTrackingJobDetailAsAnObjectRS3Response retVal = ((ServiceSoap)(this)).GetTrackingJobDetailAsAnObjectRS3(inValue);
            return retVal.GetTrackingJobDetailAsAnObjectRS3Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObjectRS3Response> ServiceSoap.GetTrackingJobDetailAsAnObjectRS3Async(GetTrackingJobDetailAsAnObjectRS3Request request) {
            return base.Channel.GetTrackingJobDetailAsAnObjectRS3Async(request);
        }
        
        public System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObjectRS3Response> GetTrackingJobDetailAsAnObjectRS3Async(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem, int CustomerNumber) {
            GetTrackingJobDetailAsAnObjectRS3Request inValue = new GetTrackingJobDetailAsAnObjectRS3Request();
            inValue.Job = Job;
            inValue.fromDT = fromDT;
            inValue.toDT = toDT;
            inValue.minJobItem = minJobItem;
            inValue.maxJobItem = maxJobItem;
            inValue.CustomerNumber = CustomerNumber;
            return ((ServiceSoap)(this)).GetTrackingJobDetailAsAnObjectRS3Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTrackingJobDetailAsAnObject4Response ServiceSoap.GetTrackingJobDetailAsAnObject4(GetTrackingJobDetailAsAnObject4Request request) {
            return base.Channel.GetTrackingJobDetailAsAnObject4(request);
        }
        
        public JobTrackingInfo4 GetTrackingJobDetailAsAnObject4(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem) {
            GetTrackingJobDetailAsAnObject4Request inValue = new GetTrackingJobDetailAsAnObject4Request();
            inValue.Job = Job;
            inValue.fromDT = fromDT;
            inValue.toDT = toDT;
            inValue.minJobItem = minJobItem;
            inValue.maxJobItem = maxJobItem;
            GetTrackingJobDetailAsAnObject4Response retVal = ((ServiceSoap)(this)).GetTrackingJobDetailAsAnObject4(inValue);
            return retVal.GetTrackingJobDetailAsAnObject4Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObject4Response> ServiceSoap.GetTrackingJobDetailAsAnObject4Async(GetTrackingJobDetailAsAnObject4Request request) {
            return base.Channel.GetTrackingJobDetailAsAnObject4Async(request);
        }
        
        public System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObject4Response> GetTrackingJobDetailAsAnObject4Async(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem) {
            GetTrackingJobDetailAsAnObject4Request inValue = new GetTrackingJobDetailAsAnObject4Request();
            inValue.Job = Job;
            inValue.fromDT = fromDT;
            inValue.toDT = toDT;
            inValue.minJobItem = minJobItem;
            inValue.maxJobItem = maxJobItem;
            return ((ServiceSoap)(this)).GetTrackingJobDetailAsAnObject4Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTrackingJobDetailAsAnObjectRS4Response ServiceSoap.GetTrackingJobDetailAsAnObjectRS4(GetTrackingJobDetailAsAnObjectRS4Request request) {
            return base.Channel.GetTrackingJobDetailAsAnObjectRS4(request);
        }
        
        public JobTrackingInfo4 GetTrackingJobDetailAsAnObjectRS4(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem, int CustomerNumber) {
            GetTrackingJobDetailAsAnObjectRS4Request inValue = new GetTrackingJobDetailAsAnObjectRS4Request();
            inValue.Job = Job;
            inValue.fromDT = fromDT;
            inValue.toDT = toDT;
            inValue.minJobItem = minJobItem;
            inValue.maxJobItem = maxJobItem;
            inValue.CustomerNumber = CustomerNumber;
            GetTrackingJobDetailAsAnObjectRS4Response retVal = ((ServiceSoap)(this)).GetTrackingJobDetailAsAnObjectRS4(inValue);
            return retVal.GetTrackingJobDetailAsAnObjectRS4Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObjectRS4Response> ServiceSoap.GetTrackingJobDetailAsAnObjectRS4Async(GetTrackingJobDetailAsAnObjectRS4Request request) {
            return base.Channel.GetTrackingJobDetailAsAnObjectRS4Async(request);
        }
        
        public System.Threading.Tasks.Task<GetTrackingJobDetailAsAnObjectRS4Response> GetTrackingJobDetailAsAnObjectRS4Async(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem, int CustomerNumber) {
            GetTrackingJobDetailAsAnObjectRS4Request inValue = new GetTrackingJobDetailAsAnObjectRS4Request();
            inValue.Job = Job;
            inValue.fromDT = fromDT;
            inValue.toDT = toDT;
            inValue.minJobItem = minJobItem;
            inValue.maxJobItem = maxJobItem;
            inValue.CustomerNumber = CustomerNumber;
            return ((ServiceSoap)(this)).GetTrackingJobDetailAsAnObjectRS4Async(inValue);
        }
        
        public System.Data.DataSet GetJobTrackingReportsRS(string Job, string orderBy, int CustomerNumber) {
            return base.Channel.GetJobTrackingReportsRS(Job, orderBy, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetJobTrackingReportsRSAsync(string Job, string orderBy, int CustomerNumber) {
            return base.Channel.GetJobTrackingReportsRSAsync(Job, orderBy, CustomerNumber);
        }
        
        public System.Data.DataSet GetJobTrackingReports(string Job, string orderBy) {
            return base.Channel.GetJobTrackingReports(Job, orderBy);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetJobTrackingReportsAsync(string Job, string orderBy) {
            return base.Channel.GetJobTrackingReportsAsync(Job, orderBy);
        }
        
        public void RequestJobTrackingReportRS(string jobType, int job, int CustomerNumber) {
            base.Channel.RequestJobTrackingReportRS(jobType, job, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task RequestJobTrackingReportRSAsync(string jobType, int job, int CustomerNumber) {
            return base.Channel.RequestJobTrackingReportRSAsync(jobType, job, CustomerNumber);
        }
        
        public void RenameListFileRS(string oldName, string newName, int CustomerNumber) {
            base.Channel.RenameListFileRS(oldName, newName, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task RenameListFileRSAsync(string oldName, string newName, int CustomerNumber) {
            return base.Channel.RenameListFileRSAsync(oldName, newName, CustomerNumber);
        }
        
        public FileReference GetReportFileRS(string ReportFile, int CustomerNumber) {
            return base.Channel.GetReportFileRS(ReportFile, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetReportFileRSAsync(string ReportFile, int CustomerNumber) {
            return base.Channel.GetReportFileRSAsync(ReportFile, CustomerNumber);
        }
        
        public FileReference GetReportFile(string ReportFile) {
            return base.Channel.GetReportFile(ReportFile);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetReportFileAsync(string ReportFile) {
            return base.Channel.GetReportFileAsync(ReportFile);
        }
        
        public FileReference GetReportRS(string Job, int CustomerNumber) {
            return base.Channel.GetReportRS(Job, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetReportRSAsync(string Job, int CustomerNumber) {
            return base.Channel.GetReportRSAsync(Job, CustomerNumber);
        }
        
        public string[] GetReports() {
            return base.Channel.GetReports();
        }
        
        public System.Threading.Tasks.Task<string[]> GetReportsAsync() {
            return base.Channel.GetReportsAsync();
        }
        
        public string[] GetReportsRS(int CustomerNumber) {
            return base.Channel.GetReportsRS(CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<string[]> GetReportsRSAsync(int CustomerNumber) {
            return base.Channel.GetReportsRSAsync(CustomerNumber);
        }
        
        public string[] DeleteFilesFromFoldersRS(HostedFileCollection c, int CustomerNumber) {
            return base.Channel.DeleteFilesFromFoldersRS(c, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<string[]> DeleteFilesFromFoldersRSAsync(HostedFileCollection c, int CustomerNumber) {
            return base.Channel.DeleteFilesFromFoldersRSAsync(c, CustomerNumber);
        }
        
        public string[] UploadFilesToFoldersRS(HostedFileCollection c, int CustomerNumber) {
            return base.Channel.UploadFilesToFoldersRS(c, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<string[]> UploadFilesToFoldersRSAsync(HostedFileCollection c, int CustomerNumber) {
            return base.Channel.UploadFilesToFoldersRSAsync(c, CustomerNumber);
        }
        
        public int GetCustomerNumber() {
            return base.Channel.GetCustomerNumber();
        }
        
        public System.Threading.Tasks.Task<int> GetCustomerNumberAsync() {
            return base.Channel.GetCustomerNumberAsync();
        }
        
        public string[] DeleteFilesFromReportsFolderRS(string[] names, int CustomerNumber) {
            return base.Channel.DeleteFilesFromReportsFolderRS(names, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<string[]> DeleteFilesFromReportsFolderRSAsync(string[] names, int CustomerNumber) {
            return base.Channel.DeleteFilesFromReportsFolderRSAsync(names, CustomerNumber);
        }
        
        public string[] DeleteFilesFromReportsFolder(string[] names) {
            return base.Channel.DeleteFilesFromReportsFolder(names);
        }
        
        public System.Threading.Tasks.Task<string[]> DeleteFilesFromReportsFolderAsync(string[] names) {
            return base.Channel.DeleteFilesFromReportsFolderAsync(names);
        }
        
        public string[] GetDocumentsRS(int CustomerNumber) {
            return base.Channel.GetDocumentsRS(CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<string[]> GetDocumentsRSAsync(int CustomerNumber) {
            return base.Channel.GetDocumentsRSAsync(CustomerNumber);
        }
        
        public string[] CancelJobRS(string Job, string jobType, int CustomerNumber) {
            return base.Channel.CancelJobRS(Job, jobType, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<string[]> CancelJobRSAsync(string Job, string jobType, int CustomerNumber) {
            return base.Channel.CancelJobRSAsync(Job, jobType, CustomerNumber);
        }
        
        public string[] ApprovePreview(string Job, string jobType) {
            return base.Channel.ApprovePreview(Job, jobType);
        }
        
        public System.Threading.Tasks.Task<string[]> ApprovePreviewAsync(string Job, string jobType) {
            return base.Channel.ApprovePreviewAsync(Job, jobType);
        }
        
        public string[] ApprovePreviewRS(string Job, string jobType, int CustomerNumber) {
            return base.Channel.ApprovePreviewRS(Job, jobType, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<string[]> ApprovePreviewRSAsync(string Job, string jobType, int CustomerNumber) {
            return base.Channel.ApprovePreviewRSAsync(Job, jobType, CustomerNumber);
        }
        
        public FileReference GetPreview(string Job, string jobType) {
            return base.Channel.GetPreview(Job, jobType);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetPreviewAsync(string Job, string jobType) {
            return base.Channel.GetPreviewAsync(Job, jobType);
        }
        
        public FileReference GetPreviewRS(string Job, string jobType, int CustomerNumber) {
            return base.Channel.GetPreviewRS(Job, jobType, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetPreviewRSAsync(string Job, string jobType, int CustomerNumber) {
            return base.Channel.GetPreviewRSAsync(Job, jobType, CustomerNumber);
        }
        
        public string[] GetListsRS(int CustomerNumber) {
            return base.Channel.GetListsRS(CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<string[]> GetListsRSAsync(int CustomerNumber) {
            return base.Channel.GetListsRSAsync(CustomerNumber);
        }
        
        public string[] GetJobTypes2(string selection) {
            return base.Channel.GetJobTypes2(selection);
        }
        
        public System.Threading.Tasks.Task<string[]> GetJobTypes2Async(string selection) {
            return base.Channel.GetJobTypes2Async(selection);
        }
        
        public string[] GetJobTypesRS(int CustomerNumber) {
            return base.Channel.GetJobTypesRS(CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<string[]> GetJobTypesRSAsync(int CustomerNumber) {
            return base.Channel.GetJobTypesRSAsync(CustomerNumber);
        }
        
        public string[] GetJobTypes2RS(int CustomerNumber, string selection) {
            return base.Channel.GetJobTypes2RS(CustomerNumber, selection);
        }
        
        public System.Threading.Tasks.Task<string[]> GetJobTypes2RSAsync(int CustomerNumber, string selection) {
            return base.Channel.GetJobTypes2RSAsync(CustomerNumber, selection);
        }
        
        public JobData StatusRS(int CustomerNumber) {
            return base.Channel.StatusRS(CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<JobData> StatusRSAsync(int CustomerNumber) {
            return base.Channel.StatusRSAsync(CustomerNumber);
        }
        
        public JobDataEx StatusForJobRS(string Job, string JobType, int CustomerNumber) {
            return base.Channel.StatusForJobRS(Job, JobType, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<JobDataEx> StatusForJobRSAsync(string Job, string JobType, int CustomerNumber) {
            return base.Channel.StatusForJobRSAsync(Job, JobType, CustomerNumber);
        }
        
        public JobStats StatusForJob2RS(string Job, string JobType, int CustomerNumber) {
            return base.Channel.StatusForJob2RS(Job, JobType, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<JobStats> StatusForJob2RSAsync(string Job, string JobType, int CustomerNumber) {
            return base.Channel.StatusForJob2RSAsync(Job, JobType, CustomerNumber);
        }
        
        public JobDataEx StatusExRS(int CustomerNumber) {
            return base.Channel.StatusExRS(CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<JobDataEx> StatusExRSAsync(int CustomerNumber) {
            return base.Channel.StatusExRSAsync(CustomerNumber);
        }
        
        public JobStats[] StatusEx2() {
            return base.Channel.StatusEx2();
        }
        
        public System.Threading.Tasks.Task<JobStats[]> StatusEx2Async() {
            return base.Channel.StatusEx2Async();
        }
        
        public JobStats[] StatusEx2RS(int CustomerNumber) {
            return base.Channel.StatusEx2RS(CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<JobStats[]> StatusEx2RSAsync(int CustomerNumber) {
            return base.Channel.StatusEx2RSAsync(CustomerNumber);
        }
        
        public JobStats[] StatusEx2PagedRS(int CustomerNumber, int startrow, int maxrows) {
            return base.Channel.StatusEx2PagedRS(CustomerNumber, startrow, maxrows);
        }
        
        public System.Threading.Tasks.Task<JobStats[]> StatusEx2PagedRSAsync(int CustomerNumber, int startrow, int maxrows) {
            return base.Channel.StatusEx2PagedRSAsync(CustomerNumber, startrow, maxrows);
        }
        
        public System.Data.DataSet GetRecentJobsPaged(int startrow, int maxrows, string sortstring) {
            return base.Channel.GetRecentJobsPaged(startrow, maxrows, sortstring);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetRecentJobsPagedAsync(int startrow, int maxrows, string sortstring) {
            return base.Channel.GetRecentJobsPagedAsync(startrow, maxrows, sortstring);
        }
        
        public System.Data.DataSet GetRecentJobsPaged2(int startrow, int maxrows, string sortstring, string userID) {
            return base.Channel.GetRecentJobsPaged2(startrow, maxrows, sortstring, userID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetRecentJobsPaged2Async(int startrow, int maxrows, string sortstring, string userID) {
            return base.Channel.GetRecentJobsPaged2Async(startrow, maxrows, sortstring, userID);
        }
        
        public int GetRecentJobsCount() {
            return base.Channel.GetRecentJobsCount();
        }
        
        public System.Threading.Tasks.Task<int> GetRecentJobsCountAsync() {
            return base.Channel.GetRecentJobsCountAsync();
        }
        
        public int GetRecentJobsCount2(string userID) {
            return base.Channel.GetRecentJobsCount2(userID);
        }
        
        public System.Threading.Tasks.Task<int> GetRecentJobsCount2Async(string userID) {
            return base.Channel.GetRecentJobsCount2Async(userID);
        }
        
        public System.Data.DataSet GetRecentJobsPagedRS(int customerNumber, int startrow, int maxrows, string sortstring) {
            return base.Channel.GetRecentJobsPagedRS(customerNumber, startrow, maxrows, sortstring);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetRecentJobsPagedRSAsync(int customerNumber, int startrow, int maxrows, string sortstring) {
            return base.Channel.GetRecentJobsPagedRSAsync(customerNumber, startrow, maxrows, sortstring);
        }
        
        public System.Data.DataSet GetRecentJobsPaged2RS(int customerNumber, int startrow, int maxrows, string sortstring, string userID) {
            return base.Channel.GetRecentJobsPaged2RS(customerNumber, startrow, maxrows, sortstring, userID);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetRecentJobsPaged2RSAsync(int customerNumber, int startrow, int maxrows, string sortstring, string userID) {
            return base.Channel.GetRecentJobsPaged2RSAsync(customerNumber, startrow, maxrows, sortstring, userID);
        }
        
        public JobSummaryWithOpenClick[] GetJobsSummaryWithOpenClickAsAnObject(string tid, System.DateTime start, System.DateTime end, string userID) {
            return base.Channel.GetJobsSummaryWithOpenClickAsAnObject(tid, start, end, userID);
        }
        
        public System.Threading.Tasks.Task<JobSummaryWithOpenClick[]> GetJobsSummaryWithOpenClickAsAnObjectAsync(string tid, System.DateTime start, System.DateTime end, string userID) {
            return base.Channel.GetJobsSummaryWithOpenClickAsAnObjectAsync(tid, start, end, userID);
        }
        
        public JobSummaryWithOpenClick[] GetJobsSummaryWithOpenClickAsAnObjectRS(int customerNumber, string tid, System.DateTime start, System.DateTime end, string userID) {
            return base.Channel.GetJobsSummaryWithOpenClickAsAnObjectRS(customerNumber, tid, start, end, userID);
        }
        
        public System.Threading.Tasks.Task<JobSummaryWithOpenClick[]> GetJobsSummaryWithOpenClickAsAnObjectRSAsync(int customerNumber, string tid, System.DateTime start, System.DateTime end, string userID) {
            return base.Channel.GetJobsSummaryWithOpenClickAsAnObjectRSAsync(customerNumber, tid, start, end, userID);
        }
        
        public int GetRecentJobsCountRS(int customerNumber) {
            return base.Channel.GetRecentJobsCountRS(customerNumber);
        }
        
        public System.Threading.Tasks.Task<int> GetRecentJobsCountRSAsync(int customerNumber) {
            return base.Channel.GetRecentJobsCountRSAsync(customerNumber);
        }
        
        public int GetRecentJobsCount2RS(int customerNumber, string userID) {
            return base.Channel.GetRecentJobsCount2RS(customerNumber, userID);
        }
        
        public System.Threading.Tasks.Task<int> GetRecentJobsCount2RSAsync(int customerNumber, string userID) {
            return base.Channel.GetRecentJobsCount2RSAsync(customerNumber, userID);
        }
        
        public System.Data.DataSet GetJobDocuments(string Job, string JobType) {
            return base.Channel.GetJobDocuments(Job, JobType);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetJobDocumentsAsync(string Job, string JobType) {
            return base.Channel.GetJobDocumentsAsync(Job, JobType);
        }
        
        public System.Data.DataSet GetJobDocumentsRS(string Job, string JobType, int CustomerNumber) {
            return base.Channel.GetJobDocumentsRS(Job, JobType, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetJobDocumentsRSAsync(string Job, string JobType, int CustomerNumber) {
            return base.Channel.GetJobDocumentsRSAsync(Job, JobType, CustomerNumber);
        }
        
        public System.Data.DataSet GetJobLists(string Job, string JobType) {
            return base.Channel.GetJobLists(Job, JobType);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetJobListsAsync(string Job, string JobType) {
            return base.Channel.GetJobListsAsync(Job, JobType);
        }
        
        public System.Data.DataSet GetJobListsRS(string Job, string JobType, int CustomerNumber) {
            return base.Channel.GetJobListsRS(Job, JobType, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> GetJobListsRSAsync(string Job, string JobType, int CustomerNumber) {
            return base.Channel.GetJobListsRSAsync(Job, JobType, CustomerNumber);
        }
        
        public BroadcastReturn StartBroadcastRS(Broadcast b, int CustomerNumber) {
            return base.Channel.StartBroadcastRS(b, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<BroadcastReturn> StartBroadcastRSAsync(Broadcast b, int CustomerNumber) {
            return base.Channel.StartBroadcastRSAsync(b, CustomerNumber);
        }
        
        public BroadcastReturn StartBroadcast2RS(Broadcast2 b, int CustomerNumber) {
            return base.Channel.StartBroadcast2RS(b, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<BroadcastReturn> StartBroadcast2RSAsync(Broadcast2 b, int CustomerNumber) {
            return base.Channel.StartBroadcast2RSAsync(b, CustomerNumber);
        }
        
        public BroadcastReturn StartHtmlMerge(Broadcast b) {
            return base.Channel.StartHtmlMerge(b);
        }
        
        public System.Threading.Tasks.Task<BroadcastReturn> StartHtmlMergeAsync(Broadcast b) {
            return base.Channel.StartHtmlMergeAsync(b);
        }
        
        public BroadcastReturn StartHtmlMergeRS(Broadcast b, int CustomerNumber) {
            return base.Channel.StartHtmlMergeRS(b, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<BroadcastReturn> StartHtmlMergeRSAsync(Broadcast b, int CustomerNumber) {
            return base.Channel.StartHtmlMergeRSAsync(b, CustomerNumber);
        }
        
        public BroadcastReturn StartPreviewRS(Broadcast b, int CustomerNumber) {
            return base.Channel.StartPreviewRS(b, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<BroadcastReturn> StartPreviewRSAsync(Broadcast b, int CustomerNumber) {
            return base.Channel.StartPreviewRSAsync(b, CustomerNumber);
        }
        
        public BroadcastReturn StartPreview2RS(Broadcast2 b, int CustomerNumber) {
            return base.Channel.StartPreview2RS(b, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<BroadcastReturn> StartPreview2RSAsync(Broadcast2 b, int CustomerNumber) {
            return base.Channel.StartPreview2RSAsync(b, CustomerNumber);
        }
        
        public BroadcastReturn SubmitFile(SubmitFileInfo f) {
            return base.Channel.SubmitFile(f);
        }
        
        public System.Threading.Tasks.Task<BroadcastReturn> SubmitFileAsync(SubmitFileInfo f) {
            return base.Channel.SubmitFileAsync(f);
        }
        
        public BroadcastReturn SubmitFileRS(SubmitFileInfo f, int CustomerNumber) {
            return base.Channel.SubmitFileRS(f, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<BroadcastReturn> SubmitFileRSAsync(SubmitFileInfo f, int CustomerNumber) {
            return base.Channel.SubmitFileRSAsync(f, CustomerNumber);
        }
        
        public string getPreferredInstance() {
            return base.Channel.getPreferredInstance();
        }
        
        public System.Threading.Tasks.Task<string> getPreferredInstanceAsync() {
            return base.Channel.getPreferredInstanceAsync();
        }
        
        public string DummyDoNotUse1(Broadcast2 b) {
            return base.Channel.DummyDoNotUse1(b);
        }
        
        public System.Threading.Tasks.Task<string> DummyDoNotUse1Async(Broadcast2 b) {
            return base.Channel.DummyDoNotUse1Async(b);
        }
        
        public string getPreferredInstanceRS(int Customernumber) {
            return base.Channel.getPreferredInstanceRS(Customernumber);
        }
        
        public System.Threading.Tasks.Task<string> getPreferredInstanceRSAsync(int Customernumber) {
            return base.Channel.getPreferredInstanceRSAsync(Customernumber);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getJobDetail4Response ServiceSoap.getJobDetail4(getJobDetail4Request request) {
            return base.Channel.getJobDetail4(request);
        }
        
        public DeliveryItem2[] getJobDetail4(string Job, string Type, bool OrderByDisposition, bool FilterFailed, out string Tid, out int Items) {
            getJobDetail4Request inValue = new getJobDetail4Request();
            inValue.Job = Job;
            inValue.Type = Type;
            inValue.OrderByDisposition = OrderByDisposition;
            inValue.FilterFailed = FilterFailed;
            getJobDetail4Response retVal = ((ServiceSoap)(this)).getJobDetail4(inValue);
            Tid = retVal.Tid;
            Items = retVal.Items;
            return retVal.getJobDetail4Result;
        }
        
        public System.Threading.Tasks.Task<getJobDetail4Response> getJobDetail4Async(getJobDetail4Request request) {
            return base.Channel.getJobDetail4Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getJobDetail4RSResponse ServiceSoap.getJobDetail4RS(getJobDetail4RSRequest request) {
            return base.Channel.getJobDetail4RS(request);
        }
        
        public DeliveryItem2[] getJobDetail4RS(string Job, string Type, int CustomerNumber, bool OrderByDisposition, bool FilterFailed, out string Tid, out int Items) {
            getJobDetail4RSRequest inValue = new getJobDetail4RSRequest();
            inValue.Job = Job;
            inValue.Type = Type;
            inValue.CustomerNumber = CustomerNumber;
            inValue.OrderByDisposition = OrderByDisposition;
            inValue.FilterFailed = FilterFailed;
            getJobDetail4RSResponse retVal = ((ServiceSoap)(this)).getJobDetail4RS(inValue);
            Tid = retVal.Tid;
            Items = retVal.Items;
            return retVal.getJobDetail4RSResult;
        }
        
        public System.Threading.Tasks.Task<getJobDetail4RSResponse> getJobDetail4RSAsync(getJobDetail4RSRequest request) {
            return base.Channel.getJobDetail4RSAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getJobDetail3Response ServiceSoap.getJobDetail3(getJobDetail3Request request) {
            return base.Channel.getJobDetail3(request);
        }
        
        public DeliveryItem[] getJobDetail3(string Job, string Type, bool OrderByDisposition, bool FilterFailed, out string Tid, out int Items) {
            getJobDetail3Request inValue = new getJobDetail3Request();
            inValue.Job = Job;
            inValue.Type = Type;
            inValue.OrderByDisposition = OrderByDisposition;
            inValue.FilterFailed = FilterFailed;
            getJobDetail3Response retVal = ((ServiceSoap)(this)).getJobDetail3(inValue);
            Tid = retVal.Tid;
            Items = retVal.Items;
            return retVal.getJobDetail3Result;
        }
        
        public System.Threading.Tasks.Task<getJobDetail3Response> getJobDetail3Async(getJobDetail3Request request) {
            return base.Channel.getJobDetail3Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getJobDetail3RSResponse ServiceSoap.getJobDetail3RS(getJobDetail3RSRequest request) {
            return base.Channel.getJobDetail3RS(request);
        }
        
        public DeliveryItem[] getJobDetail3RS(string Job, string Type, int CustomerNumber, bool OrderByDisposition, bool FilterFailed, out string Tid, out int Items) {
            getJobDetail3RSRequest inValue = new getJobDetail3RSRequest();
            inValue.Job = Job;
            inValue.Type = Type;
            inValue.CustomerNumber = CustomerNumber;
            inValue.OrderByDisposition = OrderByDisposition;
            inValue.FilterFailed = FilterFailed;
            getJobDetail3RSResponse retVal = ((ServiceSoap)(this)).getJobDetail3RS(inValue);
            Tid = retVal.Tid;
            Items = retVal.Items;
            return retVal.getJobDetail3RSResult;
        }
        
        public System.Threading.Tasks.Task<getJobDetail3RSResponse> getJobDetail3RSAsync(getJobDetail3RSRequest request) {
            return base.Channel.getJobDetail3RSAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getJobDetailResponse ServiceSoap.getJobDetail(getJobDetailRequest request) {
            return base.Channel.getJobDetail(request);
        }
        
        public ItemDetail getJobDetail(string Job, string Type, out string Tid, out int Items) {
            getJobDetailRequest inValue = new getJobDetailRequest();
            inValue.Job = Job;
            inValue.Type = Type;
            getJobDetailResponse retVal = ((ServiceSoap)(this)).getJobDetail(inValue);
            Tid = retVal.Tid;
            Items = retVal.Items;
            return retVal.getJobDetailResult;
        }
        
        public System.Threading.Tasks.Task<getJobDetailResponse> getJobDetailAsync(getJobDetailRequest request) {
            return base.Channel.getJobDetailAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getJobDetailRSResponse ServiceSoap.getJobDetailRS(getJobDetailRSRequest request) {
            return base.Channel.getJobDetailRS(request);
        }
        
        public ItemDetail getJobDetailRS(string Job, string Type, int CustomerNumber, out string Tid, out int Items) {
            getJobDetailRSRequest inValue = new getJobDetailRSRequest();
            inValue.Job = Job;
            inValue.Type = Type;
            inValue.CustomerNumber = CustomerNumber;
            getJobDetailRSResponse retVal = ((ServiceSoap)(this)).getJobDetailRS(inValue);
            Tid = retVal.Tid;
            Items = retVal.Items;
            return retVal.getJobDetailRSResult;
        }
        
        public System.Threading.Tasks.Task<getJobDetailRSResponse> getJobDetailRSAsync(getJobDetailRSRequest request) {
            return base.Channel.getJobDetailRSAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getJobDetail2Response ServiceSoap.getJobDetail2(getJobDetail2Request request) {
            return base.Channel.getJobDetail2(request);
        }
        
        public ItemDetail getJobDetail2(string Job, string Type, bool orderByDisposition, bool filterFailed, out string Tid, out int Items) {
            getJobDetail2Request inValue = new getJobDetail2Request();
            inValue.Job = Job;
            inValue.Type = Type;
            inValue.orderByDisposition = orderByDisposition;
            inValue.filterFailed = filterFailed;
            getJobDetail2Response retVal = ((ServiceSoap)(this)).getJobDetail2(inValue);
            Tid = retVal.Tid;
            Items = retVal.Items;
            return retVal.getJobDetail2Result;
        }
        
        public System.Threading.Tasks.Task<getJobDetail2Response> getJobDetail2Async(getJobDetail2Request request) {
            return base.Channel.getJobDetail2Async(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getJobDetail2RSResponse ServiceSoap.getJobDetail2RS(getJobDetail2RSRequest request) {
            return base.Channel.getJobDetail2RS(request);
        }
        
        public ItemDetail getJobDetail2RS(string Job, string Type, int CustomerNumber, bool orderByDisposition, bool filterFailed, out string Tid, out int Items) {
            getJobDetail2RSRequest inValue = new getJobDetail2RSRequest();
            inValue.Job = Job;
            inValue.Type = Type;
            inValue.CustomerNumber = CustomerNumber;
            inValue.orderByDisposition = orderByDisposition;
            inValue.filterFailed = filterFailed;
            getJobDetail2RSResponse retVal = ((ServiceSoap)(this)).getJobDetail2RS(inValue);
            Tid = retVal.Tid;
            Items = retVal.Items;
            return retVal.getJobDetail2RSResult;
        }
        
        public System.Threading.Tasks.Task<getJobDetail2RSResponse> getJobDetail2RSAsync(getJobDetail2RSRequest request) {
            return base.Channel.getJobDetail2RSAsync(request);
        }
        
        public ItemDetail2 getItemDetailByDates(System.DateTime startDateTime, System.DateTime endDateTime, string TID, bool filterFailed) {
            return base.Channel.getItemDetailByDates(startDateTime, endDateTime, TID, filterFailed);
        }
        
        public System.Threading.Tasks.Task<ItemDetail2> getItemDetailByDatesAsync(System.DateTime startDateTime, System.DateTime endDateTime, string TID, bool filterFailed) {
            return base.Channel.getItemDetailByDatesAsync(startDateTime, endDateTime, TID, filterFailed);
        }
        
        public ItemDetail2 getItemDetailByDatesRS(int CustomerNumber, System.DateTime startDateTime, System.DateTime endDateTime, string TID, bool filterFailed) {
            return base.Channel.getItemDetailByDatesRS(CustomerNumber, startDateTime, endDateTime, TID, filterFailed);
        }
        
        public System.Threading.Tasks.Task<ItemDetail2> getItemDetailByDatesRSAsync(int CustomerNumber, System.DateTime startDateTime, System.DateTime endDateTime, string TID, bool filterFailed) {
            return base.Channel.getItemDetailByDatesRSAsync(CustomerNumber, startDateTime, endDateTime, TID, filterFailed);
        }
        
        public DeliveryItem2[] getItemDetailByDates2(string startDateTimeString, string endDateTimeString, string TID, bool filterFailed) {
            return base.Channel.getItemDetailByDates2(startDateTimeString, endDateTimeString, TID, filterFailed);
        }
        
        public System.Threading.Tasks.Task<DeliveryItem2[]> getItemDetailByDates2Async(string startDateTimeString, string endDateTimeString, string TID, bool filterFailed) {
            return base.Channel.getItemDetailByDates2Async(startDateTimeString, endDateTimeString, TID, filterFailed);
        }
        
        public DeliveryItem2[] getItemDetailByDates2RS(int CustomerNumber, string startDateTimeString, string endDateTimeString, string TID, bool filterFailed) {
            return base.Channel.getItemDetailByDates2RS(CustomerNumber, startDateTimeString, endDateTimeString, TID, filterFailed);
        }
        
        public System.Threading.Tasks.Task<DeliveryItem2[]> getItemDetailByDates2RSAsync(int CustomerNumber, string startDateTimeString, string endDateTimeString, string TID, bool filterFailed) {
            return base.Channel.getItemDetailByDates2RSAsync(CustomerNumber, startDateTimeString, endDateTimeString, TID, filterFailed);
        }
        
        public string[] GetJobTypeDocs(string JobType) {
            return base.Channel.GetJobTypeDocs(JobType);
        }
        
        public System.Threading.Tasks.Task<string[]> GetJobTypeDocsAsync(string JobType) {
            return base.Channel.GetJobTypeDocsAsync(JobType);
        }
        
        public string[] GetJobTypeDocsRS(string JobType, int CustomerNumber) {
            return base.Channel.GetJobTypeDocsRS(JobType, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<string[]> GetJobTypeDocsRSAsync(string JobType, int CustomerNumber) {
            return base.Channel.GetJobTypeDocsRSAsync(JobType, CustomerNumber);
        }
        
        public string[] GetJobTypeLists(string JobType) {
            return base.Channel.GetJobTypeLists(JobType);
        }
        
        public System.Threading.Tasks.Task<string[]> GetJobTypeListsAsync(string JobType) {
            return base.Channel.GetJobTypeListsAsync(JobType);
        }
        
        public string[] GetJobTypeListsRS(string JobType, int CustomerNumber) {
            return base.Channel.GetJobTypeListsRS(JobType, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<string[]> GetJobTypeListsRSAsync(string JobType, int CustomerNumber) {
            return base.Channel.GetJobTypeListsRSAsync(JobType, CustomerNumber);
        }
        
        public Faxmode GetDefaultMode(string Jobtype) {
            return base.Channel.GetDefaultMode(Jobtype);
        }
        
        public System.Threading.Tasks.Task<Faxmode> GetDefaultModeAsync(string Jobtype) {
            return base.Channel.GetDefaultModeAsync(Jobtype);
        }
        
        public Faxmode GetDefaultModeRS(string Jobtype, int CustomerNumber) {
            return base.Channel.GetDefaultModeRS(Jobtype, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<Faxmode> GetDefaultModeRSAsync(string Jobtype, int CustomerNumber) {
            return base.Channel.GetDefaultModeRSAsync(Jobtype, CustomerNumber);
        }
        
        public bool GetShouldSuppressFaxConversion(string Jobtype) {
            return base.Channel.GetShouldSuppressFaxConversion(Jobtype);
        }
        
        public System.Threading.Tasks.Task<bool> GetShouldSuppressFaxConversionAsync(string Jobtype) {
            return base.Channel.GetShouldSuppressFaxConversionAsync(Jobtype);
        }
        
        public bool GetShouldSuppressFaxConversionRS(string Jobtype, int CustomerNumber) {
            return base.Channel.GetShouldSuppressFaxConversionRS(Jobtype, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<bool> GetShouldSuppressFaxConversionRSAsync(string Jobtype, int CustomerNumber) {
            return base.Channel.GetShouldSuppressFaxConversionRSAsync(Jobtype, CustomerNumber);
        }
        
        public JobDataEx StatusEx() {
            return base.Channel.StatusEx();
        }
        
        public System.Threading.Tasks.Task<JobDataEx> StatusExAsync() {
            return base.Channel.StatusExAsync();
        }
        
        public JobData Status() {
            return base.Channel.Status();
        }
        
        public System.Threading.Tasks.Task<JobData> StatusAsync() {
            return base.Channel.StatusAsync();
        }
        
        public JobDataEx StatusForJob(string JobNumber, string JobType) {
            return base.Channel.StatusForJob(JobNumber, JobType);
        }
        
        public System.Threading.Tasks.Task<JobDataEx> StatusForJobAsync(string JobNumber, string JobType) {
            return base.Channel.StatusForJobAsync(JobNumber, JobType);
        }
        
        public JobStats StatusForJob2(string JobNumber, string JobType) {
            return base.Channel.StatusForJob2(JobNumber, JobType);
        }
        
        public System.Threading.Tasks.Task<JobStats> StatusForJob2Async(string JobNumber, string JobType) {
            return base.Channel.StatusForJob2Async(JobNumber, JobType);
        }
        
        public string[] GetJobTypes() {
            return base.Channel.GetJobTypes();
        }
        
        public System.Threading.Tasks.Task<string[]> GetJobTypesAsync() {
            return base.Channel.GetJobTypesAsync();
        }
        
        public BroadcastReturn StartBroadcast(Broadcast b) {
            return base.Channel.StartBroadcast(b);
        }
        
        public System.Threading.Tasks.Task<BroadcastReturn> StartBroadcastAsync(Broadcast b) {
            return base.Channel.StartBroadcastAsync(b);
        }
        
        public BroadcastReturn StartBroadcast2(Broadcast2 b) {
            return base.Channel.StartBroadcast2(b);
        }
        
        public System.Threading.Tasks.Task<BroadcastReturn> StartBroadcast2Async(Broadcast2 b) {
            return base.Channel.StartBroadcast2Async(b);
        }
        
        public BroadcastReturn StartBroadcast3(Broadcast3 b) {
            return base.Channel.StartBroadcast3(b);
        }
        
        public System.Threading.Tasks.Task<BroadcastReturn> StartBroadcast3Async(Broadcast3 b) {
            return base.Channel.StartBroadcast3Async(b);
        }
        
        public BroadcastReturn StartBroadcast3RS(Broadcast3 b, int CustomerNumber) {
            return base.Channel.StartBroadcast3RS(b, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<BroadcastReturn> StartBroadcast3RSAsync(Broadcast3 b, int CustomerNumber) {
            return base.Channel.StartBroadcast3RSAsync(b, CustomerNumber);
        }
        
        public BroadcastReturn StartBroadcast4(Broadcast4 b) {
            return base.Channel.StartBroadcast4(b);
        }
        
        public System.Threading.Tasks.Task<BroadcastReturn> StartBroadcast4Async(Broadcast4 b) {
            return base.Channel.StartBroadcast4Async(b);
        }
        
        public BroadcastReturn StartBroadcast4RS(Broadcast4 b, int CustomerNumber) {
            return base.Channel.StartBroadcast4RS(b, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<BroadcastReturn> StartBroadcast4RSAsync(Broadcast4 b, int CustomerNumber) {
            return base.Channel.StartBroadcast4RSAsync(b, CustomerNumber);
        }
        
        public BroadcastReturn StartPreview(Broadcast b) {
            return base.Channel.StartPreview(b);
        }
        
        public System.Threading.Tasks.Task<BroadcastReturn> StartPreviewAsync(Broadcast b) {
            return base.Channel.StartPreviewAsync(b);
        }
        
        public BroadcastReturn StartPreview2(Broadcast2 b) {
            return base.Channel.StartPreview2(b);
        }
        
        public System.Threading.Tasks.Task<BroadcastReturn> StartPreview2Async(Broadcast2 b) {
            return base.Channel.StartPreview2Async(b);
        }
        
        public BroadcastReturn StartPreview3(Broadcast3 b) {
            return base.Channel.StartPreview3(b);
        }
        
        public System.Threading.Tasks.Task<BroadcastReturn> StartPreview3Async(Broadcast3 b) {
            return base.Channel.StartPreview3Async(b);
        }
        
        public BroadcastReturn StartPreview3RS(Broadcast3 b, int CustomerNumber) {
            return base.Channel.StartPreview3RS(b, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<BroadcastReturn> StartPreview3RSAsync(Broadcast3 b, int CustomerNumber) {
            return base.Channel.StartPreview3RSAsync(b, CustomerNumber);
        }
        
        public BroadcastReturn StartPreview4(Broadcast4 b) {
            return base.Channel.StartPreview4(b);
        }
        
        public System.Threading.Tasks.Task<BroadcastReturn> StartPreview4Async(Broadcast4 b) {
            return base.Channel.StartPreview4Async(b);
        }
        
        public BroadcastReturn StartPreview4RS(Broadcast4 b, int CustomerNumber) {
            return base.Channel.StartPreview4RS(b, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<BroadcastReturn> StartPreview4RSAsync(Broadcast4 b, int CustomerNumber) {
            return base.Channel.StartPreview4RSAsync(b, CustomerNumber);
        }
        
        public GroupMember[] GetGroup() {
            return base.Channel.GetGroup();
        }
        
        public System.Threading.Tasks.Task<GroupMember[]> GetGroupAsync() {
            return base.Channel.GetGroupAsync();
        }
        
        public FileReference[] DownLoadFilesFromFolders(HostedFileCollection c) {
            return base.Channel.DownLoadFilesFromFolders(c);
        }
        
        public System.Threading.Tasks.Task<FileReference[]> DownLoadFilesFromFoldersAsync(HostedFileCollection c) {
            return base.Channel.DownLoadFilesFromFoldersAsync(c);
        }
        
        public void RenameDocumentFile(string oldName, string newName) {
            base.Channel.RenameDocumentFile(oldName, newName);
        }
        
        public System.Threading.Tasks.Task RenameDocumentFileAsync(string oldName, string newName) {
            return base.Channel.RenameDocumentFileAsync(oldName, newName);
        }
        
        public void RenameListFile(string oldName, string newName) {
            base.Channel.RenameListFile(oldName, newName);
        }
        
        public System.Threading.Tasks.Task RenameListFileAsync(string oldName, string newName) {
            return base.Channel.RenameListFileAsync(oldName, newName);
        }
        
        public FileReference GetReport(string Job) {
            return base.Channel.GetReport(Job);
        }
        
        public System.Threading.Tasks.Task<FileReference> GetReportAsync(string Job) {
            return base.Channel.GetReportAsync(Job);
        }
        
        public string[] DeleteFilesFromFolders(HostedFileCollection c) {
            return base.Channel.DeleteFilesFromFolders(c);
        }
        
        public System.Threading.Tasks.Task<string[]> DeleteFilesFromFoldersAsync(HostedFileCollection c) {
            return base.Channel.DeleteFilesFromFoldersAsync(c);
        }
        
        public string[] UploadFilesToFolders(HostedFileCollection c) {
            return base.Channel.UploadFilesToFolders(c);
        }
        
        public System.Threading.Tasks.Task<string[]> UploadFilesToFoldersAsync(HostedFileCollection c) {
            return base.Channel.UploadFilesToFoldersAsync(c);
        }
        
        public string[] GetDocuments() {
            return base.Channel.GetDocuments();
        }
        
        public System.Threading.Tasks.Task<string[]> GetDocumentsAsync() {
            return base.Channel.GetDocumentsAsync();
        }
        
        public string[] GetLists() {
            return base.Channel.GetLists();
        }
        
        public System.Threading.Tasks.Task<string[]> GetListsAsync() {
            return base.Channel.GetListsAsync();
        }
        
        public string[] CancelJob(string Job, string jobType) {
            return base.Channel.CancelJob(Job, jobType);
        }
        
        public System.Threading.Tasks.Task<string[]> CancelJobAsync(string Job, string jobType) {
            return base.Channel.CancelJobAsync(Job, jobType);
        }
        
        public FileReference[] DownLoadFilesFromFoldersRS(HostedFileCollection c, int CustomerNumber) {
            return base.Channel.DownLoadFilesFromFoldersRS(c, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task<FileReference[]> DownLoadFilesFromFoldersRSAsync(HostedFileCollection c, int CustomerNumber) {
            return base.Channel.DownLoadFilesFromFoldersRSAsync(c, CustomerNumber);
        }
        
        public void RenameDocumentFileRS(string oldName, string newName, int CustomerNumber) {
            base.Channel.RenameDocumentFileRS(oldName, newName, CustomerNumber);
        }
        
        public System.Threading.Tasks.Task RenameDocumentFileRSAsync(string oldName, string newName, int CustomerNumber) {
            return base.Channel.RenameDocumentFileRSAsync(oldName, newName, CustomerNumber);
        }
    }
}
