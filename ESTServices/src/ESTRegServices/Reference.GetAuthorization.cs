namespace Velsatro.StorageCommander.ConfigurationManager.ESTRegServices {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthorization", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAuthorizationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Velsatro.Web.Security.RegistrationAuthorization ra;
        
        public GetAuthorizationRequest() {
        }
        
        public GetAuthorizationRequest(Velsatro.Web.Security.RegistrationAuthorization ra) {
            this.ra = ra;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthorizationResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetAuthorizationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public object GetAuthorizationResult;
        
        public GetAuthorizationResponse() {
        }
        
        public GetAuthorizationResponse(object GetAuthorizationResult) {
            this.GetAuthorizationResult = GetAuthorizationResult;
        }
    }
}
