namespace Velsatro.StorageCommander.ConfigurationManager.Cultures {
    public partial class Resources {
        
        public static string ReceiptConfig_Description {
            get {
                return ResourceManager.GetString("ReceiptConfig_Description", resourceCulture);
            }
        }
        
        public static string ReceiptConfig_Discount {
            get {
                return ResourceManager.GetString("ReceiptConfig_Discount", resourceCulture);
            }
        }
        
        public static string ReceiptConfig_Item {
            get {
                return ResourceManager.GetString("ReceiptConfig_Item", resourceCulture);
            }
        }
        
        public static string ReceiptConfig_Payment {
            get {
                return ResourceManager.GetString("ReceiptConfig_Payment", resourceCulture);
            }
        }
        
        public static string ReceiptConfig_Subtotal {
            get {
                return ResourceManager.GetString("ReceiptConfig_Subtotal", resourceCulture);
            }
        }
        
        public static string ReceiptConfig_Tax {
            get {
                return ResourceManager.GetString("ReceiptConfig_Tax", resourceCulture);
            }
        }
        
        public static string ReceiptConfig_Type {
            get {
                return ResourceManager.GetString("ReceiptConfig_Type", resourceCulture);
            }
        }
        
        public static string ReceiptConfig_Unit {
            get {
                return ResourceManager.GetString("ReceiptConfig_Unit", resourceCulture);
            }
        }
        
        public static string ReceiptWin_Email {
            get {
                return ResourceManager.GetString("ReceiptWin_Email", resourceCulture);
            }
        }
        
        public static string ReceiptWin_Info {
            get {
                return ResourceManager.GetString("ReceiptWin_Info", resourceCulture);
            }
        }
        
        public static string ReceiptWin_Print {
            get {
                return ResourceManager.GetString("ReceiptWin_Print", resourceCulture);
            }
        }
        
        public static string ReceiptWin_RPost {
            get {
                return ResourceManager.GetString("ReceiptWin_RPost", resourceCulture);
            }
        }
        
        public static string ReceiptWin_SaveEmail {
            get {
                return ResourceManager.GetString("ReceiptWin_SaveEmail", resourceCulture);
            }
        }
        
        public static string ReceiptWin_Title {
            get {
                return ResourceManager.GetString("ReceiptWin_Title", resourceCulture);
            }
        }
        
        public static string ReceiptWin_Tooltip_Print {
            get {
                return ResourceManager.GetString("ReceiptWin_Tooltip_Print", resourceCulture);
            }
        }
        
        public static string ReceiptWin_Tooltip_RPost {
            get {
                return ResourceManager.GetString("ReceiptWin_Tooltip_RPost", resourceCulture);
            }
        }
        
        public static string ReceiptWin_View {
            get {
                return ResourceManager.GetString("ReceiptWin_View", resourceCulture);
            }
        }
        
        public static string ReceiveMerch_Title {
            get {
                return ResourceManager.GetString("ReceiveMerch_Title", resourceCulture);
            }
        }
        
        public static string RedCode_Title {
            get {
                return ResourceManager.GetString("RedCode_Title", resourceCulture);
            }
        }
        
        public static string Refund_Forfeit {
            get {
                return ResourceManager.GetString("Refund_Forfeit", resourceCulture);
            }
        }
        
        public static string Refund_Info {
            get {
                return ResourceManager.GetString("Refund_Info", resourceCulture);
            }
        }
        
        public static string Refund_Method {
            get {
                return ResourceManager.GetString("Refund_Method", resourceCulture);
            }
        }
        
        public static string Refund_Options {
            get {
                return ResourceManager.GetString("Refund_Options", resourceCulture);
            }
        }
        
        public static string Refund_Refund {
            get {
                return ResourceManager.GetString("Refund_Refund", resourceCulture);
            }
        }
        
        public static string RegCode_Code {
            get {
                return ResourceManager.GetString("RegCode_Code", resourceCulture);
            }
        }
        
        public static string RegCode_Text {
            get {
                return ResourceManager.GetString("RegCode_Text", resourceCulture);
            }
        }
        
        public static string Regcode_Tooltip {
            get {
                return ResourceManager.GetString("Regcode_Tooltip", resourceCulture);
            }
        }
        
