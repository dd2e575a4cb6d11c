namespace Velsatro.StorageCommander.ConfigurationManager.Cultures {
    public partial class Resources {
        
        public static string NewPrint_Title {
            get {
                return ResourceManager.GetString("NewPrint_Title", resourceCulture);
            }
        }
        
        public static string NotesCommentsAlerts_Alerts {
            get {
                return ResourceManager.GetString("NotesCommentsAlerts_Alerts", resourceCulture);
            }
        }
        
        public static string NotesCommentsAlerts_AlertText {
            get {
                return ResourceManager.GetString("NotesCommentsAlerts_AlertText", resourceCulture);
            }
        }
        
        public static string NotesCommentsAlerts_ClearText {
            get {
                return ResourceManager.GetString("NotesCommentsAlerts_ClearText", resourceCulture);
            }
        }
        
        public static string NotesCommentsAlerts_Comments {
            get {
                return ResourceManager.GetString("NotesCommentsAlerts_Comments", resourceCulture);
            }
        }
        
        public static string NotesCommentsAlerts_CommentsColon {
            get {
                return ResourceManager.GetString("NotesCommentsAlerts_CommentsColon", resourceCulture);
            }
        }
        
        public static string NotesCommentsAlerts_CustomerNotes {
            get {
                return ResourceManager.GetString("NotesCommentsAlerts_CustomerNotes", resourceCulture);
            }
        }
        
        public static string NotesCommentsAlerts_DateTime {
            get {
                return ResourceManager.GetString("NotesCommentsAlerts_DateTime", resourceCulture);
            }
        }
        
        public static string NotesCommentsAlerts_Notes {
            get {
                return ResourceManager.GetString("NotesCommentsAlerts_Notes", resourceCulture);
            }
        }
        
        public static string Notice_Columns {
            get {
                return ResourceManager.GetString("Notice_Columns", resourceCulture);
            }
        }
        
        public static string Notice_Paste {
            get {
                return ResourceManager.GetString("Notice_Paste", resourceCulture);
            }
        }
        
        public static string NoticeDetails_Title {
            get {
                return ResourceManager.GetString("NoticeDetails_Title", resourceCulture);
            }
        }
        
        public static string NoticeDetails_Tooltip_Sort {
            get {
                return ResourceManager.GetString("NoticeDetails_Tooltip_Sort", resourceCulture);
            }
        }
        
        public static string NoticeDetails_Type {
            get {
                return ResourceManager.GetString("NoticeDetails_Type", resourceCulture);
            }
        }
        
        public static string NoticePreview_Title {
            get {
                return ResourceManager.GetString("NoticePreview_Title", resourceCulture);
            }
        }
        
        public static string Notices_Advanced {
            get {
                return ResourceManager.GetString("Notices_Advanced", resourceCulture);
            }
        }
        
        public static string Notices_Character {
            get {
                return ResourceManager.GetString("Notices_Character", resourceCulture);
            }
        }
        
        public static string Notices_Column {
            get {
                return ResourceManager.GetString("Notices_Column", resourceCulture);
            }
        }
        
        public static string Notices_Copy {
            get {
                return ResourceManager.GetString("Notices_Copy", resourceCulture);
            }
        }
        
        public static string Notices_CreateFile {
            get {
                return ResourceManager.GetString("Notices_CreateFile", resourceCulture);
            }
        }
        
        public static string Notices_Cut {
            get {
                return ResourceManager.GetString("Notices_Cut", resourceCulture);
            }
        }
        
        public static string Notices_Export {
            get {
                return ResourceManager.GetString("Notices_Export", resourceCulture);
            }
        }
        
        public static string Notices_Format {
            get {
                return ResourceManager.GetString("Notices_Format", resourceCulture);
            }
        }
        
        public static string Notices_HeadFoot {
            get {
                return ResourceManager.GetString("Notices_HeadFoot", resourceCulture);
            }
        }
        
        public static string Notices_Images {
            get {
                return ResourceManager.GetString("Notices_Images", resourceCulture);
            }
        }
        
        public static string Notices_ImportWord {
            get {
                return ResourceManager.GetString("Notices_ImportWord", resourceCulture);
            }
        }
        
        public static string Notices_Insert {
            get {
                return ResourceManager.GetString("Notices_Insert", resourceCulture);
            }
        }
        
        public static string Notices_InsertTable {
            get {
                return ResourceManager.GetString("Notices_InsertTable", resourceCulture);
            }
        }
        
        public static string Notices_New {
            get {
                return ResourceManager.GetString("Notices_New", resourceCulture);
            }
        }
        
        public static string Notices_PageSetup {
            get {
                return ResourceManager.GetString("Notices_PageSetup", resourceCulture);
            }
        }
        
        public static string Notices_Paragraph {
            get {
                return ResourceManager.GetString("Notices_Paragraph", resourceCulture);
            }
        }
        
        public static string Notices_PrintPreview {
            get {
                return ResourceManager.GetString("Notices_PrintPreview", resourceCulture);
            }
        }
        
        public static string Notices_Row {
            get {
                return ResourceManager.GetString("Notices_Row", resourceCulture);
            }
        }
        
        public static string Notices_SaveFile {
            get {
                return ResourceManager.GetString("Notices_SaveFile", resourceCulture);
            }
        }
        
        public static string Notices_Styles {
            get {
                return ResourceManager.GetString("Notices_Styles", resourceCulture);
            }
        }
        
        public static string Notices_Table {
            get {
                return ResourceManager.GetString("Notices_Table", resourceCulture);
            }
        }
        
        public static string Notices_TableNew {
            get {
                return ResourceManager.GetString("Notices_TableNew", resourceCulture);
            }
        }
        
        public static string Notices_Tabs {
            get {
                return ResourceManager.GetString("Notices_Tabs", resourceCulture);
            }
        }
        
        public static string Notices_TextFrame {
            get {
                return ResourceManager.GetString("Notices_TextFrame", resourceCulture);
            }
        }
        
        public static string Notices_TextFrames {
            get {
                return ResourceManager.GetString("Notices_TextFrames", resourceCulture);
            }
        }
        
        public static string Notices_Title {
            get {
                return ResourceManager.GetString("Notices_Title", resourceCulture);
            }
        }
        
        public static string Notices_Tooltip_CreateFile {
            get {
                return ResourceManager.GetString("Notices_Tooltip_CreateFile", resourceCulture);
            }
        }
        
        public static string Notices_Tooltip_New {
            get {
                return ResourceManager.GetString("Notices_Tooltip_New", resourceCulture);
            }
        }
        
        public static string Notices_Tooltip_SaveFile {
            get {
                return ResourceManager.GetString("Notices_Tooltip_SaveFile", resourceCulture);
            }
        }
        
        public static string Notices_Zoom {
            get {
                return ResourceManager.GetString("Notices_Zoom", resourceCulture);
            }
        }
        
        public static string NSF_AcctClass {
            get {
                return ResourceManager.GetString("NSF_AcctClass", resourceCulture);
            }
        }
        
        public static string NSF_CheckDetails {
            get {
                return ResourceManager.GetString("NSF_CheckDetails", resourceCulture);
            }
        }
        
        public static string NSF_CheckInfo {
            get {
                return ResourceManager.GetString("NSF_CheckInfo", resourceCulture);
            }
        }
        
        public static string NSF_CheckPayments {
            get {
                return ResourceManager.GetString("NSF_CheckPayments", resourceCulture);
            }
        }
        
        public static string NSF_Confirmation {
            get {
                return ResourceManager.GetString("NSF_Confirmation", resourceCulture);
            }
        }
        
        public static string NSF_EnterInfo {
            get {
                return ResourceManager.GetString("NSF_EnterInfo", resourceCulture);
            }
        }
        
        public static string NSF_OverlockStat {
            get {
                return ResourceManager.GetString("NSF_OverlockStat", resourceCulture);
            }
        }
        
        public static string NSF_SearchNewWin {
            get {
                return ResourceManager.GetString("NSF_SearchNewWin", resourceCulture);
            }
        }
        
        public static string NSF_SelectCheck {
            get {
                return ResourceManager.GetString("NSF_SelectCheck", resourceCulture);
            }
        }
        
        public static string NSF_Tooltip_Enlarge {
            get {
                return ResourceManager.GetString("NSF_Tooltip_Enlarge", resourceCulture);
            }
        }
        
        public static string Outcome_AddDays {
            get {
                return ResourceManager.GetString("Outcome_AddDays", resourceCulture);
            }
        }
        
        public static string Outcome_FollowUp {
            get {
                return ResourceManager.GetString("Outcome_FollowUp", resourceCulture);
            }
        }
        
        public static string Outcome_Title {
            get {
                return ResourceManager.GetString("Outcome_Title", resourceCulture);
            }
        }
        
        public static string Outcome_Tooltip {
            get {
                return ResourceManager.GetString("Outcome_Tooltip", resourceCulture);
            }
        }
        
        public static string Password_Change {
            get {
                return ResourceManager.GetString("Password_Change", resourceCulture);
            }
        }
        
        public static string Password_Confirm {
            get {
                return ResourceManager.GetString("Password_Confirm", resourceCulture);
            }
        }
        
        public static string Password_New {
            get {
                return ResourceManager.GetString("Password_New", resourceCulture);
            }
        }
        
        public static string PaymentBilling_PrePayments {
            get {
                return ResourceManager.GetString("PaymentBilling_PrePayments", resourceCulture);
            }
        }
        
        public static string Payments_Accept {
            get {
                return ResourceManager.GetString("Payments_Accept", resourceCulture);
            }
        }
        
        public static string PaymentWindow_Options {
            get {
                return ResourceManager.GetString("PaymentWindow_Options", resourceCulture);
            }
        }
        
        public static string PaymentWindow_Title {
            get {
                return ResourceManager.GetString("PaymentWindow_Title", resourceCulture);
            }
        }
        
        public static string PendingAuto_Info {
            get {
                return ResourceManager.GetString("PendingAuto_Info", resourceCulture);
            }
        }
        
        public static string PendingAuto_Process {
            get {
                return ResourceManager.GetString("PendingAuto_Process", resourceCulture);
            }
        }
        
        public static string PendingAuto_Remove {
            get {
                return ResourceManager.GetString("PendingAuto_Remove", resourceCulture);
            }
        }
        
        public static string PendingAuto_Tooltip {
            get {
                return ResourceManager.GetString("PendingAuto_Tooltip", resourceCulture);
            }
        }
        
        public static string PendingAuto_Tooltip1 {
            get {
                return ResourceManager.GetString("PendingAuto_Tooltip1", resourceCulture);
            }
        }
        
        public static string PendingAuto_Tooltip2 {
            get {
                return ResourceManager.GetString("PendingAuto_Tooltip2", resourceCulture);
            }
        }
        
        public static string PendingDocs_Last30 {
            get {
                return ResourceManager.GetString("PendingDocs_Last30", resourceCulture);
            }
        }
        
        public static string PendingDocs_Tooltip {
            get {
                return ResourceManager.GetString("PendingDocs_Tooltip", resourceCulture);
            }
        }
        
        public static string PendingDocs_Tooltip1 {
            get {
                return ResourceManager.GetString("PendingDocs_Tooltip1", resourceCulture);
            }
        }
        
        public static string Phone_ExtensionAbbreviation {
            get {
                return ResourceManager.GetString("Phone_ExtensionAbbreviation", resourceCulture);
            }
        }
        
        public static string Phone_Number {
            get {
                return ResourceManager.GetString("Phone_Number", resourceCulture);
            }
        }
        
        public static string Phone_NumberColon {
            get {
                return ResourceManager.GetString("Phone_NumberColon", resourceCulture);
            }
        }
        
        public static string Phone_Phones {
            get {
                return ResourceManager.GetString("Phone_Phones", resourceCulture);
            }
        }
        
        public static string PhotoControl_DoubleClick {
            get {
                return ResourceManager.GetString("PhotoControl_DoubleClick", resourceCulture);
            }
        }
        
        public static string Prefences_NotInstalled {
            get {
                return ResourceManager.GetString("Prefences_NotInstalled", resourceCulture);
            }
        }
        
        public static string Preferences_Connected {
            get {
                return ResourceManager.GetString("Preferences_Connected", resourceCulture);
            }
        }
        
        public static string Preferences_GetInfo {
            get {
                return ResourceManager.GetString("Preferences_GetInfo", resourceCulture);
            }
        }
        
        public static string Preferences_Reset {
            get {
                return ResourceManager.GetString("Preferences_Reset", resourceCulture);
            }
        }
        
        public static string Preferences_ScreenSettings {
            get {
                return ResourceManager.GetString("Preferences_ScreenSettings", resourceCulture);
            }
        }
        
        public static string Preferences_Select {
            get {
                return ResourceManager.GetString("Preferences_Select", resourceCulture);
            }
        }
        
        public static string Preferences_SigScreen {
            get {
                return ResourceManager.GetString("Preferences_SigScreen", resourceCulture);
            }
        }
        
        public static string Preferences_Terminal {
            get {
                return ResourceManager.GetString("Preferences_Terminal", resourceCulture);
            }
        }
        
        public static string Preferences_Title {
            get {
                return ResourceManager.GetString("Preferences_Title", resourceCulture);
            }
        }
        
        public static string Preferences_TranLines {
            get {
                return ResourceManager.GetString("Preferences_TranLines", resourceCulture);
            }
        }
        
        public static string ProdDetails_AccountColon {
            get {
                return ResourceManager.GetString("ProdDetails_AccountColon", resourceCulture);
            }
        }
        
        public static string ProdDetails_Continue {
            get {
                return ResourceManager.GetString("ProdDetails_Continue", resourceCulture);
            }
        }
        
        public static string ProdDetails_StartMonth {
            get {
                return ResourceManager.GetString("ProdDetails_StartMonth", resourceCulture);
            }
        }
        
        public static string ProdDetails_Title {
            get {
                return ResourceManager.GetString("ProdDetails_Title", resourceCulture);
            }
        }
        
        public static string ProdDetails_Tooltip_AfterDisc {
            get {
                return ResourceManager.GetString("ProdDetails_Tooltip_AfterDisc", resourceCulture);
            }
        }
        
        public static string ProdDetails_Tooltip_ForMerch {
            get {
                return ResourceManager.GetString("ProdDetails_Tooltip_ForMerch", resourceCulture);
            }
        }
        
        public static string ProdDetails_Tooltip_MultiDisc {
            get {
                return ResourceManager.GetString("ProdDetails_Tooltip_MultiDisc", resourceCulture);
            }
        }
        
        public static string ProdDetails_Tooltip_Promo {
            get {
                return ResourceManager.GetString("ProdDetails_Tooltip_Promo", resourceCulture);
            }
        }
        
        public static string ProdDetails_Tooltip_Recur {
            get {
                return ResourceManager.GetString("ProdDetails_Tooltip_Recur", resourceCulture);
            }
        }
        
        public static string ProdDetails_Tooltip_Round {
            get {
                return ResourceManager.GetString("ProdDetails_Tooltip_Round", resourceCulture);
            }
        }
        
        public static string ProdDetails_Tooltip_SizeDisc {
            get {
                return ResourceManager.GetString("ProdDetails_Tooltip_SizeDisc", resourceCulture);
            }
        }
        
        public static string ProdDetails_Tooltip_Variable {
            get {
                return ResourceManager.GetString("ProdDetails_Tooltip_Variable", resourceCulture);
            }
        }
        
        public static string ProdServ_Title {
            get {
                return ResourceManager.GetString("ProdServ_Title", resourceCulture);
            }
        }
        
        public static string ProdServ_Vendors {
            get {
                return ResourceManager.GetString("ProdServ_Vendors", resourceCulture);
            }
        }
        
        public static string ProrateCalc_DailyProrate {
            get {
                return ResourceManager.GetString("ProrateCalc_DailyProrate", resourceCulture);
            }
        }
        
        public static string ProrateCalc_DaysUsed {
            get {
                return ResourceManager.GetString("ProrateCalc_DaysUsed", resourceCulture);
            }
        }
        
        public static string ProrateCalc_MonthlyRate {
            get {
                return ResourceManager.GetString("ProrateCalc_MonthlyRate", resourceCulture);
            }
        }
        
        public static string ProrateCalc_MoveOutProrate {
            get {
                return ResourceManager.GetString("ProrateCalc_MoveOutProrate", resourceCulture);
            }
        }
        
        public static string ProrateCalc_ProrateAmt {
            get {
                return ResourceManager.GetString("ProrateCalc_ProrateAmt", resourceCulture);
            }
        }
        
        public static string ProrateCalc_ProrateCalc {
            get {
                return ResourceManager.GetString("ProrateCalc_ProrateCalc", resourceCulture);
            }
        }
        
        public static string ProrateCalc_ProrateDays {
            get {
                return ResourceManager.GetString("ProrateCalc_ProrateDays", resourceCulture);
            }
        }
        
        public static string ProrateCalc_Tooltip_DaysRemaining {
            get {
                return ResourceManager.GetString("ProrateCalc_Tooltip_DaysRemaining", resourceCulture);
            }
        }
        
        public static string ProrateCalc_Tooltip_Occupied {
            get {
                return ResourceManager.GetString("ProrateCalc_Tooltip_Occupied", resourceCulture);
            }
        }
        
        public static string ProrateCalc_TransType {
            get {
                return ResourceManager.GetString("ProrateCalc_TransType", resourceCulture);
            }
        }
        
        public static string ProrateCalc_UnusedDays {
            get {
                return ResourceManager.GetString("ProrateCalc_UnusedDays", resourceCulture);
            }
        }
        
        public static string QuickView_ByDate {
            get {
                return ResourceManager.GetString("QuickView_ByDate", resourceCulture);
            }
        }
        
        public static string QuickView_ByMODate {
            get {
                return ResourceManager.GetString("QuickView_ByMODate", resourceCulture);
            }
        }
        
        public static string QuickView_ByName {
            get {
                return ResourceManager.GetString("QuickView_ByName", resourceCulture);
            }
        }
        
        public static string QuickView_ByPTDate {
            get {
                return ResourceManager.GetString("QuickView_ByPTDate", resourceCulture);
            }
        }
        
        public static string QuickView_ContactsList {
            get {
                return ResourceManager.GetString("QuickView_ContactsList", resourceCulture);
            }
        }
        
        public static string QuickView_LateOrPastDue {
            get {
                return ResourceManager.GetString("QuickView_LateOrPastDue", resourceCulture);
            }
        }
        
        public static string QuickView_Receipts {
            get {
                return ResourceManager.GetString("QuickView_Receipts", resourceCulture);
            }
        }
        
        public static string QuickView_Reservations {
            get {
                return ResourceManager.GetString("QuickView_Reservations", resourceCulture);
            }
        }
        
        public static string QuickView_SchedMoveOuts {
            get {
                return ResourceManager.GetString("QuickView_SchedMoveOuts", resourceCulture);
            }
        }
        
        public static string QuickView_SortByUnit {
            get {
                return ResourceManager.GetString("QuickView_SortByUnit", resourceCulture);
            }
        }
        
        public static string QuickView_ToDoList {
            get {
                return ResourceManager.GetString("QuickView_ToDoList", resourceCulture);
            }
        }
        
        public static string Rate_Daily {
            get {
                return ResourceManager.GetString("Rate_Daily", resourceCulture);
            }
        }
        
        public static string Rate_Hourly {
            get {
                return ResourceManager.GetString("Rate_Hourly", resourceCulture);
            }
        }
        
        public static string Rate_Monthly {
            get {
                return ResourceManager.GetString("Rate_Monthly", resourceCulture);
            }
        }
        
        public static string Rate_Weekly {
            get {
                return ResourceManager.GetString("Rate_Weekly", resourceCulture);
            }
        }
        
        public static string RateChange_GroupBy {
            get {
                return ResourceManager.GetString("RateChange_GroupBy", resourceCulture);
            }
        }
        
        public static string RateChange_Tooltip_AssignCategory {
            get {
                return ResourceManager.GetString("RateChange_Tooltip_AssignCategory", resourceCulture);
            }
        }
        
        public static string RateChange_Tooltip_AssignName {
            get {
                return ResourceManager.GetString("RateChange_Tooltip_AssignName", resourceCulture);
            }
        }
        
        public static string RateChange_Tooltip_Base {
            get {
                return ResourceManager.GetString("RateChange_Tooltip_Base", resourceCulture);
            }
        }
        
        public static string RateChange_Tooltip_BaseRate {
            get {
                return ResourceManager.GetString("RateChange_Tooltip_BaseRate", resourceCulture);
            }
        }
        
        public static string RateChange_Tooltip_Prorate {
            get {
                return ResourceManager.GetString("RateChange_Tooltip_Prorate", resourceCulture);
            }
        }
        
        public static string RateChange_Tooltip_Rate {
            get {
                return ResourceManager.GetString("RateChange_Tooltip_Rate", resourceCulture);
            }
        }
        
        public static string RateChange_Tooltip_Recurring {
            get {
                return ResourceManager.GetString("RateChange_Tooltip_Recurring", resourceCulture);
            }
        }
        
        public static string RateChange_Tooltip_RoundAmt {
            get {
                return ResourceManager.GetString("RateChange_Tooltip_RoundAmt", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_AssignAsNewAmount {
            get {
                return ResourceManager.GetString("RateChangeDetail_AssignAsNewAmount", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_DaysBefore {
            get {
                return ResourceManager.GetString("RateChangeDetail_DaysBefore", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_DontExceed {
            get {
                return ResourceManager.GetString("RateChangeDetail_DontExceed", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_Fixed {
            get {
                return ResourceManager.GetString("RateChangeDetail_Fixed", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_Notice {
            get {
                return ResourceManager.GetString("RateChangeDetail_Notice", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_NotToExceed {
            get {
                return ResourceManager.GetString("RateChangeDetail_NotToExceed", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_Percent {
            get {
                return ResourceManager.GetString("RateChangeDetail_Percent", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_Periods {
            get {
                return ResourceManager.GetString("RateChangeDetail_Periods", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_PeriodsAfter {
            get {
                return ResourceManager.GetString("RateChangeDetail_PeriodsAfter", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_PrintNotice {
            get {
                return ResourceManager.GetString("RateChangeDetail_PrintNotice", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_ProratePrepaids {
            get {
                return ResourceManager.GetString("RateChangeDetail_ProratePrepaids", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_RoundAmt {
            get {
                return ResourceManager.GetString("RateChangeDetail_RoundAmt", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_Title {
            get {
                return ResourceManager.GetString("RateChangeDetail_Title", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_Tooltip_AddContracts {
            get {
                return ResourceManager.GetString("RateChangeDetail_Tooltip_AddContracts", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_Tooltip_ClearAll {
            get {
                return ResourceManager.GetString("RateChangeDetail_Tooltip_ClearAll", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_Tooltip_ClearUnits {
            get {
                return ResourceManager.GetString("RateChangeDetail_Tooltip_ClearUnits", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_Tooltip_Notices {
            get {
                return ResourceManager.GetString("RateChangeDetail_Tooltip_Notices", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_Tooltip_Remove {
            get {
                return ResourceManager.GetString("RateChangeDetail_Tooltip_Remove", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_Tooltip_Search {
            get {
                return ResourceManager.GetString("RateChangeDetail_Tooltip_Search", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_Tooltip_SelectAll {
            get {
                return ResourceManager.GetString("RateChangeDetail_Tooltip_SelectAll", resourceCulture);
            }
        }
        
        public static string RateChangeDetail_Tooltip_ViewDetails {
            get {
                return ResourceManager.GetString("RateChangeDetail_Tooltip_ViewDetails", resourceCulture);
            }
        }
        
        public static string RateChanges_AddContracts {
            get {
                return ResourceManager.GetString("RateChanges_AddContracts", resourceCulture);
            }
        }
        
        public static string RateChanges_ApplyToUnits {
            get {
                return ResourceManager.GetString("RateChanges_ApplyToUnits", resourceCulture);
            }
        }
        
        public static string RateChanges_EffectiveDate {
            get {
                return ResourceManager.GetString("RateChanges_EffectiveDate", resourceCulture);
            }
        }
        
        public static string RateChanges_FacilityColon {
            get {
                return ResourceManager.GetString("RateChanges_FacilityColon", resourceCulture);
            }
        }
        
        public static string RateChanges_Higher {
            get {
                return ResourceManager.GetString("RateChanges_Higher", resourceCulture);
            }
        }
        
        public static string RateChanges_LastChange {
            get {
                return ResourceManager.GetString("RateChanges_LastChange", resourceCulture);
            }
        }
        
        public static string RateChanges_Lower {
            get {
                return ResourceManager.GetString("RateChanges_Lower", resourceCulture);
            }
        }
        
        public static string RateChanges_MatchCriteria {
            get {
                return ResourceManager.GetString("RateChanges_MatchCriteria", resourceCulture);
            }
        }
        
        public static string RateChanges_MatchingUnits {
            get {
                return ResourceManager.GetString("RateChanges_MatchingUnits", resourceCulture);
            }
        }
        
        public static string RateChanges_RateChangesToApply {
            get {
                return ResourceManager.GetString("RateChanges_RateChangesToApply", resourceCulture);
            }
        }
        
        public static string RateChanges_SearchContracts {
            get {
                return ResourceManager.GetString("RateChanges_SearchContracts", resourceCulture);
            }
        }
        
        public static string RateChangesWin_Apply {
            get {
                return ResourceManager.GetString("RateChangesWin_Apply", resourceCulture);
            }
        }
        
        public static string RateChangesWin_Create {
            get {
                return ResourceManager.GetString("RateChangesWin_Create", resourceCulture);
            }
        }
        
        public static string RateChangesWin_GenerateNotices {
            get {
                return ResourceManager.GetString("RateChangesWin_GenerateNotices", resourceCulture);
            }
        }
        
        public static string RateChangesWin_RateChanges {
            get {
                return ResourceManager.GetString("RateChangesWin_RateChanges", resourceCulture);
            }
        }
        
        public static string RateChangesWin_ViewPending {
            get {
                return ResourceManager.GetString("RateChangesWin_ViewPending", resourceCulture);
            }
        }
        
        public static string RateMage_End {
            get {
                return ResourceManager.GetString("RateMage_End", resourceCulture);
            }
        }
        
        public static string RateMage_Start {
            get {
                return ResourceManager.GetString("RateMage_Start", resourceCulture);
            }
        }
        
        public static string RateMage_WebOnly {
            get {
                return ResourceManager.GetString("RateMage_WebOnly", resourceCulture);
            }
        }
        
        public static string RateMage_WebOnlyColon {
            get {
                return ResourceManager.GetString("RateMage_WebOnlyColon", resourceCulture);
            }
        }
        
        public static string RateMan_Title {
            get {
                return ResourceManager.GetString("RateMan_Title", resourceCulture);
            }
        }
        
        public static string RateManage_AddToAll {
            get {
                return ResourceManager.GetString("RateManage_AddToAll", resourceCulture);
            }
        }
        
        public static string RateManage_AvailCount {
            get {
                return ResourceManager.GetString("RateManage_AvailCount", resourceCulture);
            }
        }
        
        public static string RateManage_Default {
            get {
                return ResourceManager.GetString("RateManage_Default", resourceCulture);
            }
        }
        
        public static string RateManage_New {
            get {
                return ResourceManager.GetString("RateManage_New", resourceCulture);
            }
        }
        
        public static string RateManage_Occupancy {
            get {
                return ResourceManager.GetString("RateManage_Occupancy", resourceCulture);
            }
        }
        
        public static string RateManage_SqFt {
            get {
                return ResourceManager.GetString("RateManage_SqFt", resourceCulture);
            }
        }
        
        public static string RateManage_Tooltip_Delete {
            get {
                return ResourceManager.GetString("RateManage_Tooltip_Delete", resourceCulture);
            }
        }
        
        public static string RateManage_Tooltip1 {
            get {
                return ResourceManager.GetString("RateManage_Tooltip1", resourceCulture);
            }
        }
        
        public static string RateManage_Tooltip10 {
            get {
                return ResourceManager.GetString("RateManage_Tooltip10", resourceCulture);
            }
        }
        
        public static string RateManage_Tooltip11 {
            get {
                return ResourceManager.GetString("RateManage_Tooltip11", resourceCulture);
            }
        }
        
        public static string RateManage_Tooltip12 {
            get {
                return ResourceManager.GetString("RateManage_Tooltip12", resourceCulture);
            }
        }
        
        public static string RateManage_Tooltip13 {
            get {
                return ResourceManager.GetString("RateManage_Tooltip13", resourceCulture);
            }
        }
        
        public static string RateManage_Tooltip14 {
            get {
                return ResourceManager.GetString("RateManage_Tooltip14", resourceCulture);
            }
        }
        
        public static string RateManage_Tooltip15 {
            get {
                return ResourceManager.GetString("RateManage_Tooltip15", resourceCulture);
            }
        }
        
        public static string RateManage_Tooltip16 {
            get {
                return ResourceManager.GetString("RateManage_Tooltip16", resourceCulture);
            }
        }
        
        public static string RateManage_Tooltip17 {
            get {
                return ResourceManager.GetString("RateManage_Tooltip17", resourceCulture);
            }
        }
        
        public static string RateManage_Tooltip18 {
            get {
                return ResourceManager.GetString("RateManage_Tooltip18", resourceCulture);
            }
        }
        
        public static string RateManage_Tooltip19 {
            get {
                return ResourceManager.GetString("RateManage_Tooltip19", resourceCulture);
            }
        }
        
        public static string RateManage_Tooltip2 {
            get {
                return ResourceManager.GetString("RateManage_Tooltip2", resourceCulture);
            }
        }
        
        public static string RateManage_Tooltip3 {
            get {
                return ResourceManager.GetString("RateManage_Tooltip3", resourceCulture);
            }
        }
        
        public static string RateManage_Tooltip4 {
            get {
                return ResourceManager.GetString("RateManage_Tooltip4", resourceCulture);
            }
        }
        
        public static string RateManage_Tooltip5 {
            get {
                return ResourceManager.GetString("RateManage_Tooltip5", resourceCulture);
            }
        }
        
        public static string RateManage_Tooltip6 {
            get {
                return ResourceManager.GetString("RateManage_Tooltip6", resourceCulture);
            }
        }
        
        public static string RateManage_Tooltip7 {
            get {
                return ResourceManager.GetString("RateManage_Tooltip7", resourceCulture);
            }
        }
        
        public static string RateManage_Tooltip8 {
            get {
                return ResourceManager.GetString("RateManage_Tooltip8", resourceCulture);
            }
        }
        
        public static string RateManage_Tooltip9 {
            get {
                return ResourceManager.GetString("RateManage_Tooltip9", resourceCulture);
            }
        }
        
        public static string RateMange_Avail {
            get {
                return ResourceManager.GetString("RateMange_Avail", resourceCulture);
            }
        }
        
        public static string RateMange_SizeStats {
            get {
                return ResourceManager.GetString("RateMange_SizeStats", resourceCulture);
            }
        }
        
        public static string RateMange_Total {
            get {
                return ResourceManager.GetString("RateMange_Total", resourceCulture);
            }
        }
        
        public static string RateSimple_CurrentRate {
            get {
                return ResourceManager.GetString("RateSimple_CurrentRate", resourceCulture);
            }
        }
        
        public static string RateSimple_NewRate {
            get {
                return ResourceManager.GetString("RateSimple_NewRate", resourceCulture);
            }
        }
        
        public static string ReceiptConfig_Amount {
            get {
                return ResourceManager.GetString("ReceiptConfig_Amount", resourceCulture);
            }
        }
        
        public static string ReceiptConfig_Charge {
            get {
                return ResourceManager.GetString("ReceiptConfig_Charge", resourceCulture);
            }
        }
        
        public static string ReceiptConfig_Date {
            get {
                return ResourceManager.GetString("ReceiptConfig_Date", resourceCulture);
            }
        }
    }
}
