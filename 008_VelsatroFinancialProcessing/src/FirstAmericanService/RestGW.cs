namespace Velsatro.Financial.Processing.FirstAmericanService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://RestGW", ConfigurationName="FirstAmericanService.RestGW", SessionMode = System.ServiceModel.SessionMode.NotAllowed)]
    public interface RestGW {
        
        // CODEGEN: Generating message contract since the wrapper name (VaultCreateContainerInput) of message VaultCreateContainerInput does not match the default value (CreateVaultContainer)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateVaultContainer", ReplyAction="http://RestGW/RestGW/CreateVaultContainerResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.VaultCreateContainerResult CreateVaultContainer(Velsatro.Financial.Processing.FirstAmericanService.VaultCreateContainerInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultCreateContainerInput) of message VaultCreateContainerInput does not match the default value (CreateVaultContainer)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateVaultContainer", ReplyAction="http://RestGW/RestGW/CreateVaultContainerResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultCreateContainerResult> CreateVaultContainerAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultCreateContainerInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultCreateAchInput) of message VaultCreateAchInput does not match the default value (CreateVaultAchRecord)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateVaultAchRecord", ReplyAction="http://RestGW/RestGW/CreateVaultAchRecordResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.VaultCreateAchResult CreateVaultAchRecord(Velsatro.Financial.Processing.FirstAmericanService.VaultCreateAchInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultCreateAchInput) of message VaultCreateAchInput does not match the default value (CreateVaultAchRecord)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateVaultAchRecord", ReplyAction="http://RestGW/RestGW/CreateVaultAchRecordResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultCreateAchResult> CreateVaultAchRecordAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultCreateAchInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultCreateCreditCardInput) of message VaultCreateCreditCardInput does not match the default value (CreateVaultCreditCardRecord)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateVaultCreditCardRecord", ReplyAction="http://RestGW/RestGW/CreateVaultCreditCardRecordResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.VaultCreateCreditCardResult CreateVaultCreditCardRecord(Velsatro.Financial.Processing.FirstAmericanService.VaultCreateCreditCardInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultCreateCreditCardInput) of message VaultCreateCreditCardInput does not match the default value (CreateVaultCreditCardRecord)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateVaultCreditCardRecord", ReplyAction="http://RestGW/RestGW/CreateVaultCreditCardRecordResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultCreateCreditCardResult> CreateVaultCreditCardRecordAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultCreateCreditCardInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultCreateShippingAddressInput) of message VaultCreateShippingAddressInput does not match the default value (CreateVaultShippingRecord)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateVaultShippingRecord", ReplyAction="http://RestGW/RestGW/CreateVaultShippingRecordResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.VaultCreateShippingAddressResult CreateVaultShippingRecord(Velsatro.Financial.Processing.FirstAmericanService.VaultCreateShippingAddressInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultCreateShippingAddressInput) of message VaultCreateShippingAddressInput does not match the default value (CreateVaultShippingRecord)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateVaultShippingRecord", ReplyAction="http://RestGW/RestGW/CreateVaultShippingRecordResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultCreateShippingAddressResult> CreateVaultShippingRecordAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultCreateShippingAddressInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultDeleteContainerAndAllAsscDataInput) of message VaultDeleteContainerAndAllAsscDataInput does not match the default value (DeleteVaultContainerAndAllAsscData)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/DeleteVaultContainerAndAllAsscData", ReplyAction="http://RestGW/RestGW/DeleteVaultContainerAndAllAsscDataResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteContainerAndAllAsscDataResult DeleteVaultContainerAndAllAsscData(Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteContainerAndAllAsscDataInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultDeleteContainerAndAllAsscDataInput) of message VaultDeleteContainerAndAllAsscDataInput does not match the default value (DeleteVaultContainerAndAllAsscData)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/DeleteVaultContainerAndAllAsscData", ReplyAction="http://RestGW/RestGW/DeleteVaultContainerAndAllAsscDataResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteContainerAndAllAsscDataResult> DeleteVaultContainerAndAllAsscDataAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteContainerAndAllAsscDataInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultDeleteAchRecordInput) of message VaultDeleteAchRecordInput does not match the default value (DeleteVaultAchRecord)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/DeleteVaultAchRecord", ReplyAction="http://RestGW/RestGW/DeleteVaultAchRecordResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteAchRecordResult DeleteVaultAchRecord(Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteAchRecordInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultDeleteAchRecordInput) of message VaultDeleteAchRecordInput does not match the default value (DeleteVaultAchRecord)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/DeleteVaultAchRecord", ReplyAction="http://RestGW/RestGW/DeleteVaultAchRecordResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteAchRecordResult> DeleteVaultAchRecordAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteAchRecordInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultDeleteCreditCardRecordInput) of message VaultDeleteCreditCardRecordInput does not match the default value (DeleteVaultCreditCardRecord)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/DeleteVaultCreditCardRecord", ReplyAction="http://RestGW/RestGW/DeleteVaultCreditCardRecordResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteCreditCardRecordResult DeleteVaultCreditCardRecord(Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteCreditCardRecordInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultDeleteCreditCardRecordInput) of message VaultDeleteCreditCardRecordInput does not match the default value (DeleteVaultCreditCardRecord)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/DeleteVaultCreditCardRecord", ReplyAction="http://RestGW/RestGW/DeleteVaultCreditCardRecordResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteCreditCardRecordResult> DeleteVaultCreditCardRecordAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteCreditCardRecordInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultDeleteShippingRecordInput) of message VaultDeleteShippingRecordInput does not match the default value (DeleteVaultShippingRecord)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/DeleteVaultShippingRecord", ReplyAction="http://RestGW/RestGW/DeleteVaultShippingRecordResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteShippingRecordResult DeleteVaultShippingRecord(Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteShippingRecordInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultDeleteShippingRecordInput) of message VaultDeleteShippingRecordInput does not match the default value (DeleteVaultShippingRecord)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/DeleteVaultShippingRecord", ReplyAction="http://RestGW/RestGW/DeleteVaultShippingRecordResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteShippingRecordResult> DeleteVaultShippingRecordAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultDeleteShippingRecordInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultUpdateContainerInput) of message VaultUpdateContainerInput does not match the default value (UpdateVaultContainer)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/UpdateVaultContainer", ReplyAction="http://RestGW/RestGW/UpdateVaultContainerResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateContainerResult UpdateVaultContainer(Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateContainerInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultUpdateContainerInput) of message VaultUpdateContainerInput does not match the default value (UpdateVaultContainer)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/UpdateVaultContainer", ReplyAction="http://RestGW/RestGW/UpdateVaultContainerResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateContainerResult> UpdateVaultContainerAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateContainerInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultUpdateAchRecordInput) of message VaultUpdateAchRecordInput does not match the default value (UpdateVaultAchRecord)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/UpdateVaultAchRecord", ReplyAction="http://RestGW/RestGW/UpdateVaultAchRecordResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateAchRecordResult UpdateVaultAchRecord(Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateAchRecordInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultUpdateAchRecordInput) of message VaultUpdateAchRecordInput does not match the default value (UpdateVaultAchRecord)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/UpdateVaultAchRecord", ReplyAction="http://RestGW/RestGW/UpdateVaultAchRecordResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateAchRecordResult> UpdateVaultAchRecordAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateAchRecordInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultUpdateCreditCardRecordInput) of message VaultUpdateCreditCardRecordInput does not match the default value (UpdateVaultCreditCardRecord)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/UpdateVaultCreditCardRecord", ReplyAction="http://RestGW/RestGW/UpdateVaultCreditCardRecordResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateCreditCardRecordResult UpdateVaultCreditCardRecord(Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateCreditCardRecordInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultUpdateCreditCardRecordInput) of message VaultUpdateCreditCardRecordInput does not match the default value (UpdateVaultCreditCardRecord)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/UpdateVaultCreditCardRecord", ReplyAction="http://RestGW/RestGW/UpdateVaultCreditCardRecordResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateCreditCardRecordResult> UpdateVaultCreditCardRecordAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateCreditCardRecordInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultUpdateShippingAddressInput) of message VaultUpdateShippingAddressInput does not match the default value (UpdateVaultShippingRecord)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/UpdateVaultShippingRecord", ReplyAction="http://RestGW/RestGW/UpdateVaultShippingRecordResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateShippingAddressResult UpdateVaultShippingRecord(Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateShippingAddressInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultUpdateShippingAddressInput) of message VaultUpdateShippingAddressInput does not match the default value (UpdateVaultShippingRecord)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/UpdateVaultShippingRecord", ReplyAction="http://RestGW/RestGW/UpdateVaultShippingRecordResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateShippingAddressResult> UpdateVaultShippingRecordAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultUpdateShippingAddressInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultQueryForAchInput) of message VaultQueryForAchInput does not match the default value (QueryVaultForAchRecords)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/QueryVaultForAchRecords", ReplyAction="http://RestGW/RestGW/QueryVaultForAchRecordsResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForAchResult QueryVaultForAchRecords(Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForAchInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultQueryForAchInput) of message VaultQueryForAchInput does not match the default value (QueryVaultForAchRecords)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/QueryVaultForAchRecords", ReplyAction="http://RestGW/RestGW/QueryVaultForAchRecordsResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForAchResult> QueryVaultForAchRecordsAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForAchInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultQueryForCreditCardInput) of message VaultQueryForCreditCardInput does not match the default value (QueryVaultForCreditCardRecords)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/QueryVaultForCreditCardRecords", ReplyAction="http://RestGW/RestGW/QueryVaultForCreditCardRecordsResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForCreditCardResult QueryVaultForCreditCardRecords(Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForCreditCardInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultQueryForCreditCardInput) of message VaultQueryForCreditCardInput does not match the default value (QueryVaultForCreditCardRecords)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/QueryVaultForCreditCardRecords", ReplyAction="http://RestGW/RestGW/QueryVaultForCreditCardRecordsResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForCreditCardResult> QueryVaultForCreditCardRecordsAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForCreditCardInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultQueryForShippingInput) of message VaultQueryForShippingInput does not match the default value (QueryVaultForShippingRecords)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/QueryVaultForShippingRecords", ReplyAction="http://RestGW/RestGW/QueryVaultForShippingRecordsResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForShippingResult QueryVaultForShippingRecords(Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForShippingInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultQueryForShippingInput) of message VaultQueryForShippingInput does not match the default value (QueryVaultForShippingRecords)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/QueryVaultForShippingRecords", ReplyAction="http://RestGW/RestGW/QueryVaultForShippingRecordsResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForShippingResult> QueryVaultForShippingRecordsAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultQueryForShippingInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultQueryVaultInput) of message VaultQueryVaultInput does not match the default value (QueryVaults)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/QueryVaults", ReplyAction="http://RestGW/RestGW/QueryVaultsResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.VaultQueryVaultResult QueryVaults(Velsatro.Financial.Processing.FirstAmericanService.VaultQueryVaultInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VaultQueryVaultInput) of message VaultQueryVaultInput does not match the default value (QueryVaults)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/QueryVaults", ReplyAction="http://RestGW/RestGW/QueryVaultsResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VaultQueryVaultResult> QueryVaultsAsync(Velsatro.Financial.Processing.FirstAmericanService.VaultQueryVaultInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (GatewayInput) of message GatewayInput does not match the default value (GetAchCategories)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/GetAchCategories", ReplyAction="http://RestGW/RestGW/GetAchCategoriesResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.AchCategoryResult GetAchCategories(Velsatro.Financial.Processing.FirstAmericanService.GatewayInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (GatewayInput) of message GatewayInput does not match the default value (GetAchCategories)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/GetAchCategories", ReplyAction="http://RestGW/RestGW/GetAchCategoriesResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.AchCategoryResult> GetAchCategoriesAsync(Velsatro.Financial.Processing.FirstAmericanService.GatewayInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (AchCreateCategoryInput) of message AchCreateCategoryInput does not match the default value (CreateAchCategory)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateAchCategory", ReplyAction="http://RestGW/RestGW/CreateAchCategoryResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.AchCreateCategoryResult CreateAchCategory(Velsatro.Financial.Processing.FirstAmericanService.AchCreateCategoryInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (AchCreateCategoryInput) of message AchCreateCategoryInput does not match the default value (CreateAchCategory)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateAchCategory", ReplyAction="http://RestGW/RestGW/CreateAchCategoryResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.AchCreateCategoryResult> CreateAchCategoryAsync(Velsatro.Financial.Processing.FirstAmericanService.AchCreateCategoryInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (AchDeleteCategoryInput) of message AchDeleteCategoryInput does not match the default value (DeleteAchCategory)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/DeleteAchCategory", ReplyAction="http://RestGW/RestGW/DeleteAchCategoryResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.AchDeleteCategoryResult DeleteAchCategory(Velsatro.Financial.Processing.FirstAmericanService.AchDeleteCategoryInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (AchDeleteCategoryInput) of message AchDeleteCategoryInput does not match the default value (DeleteAchCategory)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/DeleteAchCategory", ReplyAction="http://RestGW/RestGW/DeleteAchCategoryResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.AchDeleteCategoryResult> DeleteAchCategoryAsync(Velsatro.Financial.Processing.FirstAmericanService.AchDeleteCategoryInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (AchSetupStoreInput) of message AchSetupStoreInput does not match the default value (AchSetupStore)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/AchSetupStore", ReplyAction="http://RestGW/RestGW/AchSetupStoreResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.AchSetupStoreResult AchSetupStore(Velsatro.Financial.Processing.FirstAmericanService.AchSetupStoreInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (AchSetupStoreInput) of message AchSetupStoreInput does not match the default value (AchSetupStore)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/AchSetupStore", ReplyAction="http://RestGW/RestGW/AchSetupStoreResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.AchSetupStoreResult> AchSetupStoreAsync(Velsatro.Financial.Processing.FirstAmericanService.AchSetupStoreInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (AchDebitOrAchCreditInput) of message AchDebitOrAchCreditInput does not match the default value (CreateAchCredit)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateAchCredit", ReplyAction="http://RestGW/RestGW/CreateAchCreditResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.AchCreditResult CreateAchCredit(Velsatro.Financial.Processing.FirstAmericanService.AchDebitOrAchCreditInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (AchDebitOrAchCreditInput) of message AchDebitOrAchCreditInput does not match the default value (CreateAchCredit)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateAchCredit", ReplyAction="http://RestGW/RestGW/CreateAchCreditResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.AchCreditResult> CreateAchCreditAsync(Velsatro.Financial.Processing.FirstAmericanService.AchDebitOrAchCreditInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (AchDebitOrAchCreditInput) of message AchDebitOrAchCreditInput does not match the default value (CreateAchDebit)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateAchDebit", ReplyAction="http://RestGW/RestGW/CreateAchDebitResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.AchDebitResult CreateAchDebit(Velsatro.Financial.Processing.FirstAmericanService.AchDebitOrAchCreditInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (AchDebitOrAchCreditInput) of message AchDebitOrAchCreditInput does not match the default value (CreateAchDebit)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateAchDebit", ReplyAction="http://RestGW/RestGW/CreateAchDebitResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.AchDebitResult> CreateAchDebitAsync(Velsatro.Financial.Processing.FirstAmericanService.AchDebitOrAchCreditInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (AchDebitOrAchCreditVaultInput) of message AchDebitOrAchCreditVaultInput does not match the default value (CreateAchCreditUsing1stPayVault)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateAchCreditUsing1stPayVault", ReplyAction="http://RestGW/RestGW/CreateAchCreditUsing1stPayVaultResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.AchCreditResult CreateAchCreditUsing1stPayVault(Velsatro.Financial.Processing.FirstAmericanService.AchDebitOrAchCreditVaultInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (AchDebitOrAchCreditVaultInput) of message AchDebitOrAchCreditVaultInput does not match the default value (CreateAchCreditUsing1stPayVault)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateAchCreditUsing1stPayVault", ReplyAction="http://RestGW/RestGW/CreateAchCreditUsing1stPayVaultResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.AchCreditResult> CreateAchCreditUsing1stPayVaultAsync(Velsatro.Financial.Processing.FirstAmericanService.AchDebitOrAchCreditVaultInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (AchDebitOrAchCreditVaultInput) of message AchDebitOrAchCreditVaultInput does not match the default value (CreateAchDebitUsing1stPayVault)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateAchDebitUsing1stPayVault", ReplyAction="http://RestGW/RestGW/CreateAchDebitUsing1stPayVaultResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.AchDebitResult CreateAchDebitUsing1stPayVault(Velsatro.Financial.Processing.FirstAmericanService.AchDebitOrAchCreditVaultInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (AchDebitOrAchCreditVaultInput) of message AchDebitOrAchCreditVaultInput does not match the default value (CreateAchDebitUsing1stPayVault)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateAchDebitUsing1stPayVault", ReplyAction="http://RestGW/RestGW/CreateAchDebitUsing1stPayVaultResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.AchDebitResult> CreateAchDebitUsing1stPayVaultAsync(Velsatro.Financial.Processing.FirstAmericanService.AchDebitOrAchCreditVaultInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VoidInput) of message VoidInput does not match the default value (PerformAchVoid)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/PerformAchVoid", ReplyAction="http://RestGW/RestGW/PerformAchVoidResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.VoidResult PerformAchVoid(Velsatro.Financial.Processing.FirstAmericanService.VoidInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VoidInput) of message VoidInput does not match the default value (PerformAchVoid)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/PerformAchVoid", ReplyAction="http://RestGW/RestGW/PerformAchVoidResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VoidResult> PerformAchVoidAsync(Velsatro.Financial.Processing.FirstAmericanService.VoidInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (AuthInput) of message AuthInput does not match the default value (CreateAuth)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateAuth", ReplyAction="http://RestGW/RestGW/CreateAuthResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.AuthResult CreateAuth(Velsatro.Financial.Processing.FirstAmericanService.AuthInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (AuthInput) of message AuthInput does not match the default value (CreateAuth)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateAuth", ReplyAction="http://RestGW/RestGW/CreateAuthResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.AuthResult> CreateAuthAsync(Velsatro.Financial.Processing.FirstAmericanService.AuthInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (AuthInputUsingVault) of message AuthInputUsingVault does not match the default value (CreateAuthUsing1stPayVault)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateAuthUsing1stPayVault", ReplyAction="http://RestGW/RestGW/CreateAuthUsing1stPayVaultResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.AuthResult CreateAuthUsing1stPayVault(Velsatro.Financial.Processing.FirstAmericanService.AuthInputUsingVault data);
        
        // CODEGEN: Generating message contract since the wrapper name (AuthInputUsingVault) of message AuthInputUsingVault does not match the default value (CreateAuthUsing1stPayVault)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateAuthUsing1stPayVault", ReplyAction="http://RestGW/RestGW/CreateAuthUsing1stPayVaultResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.AuthResult> CreateAuthUsing1stPayVaultAsync(Velsatro.Financial.Processing.FirstAmericanService.AuthInputUsingVault data);
        
        // CODEGEN: Generating message contract since the wrapper name (CloseBatchInput) of message CloseBatchInput does not match the default value (CloseBatch)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CloseBatch", ReplyAction="http://RestGW/RestGW/CloseBatchResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.GatewayStatusResult CloseBatch(Velsatro.Financial.Processing.FirstAmericanService.CloseBatchInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (CloseBatchInput) of message CloseBatchInput does not match the default value (CloseBatch)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CloseBatch", ReplyAction="http://RestGW/RestGW/CloseBatchResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.GatewayStatusResult> CloseBatchAsync(Velsatro.Financial.Processing.FirstAmericanService.CloseBatchInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (CreditInput) of message CreditInput does not match the default value (CreateCredit)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateCredit", ReplyAction="http://RestGW/RestGW/CreateCreditResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.CreditResult CreateCredit(Velsatro.Financial.Processing.FirstAmericanService.CreditInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (CreditInput) of message CreditInput does not match the default value (CreateCredit)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateCredit", ReplyAction="http://RestGW/RestGW/CreateCreditResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.CreditResult> CreateCreditAsync(Velsatro.Financial.Processing.FirstAmericanService.CreditInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (CreditAloneInput) of message CreditAloneInput does not match the default value (CreateCreditRetailOnly)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateCreditRetailOnly", ReplyAction="http://RestGW/RestGW/CreateCreditRetailOnlyResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.CreditAloneResult CreateCreditRetailOnly(Velsatro.Financial.Processing.FirstAmericanService.CreditAloneInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (CreditAloneInput) of message CreditAloneInput does not match the default value (CreateCreditRetailOnly)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateCreditRetailOnly", ReplyAction="http://RestGW/RestGW/CreateCreditRetailOnlyResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.CreditAloneResult> CreateCreditRetailOnlyAsync(Velsatro.Financial.Processing.FirstAmericanService.CreditAloneInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (CreditAloneInput) of message CreditAloneInput does not match the default value (CreateCreditMotoOnly)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateCreditMotoOnly", ReplyAction="http://RestGW/RestGW/CreateCreditMotoOnlyResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.CreditAloneResult CreateCreditMotoOnly(Velsatro.Financial.Processing.FirstAmericanService.CreditAloneInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (CreditAloneInput) of message CreditAloneInput does not match the default value (CreateCreditMotoOnly)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateCreditMotoOnly", ReplyAction="http://RestGW/RestGW/CreateCreditMotoOnlyResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.CreditAloneResult> CreateCreditMotoOnlyAsync(Velsatro.Financial.Processing.FirstAmericanService.CreditAloneInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (CreditAloneInputUsingVault) of message CreditAloneInputUsingVault does not match the default value (CreateCreditRetailOnlyUsing1stPayVault)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateCreditRetailOnlyUsing1stPayVault", ReplyAction="http://RestGW/RestGW/CreateCreditRetailOnlyUsing1stPayVaultResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.CreditAloneResult CreateCreditRetailOnlyUsing1stPayVault(Velsatro.Financial.Processing.FirstAmericanService.CreditAloneInputUsingVault data);
        
        // CODEGEN: Generating message contract since the wrapper name (CreditAloneInputUsingVault) of message CreditAloneInputUsingVault does not match the default value (CreateCreditRetailOnlyUsing1stPayVault)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateCreditRetailOnlyUsing1stPayVault", ReplyAction="http://RestGW/RestGW/CreateCreditRetailOnlyUsing1stPayVaultResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.CreditAloneResult> CreateCreditRetailOnlyUsing1stPayVaultAsync(Velsatro.Financial.Processing.FirstAmericanService.CreditAloneInputUsingVault data);
        
        // CODEGEN: Generating message contract since the wrapper name (CreditAloneInputUsingVault) of message CreditAloneInputUsingVault does not match the default value (CreateCreditMotoOnlyUsing1stPayVault)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateCreditMotoOnlyUsing1stPayVault", ReplyAction="http://RestGW/RestGW/CreateCreditMotoOnlyUsing1stPayVaultResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.CreditAloneResult CreateCreditMotoOnlyUsing1stPayVault(Velsatro.Financial.Processing.FirstAmericanService.CreditAloneInputUsingVault data);
        
        // CODEGEN: Generating message contract since the wrapper name (CreditAloneInputUsingVault) of message CreditAloneInputUsingVault does not match the default value (CreateCreditMotoOnlyUsing1stPayVault)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateCreditMotoOnlyUsing1stPayVault", ReplyAction="http://RestGW/RestGW/CreateCreditMotoOnlyUsing1stPayVaultResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.CreditAloneResult> CreateCreditMotoOnlyUsing1stPayVaultAsync(Velsatro.Financial.Processing.FirstAmericanService.CreditAloneInputUsingVault data);
        
        // CODEGEN: Generating message contract since the wrapper name (QueryInput) of message QueryInput does not match the default value (Query)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/Query", ReplyAction="http://RestGW/RestGW/QueryResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.QueryResult Query(Velsatro.Financial.Processing.FirstAmericanService.QueryInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (QueryInput) of message QueryInput does not match the default value (Query)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/Query", ReplyAction="http://RestGW/RestGW/QueryResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.QueryResult> QueryAsync(Velsatro.Financial.Processing.FirstAmericanService.QueryInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (ReAuthInput) of message ReAuthInput does not match the default value (CreateReAuth)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateReAuth", ReplyAction="http://RestGW/RestGW/CreateReAuthResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.ReAuthResult CreateReAuth(Velsatro.Financial.Processing.FirstAmericanService.ReAuthInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (ReAuthInput) of message ReAuthInput does not match the default value (CreateReAuth)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateReAuth", ReplyAction="http://RestGW/RestGW/CreateReAuthResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.ReAuthResult> CreateReAuthAsync(Velsatro.Financial.Processing.FirstAmericanService.ReAuthInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (ReSaleInput) of message ReSaleInput does not match the default value (CreateReSale)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateReSale", ReplyAction="http://RestGW/RestGW/CreateReSaleResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.ReSaleResult CreateReSale(Velsatro.Financial.Processing.FirstAmericanService.ReSaleInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (ReSaleInput) of message ReSaleInput does not match the default value (CreateReSale)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateReSale", ReplyAction="http://RestGW/RestGW/CreateReSaleResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.ReSaleResult> CreateReSaleAsync(Velsatro.Financial.Processing.FirstAmericanService.ReSaleInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (ReDebitInput) of message ReDebitInput does not match the default value (CreateReDebit)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateReDebit", ReplyAction="http://RestGW/RestGW/CreateReDebitResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.ReDebitResult CreateReDebit(Velsatro.Financial.Processing.FirstAmericanService.ReDebitInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (ReDebitInput) of message ReDebitInput does not match the default value (CreateReDebit)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateReDebit", ReplyAction="http://RestGW/RestGW/CreateReDebitResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.ReDebitResult> CreateReDebitAsync(Velsatro.Financial.Processing.FirstAmericanService.ReDebitInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (SaleInput) of message SaleInput does not match the default value (CreateSale)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateSale", ReplyAction="http://RestGW/RestGW/CreateSaleResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.SaleResult CreateSale(Velsatro.Financial.Processing.FirstAmericanService.SaleInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (SaleInput) of message SaleInput does not match the default value (CreateSale)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateSale", ReplyAction="http://RestGW/RestGW/CreateSaleResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.SaleResult> CreateSaleAsync(Velsatro.Financial.Processing.FirstAmericanService.SaleInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (SaleInputUsingVault) of message SaleInputUsingVault does not match the default value (CreateSaleUsing1stPayVault)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateSaleUsing1stPayVault", ReplyAction="http://RestGW/RestGW/CreateSaleUsing1stPayVaultResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.SaleResult CreateSaleUsing1stPayVault(Velsatro.Financial.Processing.FirstAmericanService.SaleInputUsingVault data);
        
        // CODEGEN: Generating message contract since the wrapper name (SaleInputUsingVault) of message SaleInputUsingVault does not match the default value (CreateSaleUsing1stPayVault)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreateSaleUsing1stPayVault", ReplyAction="http://RestGW/RestGW/CreateSaleUsing1stPayVaultResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.SaleResult> CreateSaleUsing1stPayVaultAsync(Velsatro.Financial.Processing.FirstAmericanService.SaleInputUsingVault data);
        
        // CODEGEN: Generating message contract since the wrapper name (SettleInput) of message SettleInput does not match the default value (PerformSettle)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/PerformSettle", ReplyAction="http://RestGW/RestGW/PerformSettleResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.SettleResult PerformSettle(Velsatro.Financial.Processing.FirstAmericanService.SettleInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (SettleInput) of message SettleInput does not match the default value (PerformSettle)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/PerformSettle", ReplyAction="http://RestGW/RestGW/PerformSettleResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.SettleResult> PerformSettleAsync(Velsatro.Financial.Processing.FirstAmericanService.SettleInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (TipAdjustInput) of message TipAdjustInput does not match the default value (ApplyTipAdjust)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/ApplyTipAdjust", ReplyAction="http://RestGW/RestGW/ApplyTipAdjustResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.TipAdjustResult ApplyTipAdjust(Velsatro.Financial.Processing.FirstAmericanService.TipAdjustInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (TipAdjustInput) of message TipAdjustInput does not match the default value (ApplyTipAdjust)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/ApplyTipAdjust", ReplyAction="http://RestGW/RestGW/ApplyTipAdjustResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.TipAdjustResult> ApplyTipAdjustAsync(Velsatro.Financial.Processing.FirstAmericanService.TipAdjustInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VoidInput) of message VoidInput does not match the default value (PerformVoid)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/PerformVoid", ReplyAction="http://RestGW/RestGW/PerformVoidResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.VoidResult PerformVoid(Velsatro.Financial.Processing.FirstAmericanService.VoidInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (VoidInput) of message VoidInput does not match the default value (PerformVoid)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/PerformVoid", ReplyAction="http://RestGW/RestGW/PerformVoidResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.VoidResult> PerformVoidAsync(Velsatro.Financial.Processing.FirstAmericanService.VoidInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (RecurringUpdateInput) of message RecurringUpdateInput does not match the default value (RecurringModify)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/RecurringModify", ReplyAction="http://RestGW/RestGW/RecurringModifyResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.RecurringUpdateResult RecurringModify(Velsatro.Financial.Processing.FirstAmericanService.RecurringUpdateInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (RecurringUpdateInput) of message RecurringUpdateInput does not match the default value (RecurringModify)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/RecurringModify", ReplyAction="http://RestGW/RestGW/RecurringModifyResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.RecurringUpdateResult> RecurringModifyAsync(Velsatro.Financial.Processing.FirstAmericanService.RecurringUpdateInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (CryptogramForCreditCardInput) of message CryptogramForCreditCardInput does not match the default value (GenerateCryptogramFromCreditCard)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/GenerateCryptogramFromCreditCard", ReplyAction="http://RestGW/RestGW/GenerateCryptogramFromCreditCardResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.CryptogramForCreditCardResult GenerateCryptogramFromCreditCard(Velsatro.Financial.Processing.FirstAmericanService.CryptogramForCreditCardInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (CryptogramForCreditCardInput) of message CryptogramForCreditCardInput does not match the default value (GenerateCryptogramFromCreditCard)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/GenerateCryptogramFromCreditCard", ReplyAction="http://RestGW/RestGW/GenerateCryptogramFromCreditCardResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.CryptogramForCreditCardResult> GenerateCryptogramFromCreditCardAsync(Velsatro.Financial.Processing.FirstAmericanService.CryptogramForCreditCardInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (TokenForCreditCardInput) of message TokenForCreditCardInput does not match the default value (GenerateTokenFromCreditCard)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/GenerateTokenFromCreditCard", ReplyAction="http://RestGW/RestGW/GenerateTokenFromCreditCardResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.TokenForCreditCardResult GenerateTokenFromCreditCard(Velsatro.Financial.Processing.FirstAmericanService.TokenForCreditCardInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (TokenForCreditCardInput) of message TokenForCreditCardInput does not match the default value (GenerateTokenFromCreditCard)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/GenerateTokenFromCreditCard", ReplyAction="http://RestGW/RestGW/GenerateTokenFromCreditCardResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.TokenForCreditCardResult> GenerateTokenFromCreditCardAsync(Velsatro.Financial.Processing.FirstAmericanService.TokenForCreditCardInput data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/IsAlive", ReplyAction="http://RestGW/RestGW/IsAliveResponse")]
        string IsAlive();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/IsAlive", ReplyAction="http://RestGW/RestGW/IsAliveResponse")]
        System.Threading.Tasks.Task<string> IsAliveAsync();
        
        // CODEGEN: Generating message contract since the wrapper name (CCChargebackInput) of message CCChargebackInput does not match the default value (CreditCardChargebackQuery)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreditCardChargebackQuery", ReplyAction="http://RestGW/RestGW/CreditCardChargebackQueryResponse")]
        Velsatro.Financial.Processing.FirstAmericanService.CCChargebackResult CreditCardChargebackQuery(Velsatro.Financial.Processing.FirstAmericanService.CCChargebackInput data);
        
        // CODEGEN: Generating message contract since the wrapper name (CCChargebackInput) of message CCChargebackInput does not match the default value (CreditCardChargebackQuery)
        [System.ServiceModel.OperationContractAttribute(Action="http://RestGW/RestGW/CreditCardChargebackQuery", ReplyAction="http://RestGW/RestGW/CreditCardChargebackQueryResponse")]
        System.Threading.Tasks.Task<Velsatro.Financial.Processing.FirstAmericanService.CCChargebackResult> CreditCardChargebackQueryAsync(Velsatro.Financial.Processing.FirstAmericanService.CCChargebackInput data);
    }
}