        public static string RegPrint_Instructions {
            get {
                return ResourceManager.GetString("RegPrint_Instructions", resourceCulture);
            }
        }
        
        public static string RegPrint_RegAPrint {
            get {
                return ResourceManager.GetString("RegPrint_RegAPrint", resourceCulture);
            }
        }
        
        public static string RegPrint_Start {
            get {
                return ResourceManager.GetString("RegPrint_Start", resourceCulture);
            }
        }
        
        public static string ReminderDetails_DatesToShow {
            get {
                return ResourceManager.GetString("ReminderDetails_DatesToShow", resourceCulture);
            }
        }
        
        public static string ReminderDetails_EventTitle {
            get {
                return ResourceManager.GetString("ReminderDetails_EventTitle", resourceCulture);
            }
        }
        
        public static string ReminderDetailsTitle_EventDetails {
            get {
                return ResourceManager.GetString("ReminderDetailsTitle_EventDetails", resourceCulture);
            }
        }
        
        public static string ReportPrint_Report {
            get {
                return ResourceManager.GetString("ReportPrint_Report", resourceCulture);
            }
        }
        
        public static string ReportPrint_ReportingDate {
            get {
                return ResourceManager.GetString("ReportPrint_ReportingDate", resourceCulture);
            }
        }
        
        public static string ReportPrint_Title {
            get {
                return ResourceManager.GetString("ReportPrint_Title", resourceCulture);
            }
        }
        
        public static string Reports_DateRange {
            get {
                return ResourceManager.GetString("Reports_DateRange", resourceCulture);
            }
        }
        
        public static string Reports_EndDate {
            get {
                return ResourceManager.GetString("Reports_EndDate", resourceCulture);
            }
        }
        
        public static string Reports_Facilities {
            get {
                return ResourceManager.GetString("Reports_Facilities", resourceCulture);
            }
        }
        
        public static string Reports_LastMonth {
            get {
                return ResourceManager.GetString("Reports_LastMonth", resourceCulture);
            }
        }
        
        public static string Reports_MonthToDate {
            get {
                return ResourceManager.GetString("Reports_MonthToDate", resourceCulture);
            }
        }
        
        public static string Reports_ReportGroups {
            get {
                return ResourceManager.GetString("Reports_ReportGroups", resourceCulture);
            }
        }
        
        public static string Reports_SelectContract {
            get {
                return ResourceManager.GetString("Reports_SelectContract", resourceCulture);
            }
        }
        
        public static string Reports_StartDate {
            get {
                return ResourceManager.GetString("Reports_StartDate", resourceCulture);
            }
        }
        
        public static string Reports_Tooltip_Contract {
            get {
                return ResourceManager.GetString("Reports_Tooltip_Contract", resourceCulture);
            }
        }
        
        public static string Reports_YearToDate {
            get {
                return ResourceManager.GetString("Reports_YearToDate", resourceCulture);
            }
        }
        
        public static string ReqFields_DLExp {
            get {
                return ResourceManager.GetString("ReqFields_DLExp", resourceCulture);
            }
        }
        
        public static string ReqFields_DLNum {
            get {
                return ResourceManager.GetString("ReqFields_DLNum", resourceCulture);
            }
        }
        
        public static string ReqFields_DLState {
            get {
                return ResourceManager.GetString("ReqFields_DLState", resourceCulture);
            }
        }
        
        public static string ReqFields_FN {
            get {
                return ResourceManager.GetString("ReqFields_FN", resourceCulture);
            }
        }
        
        public static string ReqFields_LN {
            get {
                return ResourceManager.GetString("ReqFields_LN", resourceCulture);
            }
        }
        
        public static string ReqFields_Marketing {
            get {
                return ResourceManager.GetString("ReqFields_Marketing", resourceCulture);
            }
        }
        
        public static string ReqFields_SSN {
            get {
                return ResourceManager.GetString("ReqFields_SSN", resourceCulture);
            }
        }
        
        public static string ReqFields_Title {
            get {
                return ResourceManager.GetString("ReqFields_Title", resourceCulture);
            }
        }
        
        public static string RequestSupport_IncludeLog {
            get {
                return ResourceManager.GetString("RequestSupport_IncludeLog", resourceCulture);
            }
        }
        
