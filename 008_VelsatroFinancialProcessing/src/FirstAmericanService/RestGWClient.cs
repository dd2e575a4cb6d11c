namespace Velsatro.Financial.Processing.FirstAmericanService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RestGWClient : System.ServiceModel.ClientBase<Velsatro.Financial.Processing.FirstAmericanService.RestGW>, Velsatro.Financial.Processing.FirstAmericanService.RestGW {
        
        public RestGWClient() {
        }
        
        public RestGWClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RestGWClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RestGWClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RestGWClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.VaultCreateContainerResult CreateVaultContainer(Velsatro.Financial.Processing.FirstAmericanService.VaultCreateContainerInput data) {
            return base.Channel.CreateVaultContainer(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultCreateContainerResult> CreateVaultContainerAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultCreateContainerInput data) {
            return base.Channel.CreateVaultContainerAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.VaultCreateAchResult CreateVaultAchRecord(Velsatro.Financial.Processing.FirstAmericanService.VaultCreateAchInput data) {
            return base.Channel.CreateVaultAchRecord(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultCreateAchResult> CreateVaultAchRecordAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultCreateAchInput data) {
            return base.Channel.CreateVaultAchRecordAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.VaultCreateCreditCardResult CreateVaultCreditCardRecord(Velsatro.Financial.Processing.FirstAmericanService.VaultCreateCreditCardInput data) {
            return base.Channel.CreateVaultCreditCardRecord(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultCreateCreditCardResult> CreateVaultCreditCardRecordAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultCreateCreditCardInput data) {
            return base.Channel.CreateVaultCreditCardRecordAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.VaultCreateShippingAddressResult CreateVaultShippingRecord(Velsatro.Financial.Processing.FirstAmericanService.VaultCreateShippingAddressInput data) {
            return base.Channel.CreateVaultShippingRecord(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultCreateShippingAddressResult> CreateVaultShippingRecordAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultCreateShippingAddressInput data) {
            return base.Channel.CreateVaultShippingRecordAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteContainerAndAllAsscDataResult DeleteVaultContainerAndAllAsscData(Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteContainerAndAllAsscDataInput data) {
            return base.Channel.DeleteVaultContainerAndAllAsscData(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteContainerAndAllAsscDataResult> DeleteVaultContainerAndAllAsscDataAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteContainerAndAllAsscDataInput data) {
            return base.Channel.DeleteVaultContainerAndAllAsscDataAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteAchRecordResult DeleteVaultAchRecord(Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteAchRecordInput data) {
            return base.Channel.DeleteVaultAchRecord(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteAchRecordResult> DeleteVaultAchRecordAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteAchRecordInput data) {
            return base.Channel.DeleteVaultAchRecordAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteCreditCardRecordResult DeleteVaultCreditCardRecord(Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteCreditCardRecordInput data) {
            return base.Channel.DeleteVaultCreditCardRecord(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteCreditCardRecordResult> DeleteVaultCreditCardRecordAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteCreditCardRecordInput data) {
            return base.Channel.DeleteVaultCreditCardRecordAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteShippingRecordResult DeleteVaultShippingRecord(Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteShippingRecordInput data) {
            return base.Channel.DeleteVaultShippingRecord(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteShippingRecordResult> DeleteVaultShippingRecordAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteShippingRecordInput data) {
            return base.Channel.DeleteVaultShippingRecordAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateContainerResult UpdateVaultContainer(Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateContainerInput data) {
            return base.Channel.UpdateVaultContainer(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateContainerResult> UpdateVaultContainerAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateContainerInput data) {
            return base.Channel.UpdateVaultContainerAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateAchRecordResult UpdateVaultAchRecord(Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateAchRecordInput data) {
            return base.Channel.UpdateVaultAchRecord(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateAchRecordResult> UpdateVaultAchRecordAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateAchRecordInput data) {
            return base.Channel.UpdateVaultAchRecordAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateCreditCardRecordResult UpdateVaultCreditCardRecord(Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateCreditCardRecordInput data) {
            return base.Channel.UpdateVaultCreditCardRecord(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateCreditCardRecordResult> UpdateVaultCreditCardRecordAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateCreditCardRecordInput data) {
            return base.Channel.UpdateVaultCreditCardRecordAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateShippingAddressResult UpdateVaultShippingRecord(Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateShippingAddressInput data) {
            return base.Channel.UpdateVaultShippingRecord(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateShippingAddressResult> UpdateVaultShippingRecordAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateShippingAddressInput data) {
            return base.Channel.UpdateVaultShippingRecordAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForAchResult QueryVaultForAchRecords(Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForAchInput data) {
            return base.Channel.QueryVaultForAchRecords(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForAchResult> QueryVaultForAchRecordsAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForAchInput data) {
            return base.Channel.QueryVaultForAchRecordsAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForCreditCardResult QueryVaultForCreditCardRecords(Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForCreditCardInput data) {
            return base.Channel.QueryVaultForCreditCardRecords(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForCreditCardResult> QueryVaultForCreditCardRecordsAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForCreditCardInput data) {
            return base.Channel.QueryVaultForCreditCardRecordsAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForShippingResult QueryVaultForShippingRecords(Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForShippingInput data) {
            return base.Channel.QueryVaultForShippingRecords(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForShippingResult> QueryVaultForShippingRecordsAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForShippingInput data) {
            return base.Channel.QueryVaultForShippingRecordsAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.VaultQueryVaultResult QueryVaults(Velsatro.Financial.Processing.FirstAmericanService.VaultQueryVaultInput data) {
            return base.Channel.QueryVaults(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultQueryVaultResult> QueryVaultsAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultQueryVaultInput data) {
            return base.Channel.QueryVaultsAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.AchCategoryResult GetAchCategories(Velsatro.Financial.Processing.FirstAmericanService.GatewayInput data) {
            return base.Channel.GetAchCategories(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.AchCategoryResult> GetAchCategoriesAsync(Velsatro.Financial.Processing.FirstAmericanService.GatewayInput data) {
            return base.Channel.GetAchCategoriesAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.AchCreateCategoryResult CreateAchCategory(Velsatro.Financial.Processing.FirstAmericanService.AchCreateCategoryInput data) {
            return base.Channel.CreateAchCategory(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.AchCreateCategoryResult> CreateAchCategoryAsync(Velsatro.Financial.Processing.FirstAmericanService.AchCreateCategoryInput data) {
            return base.Channel.CreateAchCategoryAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.AchDeleteCategoryResult DeleteAchCategory(Velsatro.Financial.Processing.FirstAmericanService.AchDeleteCategoryInput data) {
            return base.Channel.DeleteAchCategory(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.AchDeleteCategoryResult> DeleteAchCategoryAsync(Velsatro.Financial.Processing.FirstAmericanService.AchDeleteCategoryInput data) {
            return base.Channel.DeleteAchCategoryAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.AchSetupStoreResult AchSetupStore(Velsatro.Financial.Processing.FirstAmericanService.AchSetupStoreInput data) {
            return base.Channel.AchSetupStore(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.AchSetupStoreResult> AchSetupStoreAsync(Velsatro.Financial.Processing.FirstAmericanService.AchSetupStoreInput data) {
            return base.Channel.AchSetupStoreAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.AchCreditResult CreateAchCredit(Velsatro.Financial.Processing.FirstAmericanService.AchDebitOrAchCreditInput data) {
            return base.Channel.CreateAchCredit(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.AchCreditResult> CreateAchCreditAsync(Velsatro.Financial.Processing.FirstAmericanService.AchDebitOrAchCreditInput data) {
            return base.Channel.CreateAchCreditAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.AchDebitResult CreateAchDebit(Velsatro.Financial.Processing.FirstAmericanService.AchDebitOrAchCreditInput data) {
            return base.Channel.CreateAchDebit(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.AchDebitResult> CreateAchDebitAsync(Velsatro.Financial.Processing.FirstAmericanService.AchDebitOrAchCreditInput data) {
            return base.Channel.CreateAchDebitAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.AchCreditResult CreateAchCreditUsing1stPayVault(Velsatro.Financial.Processing.FirstAmericanService.AchDebitOrAchCreditVaultInput data) {
            return base.Channel.CreateAchCreditUsing1stPayVault(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.AchCreditResult> CreateAchCreditUsing1stPayVaultAsync(Velsatro.Financial.Processing.FirstAmericanService.AchDebitOrAchCreditVaultInput data) {
            return base.Channel.CreateAchCreditUsing1stPayVaultAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.AchDebitResult CreateAchDebitUsing1stPayVault(Velsatro.Financial.Processing.FirstAmericanService.AchDebitOrAchCreditVaultInput data) {
            return base.Channel.CreateAchDebitUsing1stPayVault(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.AchDebitResult> CreateAchDebitUsing1stPayVaultAsync(Velsatro.Financial.Processing.FirstAmericanService.AchDebitOrAchCreditVaultInput data) {
            return base.Channel.CreateAchDebitUsing1stPayVaultAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.VoidResult PerformAchVoid(Velsatro.Financial.Processing.FirstAmericanService.VoidInput data) {
            return base.Channel.PerformAchVoid(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VoidResult> PerformAchVoidAsync(Velsatro.Financial.Processing.FirstAmericanService.VoidInput data) {
            return base.Channel.PerformAchVoidAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.AuthResult CreateAuth(Velsatro.Financial.Processing.FirstAmericanService.AuthInput data) {
            return base.Channel.CreateAuth(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.AuthResult> CreateAuthAsync(Velsatro.Financial.Processing.FirstAmericanService.AuthInput data) {
            return base.Channel.CreateAuthAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.AuthResult CreateAuthUsing1stPayVault(Velsatro.Financial.Processing.FirstAmericanService.AuthInputUsingVault data) {
            return base.Channel.CreateAuthUsing1stPayVault(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.AuthResult> CreateAuthUsing1stPayVaultAsync(Velsatro.Financial.Processing.FirstAmericanService.AuthInputUsingVault data) {
            return base.Channel.CreateAuthUsing1stPayVaultAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.GatewayStatusResult CloseBatch(Velsatro.Financial.Processing.FirstAmericanService.CloseBatchInput data) {
            return base.Channel.CloseBatch(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.GatewayStatusResult> CloseBatchAsync(Velsatro.Financial.Processing.FirstAmericanService.CloseBatchInput data) {
            return base.Channel.CloseBatchAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.CreditResult CreateCredit(Velsatro.Financial.Processing.FirstAmericanService.CreditInput data) {
            return base.Channel.CreateCredit(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.CreditResult> CreateCreditAsync(Velsatro.Financial.Processing.FirstAmericanService.CreditInput data) {
            return base.Channel.CreateCreditAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.CreditAloneResult CreateCreditRetailOnly(Velsatro.Financial.Processing.FirstAmericanService.CreditAloneInput data) {
            return base.Channel.CreateCreditRetailOnly(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.CreditAloneResult> CreateCreditRetailOnlyAsync(Velsatro.Financial.Processing.FirstAmericanService.CreditAloneInput data) {
            return base.Channel.CreateCreditRetailOnlyAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.CreditAloneResult CreateCreditMotoOnly(Velsatro.Financial.Processing.FirstAmericanService.CreditAloneInput data) {
            return base.Channel.CreateCreditMotoOnly(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.CreditAloneResult> CreateCreditMotoOnlyAsync(Velsatro.Financial.Processing.FirstAmericanService.CreditAloneInput data) {
            return base.Channel.CreateCreditMotoOnlyAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.CreditAloneResult CreateCreditRetailOnlyUsing1stPayVault(Velsatro.Financial.Processing.FirstAmericanService.CreditAloneInputUsingVault data) {
            return base.Channel.CreateCreditRetailOnlyUsing1stPayVault(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.CreditAloneResult> CreateCreditRetailOnlyUsing1stPayVaultAsync(Velsatro.Financial.Processing.FirstAmericanService.CreditAloneInputUsingVault data) {
            return base.Channel.CreateCreditRetailOnlyUsing1stPayVaultAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.CreditAloneResult CreateCreditMotoOnlyUsing1stPayVault(Velsatro.Financial.Processing.FirstAmericanService.CreditAloneInputUsingVault data) {
            return base.Channel.CreateCreditMotoOnlyUsing1stPayVault(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.CreditAloneResult> CreateCreditMotoOnlyUsing1stPayVaultAsync(Velsatro.Financial.Processing.FirstAmericanService.CreditAloneInputUsingVault data) {
            return base.Channel.CreateCreditMotoOnlyUsing1stPayVaultAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.QueryResult Query(Velsatro.Financial.Processing.FirstAmericanService.QueryInput data) {
            return base.Channel.Query(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.QueryResult> QueryAsync(Velsatro.Financial.Processing.FirstAmericanService.QueryInput data) {
            return base.Channel.QueryAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.ReAuthResult CreateReAuth(Velsatro.Financial.Processing.FirstAmericanService.ReAuthInput data) {
            return base.Channel.CreateReAuth(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.ReAuthResult> CreateReAuthAsync(Velsatro.Financial.Processing.FirstAmericanService.ReAuthInput data) {
            return base.Channel.CreateReAuthAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.ReSaleResult CreateReSale(Velsatro.Financial.Processing.FirstAmericanService.ReSaleInput data) {
            return base.Channel.CreateReSale(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.ReSaleResult> CreateReSaleAsync(Velsatro.Financial.Processing.FirstAmericanService.ReSaleInput data) {
            return base.Channel.CreateReSaleAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.ReDebitResult CreateReDebit(Velsatro.Financial.Processing.FirstAmericanService.ReDebitInput data) {
            return base.Channel.CreateReDebit(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.ReDebitResult> CreateReDebitAsync(Velsatro.Financial.Processing.FirstAmericanService.ReDebitInput data) {
            return base.Channel.CreateReDebitAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.SaleResult CreateSale(Velsatro.Financial.Processing.FirstAmericanService.SaleInput data) {
            return base.Channel.CreateSale(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.SaleResult> CreateSaleAsync(Velsatro.Financial.Processing.FirstAmericanService.SaleInput data) {
            return base.Channel.CreateSaleAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.SaleResult CreateSaleUsing1stPayVault(Velsatro.Financial.Processing.FirstAmericanService.SaleInputUsingVault data) {
            return base.Channel.CreateSaleUsing1stPayVault(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.SaleResult> CreateSaleUsing1stPayVaultAsync(Velsatro.Financial.Processing.FirstAmericanService.SaleInputUsingVault data) {
            return base.Channel.CreateSaleUsing1stPayVaultAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.SettleResult PerformSettle(Velsatro.Financial.Processing.FirstAmericanService.SettleInput data) {
            return base.Channel.PerformSettle(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.SettleResult> PerformSettleAsync(Velsatro.Financial.Processing.FirstAmericanService.SettleInput data) {
            return base.Channel.PerformSettleAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.TipAdjustResult ApplyTipAdjust(Velsatro.Financial.Processing.FirstAmericanService.TipAdjustInput data) {
            return base.Channel.ApplyTipAdjust(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.TipAdjustResult> ApplyTipAdjustAsync(Velsatro.Financial.Processing.FirstAmericanService.TipAdjustInput data) {
            return base.Channel.ApplyTipAdjustAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.VoidResult PerformVoid(Velsatro.Financial.Processing.FirstAmericanService.VoidInput data) {
            return base.Channel.PerformVoid(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VoidResult> PerformVoidAsync(Velsatro.Financial.Processing.FirstAmericanService.VoidInput data) {
            return base.Channel.PerformVoidAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.RecurringUpdateResult RecurringModify(Velsatro.Financial.Processing.FirstAmericanService.RecurringUpdateInput data) {
            return base.Channel.RecurringModify(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.RecurringUpdateResult> RecurringModifyAsync(Velsatro.Financial.Processing.FirstAmericanService.RecurringUpdateInput data) {
            return base.Channel.RecurringModifyAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.CryptogramForCreditCardResult GenerateCryptogramFromCreditCard(Velsatro.Financial.Processing.FirstAmericanService.CryptogramForCreditCardInput data) {
            return base.Channel.GenerateCryptogramFromCreditCard(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.CryptogramForCreditCardResult> GenerateCryptogramFromCreditCardAsync(Velsatro.Financial.Processing.FirstAmericanService.CryptogramForCreditCardInput data) {
            return base.Channel.GenerateCryptogramFromCreditCardAsync(data);
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.TokenForCreditCardResult GenerateTokenFromCreditCard(Velsatro.Financial.Processing.FirstAmericanService.TokenForCreditCardInput data) {
            return base.Channel.GenerateTokenFromCreditCard(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.TokenForCreditCardResult> GenerateTokenFromCreditCardAsync(Velsatro.Financial.Processing.FirstAmericanService.TokenForCreditCardInput data) {
            return base.Channel.GenerateTokenFromCreditCardAsync(data);
        }
        
        public string IsAlive() {
            return base.Channel.IsAlive();
        }
        
        public System.Threading.Tasks.Task<string> IsAliveAsync() {
            return base.Channel.IsAliveAsync();
        }
        
        public Velsatro.Financial.Processing.FirstAmericanService.CCChargebackResult CreditCardChargebackQuery(Velsatro.Financial.Processing.FirstAmericanService.CCChargebackInput data) {
            return base.Channel.CreditCardChargebackQuery(data);
        }
        
        public System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.CCChargebackResult> CreditCardChargebackQueryAsync(Velsatro.Financial.Processing.FirstAmericanService.CCChargebackInput data) {
            return base.Channel.CreditCardChargebackQueryAsync(data);
        }
    }
}
