//------------------------------------------------------------------------------
// The program's user settings (per user, saved with Save()). The ones nothing in the program
// writes (RegFileName, ...) take their values from app.config; the device settings start from
// there until Preferences saves them.
//------------------------------------------------------------------------------

namespace Velsatro.StorageCommander.StorageCommanderV5.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AllowActionsDuringAutopay {
            get {
                return ((bool)(this["AllowActionsDuringAutopay"]));
            }
            set {
                this["AllowActionsDuringAutopay"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Alternates {
            get {
                return ((bool)(this["Alternates"]));
            }
            set {
                this["Alternates"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AuthorizedAccess {
            get {
                return ((bool)(this["AuthorizedAccess"]));
            }
            set {
                this["AuthorizedAccess"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CayanLineItems {
            get {
                return ((bool)(this["CayanLineItems"]));
            }
            set {
                this["CayanLineItems"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ContactSortFirst {
            get {
                return ((bool)(this["ContactSortFirst"]));
            }
            set {
                this["ContactSortFirst"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ContactSortLast {
            get {
                return ((bool)(this["ContactSortLast"]));
            }
            set {
                this["ContactSortLast"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ContactSortSize {
            get {
                return ((bool)(this["ContactSortSize"]));
            }
            set {
                this["ContactSortSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Phone")]
        public string ContactType {
            get {
                return ((string)(this["ContactType"]));
            }
            set {
                this["ContactType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ContractSortName {
            get {
                return ((bool)(this["ContractSortName"]));
            }
            set {
                this["ContractSortName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00000000-0000-0000-0000-000000000000")]
        public System.Guid CurrentFacility {
            get {
                return ((System.Guid)(this["CurrentFacility"]));
            }
            set {
                this["CurrentFacility"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CustomerWindowContract {
            get {
                return ((bool)(this["CustomerWindowContract"]));
            }
            set {
                this["CustomerWindowContract"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CustomerWindowCreditcards {
            get {
                return ((bool)(this["CustomerWindowCreditcards"]));
            }
            set {
                this["CustomerWindowCreditcards"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int CustomerWindowDisplaySeconds {
            get {
                return ((int)(this["CustomerWindowDisplaySeconds"]));
            }
            set {
                this["CustomerWindowDisplaySeconds"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CustomerWindowEnabled {
            get {
                return ((bool)(this["CustomerWindowEnabled"]));
            }
            set {
                this["CustomerWindowEnabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CustomerWindowImagePath {
            get {
                return ((string)(this["CustomerWindowImagePath"]));
            }
            set {
                this["CustomerWindowImagePath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CustomerWindowImages {
            get {
                return ((bool)(this["CustomerWindowImages"]));
            }
            set {
                this["CustomerWindowImages"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CustomerWindowInsurance {
            get {
                return ((bool)(this["CustomerWindowInsurance"]));
            }
            set {
                this["CustomerWindowInsurance"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CustomerWindowLeft {
            get {
                return ((double)(this["CustomerWindowLeft"]));
            }
            set {
                this["CustomerWindowLeft"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double CustomerWindowTop {
            get {
                return ((double)(this["CustomerWindowTop"]));
            }
            set {
                this["CustomerWindowTop"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CustomerWindowTransactions {
            get {
                return ((bool)(this["CustomerWindowTransactions"]));
            }
            set {
                this["CustomerWindowTransactions"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("en-US")]
        public System.Globalization.CultureInfo DefaultCulture {
            get {
                return ((System.Globalization.CultureInfo)(this["DefaultCulture"]));
            }
            set {
                this["DefaultCulture"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultProcessor {
            get {
                return ((string)(this["DefaultProcessor"]));
            }
            set {
                this["DefaultProcessor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DisableCvvPromptOnTerminal {
            get {
                return ((bool)(this["DisableCvvPromptOnTerminal"]));
            }
            set {
                this["DisableCvvPromptOnTerminal"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DisableDuplicateCardDetection {
            get {
                return ((bool)(this["DisableDuplicateCardDetection"]));
            }
            set {
                this["DisableDuplicateCardDetection"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Employer {
            get {
                return ((bool)(this["Employer"]));
            }
            set {
                this["Employer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int eodNoticeCopies {
            get {
                return ((int)(this["eodNoticeCopies"]));
            }
            set {
                this["eodNoticeCopies"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9999")]
        public int fapsPort {
            get {
                return ((int)(this["fapsPort"]));
            }
            set {
                this["fapsPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Fingerprints {
            get {
                return ((bool)(this["Fingerprints"]));
            }
            set {
                this["Fingerprints"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HasCayan {
            get {
                return ((bool)(this["HasCayan"]));
            }
            set {
                this["HasCayan"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HasIngenico {
            get {
                return ((bool)(this["HasIngenico"]));
            }
            set {
                this["HasIngenico"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HasIPP320 {
            get {
                return ((bool)(this["HasIPP320"]));
            }
            set {
                this["HasIPP320"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HasMini {
            get {
                return ((bool)(this["HasMini"]));
            }
            set {
                this["HasMini"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HasMove5000 {
            get {
                return ((bool)(this["HasMove5000"]));
            }
            set {
                this["HasMove5000"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HasNorlaraSTX {
            get {
                return ((bool)(this["HasNorlaraSTX"]));
            }
            set {
                this["HasNorlaraSTX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HasPAX {
            get {
                return ((bool)(this["HasPAX"]));
            }
            set {
                this["HasPAX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HasTokenWorks {
            get {
                return ((bool)(this["HasTokenWorks"]));
            }
            set {
                this["HasTokenWorks"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("iSC250")]
        public string IngenicoDevice {
            get {
                return ((string)(this["IngenicoDevice"]));
            }
            set {
                this["IngenicoDevice"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastBackupLocation {
            get {
                return ((string)(this["LastBackupLocation"]));
            }
            set {
                this["LastBackupLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastMainTab {
            get {
                return ((string)(this["LastMainTab"]));
            }
            set {
                this["LastMainTab"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double LastMapZoom {
            get {
                return ((double)(this["LastMapZoom"]));
            }
            set {
                this["LastMapZoom"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MagtekNorlaraSTX {
            get {
                return ((string)(this["MagtekNorlaraSTX"]));
            }
            set {
                this["MagtekNorlaraSTX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool mainSearchPhones {
            get {
                return ((bool)(this["mainSearchPhones"]));
            }
            set {
                this["mainSearchPhones"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MiBoth {
            get {
                return ((bool)(this["MiBoth"]));
            }
            set {
                this["MiBoth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MiEmail {
            get {
                return ((bool)(this["MiEmail"]));
            }
            set {
                this["MiEmail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MiNone {
            get {
                return ((bool)(this["MiNone"]));
            }
            set {
                this["MiNone"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MiPrint {
            get {
                return ((bool)(this["MiPrint"]));
            }
            set {
                this["MiPrint"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int MiPrintCount {
            get {
                return ((int)(this["MiPrintCount"]));
            }
            set {
                this["MiPrintCount"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MiPrompt {
            get {
                return ((bool)(this["MiPrompt"]));
            }
            set {
                this["MiPrompt"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MoveOutBalanceAllowHoldOnAccountIfCustomerHasOtherUnits {
            get {
                return ((bool)(this["MoveOutBalanceAllowHoldOnAccountIfCustomerHasOtherUnits"]));
            }
            set {
                this["MoveOutBalanceAllowHoldOnAccountIfCustomerHasOtherUnits"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MoveOutBalanceAllowTransferToAnyUnit {
            get {
                return ((bool)(this["MoveOutBalanceAllowTransferToAnyUnit"]));
            }
            set {
                this["MoveOutBalanceAllowTransferToAnyUnit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PAXDevId {
            get {
                return ((string)(this["PAXDevId"]));
            }
            set {
                this["PAXDevId"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string PAXIP {
            get {
                return ((string)(this["PAXIP"]));
            }
            set {
                this["PAXIP"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PayBoth {
            get {
                return ((bool)(this["PayBoth"]));
            }
            set {
                this["PayBoth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PayEmail {
            get {
                return ((bool)(this["PayEmail"]));
            }
            set {
                this["PayEmail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PayNone {
            get {
                return ((bool)(this["PayNone"]));
            }
            set {
                this["PayNone"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PayPrint {
            get {
                return ((bool)(this["PayPrint"]));
            }
            set {
                this["PayPrint"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int PayPrintCount {
            get {
                return ((int)(this["PayPrintCount"]));
            }
            set {
                this["PayPrintCount"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PayPrompt {
            get {
                return ((bool)(this["PayPrompt"]));
            }
            set {
                this["PayPrompt"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Photos {
            get {
                return ((bool)(this["Photos"]));
            }
            set {
                this["Photos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Preferences {
            get {
                return ((string)(this["Preferences"]));
            }
            set {
                this["Preferences"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ProcessAutoChargesEOD {
            get {
                return ((bool)(this["ProcessAutoChargesEOD"]));
            }
            set {
                this["ProcessAutoChargesEOD"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ProcessAutoNoticesEOD {
            get {
                return ((bool)(this["ProcessAutoNoticesEOD"]));
            }
            set {
                this["ProcessAutoNoticesEOD"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int PscEftNumber {
            get {
                return ((int)(this["PscEftNumber"]));
            }
            set {
                this["PscEftNumber"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool QuickContactSortName {
            get {
                return ((bool)(this["QuickContactSortName"]));
            }
            set {
                this["QuickContactSortName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool QuickLateSortUnit {
            get {
                return ((bool)(this["QuickLateSortUnit"]));
            }
            set {
                this["QuickLateSortUnit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool QuickMOSortUnit {
            get {
                return ((bool)(this["QuickMOSortUnit"]));
            }
            set {
                this["QuickMOSortUnit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool QuickResvSortMIDate {
            get {
                return ((bool)(this["QuickResvSortMIDate"]));
            }
            set {
                this["QuickResvSortMIDate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool QuickResvSortName {
            get {
                return ((bool)(this["QuickResvSortName"]));
            }
            set {
                this["QuickResvSortName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool QuickResvSortUnit {
            get {
                return ((bool)(this["QuickResvSortUnit"]));
            }
            set {
                this["QuickResvSortUnit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ReceiptPrinter {
            get {
                return ((string)(this["ReceiptPrinter"]));
            }
            set {
                this["ReceiptPrinter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("sc_reg.exml")]
        public string RegFileName {
            get {
                return ((string)(this["RegFileName"]));
            }
            set {
                this["RegFileName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ReportData")]
        public string ReportDatasetName {
            get {
                return ((string)(this["ReportDatasetName"]));
            }
            set {
                this["ReportDatasetName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SelectedBlueMoonDocs {
            get {
                return ((string)(this["SelectedBlueMoonDocs"]));
            }
            set {
                this["SelectedBlueMoonDocs"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SendEmailCopyToFacility {
            get {
                return ((bool)(this["SendEmailCopyToFacility"]));
            }
            set {
                this["SendEmailCopyToFacility"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool showAllComments {
            get {
                return ((bool)(this["showAllComments"]));
            }
            set {
                this["showAllComments"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("150")]
        public int sigHeight {
            get {
                return ((int)(this["sigHeight"]));
            }
            set {
                this["sigHeight"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        public int sigWidth {
            get {
                return ((int)(this["sigWidth"]));
            }
            set {
                this["sigWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string TDBankIP {
            get {
                return ((string)(this["TDBankIP"]));
            }
            set {
                this["TDBankIP"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string TerminalID {
            get {
                return ((string)(this["TerminalID"]));
            }
            set {
                this["TerminalID"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("sc_cache\\")]
        public string TempFileFolder {
            get {
                return ((string)(this["TempFileFolder"]));
            }
        }
    }
}