        public static string RequestSupport_RequestSupport {
            get {
                return ResourceManager.GetString("RequestSupport_RequestSupport", resourceCulture);
            }
        }
        
        public static string ReservationBilling_PlannedMoveInDate {
            get {
                return ResourceManager.GetString("ReservationBilling_PlannedMoveInDate", resourceCulture);
            }
        }
        
        public static string ReservationBilling_ReasonForReserving {
            get {
                return ResourceManager.GetString("ReservationBilling_ReasonForReserving", resourceCulture);
            }
        }
        
        public static string ReservationBilling_Tooltip_Calculate {
            get {
                return ResourceManager.GetString("ReservationBilling_Tooltip_Calculate", resourceCulture);
            }
        }
        
        public static string ReservationBilling_Tooltip_Ingenico {
            get {
                return ResourceManager.GetString("ReservationBilling_Tooltip_Ingenico", resourceCulture);
            }
        }
        
        public static string RestoreDb_Restore {
            get {
                return ResourceManager.GetString("RestoreDb_Restore", resourceCulture);
            }
        }
        
        public static string RevWin_Title {
            get {
                return ResourceManager.GetString("RevWin_Title", resourceCulture);
            }
        }
        
        public static string RevWin_Void {
            get {
                return ResourceManager.GetString("RevWin_Void", resourceCulture);
            }
        }
        
        public static string SC_Name {
            get {
                return ResourceManager.GetString("SC_Name", resourceCulture);
            }
        }
        
        public static string ScanCheck_Instructions {
            get {
                return ResourceManager.GetString("ScanCheck_Instructions", resourceCulture);
            }
        }
        
        public static string ScanCheck_ScanCheck {
            get {
                return ResourceManager.GetString("ScanCheck_ScanCheck", resourceCulture);
            }
        }
        
        public static string ScanCheck_Title {
            get {
                return ResourceManager.GetString("ScanCheck_Title", resourceCulture);
            }
        }
        
        public static string SchedMO_CreateNotice {
            get {
                return ResourceManager.GetString("SchedMO_CreateNotice", resourceCulture);
            }
        }
        
        public static string SchedMO_DisableAutoPay {
            get {
                return ResourceManager.GetString("SchedMO_DisableAutoPay", resourceCulture);
            }
        }
        
        public static string SchedMO_GenerateNotice {
            get {
                return ResourceManager.GetString("SchedMO_GenerateNotice", resourceCulture);
            }
        }
        
        public static string SchedMO_SchedMODate {
            get {
                return ResourceManager.GetString("SchedMO_SchedMODate", resourceCulture);
            }
        }
        
        public static string SchedMO_SelectNotice {
            get {
                return ResourceManager.GetString("SchedMO_SelectNotice", resourceCulture);
            }
        }
        
        public static string SelectContracts_Title {
            get {
                return ResourceManager.GetString("SelectContracts_Title", resourceCulture);
            }
        }
        
        public static string SelectContracts_Tooltip_Inactive {
            get {
                return ResourceManager.GetString("SelectContracts_Tooltip_Inactive", resourceCulture);
            }
        }
        
        public static string ServDetails_Title {
            get {
                return ResourceManager.GetString("ServDetails_Title", resourceCulture);
            }
        }
        
        public static string ServDetails_Tooltip_Variable {
            get {
                return ResourceManager.GetString("ServDetails_Tooltip_Variable", resourceCulture);
            }
        }
        
        public static string SetupExisting_AddItem {
            get {
                return ResourceManager.GetString("SetupExisting_AddItem", resourceCulture);
            }
        }
        
        public static string SetupExisting_Delinquency {
            get {
                return ResourceManager.GetString("SetupExisting_Delinquency", resourceCulture);
            }
        }
        
        public static string SetupExisting_GateControl {
            get {
                return ResourceManager.GetString("SetupExisting_GateControl", resourceCulture);
            }
        }
        
        public static string SetupExisting_InitialBalances {
            get {
                return ResourceManager.GetString("SetupExisting_InitialBalances", resourceCulture);
            }
        }
        
        public static string SetupExisting_Tooltip_AddItem {
            get {
                return ResourceManager.GetString("SetupExisting_Tooltip_AddItem", resourceCulture);
            }
        }
        
        public static string SetupExisting_Tooltip_AddItemAmountDue {
            get {
                return ResourceManager.GetString("SetupExisting_Tooltip_AddItemAmountDue", resourceCulture);
            }
        }
        
