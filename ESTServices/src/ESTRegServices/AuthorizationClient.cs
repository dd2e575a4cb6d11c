namespace Velsatro.StorageCommander.ConfigurationManager.ESTRegServices {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AuthorizationClient : System.ServiceModel.ClientBase<Velsatro.StorageCommander.ConfigurationManager.ESTRegServices.IAuthorization>, Velsatro.StorageCommander.ConfigurationManager.ESTRegServices.IAuthorization {
        
        public AuthorizationClient() {
        }
        
        public AuthorizationClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AuthorizationClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AuthorizationClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AuthorizationClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTRegServices.GetAuthorizationResponse GetAuthorization(Velsatro.StorageCommander.ConfigurationManager.ESTRegServices.GetAuthorizationRequest request) {
            return base.Channel.GetAuthorization(request);
        }
        
        public Velsatro.StorageCommander.ConfigurationManager.ESTRegServices.GetMappedIdentifiersResponse GetMappedIdentifiers(Velsatro.StorageCommander.ConfigurationManager.ESTRegServices.GetMappedIdentifiersRequest request) {
            return base.Channel.GetMappedIdentifiers(request);
        }
    }
}
