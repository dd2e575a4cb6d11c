namespace StorageCollectionsLib.PritaNo {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetJobTypeOptionSettings", WrapperNamespace="http://pritanos.net/automatedui/", IsWrapped=true)]
    public partial class GetJobTypeOptionSettingsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=0)]
        public string Jobtype;
        
        public GetJobTypeOptionSettingsRequest() {
        }
        
        public GetJobTypeOptionSettingsRequest(string Jobtype) {
            this.Jobtype = Jobtype;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetJobTypeOptionSettingsResponse", WrapperNamespace="http://pritanos.net/automatedui/", IsWrapped=true)]
    public partial class GetJobTypeOptionSettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=0)]
        public KVP[] GetJobTypeOptionSettingsResult;
        
        public GetJobTypeOptionSettingsResponse() {
        }
        
        public GetJobTypeOptionSettingsResponse(KVP[] GetJobTypeOptionSettingsResult) {
            this.GetJobTypeOptionSettingsResult = GetJobTypeOptionSettingsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetJobTypeOptionSettingsRSResponse", WrapperNamespace="http://pritanos.net/automatedui/", IsWrapped=true)]
    public partial class GetJobTypeOptionSettingsRSResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=0)]
        public KVP[] GetJobTypeOptionSettingsRSResult;
        
        public GetJobTypeOptionSettingsRSResponse() {
        }
        
        public GetJobTypeOptionSettingsRSResponse(KVP[] GetJobTypeOptionSettingsRSResult) {
            this.GetJobTypeOptionSettingsRSResult = GetJobTypeOptionSettingsRSResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTrackingJobDetailAsAnObjectResponse", WrapperNamespace="http://pritanos.net/automatedui/", IsWrapped=true)]
    public partial class GetTrackingJobDetailAsAnObjectResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=0)]
        public JobTrackingInfo GetTrackingJobDetailAsAnObjectResult;
        
        public GetTrackingJobDetailAsAnObjectResponse() {
        }
        
        public GetTrackingJobDetailAsAnObjectResponse(JobTrackingInfo GetTrackingJobDetailAsAnObjectResult) {
            this.GetTrackingJobDetailAsAnObjectResult = GetTrackingJobDetailAsAnObjectResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTrackingJobDetailAsAnObjectRSResponse", WrapperNamespace="http://pritanos.net/automatedui/", IsWrapped=true)]
    public partial class GetTrackingJobDetailAsAnObjectRSResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=0)]
        public JobTrackingInfo GetTrackingJobDetailAsAnObjectRSResult;
        
        public GetTrackingJobDetailAsAnObjectRSResponse() {
        }
        
        public GetTrackingJobDetailAsAnObjectRSResponse(JobTrackingInfo GetTrackingJobDetailAsAnObjectRSResult) {
            this.GetTrackingJobDetailAsAnObjectRSResult = GetTrackingJobDetailAsAnObjectRSResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTrackingJobDetailAsAnObject2Response", WrapperNamespace="http://pritanos.net/automatedui/", IsWrapped=true)]
    public partial class GetTrackingJobDetailAsAnObject2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=0)]
        public JobTrackingInfo2 GetTrackingJobDetailAsAnObject2Result;
        
        public GetTrackingJobDetailAsAnObject2Response() {
        }
        
        public GetTrackingJobDetailAsAnObject2Response(JobTrackingInfo2 GetTrackingJobDetailAsAnObject2Result) {
            this.GetTrackingJobDetailAsAnObject2Result = GetTrackingJobDetailAsAnObject2Result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTrackingJobDetailAsAnObjectRS2Response", WrapperNamespace="http://pritanos.net/automatedui/", IsWrapped=true)]
    public partial class GetTrackingJobDetailAsAnObjectRS2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=0)]
        public JobTrackingInfo2 GetTrackingJobDetailAsAnObjectRS2Result;
        
        public GetTrackingJobDetailAsAnObjectRS2Response() {
        }
        
        public GetTrackingJobDetailAsAnObjectRS2Response(JobTrackingInfo2 GetTrackingJobDetailAsAnObjectRS2Result) {
            this.GetTrackingJobDetailAsAnObjectRS2Result = GetTrackingJobDetailAsAnObjectRS2Result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTrackingJobDetailAsAnObject3Response", WrapperNamespace="http://jobtracker.example/automatedui/", IsWrapped=true)]
    public partial class GetTrackingJobDetailAsAnObject3Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=0)]
        public JobTrackingInfo3 GetTrackingJobDetailAsAnObject3Result;
        
        public GetTrackingJobDetailAsAnObject3Response() {
        }
        
        public GetTrackingJobDetailAsAnObject3Response(JobTrackingInfo3 GetTrackingJobDetailAsAnObject3Result) {
            this.GetTrackingJobDetailAsAnObject3Result = GetTrackingJobDetailAsAnObject3Result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTrackingJobDetailAsAnObjectRS3Response", WrapperNamespace="http://jobtracker.example/automatedui/", IsWrapped=true)]
    public partial class GetTrackingJobDetailAsAnObjectRS3Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=0)]
        public JobTrackingInfo3 GetTrackingJobDetailAsAnObjectRS3Result;
        
        public GetTrackingJobDetailAsAnObjectRS3Response() {
        }
        
        public GetTrackingJobDetailAsAnObjectRS3Response(JobTrackingInfo3 GetTrackingJobDetailAsAnObjectRS3Result) {
            this.GetTrackingJobDetailAsAnObjectRS3Result = GetTrackingJobDetailAsAnObjectRS3Result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTrackingJobDetailAsAnObject4Response", WrapperNamespace="http://jobtracker.example/automatedui/", IsWrapped=true)]
    public partial class GetTrackingJobDetailAsAnObject4Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=0)]
        public JobTrackingInfo4 GetTrackingJobDetailAsAnObject4Result;
        
        public GetTrackingJobDetailAsAnObject4Response() {
        }
        
        public GetTrackingJobDetailAsAnObject4Response(JobTrackingInfo4 GetTrackingJobDetailAsAnObject4Result) {
            this.GetTrackingJobDetailAsAnObject4Result = GetTrackingJobDetailAsAnObject4Result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTrackingJobDetailAsAnObjectRS4Response", WrapperNamespace="http://jobtracker.example/automatedui/", IsWrapped=true)]
    public partial class GetTrackingJobDetailAsAnObjectRS4Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=0)]
        public JobTrackingInfo4 GetTrackingJobDetailAsAnObjectRS4Result;
        
        public GetTrackingJobDetailAsAnObjectRS4Response() {
        }
        
        public GetTrackingJobDetailAsAnObjectRS4Response(JobTrackingInfo4 GetTrackingJobDetailAsAnObjectRS4Result) {
            this.GetTrackingJobDetailAsAnObjectRS4Result = GetTrackingJobDetailAsAnObjectRS4Result;
        }
    }
}