        public static string SetupExisting_Tooltip_AddItemDate {
            get {
                return ResourceManager.GetString("SetupExisting_Tooltip_AddItemDate", resourceCulture);
            }
        }
        
        public static string SetupExisting_Tooltip_Delete {
            get {
                return ResourceManager.GetString("SetupExisting_Tooltip_Delete", resourceCulture);
            }
        }
        
        public static string SetupExisting_Tooltip_DiscountDate {
            get {
                return ResourceManager.GetString("SetupExisting_Tooltip_DiscountDate", resourceCulture);
            }
        }
        
        public static string SetupExisting_Tooltip_DiscountDateEnd {
            get {
                return ResourceManager.GetString("SetupExisting_Tooltip_DiscountDateEnd", resourceCulture);
            }
        }
        
        public static string SetupExisting_Tooltip_GateControl {
            get {
                return ResourceManager.GetString("SetupExisting_Tooltip_GateControl", resourceCulture);
            }
        }
        
        public static string SetupExisting_Tooltip_OutstandingBalance {
            get {
                return ResourceManager.GetString("SetupExisting_Tooltip_OutstandingBalance", resourceCulture);
            }
        }
        
        public static string SetupExisting_Tooltip_UnitSize {
            get {
                return ResourceManager.GetString("SetupExisting_Tooltip_UnitSize", resourceCulture);
            }
        }
        
        public static string SigConfirm_Title {
            get {
                return ResourceManager.GetString("SigConfirm_Title", resourceCulture);
            }
        }
        
        public static string Signature_Initial {
            get {
                return ResourceManager.GetString("Signature_Initial", resourceCulture);
            }
        }
        
        public static string Signature_Sign {
            get {
                return ResourceManager.GetString("Signature_Sign", resourceCulture);
            }
        }
        
        public static string SigOptions_CreditCardSig {
            get {
                return ResourceManager.GetString("SigOptions_CreditCardSig", resourceCulture);
            }
        }
        
        public static string SigOptions_DisplayTime {
            get {
                return ResourceManager.GetString("SigOptions_DisplayTime", resourceCulture);
            }
        }
        
        public static string SigOptions_ImagePath {
            get {
                return ResourceManager.GetString("SigOptions_ImagePath", resourceCulture);
            }
        }
        
        public static string SigOptions_InsurSelect {
            get {
                return ResourceManager.GetString("SigOptions_InsurSelect", resourceCulture);
            }
        }
        
        public static string SigOptions_SelectScreen {
            get {
                return ResourceManager.GetString("SigOptions_SelectScreen", resourceCulture);
            }
        }
        
        public static string SigOptions_SelectTablet {
            get {
                return ResourceManager.GetString("SigOptions_SelectTablet", resourceCulture);
            }
        }
        
        public static string SigOptions_SignContract {
            get {
                return ResourceManager.GetString("SigOptions_SignContract", resourceCulture);
            }
        }
        
        public static string SigOptions_SlideShow {
            get {
                return ResourceManager.GetString("SigOptions_SlideShow", resourceCulture);
            }
        }
        
        public static string SigOptions_Test {
            get {
                return ResourceManager.GetString("SigOptions_Test", resourceCulture);
            }
        }
        
        public static string SigOptions_Title {
            get {
                return ResourceManager.GetString("SigOptions_Title", resourceCulture);
            }
        }
        
        public static string SigOptions_Tooltip_ {
            get {
                return ResourceManager.GetString("SigOptions_Tooltip_", resourceCulture);
            }
        }
        
        public static string SigOptions_Tooltip_CreditCardSig {
            get {
                return ResourceManager.GetString("SigOptions_Tooltip_CreditCardSig", resourceCulture);
            }
        }
        
        public static string SigOptions_Tooltip_ImagePath {
            get {
                return ResourceManager.GetString("SigOptions_Tooltip_ImagePath", resourceCulture);
            }
        }
        
        public static string SigOptions_Tooltip_InsurSelect {
            get {
                return ResourceManager.GetString("SigOptions_Tooltip_InsurSelect", resourceCulture);
            }
        }
        
        public static string SigOptions_Tooltip_Seconds {
            get {
                return ResourceManager.GetString("SigOptions_Tooltip_Seconds", resourceCulture);
            }
        }
        
