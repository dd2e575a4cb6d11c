namespace Velsatro.StorageCommander.StorageCommanderV5.Cultures {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   This piece holds the resource manager and the keys the other piece lacks.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        ///   Public, so App.xaml's ObjectDataProvider can create the instance the bindings use.
        /// </summary>
        public Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Velsatro.StorageCommander.StorageCommanderV5.Cultures.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adjustment.
        /// </summary>
        public static string Activities_Adjustment {
            get {
                return ResourceManager.GetString("Activities_Adjustment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Comment.
        /// </summary>
        public static string AddComment_Title {
            get {
                return ResourceManager.GetString("AddComment_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move In.
        /// </summary>
        public static string ContractDetailCtrl_MoveIn {
            get {
                return ResourceManager.GetString("ContractDetailCtrl_MoveIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Out.
        /// </summary>
        public static string ContractDetailCtrl_MoveOut {
            get {
                return ResourceManager.GetString("ContractDetailCtrl_MoveOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Complete.
        /// </summary>
        public static string EODStatWin_Complete {
            get {
                return ResourceManager.GetString("EODStatWin_Complete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Printing EOD reports...
        /// </summary>
        public static string EODStatWin_PrintingReports {
            get {
                return ResourceManager.GetString("EODStatWin_PrintingReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restarting API...
        /// </summary>
        public static string EODStatWin_Restarting {
            get {
                return ResourceManager.GetString("EODStatWin_Restarting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stopping API...
        /// </summary>
        public static string EODStatWin_Starting {
            get {
                return ResourceManager.GetString("EODStatWin_Starting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of days Group shifts not closed.
        /// </summary>
        public static string EODWarning_NumberOfDays {
            get {
                return ResourceManager.GetString("EODWarning_NumberOfDays", resourceCulture);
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
        ///   Looks up a localized string similar to Payments.
        /// </summary>
        public static string MainWindowButton_Payment {
            get {
                return ResourceManager.GetString("MainWindowButton_Payment", resourceCulture);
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
        ///   Looks up a localized string similar to Transfer.
        /// </summary>
        public static string MainWindowButton_Transfer {
            get {
                return ResourceManager.GetString("MainWindowButton_Transfer", resourceCulture);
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
        ///   Looks up a localized string similar to Credit/Debit.
        /// </summary>
        public static string MoneyCtrl_CreditDebit {
            get {
                return ResourceManager.GetString("MoneyCtrl_CreditDebit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send Text Message.
        /// </summary>
        public static string TextWin_Title {
            get {
                return ResourceManager.GetString("TextWin_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available.
        /// </summary>
        public static string UnitStatus_Available {
            get {
                return ResourceManager.GetString("UnitStatus_Available", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Company.
        /// </summary>
        public static string UnitStatus_Company {
            get {
                return ResourceManager.GetString("UnitStatus_Company", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Damaged.
        /// </summary>
        public static string UnitStatus_Damaged {
            get {
                return ResourceManager.GetString("UnitStatus_Damaged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dirty.
        /// </summary>
        public static string UnitStatus_Dirty {
            get {
                return ResourceManager.GetString("UnitStatus_Dirty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rented.
        /// </summary>
        public static string UnitStatus_Rented {
            get {
                return ResourceManager.GetString("UnitStatus_Rented", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserved.
        /// </summary>
        public static string UnitStatus_Reserved {
            get {
                return ResourceManager.GetString("UnitStatus_Reserved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unavailable.
        /// </summary>
        public static string UnitStatus_Unavailable {
            get {
                return ResourceManager.GetString("UnitStatus_Unavailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string Universal_Cancel {
            get {
                return ResourceManager.GetString("Universal_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Charge an Account.
        /// </summary>
        public static string Universal_ChargeAnAccount {
            get {
                return ResourceManager.GetString("Universal_ChargeAnAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Details.
        /// </summary>
        public static string Universal_Details {
            get {
                return ResourceManager.GetString("Universal_Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End:.
        /// </summary>
        public static string Universal_EndColon {
            get {
                return ResourceManager.GetString("Universal_EndColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Month.
        /// </summary>
        public static string Universal_Month {
            get {
                return ResourceManager.GetString("Universal_Month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move-In.
        /// </summary>
        public static string Universal_MoveDashIn {
            get {
                return ResourceManager.GetString("Universal_MoveDashIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move-Out.
        /// </summary>
        public static string Universal_MoveDashOut {
            get {
                return ResourceManager.GetString("Universal_MoveDashOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start:.
        /// </summary>
        public static string Universal_StartColon {
            get {
                return ResourceManager.GetString("Universal_StartColon", resourceCulture);
            }
        }
    }
}
