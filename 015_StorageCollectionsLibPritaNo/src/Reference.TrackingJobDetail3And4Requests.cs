namespace StorageCollectionsLib.PritaNo {
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTrackingJobDetailAsAnObject3", WrapperNamespace="http://jobtracker.example/automatedui/", IsWrapped=true)]
    public partial class GetTrackingJobDetailAsAnObject3Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=0)]
        public string Job;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> fromDT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> toDT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=3)]
        public int minJobItem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=4)]
        public int maxJobItem;
        
        public GetTrackingJobDetailAsAnObject3Request() {
        }
        
        public GetTrackingJobDetailAsAnObject3Request(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem) {
            this.Job = Job;
            this.fromDT = fromDT;
            this.toDT = toDT;
            this.minJobItem = minJobItem;
            this.maxJobItem = maxJobItem;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTrackingJobDetailAsAnObjectRS3", WrapperNamespace="http://jobtracker.example/automatedui/", IsWrapped=true)]
    public partial class GetTrackingJobDetailAsAnObjectRS3Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=0)]
        public string Job;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> fromDT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> toDT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=3)]
        public int minJobItem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=4)]
        public int maxJobItem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=5)]
        public int CustomerNumber;
        
        public GetTrackingJobDetailAsAnObjectRS3Request() {
        }
        
        public GetTrackingJobDetailAsAnObjectRS3Request(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem, int CustomerNumber) {
            this.Job = Job;
            this.fromDT = fromDT;
            this.toDT = toDT;
            this.minJobItem = minJobItem;
            this.maxJobItem = maxJobItem;
            this.CustomerNumber = CustomerNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTrackingJobDetailAsAnObject4", WrapperNamespace="http://jobtracker.example/automatedui/", IsWrapped=true)]
    public partial class GetTrackingJobDetailAsAnObject4Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=0)]
        public string Job;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> fromDT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> toDT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=3)]
        public int minJobItem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=4)]
        public int maxJobItem;
        
        public GetTrackingJobDetailAsAnObject4Request() {
        }
        
        public GetTrackingJobDetailAsAnObject4Request(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem) {
            this.Job = Job;
            this.fromDT = fromDT;
            this.toDT = toDT;
            this.minJobItem = minJobItem;
            this.maxJobItem = maxJobItem;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTrackingJobDetailAsAnObjectRS4", WrapperNamespace="http://jobtracker.example/automatedui/", IsWrapped=true)]
    public partial class GetTrackingJobDetailAsAnObjectRS4Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=0)]
        public string Job;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> fromDT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> toDT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=3)]
        public int minJobItem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=4)]
        public int maxJobItem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://jobtracker.example/automatedui/", Order=5)]
        public int CustomerNumber;
        
        public GetTrackingJobDetailAsAnObjectRS4Request() {
        }
        
        public GetTrackingJobDetailAsAnObjectRS4Request(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem, int CustomerNumber) {
            this.Job = Job;
            this.fromDT = fromDT;
            this.toDT = toDT;
            this.minJobItem = minJobItem;
            this.maxJobItem = maxJobItem;
            this.CustomerNumber = CustomerNumber;
        }
    }
}
