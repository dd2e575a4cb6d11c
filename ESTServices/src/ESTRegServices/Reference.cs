namespace Velsatro.StorageCommander.ConfigurationManager.ESTRegServices {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMappedIdentifiers", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetMappedIdentifiersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public long code;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.Guid user;
        
        public GetMappedIdentifiersRequest() {
        }
        
        public GetMappedIdentifiersRequest(long code, System.Guid user) {
            this.code = code;
            this.user = user;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetMappedIdentifiersResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetMappedIdentifiersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.Data.DataTable GetMappedIdentifiersResult;
        
        public GetMappedIdentifiersResponse() {
        }
        
        public GetMappedIdentifiersResponse(System.Data.DataTable GetMappedIdentifiersResult) {
            this.GetMappedIdentifiersResult = GetMappedIdentifiersResult;
        }
    }
}
