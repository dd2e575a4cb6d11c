namespace Velsatro.StorageCommander.ConfigurationManager.Cultures {
    using System;
    
    
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Model.
        /// </summary>
        public static string Vehicle_Model {
            get {
                return ResourceManager.GetString("Vehicle_Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Owner.
        /// </summary>
        public static string Vehicle_Owner {
            get {
                return ResourceManager.GetString("Vehicle_Owner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reg. Expiration.
        /// </summary>
        public static string Vehicle_RegExpiration {
            get {
                return ResourceManager.GetString("Vehicle_RegExpiration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rev./Num..
        /// </summary>
        public static string Vehicle_ReversedOrNumbered {
            get {
                return ResourceManager.GetString("Vehicle_ReversedOrNumbered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tenant Owned.
        /// </summary>
        public static string Vehicle_TenantOwned {
            get {
                return ResourceManager.GetString("Vehicle_TenantOwned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title Number.
        /// </summary>
        public static string Vehicle_TitleNbr {
            get {
                return ResourceManager.GetString("Vehicle_TitleNbr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type Desc.
        /// </summary>
        public static string Vehicle_TypeDesc {
            get {
                return ResourceManager.GetString("Vehicle_TypeDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specific vehicle information.
        /// </summary>
        public static string Vehicle_VehicleInfo {
            get {
                return ResourceManager.GetString("Vehicle_VehicleInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string Vehicle_VehicleType {
            get {
                return ResourceManager.GetString("Vehicle_VehicleType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VIN.
        /// </summary>
        public static string Vehicle_VIN {
            get {
                return ResourceManager.GetString("Vehicle_VIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Year.
        /// </summary>
        public static string Vehicle_Year {
            get {
                return ResourceManager.GetString("Vehicle_Year", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vendor Details.
        /// </summary>
        public static string Vendor_Details {
            get {
                return ResourceManager.GetString("Vendor_Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string Vendor_Name {
            get {
                return ResourceManager.GetString("Vendor_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Item.
        /// </summary>
        public static string WorkOrderDetail_AddItem {
            get {
                return ResourceManager.GetString("WorkOrderDetail_AddItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assign From Unit.
        /// </summary>
        public static string WorkOrderDetail_AssignFromUnit {
            get {
                return ResourceManager.GetString("WorkOrderDetail_AssignFromUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bill Number.
        /// </summary>
        public static string WorkOrderDetail_BillNumber {
            get {
                return ResourceManager.GetString("WorkOrderDetail_BillNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Charge Tenant.
        /// </summary>
        public static string WorkOrderDetail_ChargeTenant {
            get {
                return ResourceManager.GetString("WorkOrderDetail_ChargeTenant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Charge Vendor.
        /// </summary>
        public static string WorkOrderDetail_ChargeVendor {
            get {
                return ResourceManager.GetString("WorkOrderDetail_ChargeVendor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed By:.
        /// </summary>
        public static string WorkOrderDetail_CompletedByColon {
            get {
                return ResourceManager.GetString("WorkOrderDetail_CompletedByColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completion.
        /// </summary>
        public static string WorkOrderDetail_Completion {
            get {
                return ResourceManager.GetString("WorkOrderDetail_Completion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Info.
        /// </summary>
        public static string WorkOrderDetail_ContactInfo {
            get {
                return ResourceManager.GetString("WorkOrderDetail_ContactInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Name:.
        /// </summary>
        public static string WorkOrderDetail_ContactNameColon {
            get {
                return ResourceManager.GetString("WorkOrderDetail_ContactNameColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Completed:.
        /// </summary>
        public static string WorkOrderDetail_DateCompletedColon {
            get {
                return ResourceManager.GetString("WorkOrderDetail_DateCompletedColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Created:.
        /// </summary>
        public static string WorkOrderDetail_DateCreatedColon {
            get {
                return ResourceManager.GetString("WorkOrderDetail_DateCreatedColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date due:.
        /// </summary>
        public static string WorkOrderDetail_DateDueColon {
            get {
                return ResourceManager.GetString("WorkOrderDetail_DateDueColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Prepared.
        /// </summary>
        public static string WorkOrderDetail_DatePrepared {
            get {
                return ResourceManager.GetString("WorkOrderDetail_DatePrepared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order Number.
        /// </summary>
        public static string WorkOrderDetail_OrderNumber {
            get {
                return ResourceManager.GetString("WorkOrderDetail_OrderNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order Status.
        /// </summary>
        public static string WorkOrderDetail_OrderStatus {
            get {
                return ResourceManager.GetString("WorkOrderDetail_OrderStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parts and Labor Details.
        /// </summary>
        public static string WorkOrderDetail_PartsAndLabor {
            get {
                return ResourceManager.GetString("WorkOrderDetail_PartsAndLabor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Short Description.
        /// </summary>
        public static string WorkOrderDetail_ShortDescription {
            get {
                return ResourceManager.GetString("WorkOrderDetail_ShortDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Amount.
        /// </summary>
        public static string WorkOrderDetail_TotalAmount {
            get {
                return ResourceManager.GetString("WorkOrderDetail_TotalAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Fees.
        /// </summary>
        public static string WorkOrderDetail_TotalFees {
            get {
                return ResourceManager.GetString("WorkOrderDetail_TotalFees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Parts.
        /// </summary>
        public static string WorkOrderDetail_TotalParts {
            get {
                return ResourceManager.GetString("WorkOrderDetail_TotalParts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Service.
        /// </summary>
        public static string WorkOrderDetail_TotalService {
            get {
                return ResourceManager.GetString("WorkOrderDetail_TotalService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Tenant Charge.
        /// </summary>
        public static string WorkOrderDetail_TotalTenantCharge {
            get {
                return ResourceManager.GetString("WorkOrderDetail_TotalTenantCharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Vendor Charge.
        /// </summary>
        public static string WorkOrderDetail_TotalVendorCharge {
            get {
                return ResourceManager.GetString("WorkOrderDetail_TotalVendorCharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unit Price.
        /// </summary>
        public static string WorkOrderDetail_UnitPrice {
            get {
                return ResourceManager.GetString("WorkOrderDetail_UnitPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warranty Expires.
        /// </summary>
        public static string WorkOrderDetail_WarrantyExpires {
            get {
                return ResourceManager.GetString("WorkOrderDetail_WarrantyExpires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warranty Type.
        /// </summary>
        public static string WorkOrderDetail_WarrantyType {
            get {
                return ResourceManager.GetString("WorkOrderDetail_WarrantyType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Work order information.
        /// </summary>
        public static string WorkOrderDetail_WorkOrderInfo {
            get {
                return ResourceManager.GetString("WorkOrderDetail_WorkOrderInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Work Order Total.
        /// </summary>
        public static string WorkOrderDetail_WorkOrderTotal {
            get {
                return ResourceManager.GetString("WorkOrderDetail_WorkOrderTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *Work to be Done.
        /// </summary>
        public static string WorkOrderDetail_WorkToBeDone {
            get {
                return ResourceManager.GetString("WorkOrderDetail_WorkToBeDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active Orders.
        /// </summary>
        public static string WorkOrders_ActiveOrders {
            get {
                return ResourceManager.GetString("WorkOrders_ActiveOrders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Orders.
        /// </summary>
        public static string WorkOrders_AllOrders {
            get {
                return ResourceManager.GetString("WorkOrders_AllOrders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inactive Orders.
        /// </summary>
        public static string WorkOrders_InActiveOrders {
            get {
                return ResourceManager.GetString("WorkOrders_InActiveOrders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show:.
        /// </summary>
        public static string WorkOrders_Show {
            get {
                return ResourceManager.GetString("WorkOrders_Show", resourceCulture);
            }
        }
    }
}