        public static string SigOptions_Tooltip_SelectScreen {
            get {
                return ResourceManager.GetString("SigOptions_Tooltip_SelectScreen", resourceCulture);
            }
        }
        
        public static string SigOptions_Tooltip_SelectTablet {
            get {
                return ResourceManager.GetString("SigOptions_Tooltip_SelectTablet", resourceCulture);
            }
        }
        
        public static string SigOptions_Tooltip_SignContract {
            get {
                return ResourceManager.GetString("SigOptions_Tooltip_SignContract", resourceCulture);
            }
        }
        
        public static string SigOptions_Tooltip_SlideShow {
            get {
                return ResourceManager.GetString("SigOptions_Tooltip_SlideShow", resourceCulture);
            }
        }
        
        public static string SigOptions_Tooltip_Test {
            get {
                return ResourceManager.GetString("SigOptions_Tooltip_Test", resourceCulture);
            }
        }
        
        public static string SigOptions_Tooltip_TransData {
            get {
                return ResourceManager.GetString("SigOptions_Tooltip_TransData", resourceCulture);
            }
        }
        
        public static string SigOptions_TransData {
            get {
                return ResourceManager.GetString("SigOptions_TransData", resourceCulture);
            }
        }
        
        public static string Size_Assignment {
            get {
                return ResourceManager.GetString("Size_Assignment", resourceCulture);
            }
        }
        
        public static string Size_Deposit {
            get {
                return ResourceManager.GetString("Size_Deposit", resourceCulture);
            }
        }
        
        public static string Size_Depth {
            get {
                return ResourceManager.GetString("Size_Depth", resourceCulture);
            }
        }
        
        public static string Size_Dimension {
            get {
                return ResourceManager.GetString("Size_Dimension", resourceCulture);
            }
        }
        
        public static string Size_Fee {
            get {
                return ResourceManager.GetString("Size_Fee", resourceCulture);
            }
        }
        
        public static string Size_Height {
            get {
                return ResourceManager.GetString("Size_Height", resourceCulture);
            }
        }
        
        public static string Size_SizeDetails {
            get {
                return ResourceManager.GetString("Size_SizeDetails", resourceCulture);
            }
        }
        
        public static string Size_Width {
            get {
                return ResourceManager.GetString("Size_Width", resourceCulture);
            }
        }
        
        public static string Sizes_Applied {
            get {
                return ResourceManager.GetString("Sizes_Applied", resourceCulture);
            }
        }
        
        public static string Sizes_Available {
            get {
                return ResourceManager.GetString("Sizes_Available", resourceCulture);
            }
        }
        
        public static string SMS_Enable {
            get {
                return ResourceManager.GetString("SMS_Enable", resourceCulture);
            }
        }
        
        public static string SMS_From {
            get {
                return ResourceManager.GetString("SMS_From", resourceCulture);
            }
        }
        
        public static string SMS_Provider {
            get {
                return ResourceManager.GetString("SMS_Provider", resourceCulture);
            }
        }
        
        public static string SMS_SID {
            get {
                return ResourceManager.GetString("SMS_SID", resourceCulture);
            }
        }
        
        public static string SMS_TestVoice {
            get {
                return ResourceManager.GetString("SMS_TestVoice", resourceCulture);
            }
        }
        
        public static string SMS_Title {
            get {
                return ResourceManager.GetString("SMS_Title", resourceCulture);
            }
        }
        
        public static string SMS_To {
            get {
                return ResourceManager.GetString("SMS_To", resourceCulture);
            }
        }
        
        public static string SMS_Token {
            get {
                return ResourceManager.GetString("SMS_Token", resourceCulture);
            }
        }
        
        public static string SMS_Tooltip_Enable {
            get {
                return ResourceManager.GetString("SMS_Tooltip_Enable", resourceCulture);
            }
        }
        
        public static string SMS_Tooltip_To {
            get {
                return ResourceManager.GetString("SMS_Tooltip_To", resourceCulture);
            }
        }
        
        public static string SortOptions_FirstLast {
            get {
                return ResourceManager.GetString("SortOptions_FirstLast", resourceCulture);
            }
        }
        
