namespace Velsatro.StorageCommander.ConfigurationManager.Cultures {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Upload Document.
        /// </summary>
        public static string InsertDoc_Upload {
            get {
                return ResourceManager.GetString("InsertDoc_Upload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please insert drivers license / identification card and press continue. This may take up to 10 seconds..
        /// </summary>
        public static string InsertId_Instructions {
            get {
                return ResourceManager.GetString("InsertId_Instructions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert License.
        /// </summary>
        public static string InsertId_Title {
            get {
                return ResourceManager.GetString("InsertId_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insurance Company:.
        /// </summary>
        public static string Insur_Company {
            get {
                return ResourceManager.GetString("Insur_Company", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coverage Amount:.
        /// </summary>
        public static string Insur_CoverageAmt {
            get {
                return ResourceManager.GetString("Insur_CoverageAmt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Premium Amount:.
        /// </summary>
        public static string Insur_PremiumAmt {
            get {
                return ResourceManager.GetString("Insur_PremiumAmt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 120 Day Renewal.
        /// </summary>
        public static string Insur_Prorate {
            get {
                return ResourceManager.GetString("Insur_Prorate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add insurance under the  tenants account which does not have a unit assigned and is not covered under any policies. When a tenant has a unit assigned to their account and the products coverage limit has been exceeded, they will NOT be covered..
        /// </summary>
        public static string Insur_Tooltip_Acct {
            get {
                return ResourceManager.GetString("Insur_Tooltip_Acct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coverage.
        /// </summary>
        public static string Insurance_Coverage {
            get {
                return ResourceManager.GetString("Insurance_Coverage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Premium.
        /// </summary>
        public static string Insurance_Premium {
            get {
                return ResourceManager.GetString("Insurance_Premium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insurance Company.
        /// </summary>
        public static string InsuranceCtrl_Company {
            get {
                return ResourceManager.GetString("InsuranceCtrl_Company", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If customer declines, please select a reason  and  notify your manager..
        /// </summary>
        public static string InsuranceCtrl_CustDeclines {
            get {
                return ResourceManager.GetString("InsuranceCtrl_CustDeclines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customer Signature.
        /// </summary>
        public static string InsuranceCtrl_CustomerSig {
            get {
                return ResourceManager.GetString("InsuranceCtrl_CustomerSig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Coverage:.
        /// </summary>
        public static string InsuranceCtrl_SelectCoverage {
            get {
                return ResourceManager.GetString("InsuranceCtrl_SelectCoverage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The coverage selected will start at midnight on the move-in date..
        /// </summary>
        public static string InsuranceCtrl_StartTooltip {
            get {
                return ResourceManager.GetString("InsuranceCtrl_StartTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to I have received an insurance declaration statement from {0}. The placement of such insurance with {0}, their affiliates, successors, and or assigns is voluntary.Tenant is aware of and acknowledges the protection it offers..
        /// </summary>
        public static string InsurCtrl_DeclineStatement {
            get {
                return ResourceManager.GetString("InsurCtrl_DeclineStatement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Additional Insurance Details.
        /// </summary>
        public static string InsurDetails_Title {
            get {
                return ResourceManager.GetString("InsurDetails_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Container Type:.
        /// </summary>
        public static string InvItemCtrl_Container {
            get {
                return ResourceManager.GetString("InvItemCtrl_Container", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cost:.
        /// </summary>
        public static string InvItemCtrl_Cost {
            get {
                return ResourceManager.GetString("InvItemCtrl_Cost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location:.
        /// </summary>
        public static string InvItemCtrl_ItemLocation {
            get {
                return ResourceManager.GetString("InvItemCtrl_ItemLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item Number:.
        /// </summary>
        public static string InvItemCtrl_ItemNumber {
            get {
                return ResourceManager.GetString("InvItemCtrl_ItemNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item Number.
        /// </summary>
        public static string InvItemCtrl_ItemNumber_NoColon {
            get {
                return ResourceManager.GetString("InvItemCtrl_ItemNumber_NoColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventory Details.
        /// </summary>
        public static string InvItemCtrl_Title {
            get {
                return ResourceManager.GetString("InvItemCtrl_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item Value:.
        /// </summary>
        public static string InvItemCtrl_Value {
            get {
                return ResourceManager.GetString("InvItemCtrl_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventory List.
        /// </summary>
        public static string InvListCtrl_Container {
            get {
                return ResourceManager.GetString("InvListCtrl_Container", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Includes recurring charges.
        /// </summary>
        public static string Late_AltRecurring {
            get {
                return ResourceManager.GetString("Late_AltRecurring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply Each Day Past.
        /// </summary>
        public static string Late_ApplyEach {
            get {
                return ResourceManager.GetString("Late_ApplyEach", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auction Date.
        /// </summary>
        public static string Late_Auction {
            get {
                return ResourceManager.GetString("Late_Auction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Charge Between.
        /// </summary>
        public static string Late_Between {
            get {
                return ResourceManager.GetString("Late_Between", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Charge Return Check Fee.
        /// </summary>
        public static string Late_ChargeReturn {
            get {
                return ResourceManager.GetString("Late_ChargeReturn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bill Recurring Every Day.
        /// </summary>
        public static string Late_CustRecurring {
            get {
                return ResourceManager.GetString("Late_CustRecurring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days Late.
        /// </summary>
        public static string Late_DaysLate {
            get {
                return ResourceManager.GetString("Late_DaysLate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deny Gate Access.
        /// </summary>
        public static string Late_DenyGate {
            get {
                return ResourceManager.GetString("Late_DenyGate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document.
        /// </summary>
        public static string Late_DocName {
            get {
                return ResourceManager.GetString("Late_DocName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t Print Details on Invoice.
        /// </summary>
        public static string Late_DontPrint {
            get {
                return ResourceManager.GetString("Late_DontPrint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fees.
        /// </summary>
        public static string Late_Fees {
            get {
                return ResourceManager.GetString("Late_Fees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Late Group:.
        /// </summary>
        public static string Late_LateGroupColon {
            get {
                return ResourceManager.GetString("Late_LateGroupColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Late Groups.
        /// </summary>
        public static string Late_LateGroups {
            get {
                return ResourceManager.GetString("Late_LateGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Late Step.
        /// </summary>
        public static string Late_LateStepName {
            get {
                return ResourceManager.GetString("Late_LateStepName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overlock Date.
        /// </summary>
        public static string Late_Overlock {
            get {
                return ResourceManager.GetString("Late_Overlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return Partial Credit.
        /// </summary>
        public static string Late_ReturnPartial {
            get {
                return ResourceManager.GetString("Late_ReturnPartial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auction.
        /// </summary>
        public static string LateStatus_Auction {
            get {
                return ResourceManager.GetString("LateStatus_Auction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access Denied.
        /// </summary>
        public static string LateStatus_DenyAccess {
            get {
                return ResourceManager.GetString("LateStatus_DenyAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overlocked.
        /// </summary>
        public static string LateStatus_Overlocked {
            get {
                return ResourceManager.GetString("LateStatus_Overlocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Past Due.
        /// </summary>
        public static string LateStatus_PastDue {
            get {
                return ResourceManager.GetString("LateStatus_PastDue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lien Sale.
        /// </summary>
        public static string LateStepDetails_Title {
            get {
                return ResourceManager.GetString("LateStepDetails_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Additional Accounts.
        /// </summary>
        public static string Link_Additional {
            get {
                return ResourceManager.GetString("Link_Additional", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primary Account.
        /// </summary>
        public static string Link_Primary {
            get {
                return ResourceManager.GetString("Link_Primary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Primary Tenant:.
        /// </summary>
        public static string Link_PrimarySelect {
            get {
                return ResourceManager.GetString("Link_PrimarySelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Additional Tenants:.
        /// </summary>
        public static string Link_SecondSelect {
            get {
                return ResourceManager.GetString("Link_SecondSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized tooltip for selecting the primary tenant.
        /// </summary>
        public static string Link_Tooltip_PrimarySelect {
            get {
                return ResourceManager.GetString("Link_Tooltip_PrimarySelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter your user name and password.&gt;Enter user name and password in order to log in. Your password is case-sensitive. If you are having trouble, contact your system administrator..
        /// </summary>
        public static string Login_Tooltip {
            get {
                return ResourceManager.GetString("Login_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your password is &lt;b&gt;case-sensitive&lt;b&gt;..
        /// </summary>
        public static string Login_Tooltip1 {
            get {
                return ResourceManager.GetString("Login_Tooltip1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If you are having trouble, contact your system administrator..
        /// </summary>
        public static string Login_Tooltip2 {
            get {
                return ResourceManager.GetString("Login_Tooltip2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Name:.
        /// </summary>
        public static string Login_User {
            get {
                return ResourceManager.GetString("Login_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Facility.
        /// </summary>
        public static string MainWindow_CurrentFacility {
            get {
                return ResourceManager.GetString("MainWindow_CurrentFacility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1. Contact Information.
        /// </summary>
        public static string MainWindow_NewInquiry_ContactInfo {
            get {
                return ResourceManager.GetString("MainWindow_NewInquiry_ContactInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discard.
        /// </summary>
        public static string MainWindow_NewInquiry_Discard {
            get {
                return ResourceManager.GetString("MainWindow_NewInquiry_Discard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Miles.
        /// </summary>
        public static string MainWindow_NewInquiry_Miles {
            get {
                return ResourceManager.GetString("MainWindow_NewInquiry_Miles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Contact.
        /// </summary>
        public static string MainWindow_NewInquiry_NewContact {
            get {
                return ResourceManager.GetString("MainWindow_NewInquiry_NewContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3. Collect Notes &amp; Comments.
        /// </summary>
        public static string MainWindow_NewInquiry_NotesComments {
            get {
                return ResourceManager.GetString("MainWindow_NewInquiry_NotesComments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radius.
        /// </summary>
        public static string MainWindow_NewInquiry_Radius {
            get {
                return ResourceManager.GetString("MainWindow_NewInquiry_Radius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2. Requested Unit.
        /// </summary>
        public static string MainWindow_NewInquiry_RequestedUnit {
            get {
                return ResourceManager.GetString("MainWindow_NewInquiry_RequestedUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserve Unit.
        /// </summary>
        public static string MainWindow_NewInquiry_ReserveUnit {
            get {
                return ResourceManager.GetString("MainWindow_NewInquiry_ReserveUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save as Contact.
        /// </summary>
        public static string MainWindow_NewInquiry_SaveAsContact {
            get {
                return ResourceManager.GetString("MainWindow_NewInquiry_SaveAsContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Units.
        /// </summary>
        public static string MainWindow_TotalUnits {
            get {
                return ResourceManager.GetString("MainWindow_TotalUnits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User.
        /// </summary>
        public static string MainWindow_User {
            get {
                return ResourceManager.GetString("MainWindow_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assigned To:.
        /// </summary>
        public static string MainWindow_WorkOrders_AssignTo {
            get {
                return ResourceManager.GetString("MainWindow_WorkOrders_AssignTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed By:.
        /// </summary>
        public static string MainWindow_WorkOrders_CompletedBy {
            get {
                return ResourceManager.GetString("MainWindow_WorkOrders_CompletedBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order Number:.
        /// </summary>
        public static string MainWindow_WorkOrders_OrderNbr {
            get {
                return ResourceManager.GetString("MainWindow_WorkOrders_OrderNbr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target Date:.
        /// </summary>
        public static string MainWindow_WorkOrders_TargetDate {
            get {
                return ResourceManager.GetString("MainWindow_WorkOrders_TargetDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Cost:.
        /// </summary>
        public static string MainWindow_WorkOrders_TotalCost {
            get {
                return ResourceManager.GetString("MainWindow_WorkOrders_TotalCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warranty Expires:.
        /// </summary>
        public static string MainWindow_WorkOrders_WarrantyExpires {
            get {
                return ResourceManager.GetString("MainWindow_WorkOrders_WarrantyExpires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warranty Type:.
        /// </summary>
        public static string MainWindow_WorkOrders_WarrantyType {
            get {
                return ResourceManager.GetString("MainWindow_WorkOrders_WarrantyType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adjustments.
        /// </summary>
        public static string MainWindowButton_Adjustments {
            get {
                return ResourceManager.GetString("MainWindowButton_Adjustments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auctions.
        /// </summary>
        public static string MainWindowButton_Auctions {
            get {
                return ResourceManager.GetString("MainWindowButton_Auctions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calculator.
        /// </summary>
        public static string MainWindowButton_Calculator {
            get {
                return ResourceManager.GetString("MainWindowButton_Calculator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calendar.
        /// </summary>
        public static string MainWindowButton_Calendar {
            get {
                return ResourceManager.GetString("MainWindowButton_Calendar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contacts.
        /// </summary>
        public static string MainWindowButton_Contacts {
            get {
                return ResourceManager.GetString("MainWindowButton_Contacts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents.
        /// </summary>
        public static string MainWindowButton_Documents {
            get {
                return ResourceManager.GetString("MainWindowButton_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End of Day.
        /// </summary>
        public static string MainWindowButton_EndOfDay {
            get {
                return ResourceManager.GetString("MainWindowButton_EndOfDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merchandise.
        /// </summary>
        public static string MainWindowButton_Merchandise {
            get {
                return ResourceManager.GetString("MainWindowButton_Merchandise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move In.
        /// </summary>
        public static string MainWindowButton_MoveIn {
            get {
                return ResourceManager.GetString("MainWindowButton_MoveIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Out.
        /// </summary>
        public static string MainWindowButton_MoveOut {
            get {
                return ResourceManager.GetString("MainWindowButton_MoveOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NSF.
        /// </summary>
        public static string MainWindowButton_NSF {
            get {
                return ResourceManager.GetString("MainWindowButton_NSF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Payments.
        /// </summary>
        public static string MainWindowButton_Payment {
            get {
                return ResourceManager.GetString("MainWindowButton_Payment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Print.
        /// </summary>
        public static string MainWindowButton_Print {
            get {
                return ResourceManager.GetString("MainWindowButton_Print", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rate Change.
        /// </summary>
        public static string MainWindowButton_RateChange {
            get {
                return ResourceManager.GetString("MainWindowButton_RateChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh.
        /// </summary>
        public static string MainWindowButton_Refresh {
            get {
                return ResourceManager.GetString("MainWindowButton_Refresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reports.
        /// </summary>
        public static string MainWindowButton_Reports {
            get {
                return ResourceManager.GetString("MainWindowButton_Reports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reservation.
        /// </summary>
        public static string MainWindowButton_Reservation {
            get {
                return ResourceManager.GetString("MainWindowButton_Reservation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search.
        /// </summary>
        public static string MainWindowButton_Search {
            get {
                return ResourceManager.GetString("MainWindowButton_Search", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer.
        /// </summary>
        public static string MainWindowButton_Transfer {
            get {
                return ResourceManager.GetString("MainWindowButton_Transfer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vehicle.
        /// </summary>
        public static string MainWindowCustUnits_HasVehicle {
            get {
                return ResourceManager.GetString("MainWindowCustUnits_HasVehicle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activities.
        /// </summary>
        public static string MainWindowMenu_Activities {
            get {
                return ResourceManager.GetString("MainWindowMenu_Activities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        public static string MainWindowMenu_File {
            get {
                return ResourceManager.GetString("MainWindowMenu_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Help.
        /// </summary>
        public static string MainWindowMenu_Help {
            get {
                return ResourceManager.GetString("MainWindowMenu_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View.
        /// </summary>
        public static string MainWindowMenu_View {
            get {
                return ResourceManager.GetString("MainWindowMenu_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Languages.
        /// </summary>
        public static string MainWindowMenuItem_Languages {
            get {
                return ResourceManager.GetString("MainWindowMenuItem_Languages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to English (US).
        /// </summary>
        public static string MainWindowMenuItem_Languages_English {
            get {
                return ResourceManager.GetString("MainWindowMenuItem_Languages_English", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to French (CAN).
        /// </summary>
        public static string MainWindowMenuItem_Languages_FrenchCan {
            get {
                return ResourceManager.GetString("MainWindowMenuItem_Languages_FrenchCan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spanish (ES).
        /// </summary>
        public static string MainWindowMenuItem_Languages_Spanish {
            get {
                return ResourceManager.GetString("MainWindowMenuItem_Languages_Spanish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Advanced Search.
        /// </summary>
        public static string MainWindowMenuItemAct_AdvSearch {
            get {
                return ResourceManager.GetString("MainWindowMenuItemAct_AdvSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate Documents.
        /// </summary>
        public static string MainWindowMenuItemAct_GenDocs {
            get {
                return ResourceManager.GetString("MainWindowMenuItemAct_GenDocs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link.
        /// </summary>
        public static string MainWindowMenuItemAct_Link {
            get {
                return ResourceManager.GetString("MainWindowMenuItemAct_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link/Unlink.
        /// </summary>
        public static string MainWindowMenuItemAct_LinkUnlink {
            get {
                return ResourceManager.GetString("MainWindowMenuItemAct_LinkUnlink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Auctions.
        /// </summary>
        public static string MainWindowMenuItemAct_ManageAuctions {
            get {
                return ResourceManager.GetString("MainWindowMenuItemAct_ManageAuctions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset Gate Access.
        /// </summary>
        public static string MainWindowMenuItemAct_ResetGate {
            get {
                return ResourceManager.GetString("MainWindowMenuItemAct_ResetGate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schedule Move Out.
        /// </summary>
        public static string MainWindowMenuItemAct_ScheduleMoveOut {
            get {
                return ResourceManager.GetString("MainWindowMenuItemAct_ScheduleMoveOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup Existing Tenants.
        /// </summary>
        public static string MainWindowMenuItemAct_SetupExisting {
            get {
                return ResourceManager.GetString("MainWindowMenuItemAct_SetupExisting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unlink.
        /// </summary>
        public static string MainWindowMenuItemAct_Unlink {
            get {
                return ResourceManager.GetString("MainWindowMenuItemAct_Unlink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adjust Inventory.
        /// </summary>
        public static string MainWindowMenuItemActMerch_AdjInventory {
            get {
                return ResourceManager.GetString("MainWindowMenuItemActMerch_AdjInventory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Receive Inventory.
        /// </summary>
        public static string MainWindowMenuItemActMerch_RecInventory {
            get {
                return ResourceManager.GetString("MainWindowMenuItemActMerch_RecInventory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Merchandise Transactions.
        /// </summary>
        public static string MainWindowMenuItemActMerch_ViewTrans {
            get {
                return ResourceManager.GetString("MainWindowMenuItemActMerch_ViewTrans", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup.
        /// </summary>
        public static string MainWindowMenuItemFile_Backup {
            get {
                return ResourceManager.GetString("MainWindowMenuItemFile_Backup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hardware...
        /// </summary>
        public static string MainWindowMenuItemFile_Hardware {
            get {
                return ResourceManager.GetString("MainWindowMenuItemFile_Hardware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login.
        /// </summary>
        public static string MainWindowMenuItemFile_Login {
            get {
                return ResourceManager.GetString("MainWindowMenuItemFile_Login", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preferences.
        /// </summary>
        public static string MainWindowMenuItemFile_Preferences {
            get {
                return ResourceManager.GetString("MainWindowMenuItemFile_Preferences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restore.
        /// </summary>
        public static string MainWindowMenuItemFile_Restore {
            get {
                return ResourceManager.GetString("MainWindowMenuItemFile_Restore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merchandise Sales.
        /// </summary>
        public static string MainWindowMenuItemMerch_Sales {
            get {
                return ResourceManager.GetString("MainWindowMenuItemMerch_Sales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calendar.
        /// </summary>
        public static string MainWindowMenuItemView_Calendar {
            get {
                return ResourceManager.GetString("MainWindowMenuItemView_Calendar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pending Auctions.
        /// </summary>
        public static string MainWindowMenuItemView_PendingAutos {
            get {
                return ResourceManager.GetString("MainWindowMenuItemView_PendingAutos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pending Documents.
        /// </summary>
        public static string MainWindowMenuItemView_PendingDocs {
            get {
                return ResourceManager.GetString("MainWindowMenuItemView_PendingDocs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pending Locks.
        /// </summary>
        public static string MainWindowMenuItemView_PendingLocks {
            get {
                return ResourceManager.GetString("MainWindowMenuItemView_PendingLocks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reports.
        /// </summary>
        public static string MainWindowMenuItemView_Reports {
            get {
                return ResourceManager.GetString("MainWindowMenuItemView_Reports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calendar.
        /// </summary>
        public static string MainWindowTab_Calendar {
            get {
                return ResourceManager.GetString("MainWindowTab_Calendar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Charts/Gauges.
        /// </summary>
        public static string MainWindowTab_ChartsGauges {
            get {
                return ResourceManager.GetString("MainWindowTab_ChartsGauges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customers / Units.
        /// </summary>
        public static string MainWindowTab_CustomersUnits {
            get {
                return ResourceManager.GetString("MainWindowTab_CustomersUnits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Inquiry.
        /// </summary>
        public static string MainWindowTab_NewInquiry {
            get {
                return ResourceManager.GetString("MainWindowTab_NewInquiry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick View.
        /// </summary>
        public static string MainWindowTab_QuickView {
            get {
                return ResourceManager.GetString("MainWindowTab_QuickView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Site Map.
        /// </summary>
        public static string MainWindowTab_SiteMap {
            get {
                return ResourceManager.GetString("MainWindowTab_SiteMap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Work Orders.
        /// </summary>
        public static string MainWindowTab_WorkOrders {
            get {
                return ResourceManager.GetString("MainWindowTab_WorkOrders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom to tenant, unit, or vehicle..
        /// </summary>
        public static string Map_Tooltip {
            get {
                return ResourceManager.GetString("Map_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to How did you first learn about us:.
        /// </summary>
        public static string Marketing_Sources {
            get {
                return ResourceManager.GetString("Marketing_Sources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add To Cart.
        /// </summary>
        public static string MerchCtrl_AddToCart {
            get {
                return ResourceManager.GetString("MerchCtrl_AddToCart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merchandise Cost:.
        /// </summary>
        public static string MerchCtrl_MerchandiseCost {
            get {
                return ResourceManager.GetString("MerchCtrl_MerchandiseCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shopping Cart.
        /// </summary>
        public static string MerchCtrl_ShoppingCart {
            get {
                return ResourceManager.GetString("MerchCtrl_ShoppingCart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add selected merchandise to shopping cart..
        /// </summary>
        public static string MerchCtrl_Tooltip_AddMerch {
            get {
                return ResourceManager.GetString("MerchCtrl_Tooltip_AddMerch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UPC:.
        /// </summary>
        public static string MerchCtrl_UPC {
            get {
                return ResourceManager.GetString("MerchCtrl_UPC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait while data retrieving..
        /// </summary>
        public static string MerchCtrl_WaitingForData {
            get {
                return ResourceManager.GetString("MerchCtrl_WaitingForData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate.
        /// </summary>
        public static string MerchDetails_Generate {
            get {
                return ResourceManager.GetString("MerchDetails_Generate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Qty:.
        /// </summary>
        public static string MerchDetails_Qty {
            get {
                return ResourceManager.GetString("MerchDetails_Qty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Re-Order.
        /// </summary>
        public static string MerchDetails_Reorder {
            get {
                return ResourceManager.GetString("MerchDetails_Reorder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return.
        /// </summary>
        public static string MerchDetails_Return {
            get {
                return ResourceManager.GetString("MerchDetails_Return", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiver Details.
        /// </summary>
        public static string MerchDetails_Title {
            get {
                return ResourceManager.GetString("MerchDetails_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This waiver may be prorated..
        /// </summary>
        public static string MerchDetails_Tooltip_Waivable {
            get {
                return ResourceManager.GetString("MerchDetails_Tooltip_Waivable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prorated Waiver.
        /// </summary>
        public static string MerchDetails_Waivable {
            get {
                return ResourceManager.GetString("MerchDetails_Waivable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merchandise Sales.
        /// </summary>
        public static string MerchOnly_Title {
            get {
                return ResourceManager.GetString("MerchOnly_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merchandise Window.
        /// </summary>
        public static string MerchWindow_MerchWindow {
            get {
                return ResourceManager.GetString("MerchWindow_MerchWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge Fields:.
        /// </summary>
        public static string Merge_Fields {
            get {
                return ResourceManager.GetString("Merge_Fields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to of.
        /// </summary>
        public static string Misc_Of {
            get {
                return ResourceManager.GetString("Misc_Of", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invoice Once.
        /// </summary>
        public static string MO_1 {
            get {
                return ResourceManager.GetString("MO_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invoice Twice.
        /// </summary>
        public static string MO_2 {
            get {
                return ResourceManager.GetString("MO_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invoice Thrice.
        /// </summary>
        public static string MO_3 {
            get {
                return ResourceManager.GetString("MO_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Invoicing.
        /// </summary>
        public static string MO_4 {
            get {
                return ResourceManager.GetString("MO_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Payments.
        /// </summary>
        public static string MoneyControl_PaymentSummary {
            get {
                return ResourceManager.GetString("MoneyControl_PaymentSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Due.
        /// </summary>
        public static string MoneyControl_TotalDue {
            get {
                return ResourceManager.GetString("MoneyControl_TotalDue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Payment.
        /// </summary>
        public static string MoneyControl_TotalPayment {
            get {
                return ResourceManager.GetString("MoneyControl_TotalPayment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Note that some options may be unavailable depending on facility setup..
        /// </summary>
        public static string MOOptions_Info {
            get {
                return ResourceManager.GetString("MOOptions_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select all options tenant wishes to perform..
        /// </summary>
        public static string MOOptions_Select {
            get {
                return ResourceManager.GetString("MOOptions_Select", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Out Options.
        /// </summary>
        public static string MOOptions_Title {
            get {
                return ResourceManager.GetString("MOOptions_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horse Power.
        /// </summary>
        public static string Motor_HP {
            get {
                return ResourceManager.GetString("Motor_HP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Motor/Trailer Information.
        /// </summary>
        public static string Motor_MotorInfo {
            get {
                return ResourceManager.GetString("Motor_MotorInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Applied to Unit.
        /// </summary>
        public static string MoveInBilling_AppliedToContract {
            get {
                return ResourceManager.GetString("MoveInBilling_AppliedToContract", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Transactions.
        /// </summary>
        public static string MoveInBilling_CurrentTransactions {
            get {
                return ResourceManager.GetString("MoveInBilling_CurrentTransactions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t Prorate.
        /// </summary>
        public static string MoveInBilling_DontProrate {
            get {
                return ResourceManager.GetString("MoveInBilling_DontProrate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lease Exp.
        /// </summary>
        public static string MoveInBilling_LeaseExp {
            get {
                return ResourceManager.GetString("MoveInBilling_LeaseExp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lease Nbr:.
        /// </summary>
        public static string MoveInBilling_LeaseNbr {
            get {
                return ResourceManager.GetString("MoveInBilling_LeaseNbr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move In:.
        /// </summary>
        public static string MoveInBilling_MoveInColon {
            get {
                return ResourceManager.GetString("MoveInBilling_MoveInColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to # of Payments.
        /// </summary>
        public static string MoveInBilling_NumberOfPayments {
            get {
                return ResourceManager.GetString("MoveInBilling_NumberOfPayments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Projected PTD.
        /// </summary>
        public static string MoveInBilling_ProjectedPTD {
            get {
                return ResourceManager.GetString("MoveInBilling_ProjectedPTD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revert Date.
        /// </summary>
        public static string MoveInBilling_RevertDate {
            get {
                return ResourceManager.GetString("MoveInBilling_RevertDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the 4 digit access code to disarm the alarm..
        /// </summary>
        public static string MoveInBilling_Tooltip_AccessCode {
            get {
                return ResourceManager.GetString("MoveInBilling_Tooltip_AccessCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If the numer of payments is greater than 1, the revert date and revert rate fields should be populated..
        /// </summary>
        public static string MoveInBilling_Tooltip_Confrim {
            get {
                return ResourceManager.GetString("MoveInBilling_Tooltip_Confrim", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggles the tenant&apos;s ability for the gate to allow access..
        /// </summary>
        public static string MoveInBilling_Tooltip_DenyAccess {
            get {
                return ResourceManager.GetString("MoveInBilling_Tooltip_DenyAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If checked, the prorating of the move in day will be prevented..
        /// </summary>
        public static string MoveInBilling_Tooltip_DontProrate {
            get {
                return ResourceManager.GetString("MoveInBilling_Tooltip_DontProrate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose the area of the storage facility where the unit is located..
        /// </summary>
        public static string MoveInBilling_Tooltip_KeypadZone {
            get {
                return ResourceManager.GetString("MoveInBilling_Tooltip_KeypadZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter a date below if the tenant will be going over a pay period interval. Once the number of payments is entered, upon renewal the tenant will revert to the storage rate..
        /// </summary>
        public static string MoveInBilling_Tooltip_RevertDate {
            get {
                return ResourceManager.GetString("MoveInBilling_Tooltip_RevertDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This rate will be applied after the number of payments has expired..
        /// </summary>
        public static string MoveInBilling_Tooltip_RevertRate {
            get {
                return ResourceManager.GetString("MoveInBilling_Tooltip_RevertRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the time zone where the facility is physically located..
        /// </summary>
        public static string MoveInBilling_Tooltip_TimeZone {
            get {
                return ResourceManager.GetString("MoveInBilling_Tooltip_TimeZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select appropriate size for the tenant&apos;s gate to access the storage facility..
        /// </summary>
        public static string MoveInBilling_Tooltip_UnitSize {
            get {
                return ResourceManager.GetString("MoveInBilling_Tooltip_UnitSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Billing Details.
        /// </summary>
        public static string MoveInWindow_BillingDetail {
            get {
                return ResourceManager.GetString("MoveInWindow_BillingDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to # of Payments:.
        /// </summary>
        public static string MoveInWindow_NumOfPayments {
            get {
                return ResourceManager.GetString("MoveInWindow_NumOfPayments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Unit.
        /// </summary>
        public static string MoveInWindow_SelectUnit {
            get {
                return ResourceManager.GetString("MoveInWindow_SelectUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Summary Tab.
        /// </summary>
        public static string MoveInWindow_SummaryAll {
            get {
                return ResourceManager.GetString("MoveInWindow_SummaryAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calculate total price..
        /// </summary>
        public static string MoveInWindow_Tooltip_Calculate {
            get {
                return ResourceManager.GetString("MoveInWindow_Tooltip_Calculate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vehicle Information.
        /// </summary>
        public static string MoveInWindow_VehicleInfo {
            get {
                return ResourceManager.GetString("MoveInWindow_VehicleInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deposit:.
        /// </summary>
        public static string MoveOutBilling_Deposit {
            get {
                return ResourceManager.GetString("MoveOutBilling_Deposit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Out Date:.
        /// </summary>
        public static string MoveOutBilling_MoveOutDate {
            get {
                return ResourceManager.GetString("MoveOutBilling_MoveOutDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reason for Leaving.
        /// </summary>
        public static string MoveOutBilling_ReasonForLeaving {
            get {
                return ResourceManager.GetString("MoveOutBilling_ReasonForLeaving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Out Options.
        /// </summary>
        public static string MoveOutWindow_MOOptions {
            get {
                return ResourceManager.GetString("MoveOutWindow_MOOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select customers to return into unit..
        /// </summary>
        public static string MultiCust_Info {
            get {
                return ResourceManager.GetString("MultiCust_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MultiSelect Customers.
        /// </summary>
        public static string MultiCust_Title {
            get {
                return ResourceManager.GetString("MultiCust_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ctrl + Left Click to select customers to do the active move out..
        /// </summary>
        public static string MultiCust_Tooltip1 {
            get {
                return ResourceManager.GetString("MultiCust_Tooltip1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left Click to view unit and tenant information..
        /// </summary>
        public static string MultiCust_Tooltip2 {
            get {
                return ResourceManager.GetString("MultiCust_Tooltip2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Comment.
        /// </summary>
        public static string NewComment_Title {
            get {
                return ResourceManager.GetString("NewComment_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name:.
        /// </summary>
        public static string NewPhoto_Name {
            get {
                return ResourceManager.GetString("NewPhoto_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan.
        /// </summary>
        public static string NewPhoto_Scan {
            get {
                return ResourceManager.GetString("NewPhoto_Scan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select.
        /// </summary>
        public static string NewPhoto_Select {
            get {
                return ResourceManager.GetString("NewPhoto_Select", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Picture.
        /// </summary>
        public static string NewPhoto_Title {
            get {
                return ResourceManager.GetString("NewPhoto_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click to take a picture with  and save into database together with the given name..
        /// </summary>
        public static string NewPhoto_Tooltip_Capture {
            get {
                return ResourceManager.GetString("NewPhoto_Tooltip_Capture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click to select an image from your computer and save into database together with the given name..
        /// </summary>
        public static string NewPhoto_Tooltip_Import {
            get {
                return ResourceManager.GetString("NewPhoto_Tooltip_Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter a name for picture..
        /// </summary>
        public static string NewPhoto_Tooltip_Name {
            get {
                return ResourceManager.GetString("NewPhoto_Tooltip_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click to scan an image from an image scanner and save into database together with the given name..
        /// </summary>
        public static string NewPhoto_Tooltip_Scan {
            get {
                return ResourceManager.GetString("NewPhoto_Tooltip_Scan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click to select a saved image from database..
        /// </summary>
        public static string NewPhoto_Tooltip_Select {
            get {
                return ResourceManager.GetString("NewPhoto_Tooltip_Select", resourceCulture);
            }
        }
    }
}
