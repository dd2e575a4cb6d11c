namespace Velsatro.StorageCommander.ConfigurationManager.Cultures {
    public partial class Resources {
        
        public static string Config_Lien {
            get {
                return ResourceManager.GetString("Config_Lien", resourceCulture);
            }
        }
        
        public static string Config_LogIn {
            get {
                return ResourceManager.GetString("Config_LogIn", resourceCulture);
            }
        }
        
        public static string Config_Manager {
            get {
                return ResourceManager.GetString("Config_Manager", resourceCulture);
            }
        }
        
        public static string Config_Marketing {
            get {
                return ResourceManager.GetString("Config_Marketing", resourceCulture);
            }
        }
        
        public static string Config_Misc {
            get {
                return ResourceManager.GetString("Config_Misc", resourceCulture);
            }
        }
        
        public static string Config_Months {
            get {
                return ResourceManager.GetString("Config_Months", resourceCulture);
            }
        }
        
        public static string Config_MultiUnit {
            get {
                return ResourceManager.GetString("Config_MultiUnit", resourceCulture);
            }
        }
        
        public static string Config_Name {
            get {
                return ResourceManager.GetString("Config_Name", resourceCulture);
            }
        }
        
        public static string Config_NewGroup {
            get {
                return ResourceManager.GetString("Config_NewGroup", resourceCulture);
            }
        }
        
        public static string Config_NewItem {
            get {
                return ResourceManager.GetString("Config_NewItem", resourceCulture);
            }
        }
        
        public static string Config_Notices {
            get {
                return ResourceManager.GetString("Config_Notices", resourceCulture);
            }
        }
        
        public static string Config_OnlyAtMI {
            get {
                return ResourceManager.GetString("Config_OnlyAtMI", resourceCulture);
            }
        }
        
        public static string Config_Payment {
            get {
                return ResourceManager.GetString("Config_Payment", resourceCulture);
            }
        }
        
        public static string Config_PromotionRate {
            get {
                return ResourceManager.GetString("Config_PromotionRate", resourceCulture);
            }
        }
        
        public static string Config_Remove {
            get {
                return ResourceManager.GetString("Config_Remove", resourceCulture);
            }
        }
        
        public static string Config_RemoveAll {
            get {
                return ResourceManager.GetString("Config_RemoveAll", resourceCulture);
            }
        }
        
        public static string Config_Select {
            get {
                return ResourceManager.GetString("Config_Select", resourceCulture);
            }
        }
        
        public static string Config_SelectAll {
            get {
                return ResourceManager.GetString("Config_SelectAll", resourceCulture);
            }
        }
        
        public static string Config_Setup {
            get {
                return ResourceManager.GetString("Config_Setup", resourceCulture);
            }
        }
        
        public static string Config_Sources {
            get {
                return ResourceManager.GetString("Config_Sources", resourceCulture);
            }
        }
        
        public static string Config_Switch {
            get {
                return ResourceManager.GetString("Config_Switch", resourceCulture);
            }
        }
        
        public static string Config_Title {
            get {
                return ResourceManager.GetString("Config_Title", resourceCulture);
            }
        }
        
        public static string Config_Tooltip_OnlyAtMI {
            get {
                return ResourceManager.GetString("Config_Tooltip_OnlyAtMI", resourceCulture);
            }
        }
        
        public static string Config_user {
            get {
                return ResourceManager.GetString("Config_user", resourceCulture);
            }
        }
        
        public static string Config_UserManagement {
            get {
                return ResourceManager.GetString("Config_UserManagement", resourceCulture);
            }
        }
        
        public static string Config_UserOptions {
            get {
                return ResourceManager.GetString("Config_UserOptions", resourceCulture);
            }
        }
        
        public static string Config_Variable {
            get {
                return ResourceManager.GetString("Config_Variable", resourceCulture);
            }
        }
        
        public static string Config_VendorNew {
            get {
                return ResourceManager.GetString("Config_VendorNew", resourceCulture);
            }
        }
        
        public static string Config_Waived {
            get {
                return ResourceManager.GetString("Config_Waived", resourceCulture);
            }
        }
        
        public static string Config_Warranty {
            get {
                return ResourceManager.GetString("Config_Warranty", resourceCulture);
            }
        }
        
        public static string Config_Warranty2 {
            get {
                return ResourceManager.GetString("Config_Warranty2", resourceCulture);
            }
        }
        
        public static string ConfirmMI_CustInfo {
            get {
                return ResourceManager.GetString("ConfirmMI_CustInfo", resourceCulture);
            }
        }
        
        public static string ConfirmMI_Title {
            get {
                return ResourceManager.GetString("ConfirmMI_Title", resourceCulture);
            }
        }
        
        public static string Contact_Source {
            get {
                return ResourceManager.GetString("Contact_Source", resourceCulture);
            }
        }
        
        public static string ContactDetailControl_CityStateZip {
            get {
                return ResourceManager.GetString("ContactDetailControl_CityStateZip", resourceCulture);
            }
        }
        
        public static string ContactDetailControl_ClosureDate {
            get {
                return ResourceManager.GetString("ContactDetailControl_ClosureDate", resourceCulture);
            }
        }
        
        public static string ContactDetailControl_ClosureReason {
            get {
                return ResourceManager.GetString("ContactDetailControl_ClosureReason", resourceCulture);
            }
        }
        
        public static string ContactDetailControl_ContactCategory {
            get {
                return ResourceManager.GetString("ContactDetailControl_ContactCategory", resourceCulture);
            }
        }
        
        public static string ContactDetailControl_ContactType {
            get {
                return ResourceManager.GetString("ContactDetailControl_ContactType", resourceCulture);
            }
        }
        
        public static string ContactDetailControl_CustomerInfo {
            get {
                return ResourceManager.GetString("ContactDetailControl_CustomerInfo", resourceCulture);
            }
        }
        
        public static string ContactDetailControl_Expires {
            get {
                return ResourceManager.GetString("ContactDetailControl_Expires", resourceCulture);
            }
        }
        
        public static string ContactDetailControl_ExpiresOn {
            get {
                return ResourceManager.GetString("ContactDetailControl_ExpiresOn", resourceCulture);
            }
        }
        
        public static string ContactDetailControl_FollowUpDate {
            get {
                return ResourceManager.GetString("ContactDetailControl_FollowUpDate", resourceCulture);
            }
        }
        
        public static string ContactDetailControl_Instructions {
            get {
                return ResourceManager.GetString("ContactDetailControl_Instructions", resourceCulture);
            }
        }
        
        public static string ContactDetailControl_LookingFor {
            get {
                return ResourceManager.GetString("ContactDetailControl_LookingFor", resourceCulture);
            }
        }
        
        public static string ContactDetailControl_Outcome {
            get {
                return ResourceManager.GetString("ContactDetailControl_Outcome", resourceCulture);
            }
        }
        
        public static string ContactDetailControl_RequestedOn {
            get {
                return ResourceManager.GetString("ContactDetailControl_RequestedOn", resourceCulture);
            }
        }
        
        public static string ContactDetailControl_SetAppointment {
            get {
                return ResourceManager.GetString("ContactDetailControl_SetAppointment", resourceCulture);
            }
        }
        
        public static string ContactDetailControl_Source {
            get {
                return ResourceManager.GetString("ContactDetailControl_Source", resourceCulture);
            }
        }
        
        public static string ContactDetailControl_Type {
            get {
                return ResourceManager.GetString("ContactDetailControl_Type", resourceCulture);
            }
        }
        
        public static string ContactDetailControl_UnitSizes {
            get {
                return ResourceManager.GetString("ContactDetailControl_UnitSizes", resourceCulture);
            }
        }
        
        public static string ContactDetailsCtrl_ContactEventInfo {
            get {
                return ResourceManager.GetString("ContactDetailsCtrl_ContactEventInfo", resourceCulture);
            }
        }
        
        public static string ContactList_SendTextNW {
            get {
                return ResourceManager.GetString("ContactList_SendTextNW", resourceCulture);
            }
        }
        
        public static string ContactList_SortOptions {
            get {
                return ResourceManager.GetString("ContactList_SortOptions", resourceCulture);
            }
        }
        
        public static string ContactList_Tooltip_Filter {
            get {
                return ResourceManager.GetString("ContactList_Tooltip_Filter", resourceCulture);
            }
        }
        
        public static string Contacts_Categories {
            get {
                return ResourceManager.GetString("Contacts_Categories", resourceCulture);
            }
        }
        
        public static string Contacts_Categories2 {
            get {
                return ResourceManager.GetString("Contacts_Categories2", resourceCulture);
            }
        }
        
        public static string Contacts_ClosureReason {
            get {
                return ResourceManager.GetString("Contacts_ClosureReason", resourceCulture);
            }
        }
        
        public static string Contacts_ClosureReason2 {
            get {
                return ResourceManager.GetString("Contacts_ClosureReason2", resourceCulture);
            }
        }
        
        public static string Contacts_ContactCategoryColon {
            get {
                return ResourceManager.GetString("Contacts_ContactCategoryColon", resourceCulture);
            }
        }
        
        public static string Contacts_ContactSourceColon {
            get {
                return ResourceManager.GetString("Contacts_ContactSourceColon", resourceCulture);
            }
        }
        
        public static string Contacts_ContactTypeColon {
            get {
                return ResourceManager.GetString("Contacts_ContactTypeColon", resourceCulture);
            }
        }
        
        public static string Contacts_Days {
            get {
                return ResourceManager.GetString("Contacts_Days", resourceCulture);
            }
        }
        
        public static string Contacts_FollowUp {
            get {
                return ResourceManager.GetString("Contacts_FollowUp", resourceCulture);
            }
        }
        
        public static string Contacts_Outcomes {
            get {
                return ResourceManager.GetString("Contacts_Outcomes", resourceCulture);
            }
        }
        
        public static string Contacts_Outcomes2 {
            get {
                return ResourceManager.GetString("Contacts_Outcomes2", resourceCulture);
            }
        }
        
        public static string Contacts_ReasonForRenting {
            get {
                return ResourceManager.GetString("Contacts_ReasonForRenting", resourceCulture);
            }
        }
        
        public static string Contacts_ShowConverted {
            get {
                return ResourceManager.GetString("Contacts_ShowConverted", resourceCulture);
            }
        }
        
        public static string Contacts_ShowLost {
            get {
                return ResourceManager.GetString("Contacts_ShowLost", resourceCulture);
            }
        }
        
        public static string Contacts_Sources {
            get {
                return ResourceManager.GetString("Contacts_Sources", resourceCulture);
            }
        }
        
        public static string Contacts_Sources2 {
            get {
                return ResourceManager.GetString("Contacts_Sources2", resourceCulture);
            }
        }
        
        public static string ContactSource_Title {
            get {
                return ResourceManager.GetString("ContactSource_Title", resourceCulture);
            }
        }
        
        public static string ContactWin_Title {
            get {
                return ResourceManager.GetString("ContactWin_Title", resourceCulture);
            }
        }
        
        public static string Contract_LienStatusColon {
            get {
                return ResourceManager.GetString("Contract_LienStatusColon", resourceCulture);
            }
        }
        
        public static string ContractActivitiesCtrl_ActiviesForCtrl {
            get {
                return ResourceManager.GetString("ContractActivitiesCtrl_ActiviesForCtrl", resourceCulture);
            }
        }
        
        public static string ContractActivitiesCtrl_AddUnit {
            get {
                return ResourceManager.GetString("ContractActivitiesCtrl_AddUnit", resourceCulture);
            }
        }
        
        public static string ContractActivitiesCtrl_AddUnit_Tooltip {
            get {
                return ResourceManager.GetString("ContractActivitiesCtrl_AddUnit_Tooltip", resourceCulture);
            }
        }
        
        public static string ContractActivitiesCtrl_Adjustment {
            get {
                return ResourceManager.GetString("ContractActivitiesCtrl_Adjustment", resourceCulture);
            }
        }
        
        public static string ContractActivitiesCtrl_Adjustment_Tooltip {
            get {
                return ResourceManager.GetString("ContractActivitiesCtrl_Adjustment_Tooltip", resourceCulture);
            }
        }
        
        public static string ContractActivitiesCtrl_ChargeAct {
            get {
                return ResourceManager.GetString("ContractActivitiesCtrl_ChargeAct", resourceCulture);
            }
        }
        
        public static string ContractActivitiesCtrl_ChargeAct_Tooltip {
            get {
                return ResourceManager.GetString("ContractActivitiesCtrl_ChargeAct_Tooltip", resourceCulture);
            }
        }
        
        public static string ContractActivitiesCtrl_InsertDoc {
            get {
                return ResourceManager.GetString("ContractActivitiesCtrl_InsertDoc", resourceCulture);
            }
        }
        
        public static string ContractActivitiesCtrl_InsertDoc_Tooltip {
            get {
                return ResourceManager.GetString("ContractActivitiesCtrl_InsertDoc_Tooltip", resourceCulture);
            }
        }
        
        public static string ContractActivitiesCtrl_Payment {
            get {
                return ResourceManager.GetString("ContractActivitiesCtrl_Payment", resourceCulture);
            }
        }
        
        public static string ContractActivitiesCtrl_Payment_Tooltip {
            get {
                return ResourceManager.GetString("ContractActivitiesCtrl_Payment_Tooltip", resourceCulture);
            }
        }
        
        public static string ContractActivitiesCtrl_Reserve {
            get {
                return ResourceManager.GetString("ContractActivitiesCtrl_Reserve", resourceCulture);
            }
        }
        
        public static string ContractActivitiesCtrl_Reserve_Tooltip {
            get {
                return ResourceManager.GetString("ContractActivitiesCtrl_Reserve_Tooltip", resourceCulture);
            }
        }
        
        public static string ContractActivitiesCtrl_Transfer {
            get {
                return ResourceManager.GetString("ContractActivitiesCtrl_Transfer", resourceCulture);
            }
        }
        
        public static string ContractActivitiesCtrl_Transfer_Tooltip {
            get {
                return ResourceManager.GetString("ContractActivitiesCtrl_Transfer_Tooltip", resourceCulture);
            }
        }
        
        public static string ContractActivitiesCtrl_VacateUnit {
            get {
                return ResourceManager.GetString("ContractActivitiesCtrl_VacateUnit", resourceCulture);
            }
        }
        
        public static string ContractActivitiesCtrl_VacateUnit_Tooltip {
            get {
                return ResourceManager.GetString("ContractActivitiesCtrl_VacateUnit_Tooltip", resourceCulture);
            }
        }
        
        public static string ContractDetailCtrl_AuctionDate {
            get {
                return ResourceManager.GetString("ContractDetailCtrl_AuctionDate", resourceCulture);
            }
        }
        
        public static string ContractDetailCtrl_AutoPayment {
            get {
                return ResourceManager.GetString("ContractDetailCtrl_AutoPayment", resourceCulture);
            }
        }
        
        public static string ContractDetailCtrl_BillingPlan {
            get {
                return ResourceManager.GetString("ContractDetailCtrl_BillingPlan", resourceCulture);
            }
        }
        
        public static string ContractDetailCtrl_DelinquencyStatus {
            get {
                return ResourceManager.GetString("ContractDetailCtrl_DelinquencyStatus", resourceCulture);
            }
        }
        
        public static string ContractDetailCtrl_DenyAccess {
            get {
                return ResourceManager.GetString("ContractDetailCtrl_DenyAccess", resourceCulture);
            }
        }
        
        public static string ContractDetailCtrl_DepositBalance {
            get {
                return ResourceManager.GetString("ContractDetailCtrl_DepositBalance", resourceCulture);
            }
        }
        
        public static string ContractDetailCtrl_LateStep {
            get {
                return ResourceManager.GetString("ContractDetailCtrl_LateStep", resourceCulture);
            }
        }
        
        public static string ContractDetailCtrl_LeaseExp {
            get {
                return ResourceManager.GetString("ContractDetailCtrl_LeaseExp", resourceCulture);
            }
        }
        
        public static string ContractDetailCtrl_LeaseNumber {
            get {
                return ResourceManager.GetString("ContractDetailCtrl_LeaseNumber", resourceCulture);
            }
        }
        
        public static string ContractDetailCtrl_MoveIn {
            get {
                return ResourceManager.GetString("ContractDetailCtrl_MoveIn", resourceCulture);
            }
        }
        
        public static string ContractDetailCtrl_MoveOut {
            get {
                return ResourceManager.GetString("ContractDetailCtrl_MoveOut", resourceCulture);
            }
        }
        
        public static string ContractDetailCtrl_Overlocked {
            get {
                return ResourceManager.GetString("ContractDetailCtrl_Overlocked", resourceCulture);
            }
        }
        
        public static string ContractDetailCtrl_POD {
            get {
                return ResourceManager.GetString("ContractDetailCtrl_POD", resourceCulture);
            }
        }
        
        public static string ContractDetailCtrl_Rate_Tooltip {
            get {
                return ResourceManager.GetString("ContractDetailCtrl_Rate_Tooltip", resourceCulture);
            }
        }
        
        public static string ContractDetailCtrl_RateChanges {
            get {
                return ResourceManager.GetString("ContractDetailCtrl_RateChanges", resourceCulture);
            }
        }
        
        public static string ContractDetailCtrl_RecurringItems {
            get {
                return ResourceManager.GetString("ContractDetailCtrl_RecurringItems", resourceCulture);
            }
        }
        
        public static string ContractDetails_AlternateContacts {
            get {
                return ResourceManager.GetString("ContractDetails_AlternateContacts", resourceCulture);
            }
        }
        
        public static string ContractDetails_AuthorizedAccess {
            get {
                return ResourceManager.GetString("ContractDetails_AuthorizedAccess", resourceCulture);
            }
        }
        
        public static string ContractDetails_CustomerPhotos {
            get {
                return ResourceManager.GetString("ContractDetails_CustomerPhotos", resourceCulture);
            }
        }
        
        public static string ContractDetails_Employer {
            get {
                return ResourceManager.GetString("ContractDetails_Employer", resourceCulture);
            }
        }
        
        public static string ContractDetails_HistoryContract {
            get {
                return ResourceManager.GetString("ContractDetails_HistoryContract", resourceCulture);
            }
        }
        
        public static string ContractDetails_HistoryEntity {
            get {
                return ResourceManager.GetString("ContractDetails_HistoryEntity", resourceCulture);
            }
        }
        
        public static string ContractDetails_Inventory {
            get {
                return ResourceManager.GetString("ContractDetails_Inventory", resourceCulture);
            }
        }
        
        public static string ContractDetails_LedgerHistory {
            get {
                return ResourceManager.GetString("ContractDetails_LedgerHistory", resourceCulture);
            }
        }
        
        public static string ContractDetails_Title {
            get {
                return ResourceManager.GetString("ContractDetails_Title", resourceCulture);
            }
        }
        
        public static string ContractDetails_UnitInfo {
            get {
                return ResourceManager.GetString("ContractDetails_UnitInfo", resourceCulture);
            }
        }
        
        public static string ContractList_ListViewTooltip {
            get {
                return ResourceManager.GetString("ContractList_ListViewTooltip", resourceCulture);
            }
        }
        
        public static string ContractList_SearchFor {
            get {
                return ResourceManager.GetString("ContractList_SearchFor", resourceCulture);
            }
        }
        
        public static string ContractList_SearchIn {
            get {
                return ResourceManager.GetString("ContractList_SearchIn", resourceCulture);
            }
        }
        
        public static string ContractList_UnitNumber {
            get {
                return ResourceManager.GetString("ContractList_UnitNumber", resourceCulture);
            }
        }
        
        public static string ContractTran_AccountantView {
            get {
                return ResourceManager.GetString("ContractTran_AccountantView", resourceCulture);
            }
        }
        
        public static string ContractTran_Check_Tooltip {
            get {
                return ResourceManager.GetString("ContractTran_Check_Tooltip", resourceCulture);
            }
        }
        
        public static string ContractTran_Email_Tooltip {
            get {
                return ResourceManager.GetString("ContractTran_Email_Tooltip", resourceCulture);
            }
        }
        
        public static string ContractTran_EndingBalance {
            get {
                return ResourceManager.GetString("ContractTran_EndingBalance", resourceCulture);
            }
        }
        
        public static string ContractTran_History_Tooltip {
            get {
                return ResourceManager.GetString("ContractTran_History_Tooltip", resourceCulture);
            }
        }
        
        public static string ContractTran_InsertDoc_Tooltip {
            get {
                return ResourceManager.GetString("ContractTran_InsertDoc_Tooltip", resourceCulture);
            }
        }
        
        public static string ContractTran_InsertDocument {
            get {
                return ResourceManager.GetString("ContractTran_InsertDocument", resourceCulture);
            }
        }
        
        public static string ContractTran_ManagerView {
            get {
                return ResourceManager.GetString("ContractTran_ManagerView", resourceCulture);
            }
        }
        
        public static string ContractTran_NSF {
            get {
                return ResourceManager.GetString("ContractTran_NSF", resourceCulture);
            }
        }
        
        public static string ContractTran_Print_Tooltip {
            get {
                return ResourceManager.GetString("ContractTran_Print_Tooltip", resourceCulture);
            }
        }
        
        public static string ContractTran_PrintHistory {
            get {
                return ResourceManager.GetString("ContractTran_PrintHistory", resourceCulture);
            }
        }
        
        public static string ContractTran_RegisteredMail {
            get {
                return ResourceManager.GetString("ContractTran_RegisteredMail", resourceCulture);
            }
        }
        
        public static string ContractTran_ReturnCheck {
            get {
                return ResourceManager.GetString("ContractTran_ReturnCheck", resourceCulture);
            }
        }
        
        public static string ContractTran_ReverseTrans {
            get {
                return ResourceManager.GetString("ContractTran_ReverseTrans", resourceCulture);
            }
        }
        
        public static string ContractTran_RPost_Tooltip {
            get {
                return ResourceManager.GetString("ContractTran_RPost_Tooltip", resourceCulture);
            }
        }
        
        public static string ContractTran_RPostRegMail {
            get {
                return ResourceManager.GetString("ContractTran_RPostRegMail", resourceCulture);
            }
        }
        
        public static string ContractTran_ViewOpen_Tooltip {
            get {
                return ResourceManager.GetString("ContractTran_ViewOpen_Tooltip", resourceCulture);
            }
        }
        
        public static string CopyContract_AutoPay {
            get {
                return ResourceManager.GetString("CopyContract_AutoPay", resourceCulture);
            }
        }
        
        public static string CopyContract_Copy {
            get {
                return ResourceManager.GetString("CopyContract_Copy", resourceCulture);
            }
        }
        
        public static string CopyContract_Note {
            get {
                return ResourceManager.GetString("CopyContract_Note", resourceCulture);
            }
        }
        
        public static string CopyContract_Select {
            get {
                return ResourceManager.GetString("CopyContract_Select", resourceCulture);
            }
        }
        
        public static string CopyContract_Title {
            get {
                return ResourceManager.GetString("CopyContract_Title", resourceCulture);
            }
        }
        
        public static string CopyContract_Tooltip_AutoPay {
            get {
                return ResourceManager.GetString("CopyContract_Tooltip_AutoPay", resourceCulture);
            }
        }
        
        public static string CopyContract_Tooltip_Comments {
            get {
                return ResourceManager.GetString("CopyContract_Tooltip_Comments", resourceCulture);
            }
        }
        
        public static string CopyContract_Tooltip_Fingerprints {
            get {
                return ResourceManager.GetString("CopyContract_Tooltip_Fingerprints", resourceCulture);
            }
        }
        
        public static string CopyContract_Tooltip_Photos {
            get {
                return ResourceManager.GetString("CopyContract_Tooltip_Photos", resourceCulture);
            }
        }
        
        public static string CustContact_Title {
            get {
                return ResourceManager.GetString("CustContact_Title", resourceCulture);
            }
        }
        
        public static string CustomerEditCtrl_Access_Tooltip {
            get {
                return ResourceManager.GetString("CustomerEditCtrl_Access_Tooltip", resourceCulture);
            }
        }
        
        public static string CustomerEditCtrl_AccessControl {
            get {
                return ResourceManager.GetString("CustomerEditCtrl_AccessControl", resourceCulture);
            }
        }
        
        public static string CustomerEditCtrl_DNR_Tooltip {
            get {
                return ResourceManager.GetString("CustomerEditCtrl_DNR_Tooltip", resourceCulture);
            }
        }
        
        public static string CustomerEditCtrl_ExistingCustomer {
            get {
                return ResourceManager.GetString("CustomerEditCtrl_ExistingCustomer", resourceCulture);
            }
        }
        
        public static string CustomerEditCtrl_ScanID {
            get {
                return ResourceManager.GetString("CustomerEditCtrl_ScanID", resourceCulture);
            }
        }
        
        public static string CustomerEditCtrl_ZIP_Tooltip {
            get {
                return ResourceManager.GetString("CustomerEditCtrl_ZIP_Tooltip", resourceCulture);
            }
        }
        
        public static string CustomersUnits_CustomerName {
            get {
                return ResourceManager.GetString("CustomersUnits_CustomerName", resourceCulture);
            }
        }
        
        public static string CustomersUnits_IncludePhones {
            get {
                return ResourceManager.GetString("CustomersUnits_IncludePhones", resourceCulture);
            }
        }
        
        public static string CustomersUnits_Search {
            get {
                return ResourceManager.GetString("CustomersUnits_Search", resourceCulture);
            }
        }
        
        public static string CustomersUnits_ShowInactive {
            get {
                return ResourceManager.GetString("CustomersUnits_ShowInactive", resourceCulture);
            }
        }
        
        public static string CustomersUnits_SortBy {
            get {
                return ResourceManager.GetString("CustomersUnits_SortBy", resourceCulture);
            }
        }
        
        public static string CustPayCtrl_PayMethod {
            get {
                return ResourceManager.GetString("CustPayCtrl_PayMethod", resourceCulture);
            }
        }
        
        public static string CustSelWin_Title {
            get {
                return ResourceManager.GetString("CustSelWin_Title", resourceCulture);
            }
        }
        
        public static string CustSelWin_Tooltip_DNR {
            get {
                return ResourceManager.GetString("CustSelWin_Tooltip_DNR", resourceCulture);
            }
        }
        
        public static string CustSelWin_Tooltip_Inactive {
            get {
                return ResourceManager.GetString("CustSelWin_Tooltip_Inactive", resourceCulture);
            }
        }
        
        public static string CustSelWin_Tooltip_Search {
            get {
                return ResourceManager.GetString("CustSelWin_Tooltip_Search", resourceCulture);
            }
        }
        
        public static string Datatable_Inv {
            get {
                return ResourceManager.GetString("Datatable_Inv", resourceCulture);
            }
        }
        
        public static string Datatable_InvDetails {
            get {
                return ResourceManager.GetString("Datatable_InvDetails", resourceCulture);
            }
        }
        
        public static string Datatable_Tables {
            get {
                return ResourceManager.GetString("Datatable_Tables", resourceCulture);
            }
        }
        
        public static string Datatable_Tran {
            get {
                return ResourceManager.GetString("Datatable_Tran", resourceCulture);
            }
        }
        
        public static string Datatable_TranDate {
            get {
                return ResourceManager.GetString("Datatable_TranDate", resourceCulture);
            }
        }
        
        public static string Date_Star {
            get {
                return ResourceManager.GetString("Date_Star", resourceCulture);
            }
        }
        
        public static string Day_Friday {
            get {
                return ResourceManager.GetString("Day_Friday", resourceCulture);
            }
        }
        
        public static string Day_Monday {
            get {
                return ResourceManager.GetString("Day_Monday", resourceCulture);
            }
        }
        
        public static string Day_Saturday {
            get {
                return ResourceManager.GetString("Day_Saturday", resourceCulture);
            }
        }
        
        public static string Day_Sunday {
            get {
                return ResourceManager.GetString("Day_Sunday", resourceCulture);
            }
        }
        
        public static string Day_Thursday {
            get {
                return ResourceManager.GetString("Day_Thursday", resourceCulture);
            }
        }
        
        public static string Day_Tuesday {
            get {
                return ResourceManager.GetString("Day_Tuesday", resourceCulture);
            }
        }
        
        public static string Day_Wednesday {
            get {
                return ResourceManager.GetString("Day_Wednesday", resourceCulture);
            }
        }
        
        public static string DebitCardControl_NameOnCard {
            get {
                return ResourceManager.GetString("DebitCardControl_NameOnCard", resourceCulture);
            }
        }
        
        public static string Defaults_Color {
            get {
                return ResourceManager.GetString("Defaults_Color", resourceCulture);
            }
        }
        
        public static string Defaults_ContactType {
            get {
                return ResourceManager.GetString("Defaults_ContactType", resourceCulture);
            }
        }
        
        public static string Defaults_Copies {
            get {
                return ResourceManager.GetString("Defaults_Copies", resourceCulture);
            }
        }
        
        public static string Defaults_None {
            get {
                return ResourceManager.GetString("Defaults_None", resourceCulture);
            }
        }
        
        public static string Defaults_Payments {
            get {
                return ResourceManager.GetString("Defaults_Payments", resourceCulture);
            }
        }
        
        public static string Defaults_PrintEmail {
            get {
                return ResourceManager.GetString("Defaults_PrintEmail", resourceCulture);
            }
        }
        
        public static string Defaults_PrintingOptions {
            get {
                return ResourceManager.GetString("Defaults_PrintingOptions", resourceCulture);
            }
        }
        
        public static string Defaults_Processor {
            get {
                return ResourceManager.GetString("Defaults_Processor", resourceCulture);
            }
        }
        
        public static string Defaults_Prompt {
            get {
                return ResourceManager.GetString("Defaults_Prompt", resourceCulture);
            }
        }
        
        public static string Defaults_ReceiptPrinter {
            get {
                return ResourceManager.GetString("Defaults_ReceiptPrinter", resourceCulture);
            }
        }
        
        public static string Defaults_Receipts {
            get {
                return ResourceManager.GetString("Defaults_Receipts", resourceCulture);
            }
        }
        
        public static string Defaults_Title {
            get {
                return ResourceManager.GetString("Defaults_Title", resourceCulture);
            }
        }
        
        public static string Defaults_Tooltip_Alt {
            get {
                return ResourceManager.GetString("Defaults_Tooltip_Alt", resourceCulture);
            }
        }
        
        public static string Defaults_Tooltip_AuthAcc {
            get {
                return ResourceManager.GetString("Defaults_Tooltip_AuthAcc", resourceCulture);
            }
        }
        
        public static string Defaults_Tooltip_Employer {
            get {
                return ResourceManager.GetString("Defaults_Tooltip_Employer", resourceCulture);
            }
        }
        
        public static string Defaults_Tooltip_Fingerprints {
            get {
                return ResourceManager.GetString("Defaults_Tooltip_Fingerprints", resourceCulture);
            }
        }
        
        public static string Defaults_Tooltip_MIBoth {
            get {
                return ResourceManager.GetString("Defaults_Tooltip_MIBoth", resourceCulture);
            }
        }
        
        public static string Defaults_Tooltip_MICopies {
            get {
                return ResourceManager.GetString("Defaults_Tooltip_MICopies", resourceCulture);
            }
        }
        
        public static string Defaults_Tooltip_MIEmail {
            get {
                return ResourceManager.GetString("Defaults_Tooltip_MIEmail", resourceCulture);
            }
        }
        
        public static string Defaults_Tooltip_MINone {
            get {
                return ResourceManager.GetString("Defaults_Tooltip_MINone", resourceCulture);
            }
        }
        
        public static string Defaults_Tooltip_MIPrint {
            get {
                return ResourceManager.GetString("Defaults_Tooltip_MIPrint", resourceCulture);
            }
        }
        
        public static string Defaults_Tooltip_MIPrompt {
            get {
                return ResourceManager.GetString("Defaults_Tooltip_MIPrompt", resourceCulture);
            }
        }
        
        public static string Defaults_Tooltip_PayBoth {
            get {
                return ResourceManager.GetString("Defaults_Tooltip_PayBoth", resourceCulture);
            }
        }
        
        public static string Defaults_Tooltip_PayCopies {
            get {
                return ResourceManager.GetString("Defaults_Tooltip_PayCopies", resourceCulture);
            }
        }
        
        public static string Defaults_Tooltip_PayEmail {
            get {
                return ResourceManager.GetString("Defaults_Tooltip_PayEmail", resourceCulture);
            }
        }
        
        public static string Defaults_Tooltip_PayNone {
            get {
                return ResourceManager.GetString("Defaults_Tooltip_PayNone", resourceCulture);
            }
        }
        
        public static string Defaults_Tooltip_PayPrint {
            get {
                return ResourceManager.GetString("Defaults_Tooltip_PayPrint", resourceCulture);
            }
        }
        
        public static string Defaults_Tooltip_PayPrompt {
            get {
                return ResourceManager.GetString("Defaults_Tooltip_PayPrompt", resourceCulture);
            }
        }
        
        public static string Defaults_Tooltip_Photo {
            get {
                return ResourceManager.GetString("Defaults_Tooltip_Photo", resourceCulture);
            }
        }
    }
}
