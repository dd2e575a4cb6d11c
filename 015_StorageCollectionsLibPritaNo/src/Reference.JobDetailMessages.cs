namespace StorageCollectionsLib.PritaNo {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getJobDetail", WrapperNamespace="http://dalrovo.net/automatedui/", IsWrapped=true)]
    public class getJobDetailRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=0)]
        public string Job;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=1)]
        public string Type;
        
        public getJobDetailRequest() {
        }
        
        public getJobDetailRequest(string Job, string Type) {
            this.Job = Job;
            this.Type = Type;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getJobDetailResponse", WrapperNamespace="http://dalrovo.net/automatedui/", IsWrapped=true)]
    public class getJobDetailResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=0)]
        public StorageCollectionsLib.PritaNo.ItemDetail getJobDetailResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=1)]
        public string Tid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=2)]
        public int Items;
        
        public getJobDetailResponse() {
        }
        
        public getJobDetailResponse(StorageCollectionsLib.PritaNo.ItemDetail getJobDetailResult, string Tid, int Items) {
            this.getJobDetailResult = getJobDetailResult;
            this.Tid = Tid;
            this.Items = Items;
        }
    }
}

namespace StorageCollectionsLib.PritaNo {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getJobDetailRS", WrapperNamespace="http://dalrovo.net/automatedui/", IsWrapped=true)]
    public class getJobDetailRSRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=0)]
        public string Job;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=1)]
        public string Type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=2)]
        public int CustomerNumber;
        
        public getJobDetailRSRequest() {
        }
        
        public getJobDetailRSRequest(string Job, string Type, int CustomerNumber) {
            this.Job = Job;
            this.Type = Type;
            this.CustomerNumber = CustomerNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getJobDetailRSResponse", WrapperNamespace="http://dalrovo.net/automatedui/", IsWrapped=true)]
    public class getJobDetailRSResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=0)]
        public StorageCollectionsLib.PritaNo.ItemDetail getJobDetailRSResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=1)]
        public string Tid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=2)]
        public int Items;
        
        public getJobDetailRSResponse() {
        }
        
        public getJobDetailRSResponse(StorageCollectionsLib.PritaNo.ItemDetail getJobDetailRSResult, string Tid, int Items) {
            this.getJobDetailRSResult = getJobDetailRSResult;
            this.Tid = Tid;
            this.Items = Items;
        }
    }
}

namespace StorageCollectionsLib.PritaNo {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getJobDetail2", WrapperNamespace="http://dalrovo.net/automatedui/", IsWrapped=true)]
    public class getJobDetail2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=0)]
        public string Job;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=1)]
        public string Type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=2)]
        public bool orderByDisposition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=3)]
        public bool filterFailed;
        
        public getJobDetail2Request() {
        }
        
        public getJobDetail2Request(string Job, string Type, bool orderByDisposition, bool filterFailed) {
            this.Job = Job;
            this.Type = Type;
            this.orderByDisposition = orderByDisposition;
            this.filterFailed = filterFailed;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getJobDetail2Response", WrapperNamespace="http://dalrovo.net/automatedui/", IsWrapped=true)]
    public class getJobDetail2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=0)]
        public StorageCollectionsLib.PritaNo.ItemDetail getJobDetail2Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=1)]
        public string Tid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=2)]
        public int Items;
        
        public getJobDetail2Response() {
        }
        
        public getJobDetail2Response(StorageCollectionsLib.PritaNo.ItemDetail getJobDetail2Result, string Tid, int Items) {
            this.getJobDetail2Result = getJobDetail2Result;
            this.Tid = Tid;
            this.Items = Items;
        }
    }
}

namespace StorageCollectionsLib.PritaNo {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getJobDetail2RS", WrapperNamespace="http://dalrovo.net/automatedui/", IsWrapped=true)]
    public class getJobDetail2RSRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=0)]
        public string Job;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=1)]
        public string Type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=2)]
        public int CustomerNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=3)]
        public bool orderByDisposition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=4)]
        public bool filterFailed;
        
        public getJobDetail2RSRequest() {
        }
        
        public getJobDetail2RSRequest(string Job, string Type, int CustomerNumber, bool orderByDisposition, bool filterFailed) {
            this.Job = Job;
            this.Type = Type;
            this.CustomerNumber = CustomerNumber;
            this.orderByDisposition = orderByDisposition;
            this.filterFailed = filterFailed;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getJobDetail2RSResponse", WrapperNamespace="http://dalrovo.net/automatedui/", IsWrapped=true)]
    public class getJobDetail2RSResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=0)]
        public StorageCollectionsLib.PritaNo.ItemDetail getJobDetail2RSResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=1)]
        public string Tid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://dalrovo.net/automatedui/", Order=2)]
        public int Items;
        
        public getJobDetail2RSResponse() {
        }
        
        public getJobDetail2RSResponse(StorageCollectionsLib.PritaNo.ItemDetail getJobDetail2RSResult, string Tid, int Items) {
            this.getJobDetail2RSResult = getJobDetail2RSResult;
            this.Tid = Tid;
            this.Items = Items;
        }
    }
}