        public static string SortOptions_LastFirst {
            get {
                return ResourceManager.GetString("SortOptions_LastFirst", resourceCulture);
            }
        }
        
        public static string Tax_Assignment {
            get {
                return ResourceManager.GetString("Tax_Assignment", resourceCulture);
            }
        }
        
        public static string TaxDetails_Amount {
            get {
                return ResourceManager.GetString("TaxDetails_Amount", resourceCulture);
            }
        }
        
        public static string TaxDetails_Name {
            get {
                return ResourceManager.GetString("TaxDetails_Name", resourceCulture);
            }
        }
        
        public static string TaxDetails_Title {
            get {
                return ResourceManager.GetString("TaxDetails_Title", resourceCulture);
            }
        }
        
        public static string TaxDetails_Type {
            get {
                return ResourceManager.GetString("TaxDetails_Type", resourceCulture);
            }
        }
        
        public static string Taxes_Applied {
            get {
                return ResourceManager.GetString("Taxes_Applied", resourceCulture);
            }
        }
        
        public static string Taxes_Available {
            get {
                return ResourceManager.GetString("Taxes_Available", resourceCulture);
            }
        }
        
        public static string Taxes_Selection {
            get {
                return ResourceManager.GetString("Taxes_Selection", resourceCulture);
            }
        }
        
        public static string Taxes_Title {
            get {
                return ResourceManager.GetString("Taxes_Title", resourceCulture);
            }
        }
        
        public static string TextWin_TextMessage {
            get {
                return ResourceManager.GetString("TextWin_TextMessage", resourceCulture);
            }
        }
        
        public static string TextWin_TextToVoice {
            get {
                return ResourceManager.GetString("TextWin_TextToVoice", resourceCulture);
            }
        }
        
        public static string TextWin_Title {
            get {
                return ResourceManager.GetString("TextWin_Title", resourceCulture);
            }
        }
        
        public static string TextWin_Tooltip {
            get {
                return ResourceManager.GetString("TextWin_Tooltip", resourceCulture);
            }
        }
        
        public static string TextWindow_Count {
            get {
                return ResourceManager.GetString("TextWindow_Count", resourceCulture);
            }
        }
        
        public static string TextWindow_Info {
            get {
                return ResourceManager.GetString("TextWindow_Info", resourceCulture);
            }
        }
        
        public static string TextWindow_Texts {
            get {
                return ResourceManager.GetString("TextWindow_Texts", resourceCulture);
            }
        }
        
        public static string TextWindow_Title {
            get {
                return ResourceManager.GetString("TextWindow_Title", resourceCulture);
            }
        }
        
        public static string TextWindow_Tooltip_Copy {
            get {
                return ResourceManager.GetString("TextWindow_Tooltip_Copy", resourceCulture);
            }
        }
        
        public static string TextWindow_Tooltip_Create {
            get {
                return ResourceManager.GetString("TextWindow_Tooltip_Create", resourceCulture);
            }
        }
        
        public static string TextWindow_Tooltip_Cut {
            get {
                return ResourceManager.GetString("TextWindow_Tooltip_Cut", resourceCulture);
            }
        }
        
        public static string TextWindow_Tooltip_Delete {
            get {
                return ResourceManager.GetString("TextWindow_Tooltip_Delete", resourceCulture);
            }
        }
        
        public static string TextWindow_Tooltip_Merge {
            get {
                return ResourceManager.GetString("TextWindow_Tooltip_Merge", resourceCulture);
            }
        }
        
        public static string TextWindow_Tooltip_Paste {
            get {
                return ResourceManager.GetString("TextWindow_Tooltip_Paste", resourceCulture);
            }
        }
        
        public static string TextWindow_Tooltip_Save {
            get {
                return ResourceManager.GetString("TextWindow_Tooltip_Save", resourceCulture);
            }
        }
        
        public static string TokenWorks_Instructions {
            get {
                return ResourceManager.GetString("TokenWorks_Instructions", resourceCulture);
            }
        }
        
        public static string Trailer_LicExp {
            get {
                return ResourceManager.GetString("Trailer_LicExp", resourceCulture);
            }
        }
        
        public static string Trailer_SerialNbr {
            get {
                return ResourceManager.GetString("Trailer_SerialNbr", resourceCulture);
            }
        }
        
