namespace Velsatro.StorageCommander.ConfigurationManager.ESTRegServices {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ESTRegServices.IAuthorization")]
    public interface IAuthorization {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthorization/GetAuthorization", ReplyAction="http://tempuri.org/IAuthorization/GetAuthorizationResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Velsatro.Web.Security.RegistrationAuthorization))]
        Velsatro.StorageCommander.ConfigurationManager.ESTRegServices.GetAuthorizationResponse GetAuthorization(Velsatro.StorageCommander.ConfigurationManager.ESTRegServices.GetAuthorizationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAuthorization/GetMappedIdentifiers", ReplyAction="http://tempuri.org/IAuthorization/GetMappedIdentifiersResponse")]
        Velsatro.StorageCommander.ConfigurationManager.ESTRegServices.GetMappedIdentifiersResponse GetMappedIdentifiers(Velsatro.StorageCommander.ConfigurationManager.ESTRegServices.GetMappedIdentifiersRequest request);
    }
}
