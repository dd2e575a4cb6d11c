namespace StorageCollectionsLib.PritaNo {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getJobDetail4", WrapperNamespace="http://pritanos.net/automatedui/", IsWrapped=true)]
    public partial class getJobDetail4Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=0)]
        public string Job;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=1)]
        public string Type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=2)]
        public bool OrderByDisposition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=3)]
        public bool FilterFailed;
        
        public getJobDetail4Request() {
        }
        
        public getJobDetail4Request(string Job, string Type, bool OrderByDisposition, bool FilterFailed) {
            this.Job = Job;
            this.Type = Type;
            this.OrderByDisposition = OrderByDisposition;
            this.FilterFailed = FilterFailed;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getJobDetail4Response", WrapperNamespace="http://pritanos.net/automatedui/", IsWrapped=true)]
    public partial class getJobDetail4Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=0)]
        public DeliveryItem2[] getJobDetail4Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=1)]
        public string Tid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=2)]
        public int Items;
        
        public getJobDetail4Response() {
        }
        
        public getJobDetail4Response(DeliveryItem2[] getJobDetail4Result, string Tid, int Items) {
            this.getJobDetail4Result = getJobDetail4Result;
            this.Tid = Tid;
            this.Items = Items;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getJobDetail4RS", WrapperNamespace="http://pritanos.net/automatedui/", IsWrapped=true)]
    public partial class getJobDetail4RSRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=0)]
        public string Job;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=1)]
        public string Type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=2)]
        public int CustomerNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=3)]
        public bool OrderByDisposition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=4)]
        public bool FilterFailed;
        
        public getJobDetail4RSRequest() {
        }
        
        public getJobDetail4RSRequest(string Job, string Type, int CustomerNumber, bool OrderByDisposition, bool FilterFailed) {
            this.Job = Job;
            this.Type = Type;
            this.CustomerNumber = CustomerNumber;
            this.OrderByDisposition = OrderByDisposition;
            this.FilterFailed = FilterFailed;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getJobDetail4RSResponse", WrapperNamespace="http://pritanos.net/automatedui/", IsWrapped=true)]
    public partial class getJobDetail4RSResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=0)]
        public DeliveryItem2[] getJobDetail4RSResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=1)]
        public string Tid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=2)]
        public int Items;
        
        public getJobDetail4RSResponse() {
        }
        
        public getJobDetail4RSResponse(DeliveryItem2[] getJobDetail4RSResult, string Tid, int Items) {
            this.getJobDetail4RSResult = getJobDetail4RSResult;
            this.Tid = Tid;
            this.Items = Items;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getJobDetail3", WrapperNamespace="http://pritanos.net/automatedui/", IsWrapped=true)]
    public partial class getJobDetail3Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=0)]
        public string Job;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=1)]
        public string Type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=2)]
        public bool OrderByDisposition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=3)]
        public bool FilterFailed;
        
        public getJobDetail3Request() {
        }
        
        public getJobDetail3Request(string Job, string Type, bool OrderByDisposition, bool FilterFailed) {
            this.Job = Job;
            this.Type = Type;
            this.OrderByDisposition = OrderByDisposition;
            this.FilterFailed = FilterFailed;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getJobDetail3Response", WrapperNamespace="http://pritanos.net/automatedui/", IsWrapped=true)]
    public partial class getJobDetail3Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=0)]
        public DeliveryItem[] getJobDetail3Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=1)]
        public string Tid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=2)]
        public int Items;
        
        public getJobDetail3Response() {
        }
        
        public getJobDetail3Response(DeliveryItem[] getJobDetail3Result, string Tid, int Items) {
            this.getJobDetail3Result = getJobDetail3Result;
            this.Tid = Tid;
            this.Items = Items;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getJobDetail3RS", WrapperNamespace="http://pritanos.net/automatedui/", IsWrapped=true)]
    public partial class getJobDetail3RSRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=0)]
        public string Job;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=1)]
        public string Type;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=2)]
        public int CustomerNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=3)]
        public bool OrderByDisposition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=4)]
        public bool FilterFailed;
        
        public getJobDetail3RSRequest() {
        }
        
        public getJobDetail3RSRequest(string Job, string Type, int CustomerNumber, bool OrderByDisposition, bool FilterFailed) {
            this.Job = Job;
            this.Type = Type;
            this.CustomerNumber = CustomerNumber;
            this.OrderByDisposition = OrderByDisposition;
            this.FilterFailed = FilterFailed;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getJobDetail3RSResponse", WrapperNamespace="http://pritanos.net/automatedui/", IsWrapped=true)]
    public partial class getJobDetail3RSResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=0)]
        public DeliveryItem[] getJobDetail3RSResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=1)]
        public string Tid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=2)]
        public int Items;
        
        public getJobDetail3RSResponse() {
        }
        
        public getJobDetail3RSResponse(DeliveryItem[] getJobDetail3RSResult, string Tid, int Items) {
            this.getJobDetail3RSResult = getJobDetail3RSResult;
            this.Tid = Tid;
            this.Items = Items;
        }
    }
}