        public static string Trailer_Trailer {
            get {
                return ResourceManager.GetString("Trailer_Trailer", resourceCulture);
            }
        }
        
        public static string TransCartControl_DepositDue {
            get {
                return ResourceManager.GetString("TransCartControl_DepositDue", resourceCulture);
            }
        }
        
        public static string TransCartControl_FeesDue {
            get {
                return ResourceManager.GetString("TransCartControl_FeesDue", resourceCulture);
            }
        }
        
        public static string TransCartControl_Merchandise {
            get {
                return ResourceManager.GetString("TransCartControl_Merchandise", resourceCulture);
            }
        }
        
        public static string TransCartControl_RentDueColon {
            get {
                return ResourceManager.GetString("TransCartControl_RentDueColon", resourceCulture);
            }
        }
        
        public static string TransCartControl_Summary {
            get {
                return ResourceManager.GetString("TransCartControl_Summary", resourceCulture);
            }
        }
        
        public static string TransCartControl_TaxesDue {
            get {
                return ResourceManager.GetString("TransCartControl_TaxesDue", resourceCulture);
            }
        }
        
        public static string TransCartControl_Tooltip_Calculate {
            get {
                return ResourceManager.GetString("TransCartControl_Tooltip_Calculate", resourceCulture);
            }
        }
        
        public static string TransferBillingCtrl_CurrentContract {
            get {
                return ResourceManager.GetString("TransferBillingCtrl_CurrentContract", resourceCulture);
            }
        }
        
        public static string TransferBillingCtrl_NewUnit {
            get {
                return ResourceManager.GetString("TransferBillingCtrl_NewUnit", resourceCulture);
            }
        }
        
        public static string TransferBillingCtrl_Tooltip_Calculate {
            get {
                return ResourceManager.GetString("TransferBillingCtrl_Tooltip_Calculate", resourceCulture);
            }
        }
        
        public static string TransferWindow_Title {
            get {
                return ResourceManager.GetString("TransferWindow_Title", resourceCulture);
            }
        }
        
        public static string TransferWindow_TransferOption {
            get {
                return ResourceManager.GetString("TransferWindow_TransferOption", resourceCulture);
            }
        }
        
        public static string TwainWindow_Title {
            get {
                return ResourceManager.GetString("TwainWindow_Title", resourceCulture);
            }
        }
        
        public static string UC_ContractInfo_AccessCode {
            get {
                return ResourceManager.GetString("UC_ContractInfo_AccessCode", resourceCulture);
            }
        }
        
        public static string UC_ContractInfo_Balance {
            get {
                return ResourceManager.GetString("UC_ContractInfo_Balance", resourceCulture);
            }
        }
        
        public static string UC_ContractInfo_Customer {
            get {
                return ResourceManager.GetString("UC_ContractInfo_Customer", resourceCulture);
            }
        }
        
        public static string UC_ContractInfo_DaysLate {
            get {
                return ResourceManager.GetString("UC_ContractInfo_DaysLate", resourceCulture);
            }
        }
        
        public static string UC_ContractInfo_LastRateChange {
            get {
                return ResourceManager.GetString("UC_ContractInfo_LastRateChange", resourceCulture);
            }
        }
        
        public static string UC_ContractInfo_MID {
            get {
                return ResourceManager.GetString("UC_ContractInfo_MID", resourceCulture);
            }
        }
        
        public static string UC_ContractInfo_NBD {
            get {
                return ResourceManager.GetString("UC_ContractInfo_NBD", resourceCulture);
            }
        }
        
        public static string UC_ContractInfo_PaidThru {
            get {
                return ResourceManager.GetString("UC_ContractInfo_PaidThru", resourceCulture);
            }
        }
        
        public static string UC_ContractInfo_Phone {
            get {
                return ResourceManager.GetString("UC_ContractInfo_Phone", resourceCulture);
            }
        }
        
        public static string UC_ContractInfo_Rate {
            get {
                return ResourceManager.GetString("UC_ContractInfo_Rate", resourceCulture);
            }
        }
        
        public static string UC_ContractInfo_Size {
            get {
                return ResourceManager.GetString("UC_ContractInfo_Size", resourceCulture);
            }
        }
        
        public static string UC_ContractInfo_Status {
            get {
                return ResourceManager.GetString("UC_ContractInfo_Status", resourceCulture);
            }
        }
        
