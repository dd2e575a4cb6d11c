namespace Velsatro.StorageCommander.ConfigurationManager.Cultures {
    public partial class Resources {
        
        public static string UnitSelectionAvailCtrl_Tooltip_Search {
            get {
                return ResourceManager.GetString("UnitSelectionAvailCtrl_Tooltip_Search", resourceCulture);
            }
        }
        
        public static string UnitSelectionControl_Attributes {
            get {
                return ResourceManager.GetString("UnitSelectionControl_Attributes", resourceCulture);
            }
        }
        
        public static string UnitSelectionControl_FilterUnits {
            get {
                return ResourceManager.GetString("UnitSelectionControl_FilterUnits", resourceCulture);
            }
        }
        
        public static string UnitSelectionControl_RentalUnits {
            get {
                return ResourceManager.GetString("UnitSelectionControl_RentalUnits", resourceCulture);
            }
        }
        
        public static string UnitStatus_Available {
            get {
                return ResourceManager.GetString("UnitStatus_Available", resourceCulture);
            }
        }
        
        public static string UnitStatus_Company {
            get {
                return ResourceManager.GetString("UnitStatus_Company", resourceCulture);
            }
        }
        
        public static string UnitStatus_Current {
            get {
                return ResourceManager.GetString("UnitStatus_Current", resourceCulture);
            }
        }
        
        public static string UnitStatus_Damaged {
            get {
                return ResourceManager.GetString("UnitStatus_Damaged", resourceCulture);
            }
        }
        
        public static string UnitStatus_Dirty {
            get {
                return ResourceManager.GetString("UnitStatus_Dirty", resourceCulture);
            }
        }
        
        public static string UnitStatus_Ready {
            get {
                return ResourceManager.GetString("UnitStatus_Ready", resourceCulture);
            }
        }
        
        public static string UnitStatus_Rented {
            get {
                return ResourceManager.GetString("UnitStatus_Rented", resourceCulture);
            }
        }
        
        public static string UnitStatus_Reserved {
            get {
                return ResourceManager.GetString("UnitStatus_Reserved", resourceCulture);
            }
        }
        
        public static string UnitStatus_Unavailable {
            get {
                return ResourceManager.GetString("UnitStatus_Unavailable", resourceCulture);
            }
        }
        
        public static string UnitsWin_Applied {
            get {
                return ResourceManager.GetString("UnitsWin_Applied", resourceCulture);
            }
        }
        
        public static string UnitsWin_Assign {
            get {
                return ResourceManager.GetString("UnitsWin_Assign", resourceCulture);
            }
        }
        
        public static string UnitsWin_Attributes {
            get {
                return ResourceManager.GetString("UnitsWin_Attributes", resourceCulture);
            }
        }
        
        public static string UnitsWin_ClearAll {
            get {
                return ResourceManager.GetString("UnitsWin_ClearAll", resourceCulture);
            }
        }
        
        public static string UnitsWin_ClearSelected {
            get {
                return ResourceManager.GetString("UnitsWin_ClearSelected", resourceCulture);
            }
        }
        
        public static string UnitsWin_Create {
            get {
                return ResourceManager.GetString("UnitsWin_Create", resourceCulture);
            }
        }
        
        public static string UnitsWin_Digits {
            get {
                return ResourceManager.GetString("UnitsWin_Digits", resourceCulture);
            }
        }
        
        public static string UnitsWin_DragDrop {
            get {
                return ResourceManager.GetString("UnitsWin_DragDrop", resourceCulture);
            }
        }
        
        public static string UnitsWin_Edit {
            get {
                return ResourceManager.GetString("UnitsWin_Edit", resourceCulture);
            }
        }
        
        public static string UnitsWin_EditTypes {
            get {
                return ResourceManager.GetString("UnitsWin_EditTypes", resourceCulture);
            }
        }
        
        public static string UnitsWin_Ending {
            get {
                return ResourceManager.GetString("UnitsWin_Ending", resourceCulture);
            }
        }
        
        public static string UnitsWin_Features {
            get {
                return ResourceManager.GetString("UnitsWin_Features", resourceCulture);
            }
        }
        
        public static string UnitsWin_From {
            get {
                return ResourceManager.GetString("UnitsWin_From", resourceCulture);
            }
        }
        
        public static string UnitsWin_List {
            get {
                return ResourceManager.GetString("UnitsWin_List", resourceCulture);
            }
        }
        
        public static string UnitsWin_Prefix {
            get {
                return ResourceManager.GetString("UnitsWin_Prefix", resourceCulture);
            }
        }
        
        public static string UnitsWin_Preview {
            get {
                return ResourceManager.GetString("UnitsWin_Preview", resourceCulture);
            }
        }
        
        public static string UnitsWin_Sizes {
            get {
                return ResourceManager.GetString("UnitsWin_Sizes", resourceCulture);
            }
        }
        
        public static string UnitsWin_Starting {
            get {
                return ResourceManager.GetString("UnitsWin_Starting", resourceCulture);
            }
        }
        
        public static string UnitsWin_Suffix {
            get {
                return ResourceManager.GetString("UnitsWin_Suffix", resourceCulture);
            }
        }
        
        public static string UnitsWin_To {
            get {
                return ResourceManager.GetString("UnitsWin_To", resourceCulture);
            }
        }
        
        public static string UnitsWin_UnderCstrc {
            get {
                return ResourceManager.GetString("UnitsWin_UnderCstrc", resourceCulture);
            }
        }
        
        public static string UnitsWin_Zeroes {
            get {
                return ResourceManager.GetString("UnitsWin_Zeroes", resourceCulture);
            }
        }
        
        public static string UnitTypes_Title {
            get {
                return ResourceManager.GetString("UnitTypes_Title", resourceCulture);
            }
        }
        
        public static string Univeral_NewWindow {
            get {
                return ResourceManager.GetString("Univeral_NewWindow", resourceCulture);
            }
        }
        
        public static string Univeral_OK {
            get {
                return ResourceManager.GetString("Univeral_OK", resourceCulture);
            }
        }
        
        public static string Universal_AccessCode {
            get {
                return ResourceManager.GetString("Universal_AccessCode", resourceCulture);
            }
        }
        
        public static string Universal_Account {
            get {
                return ResourceManager.GetString("Universal_Account", resourceCulture);
            }
        }
        
        public static string Universal_Accounts {
            get {
                return ResourceManager.GetString("Universal_Accounts", resourceCulture);
            }
        }
        
        public static string Universal_Add {
            get {
                return ResourceManager.GetString("Universal_Add", resourceCulture);
            }
        }
        
        public static string Universal_After {
            get {
                return ResourceManager.GetString("Universal_After", resourceCulture);
            }
        }
        
        public static string Universal_Aging {
            get {
                return ResourceManager.GetString("Universal_Aging", resourceCulture);
            }
        }
        
        public static string Universal_Alert {
            get {
                return ResourceManager.GetString("Universal_Alert", resourceCulture);
            }
        }
        
        public static string Universal_AlertCaps {
            get {
                return ResourceManager.GetString("Universal_AlertCaps", resourceCulture);
            }
        }
        
        public static string Universal_Alternate {
            get {
                return ResourceManager.GetString("Universal_Alternate", resourceCulture);
            }
        }
        
        public static string Universal_Amount {
            get {
                return ResourceManager.GetString("Universal_Amount", resourceCulture);
            }
        }
        
        public static string Universal_AmountColon {
            get {
                return ResourceManager.GetString("Universal_AmountColon", resourceCulture);
            }
        }
        
        public static string Universal_AmountDueColon {
            get {
                return ResourceManager.GetString("Universal_AmountDueColon", resourceCulture);
            }
        }
        
        public static string Universal_Apply {
            get {
                return ResourceManager.GetString("Universal_Apply", resourceCulture);
            }
        }
        
        public static string Universal_Assignment {
            get {
                return ResourceManager.GetString("Universal_Assignment", resourceCulture);
            }
        }
        
        public static string Universal_Balance {
            get {
                return ResourceManager.GetString("Universal_Balance", resourceCulture);
            }
        }
        
        public static string Universal_Basic {
            get {
                return ResourceManager.GetString("Universal_Basic", resourceCulture);
            }
        }
        
        public static string Universal_Before {
            get {
                return ResourceManager.GetString("Universal_Before", resourceCulture);
            }
        }
        
        public static string Universal_BrowseColon {
            get {
                return ResourceManager.GetString("Universal_BrowseColon", resourceCulture);
            }
        }
        
        public static string Universal_Calculate {
            get {
                return ResourceManager.GetString("Universal_Calculate", resourceCulture);
            }
        }
        
        public static string Universal_Cancel {
            get {
                return ResourceManager.GetString("Universal_Cancel", resourceCulture);
            }
        }
        
        public static string Universal_Cash {
            get {
                return ResourceManager.GetString("Universal_Cash", resourceCulture);
            }
        }
        
        public static string Universal_CashColon {
            get {
                return ResourceManager.GetString("Universal_CashColon", resourceCulture);
            }
        }
        
        public static string Universal_Category {
            get {
                return ResourceManager.GetString("Universal_Category", resourceCulture);
            }
        }
        
        public static string Universal_CategoryColon {
            get {
                return ResourceManager.GetString("Universal_CategoryColon", resourceCulture);
            }
        }
        
        public static string Universal_CC {
            get {
                return ResourceManager.GetString("Universal_CC", resourceCulture);
            }
        }
        
        public static string Universal_ChangeNewWindow {
            get {
                return ResourceManager.GetString("Universal_ChangeNewWindow", resourceCulture);
            }
        }
        
        public static string Universal_Charge {
            get {
                return ResourceManager.GetString("Universal_Charge", resourceCulture);
            }
        }
        
        public static string Universal_ChargeAnAccount {
            get {
                return ResourceManager.GetString("Universal_ChargeAnAccount", resourceCulture);
            }
        }
        
        public static string Universal_Check {
            get {
                return ResourceManager.GetString("Universal_Check", resourceCulture);
            }
        }
        
        public static string Universal_CheckColon {
            get {
                return ResourceManager.GetString("Universal_CheckColon", resourceCulture);
            }
        }
        
        public static string Universal_Clear {
            get {
                return ResourceManager.GetString("Universal_Clear", resourceCulture);
            }
        }
        
        public static string Universal_ClearAll {
            get {
                return ResourceManager.GetString("Universal_ClearAll", resourceCulture);
            }
        }
        
        public static string Universal_Close {
            get {
                return ResourceManager.GetString("Universal_Close", resourceCulture);
            }
        }
        
        public static string Universal_Contact {
            get {
                return ResourceManager.GetString("Universal_Contact", resourceCulture);
            }
        }
        
        public static string Universal_ContactColon {
            get {
                return ResourceManager.GetString("Universal_ContactColon", resourceCulture);
            }
        }
        
        public static string Universal_Continue {
            get {
                return ResourceManager.GetString("Universal_Continue", resourceCulture);
            }
        }
        
        public static string Universal_Contract {
            get {
                return ResourceManager.GetString("Universal_Contract", resourceCulture);
            }
        }
        
        public static string Universal_Contracts {
            get {
                return ResourceManager.GetString("Universal_Contracts", resourceCulture);
            }
        }
        
        public static string Universal_Copies {
            get {
                return ResourceManager.GetString("Universal_Copies", resourceCulture);
            }
        }
        
        public static string Universal_CopiesColon {
            get {
                return ResourceManager.GetString("Universal_CopiesColon", resourceCulture);
            }
        }
        
        public static string Universal_Cost {
            get {
                return ResourceManager.GetString("Universal_Cost", resourceCulture);
            }
        }
        
        public static string Universal_CreditColon {
            get {
                return ResourceManager.GetString("Universal_CreditColon", resourceCulture);
            }
        }
        
        public static string Universal_CurrentBalanceColon {
            get {
                return ResourceManager.GetString("Universal_CurrentBalanceColon", resourceCulture);
            }
        }
        
        public static string Universal_Customer {
            get {
                return ResourceManager.GetString("Universal_Customer", resourceCulture);
            }
        }
        
        public static string Universal_CustomerNameColon {
            get {
                return ResourceManager.GetString("Universal_CustomerNameColon", resourceCulture);
            }
        }
        
        public static string Universal_Date {
            get {
                return ResourceManager.GetString("Universal_Date", resourceCulture);
            }
        }
        
        public static string Universal_Days {
            get {
                return ResourceManager.GetString("Universal_Days", resourceCulture);
            }
        }
        
        public static string Universal_DaysLate {
            get {
                return ResourceManager.GetString("Universal_DaysLate", resourceCulture);
            }
        }
        
        public static string Universal_DaysOfWeek {
            get {
                return ResourceManager.GetString("Universal_DaysOfWeek", resourceCulture);
            }
        }
        
        public static string Universal_DebitCard {
            get {
                return ResourceManager.GetString("Universal_DebitCard", resourceCulture);
            }
        }
        
        public static string Universal_DebitColon {
            get {
                return ResourceManager.GetString("Universal_DebitColon", resourceCulture);
            }
        }
        
        public static string Universal_Delete {
            get {
                return ResourceManager.GetString("Universal_Delete", resourceCulture);
            }
        }
        
        public static string Universal_DeleteAll {
            get {
                return ResourceManager.GetString("Universal_DeleteAll", resourceCulture);
            }
        }
        
        public static string Universal_DeleteColon {
            get {
                return ResourceManager.GetString("Universal_DeleteColon", resourceCulture);
            }
        }
        
        public static string Universal_Deposits {
            get {
                return ResourceManager.GetString("Universal_Deposits", resourceCulture);
            }
        }
        
        public static string Universal_Description {
            get {
                return ResourceManager.GetString("Universal_Description", resourceCulture);
            }
        }
        
        public static string Universal_DescriptionColon {
            get {
                return ResourceManager.GetString("Universal_DescriptionColon", resourceCulture);
            }
        }
        
        public static string Universal_DescriptionColon1 {
            get {
                return ResourceManager.GetString("Universal_DescriptionColon1", resourceCulture);
            }
        }
        
        public static string Universal_Details {
            get {
                return ResourceManager.GetString("Universal_Details", resourceCulture);
            }
        }
        
        public static string Universal_DetailsColon {
            get {
                return ResourceManager.GetString("Universal_DetailsColon", resourceCulture);
            }
        }
        
        public static string Universal_DetailsNewWindow {
            get {
                return ResourceManager.GetString("Universal_DetailsNewWindow", resourceCulture);
            }
        }
        
        public static string Universal_Discounts {
            get {
                return ResourceManager.GetString("Universal_Discounts", resourceCulture);
            }
        }
        
        public static string Universal_DiscountsColon {
            get {
                return ResourceManager.GetString("Universal_DiscountsColon", resourceCulture);
            }
        }
        
        public static string Universal_DLNum {
            get {
                return ResourceManager.GetString("Universal_DLNum", resourceCulture);
            }
        }
        
        public static string Universal_Done {
            get {
                return ResourceManager.GetString("Universal_Done", resourceCulture);
            }
        }
        
        public static string Universal_Edit {
            get {
                return ResourceManager.GetString("Universal_Edit", resourceCulture);
            }
        }
        
        public static string Universal_EditNewWindow {
            get {
                return ResourceManager.GetString("Universal_EditNewWindow", resourceCulture);
            }
        }
        
        public static string Universal_Email {
            get {
                return ResourceManager.GetString("Universal_Email", resourceCulture);
            }
        }
        
        public static string Universal_EmployeeColon {
            get {
                return ResourceManager.GetString("Universal_EmployeeColon", resourceCulture);
            }
        }
        
        public static string Universal_End {
            get {
                return ResourceManager.GetString("Universal_End", resourceCulture);
            }
        }
        
        public static string Universal_EndColon {
            get {
                return ResourceManager.GetString("Universal_EndColon", resourceCulture);
            }
        }
        
        public static string Universal_Exit {
            get {
                return ResourceManager.GetString("Universal_Exit", resourceCulture);
            }
        }
        
        public static string Universal_Facility {
            get {
                return ResourceManager.GetString("Universal_Facility", resourceCulture);
            }
        }
        
        public static string Universal_Fees {
            get {
                return ResourceManager.GetString("Universal_Fees", resourceCulture);
            }
        }
        
        public static string Universal_Filter {
            get {
                return ResourceManager.GetString("Universal_Filter", resourceCulture);
            }
        }
        
        public static string Universal_FilterColon {
            get {
                return ResourceManager.GetString("Universal_FilterColon", resourceCulture);
            }
        }
        
        public static string Universal_Fingerprints {
            get {
                return ResourceManager.GetString("Universal_Fingerprints", resourceCulture);
            }
        }
        
        public static string Universal_Finish {
            get {
                return ResourceManager.GetString("Universal_Finish", resourceCulture);
            }
        }
        
        public static string Universal_Floor {
            get {
                return ResourceManager.GetString("Universal_Floor", resourceCulture);
            }
        }
        
        public static string Universal_Image {
            get {
                return ResourceManager.GetString("Universal_Image", resourceCulture);
            }
        }
        
        public static string Universal_ImageWin {
            get {
                return ResourceManager.GetString("Universal_ImageWin", resourceCulture);
            }
        }
        
        public static string Universal_ImportColon {
            get {
                return ResourceManager.GetString("Universal_ImportColon", resourceCulture);
            }
        }
        
        public static string Universal_InsertDatetime {
            get {
                return ResourceManager.GetString("Universal_InsertDatetime", resourceCulture);
            }
        }
        
        public static string Universal_Insurance {
            get {
                return ResourceManager.GetString("Universal_Insurance", resourceCulture);
            }
        }
        
        public static string Universal_Item {
            get {
                return ResourceManager.GetString("Universal_Item", resourceCulture);
            }
        }
        
        public static string Universal_Items {
            get {
                return ResourceManager.GetString("Universal_Items", resourceCulture);
            }
        }
        
        public static string Universal_LastRateChange {
            get {
                return ResourceManager.GetString("Universal_LastRateChange", resourceCulture);
            }
        }
        
        public static string Universal_MessageColon {
            get {
                return ResourceManager.GetString("Universal_MessageColon", resourceCulture);
            }
        }
        
        public static string Universal_Misc {
            get {
                return ResourceManager.GetString("Universal_Misc", resourceCulture);
            }
        }
        
        public static string Universal_Month {
            get {
                return ResourceManager.GetString("Universal_Month", resourceCulture);
            }
        }
        
        public static string Universal_MoveDashIn {
            get {
                return ResourceManager.GetString("Universal_MoveDashIn", resourceCulture);
            }
        }
        
        public static string Universal_MoveDashInNW {
            get {
                return ResourceManager.GetString("Universal_MoveDashInNW", resourceCulture);
            }
        }
        
        public static string Universal_MoveDashOut {
            get {
                return ResourceManager.GetString("Universal_MoveDashOut", resourceCulture);
            }
        }
        
        public static string Universal_MoveInDate {
            get {
                return ResourceManager.GetString("Universal_MoveInDate", resourceCulture);
            }
        }
        
        public static string Universal_MTD {
            get {
                return ResourceManager.GetString("Universal_MTD", resourceCulture);
            }
        }
        
        public static string Universal_Name {
            get {
                return ResourceManager.GetString("Universal_Name", resourceCulture);
            }
        }
        
        public static string Universal_NameColon {
            get {
                return ResourceManager.GetString("Universal_NameColon", resourceCulture);
            }
        }
        
        public static string Universal_New {
            get {
                return ResourceManager.GetString("Universal_New", resourceCulture);
            }
        }
        
        public static string Universal_NewBalanceColon {
            get {
                return ResourceManager.GetString("Universal_NewBalanceColon", resourceCulture);
            }
        }
        
        public static string Universal_NewEmailWindow {
            get {
                return ResourceManager.GetString("Universal_NewEmailWindow", resourceCulture);
            }
        }
        
        public static string Universal_Next {
            get {
                return ResourceManager.GetString("Universal_Next", resourceCulture);
            }
        }
        
        public static string Universal_NextBill {
            get {
                return ResourceManager.GetString("Universal_NextBill", resourceCulture);
            }
        }
        
        public static string Universal_NextChargeColon {
            get {
                return ResourceManager.GetString("Universal_NextChargeColon", resourceCulture);
            }
        }
        
        public static string Universal_No {
            get {
                return ResourceManager.GetString("Universal_No", resourceCulture);
            }
        }
        
        public static string Universal_Occupancy {
            get {
                return ResourceManager.GetString("Universal_Occupancy", resourceCulture);
            }
        }
        
        public static string Universal_Open {
            get {
                return ResourceManager.GetString("Universal_Open", resourceCulture);
            }
        }
        
        public static string Universal_Options {
            get {
                return ResourceManager.GetString("Universal_Options", resourceCulture);
            }
        }
        
        public static string Universal_OptionsColon {
            get {
                return ResourceManager.GetString("Universal_OptionsColon", resourceCulture);
            }
        }
        
        public static string Universal_OptionsWin {
            get {
                return ResourceManager.GetString("Universal_OptionsWin", resourceCulture);
            }
        }
        
        public static string Universal_OrLower {
            get {
                return ResourceManager.GetString("Universal_OrLower", resourceCulture);
            }
        }
        
        public static string Universal_Other {
            get {
                return ResourceManager.GetString("Universal_Other", resourceCulture);
            }
        }
        
        public static string Universal_PaidThroughColon {
            get {
                return ResourceManager.GetString("Universal_PaidThroughColon", resourceCulture);
            }
        }
        
        public static string Universal_PaidThru {
            get {
                return ResourceManager.GetString("Universal_PaidThru", resourceCulture);
            }
        }
        
        public static string Universal_Percentage {
            get {
                return ResourceManager.GetString("Universal_Percentage", resourceCulture);
            }
        }
        
        public static string Universal_Phone {
            get {
                return ResourceManager.GetString("Universal_Phone", resourceCulture);
            }
        }
        
        public static string Universal_Photo {
            get {
                return ResourceManager.GetString("Universal_Photo", resourceCulture);
            }
        }
        
        public static string Universal_Photos {
            get {
                return ResourceManager.GetString("Universal_Photos", resourceCulture);
            }
        }
        
        public static string Universal_Position {
            get {
                return ResourceManager.GetString("Universal_Position", resourceCulture);
            }
        }
        
        public static string Universal_Prepaid {
            get {
                return ResourceManager.GetString("Universal_Prepaid", resourceCulture);
            }
        }
        
        public static string Universal_PreviewNew {
            get {
                return ResourceManager.GetString("Universal_PreviewNew", resourceCulture);
            }
        }
        
        public static string Universal_Previous {
            get {
                return ResourceManager.GetString("Universal_Previous", resourceCulture);
            }
        }
        
        public static string Universal_Print {
            get {
                return ResourceManager.GetString("Universal_Print", resourceCulture);
            }
        }
        
        public static string Universal_Properties {
            get {
                return ResourceManager.GetString("Universal_Properties", resourceCulture);
            }
        }
        
        public static string Universal_Quantity {
            get {
                return ResourceManager.GetString("Universal_Quantity", resourceCulture);
            }
        }
        
        public static string Universal_QuantityColon {
            get {
                return ResourceManager.GetString("Universal_QuantityColon", resourceCulture);
            }
        }
        
        public static string Universal_Rate {
            get {
                return ResourceManager.GetString("Universal_Rate", resourceCulture);
            }
        }
        
        public static string Universal_Reason {
            get {
                return ResourceManager.GetString("Universal_Reason", resourceCulture);
            }
        }
        
        public static string Universal_Recurring {
            get {
                return ResourceManager.GetString("Universal_Recurring", resourceCulture);
            }
        }
        
        public static string Universal_RecurringColon {
            get {
                return ResourceManager.GetString("Universal_RecurringColon", resourceCulture);
            }
        }
        
        public static string Universal_Remove {
            get {
                return ResourceManager.GetString("Universal_Remove", resourceCulture);
            }
        }
        
        public static string Universal_RemoveAll {
            get {
                return ResourceManager.GetString("Universal_RemoveAll", resourceCulture);
            }
        }
        
        public static string Universal_Rent {
            get {
                return ResourceManager.GetString("Universal_Rent", resourceCulture);
            }
        }
        
        public static string Universal_Result {
            get {
                return ResourceManager.GetString("Universal_Result", resourceCulture);
            }
        }
        
        public static string Universal_Save {
            get {
                return ResourceManager.GetString("Universal_Save", resourceCulture);
            }
        }
        
        public static string Universal_SaveChanges {
            get {
                return ResourceManager.GetString("Universal_SaveChanges", resourceCulture);
            }
        }
        
        public static string Universal_Seconds {
            get {
                return ResourceManager.GetString("Universal_Seconds", resourceCulture);
            }
        }
        
        public static string Universal_SelectAll {
            get {
                return ResourceManager.GetString("Universal_SelectAll", resourceCulture);
            }
        }
        
        public static string Universal_SelectNewWin {
            get {
                return ResourceManager.GetString("Universal_SelectNewWin", resourceCulture);
            }
        }
        
        public static string Universal_SelectProcessor {
            get {
                return ResourceManager.GetString("Universal_SelectProcessor", resourceCulture);
            }
        }
        
        public static string Universal_Services {
            get {
                return ResourceManager.GetString("Universal_Services", resourceCulture);
            }
        }
        
        public static string Universal_SettingsNewWindow {
            get {
                return ResourceManager.GetString("Universal_SettingsNewWindow", resourceCulture);
            }
        }
        
        public static string Universal_Signature {
            get {
                return ResourceManager.GetString("Universal_Signature", resourceCulture);
            }
        }
        
        public static string Universal_Size {
            get {
                return ResourceManager.GetString("Universal_Size", resourceCulture);
            }
        }
        
        public static string Universal_Start {
            get {
                return ResourceManager.GetString("Universal_Start", resourceCulture);
            }
        }
        
        public static string Universal_StartColon {
            get {
                return ResourceManager.GetString("Universal_StartColon", resourceCulture);
            }
        }
        
        public static string Universal_Status {
            get {
                return ResourceManager.GetString("Universal_Status", resourceCulture);
            }
        }
        
        public static string Universal_SubTotal {
            get {
                return ResourceManager.GetString("Universal_SubTotal", resourceCulture);
            }
        }
        
        public static string Universal_Subtotal_NoColon {
            get {
                return ResourceManager.GetString("Universal_Subtotal_NoColon", resourceCulture);
            }
        }
        
        public static string Universal_Tax {
            get {
                return ResourceManager.GetString("Universal_Tax", resourceCulture);
            }
        }
        
        public static string Universal_TaxColon {
            get {
                return ResourceManager.GetString("Universal_TaxColon", resourceCulture);
            }
        }
        
        public static string Universal_TaxIdColon {
            get {
                return ResourceManager.GetString("Universal_TaxIdColon", resourceCulture);
            }
        }
        
        public static string Universal_ToColon {
            get {
                return ResourceManager.GetString("Universal_ToColon", resourceCulture);
            }
        }
        
        public static string Universal_Today {
            get {
                return ResourceManager.GetString("Universal_Today", resourceCulture);
            }
        }
        
        public static string Universal_Total {
            get {
                return ResourceManager.GetString("Universal_Total", resourceCulture);
            }
        }
        
        public static string Universal_TotalColon {
            get {
                return ResourceManager.GetString("Universal_TotalColon", resourceCulture);
            }
        }
        
        public static string Universal_TotalDueColon {
            get {
                return ResourceManager.GetString("Universal_TotalDueColon", resourceCulture);
            }
        }
        
        public static string Universal_TypeColon {
            get {
                return ResourceManager.GetString("Universal_TypeColon", resourceCulture);
            }
        }
        
        public static string Universal_Unit {
            get {
                return ResourceManager.GetString("Universal_Unit", resourceCulture);
            }
        }
        
        public static string Universal_UnitCondition {
            get {
                return ResourceManager.GetString("Universal_UnitCondition", resourceCulture);
            }
        }
        
        public static string Universal_UnitType {
            get {
                return ResourceManager.GetString("Universal_UnitType", resourceCulture);
            }
        }
        
        public static string Universal_Update {
            get {
                return ResourceManager.GetString("Universal_Update", resourceCulture);
            }
        }
        
        public static string Universal_UpdateNewWindow {
            get {
                return ResourceManager.GetString("Universal_UpdateNewWindow", resourceCulture);
            }
        }
        
        public static string Universal_Urgent {
            get {
                return ResourceManager.GetString("Universal_Urgent", resourceCulture);
            }
        }
        
        public static string Universal_Value {
            get {
                return ResourceManager.GetString("Universal_Value", resourceCulture);
            }
        }
        
        public static string Universal_Vehicle {
            get {
                return ResourceManager.GetString("Universal_Vehicle", resourceCulture);
            }
        }
        
        public static string Universal_Vendor {
            get {
                return ResourceManager.GetString("Universal_Vendor", resourceCulture);
            }
        }
        
        public static string Universal_VendorColon {
            get {
                return ResourceManager.GetString("Universal_VendorColon", resourceCulture);
            }
        }
        
        public static string Universal_Yes {
            get {
                return ResourceManager.GetString("Universal_Yes", resourceCulture);
            }
        }
        
        public static string UniversalPayment_ProcessACH {
            get {
                return ResourceManager.GetString("UniversalPayment_ProcessACH", resourceCulture);
            }
        }
        
        public static string Universary_Anniversary {
            get {
                return ResourceManager.GetString("Universary_Anniversary", resourceCulture);
            }
        }
        
        public static string UnLink_ClearData {
            get {
                return ResourceManager.GetString("UnLink_ClearData", resourceCulture);
            }
        }
        
        public static string UnLink_ContractsToUnLink {
            get {
                return ResourceManager.GetString("UnLink_ContractsToUnLink", resourceCulture);
            }
        }
        
        public static string UnLink_Emplyoer {
            get {
                return ResourceManager.GetString("UnLink_Emplyoer", resourceCulture);
            }
        }
        
        public static string UnLink_NotesAlerts {
            get {
                return ResourceManager.GetString("UnLink_NotesAlerts", resourceCulture);
            }
        }
        
        public static string UnLink_Tooltip_ClearData {
            get {
                return ResourceManager.GetString("UnLink_Tooltip_ClearData", resourceCulture);
            }
        }
        
        public static string UnLink_Tooltip_OK {
            get {
                return ResourceManager.GetString("UnLink_Tooltip_OK", resourceCulture);
            }
        }
        
        public static string UnLink_Tooltip_SelectContract {
            get {
                return ResourceManager.GetString("UnLink_Tooltip_SelectContract", resourceCulture);
            }
        }
        
        public static string User_Avail {
            get {
                return ResourceManager.GetString("User_Avail", resourceCulture);
            }
        }
        
        public static string User_Cell {
            get {
                return ResourceManager.GetString("User_Cell", resourceCulture);
            }
        }
        
        public static string User_Info {
            get {
                return ResourceManager.GetString("User_Info", resourceCulture);
            }
        }
        
        public static string User_Selected {
            get {
                return ResourceManager.GetString("User_Selected", resourceCulture);
            }
        }
        
        public static string User_Setup {
            get {
                return ResourceManager.GetString("User_Setup", resourceCulture);
            }
        }
        
        public static string User_Users {
            get {
                return ResourceManager.GetString("User_Users", resourceCulture);
            }
        }
        
        public static string Vehicle_BodyStyle {
            get {
                return ResourceManager.GetString("Vehicle_BodyStyle", resourceCulture);
            }
        }
        
        public static string Vehicle_Color {
            get {
                return ResourceManager.GetString("Vehicle_Color", resourceCulture);
            }
        }
        
        public static string Vehicle_ContainsAVehicle {
            get {
                return ResourceManager.GetString("Vehicle_ContainsAVehicle", resourceCulture);
            }
        }
        
        public static string Vehicle_EstValue {
            get {
                return ResourceManager.GetString("Vehicle_EstValue", resourceCulture);
            }
        }
        
        public static string Vehicle_Inside {
            get {
                return ResourceManager.GetString("Vehicle_Inside", resourceCulture);
            }
        }
        
        public static string Vehicle_InsurCompany {
            get {
                return ResourceManager.GetString("Vehicle_InsurCompany", resourceCulture);
            }
        }
        
        public static string Vehicle_InsurExp {
            get {
                return ResourceManager.GetString("Vehicle_InsurExp", resourceCulture);
            }
        }
        
        public static string Vehicle_InsurPolicy {
            get {
                return ResourceManager.GetString("Vehicle_InsurPolicy", resourceCulture);
            }
        }
        
        public static string Vehicle_IsCovered {
            get {
                return ResourceManager.GetString("Vehicle_IsCovered", resourceCulture);
            }
        }
        
        public static string Vehicle_IsMarked {
            get {
                return ResourceManager.GetString("Vehicle_IsMarked", resourceCulture);
            }
        }
        
        public static string Vehicle_Length {
            get {
                return ResourceManager.GetString("Vehicle_Length", resourceCulture);
            }
        }
        
        public static string Vehicle_License {
            get {
                return ResourceManager.GetString("Vehicle_License", resourceCulture);
            }
        }
        
        public static string Vehicle_LicState {
            get {
                return ResourceManager.GetString("Vehicle_LicState", resourceCulture);
            }
        }
        
        public static string Vehicle_Make {
            get {
                return ResourceManager.GetString("Vehicle_Make", resourceCulture);
            }
        }
    }
}