        public static string UC_ContractInfo_Unit {
            get {
                return ResourceManager.GetString("UC_ContractInfo_Unit", resourceCulture);
            }
        }
        
        public static string UGD_Admin {
            get {
                return ResourceManager.GetString("UGD_Admin", resourceCulture);
            }
        }
        
        public static string UGD_Name {
            get {
                return ResourceManager.GetString("UGD_Name", resourceCulture);
            }
        }
        
        public static string UGD_Title {
            get {
                return ResourceManager.GetString("UGD_Title", resourceCulture);
            }
        }
        
        public static string UGSetup_FeatInGroup {
            get {
                return ResourceManager.GetString("UGSetup_FeatInGroup", resourceCulture);
            }
        }
        
        public static string UGSetup_Features {
            get {
                return ResourceManager.GetString("UGSetup_Features", resourceCulture);
            }
        }
        
        public static string UGSetup_Title {
            get {
                return ResourceManager.GetString("UGSetup_Title", resourceCulture);
            }
        }
        
        public static string Unit_BuildingColon {
            get {
                return ResourceManager.GetString("Unit_BuildingColon", resourceCulture);
            }
        }
        
        public static string Unit_ConditionColon {
            get {
                return ResourceManager.GetString("Unit_ConditionColon", resourceCulture);
            }
        }
        
        public static string Unit_FeaturesColon {
            get {
                return ResourceManager.GetString("Unit_FeaturesColon", resourceCulture);
            }
        }
        
        public static string Unit_FloorColon {
            get {
                return ResourceManager.GetString("Unit_FloorColon", resourceCulture);
            }
        }
        
        public static string Unit_HorizontalClearance {
            get {
                return ResourceManager.GetString("Unit_HorizontalClearance", resourceCulture);
            }
        }
        
        public static string Unit_UnitNotesColon {
            get {
                return ResourceManager.GetString("Unit_UnitNotesColon", resourceCulture);
            }
        }
        
        public static string Unit_UnitStatusColon {
            get {
                return ResourceManager.GetString("Unit_UnitStatusColon", resourceCulture);
            }
        }
        
        public static string Unit_UnitTypeColon {
            get {
                return ResourceManager.GetString("Unit_UnitTypeColon", resourceCulture);
            }
        }
        
        public static string Unit_VerticalClearance {
            get {
                return ResourceManager.GetString("Unit_VerticalClearance", resourceCulture);
            }
        }
        
        public static string UnitDetails_Gate {
            get {
                return ResourceManager.GetString("UnitDetails_Gate", resourceCulture);
            }
        }
        
        public static string UnitDetails_Title {
            get {
                return ResourceManager.GetString("UnitDetails_Title", resourceCulture);
            }
        }
        
        public static string UnitDetails_Tooltip {
            get {
                return ResourceManager.GetString("UnitDetails_Tooltip", resourceCulture);
            }
        }
        
        public static string UnitDetails_Tooltip_Gate {
            get {
                return ResourceManager.GetString("UnitDetails_Tooltip_Gate", resourceCulture);
            }
        }
        
        public static string UnitDetails_WalkOrder {
            get {
                return ResourceManager.GetString("UnitDetails_WalkOrder", resourceCulture);
            }
        }
        
        public static string UnitInSize_Title {
            get {
                return ResourceManager.GetString("UnitInSize_Title", resourceCulture);
            }
        }
        
        public static string UnitInSizeWin_PTDate {
            get {
                return ResourceManager.GetString("UnitInSizeWin_PTDate", resourceCulture);
            }
        }
        
        public static string UnitNotes_Title {
            get {
                return ResourceManager.GetString("UnitNotes_Title", resourceCulture);
            }
        }
        
        public static string Units_UnitSize {
            get {
                return ResourceManager.GetString("Units_UnitSize", resourceCulture);
            }
        }
        
        public static string UnitsBySize_AvailFeatures {
            get {
                return ResourceManager.GetString("UnitsBySize_AvailFeatures", resourceCulture);
            }
        }
        
        public static string UnitSelectionAvailCtrl_Tooltip_RateManage {
            get {
                return ResourceManager.GetString("UnitSelectionAvailCtrl_Tooltip_RateManage", resourceCulture);
            }
        }
    }
}
