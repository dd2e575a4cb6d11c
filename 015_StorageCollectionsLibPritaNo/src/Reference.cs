namespace StorageCollectionsLib.PritaNo {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pritanos.net/automatedui/")]
    public partial class Broadcast4 : Broadcast3 {
        
        private FileReference2[] messageSegmentsField;
        
        private int[] voiceFileLiveIndexesField;
        
        private int[] voiceFileAnsIndexesField;
        
        private string voiceANIField;
        
        private string voiceAltANIField;
        
        private string voiceRepeatMessageKeyField;
        
        private string voiceConfirmMessageKeyField;
        
        private string voiceDisconnectMessageKeyField;
        
        private string voiceCallTransferKeyField;
        
        private string voiceCallTransferPhoneNumberField;
        
        private string voiceDncKeyField;
        
        private int voicePlayAMEarlyDelayField;
        
        private int voicePlayLVEarlyDelayField;
        
        private string voiceCallTransferStartTimeField;
        
        private string voiceCallTransferEndTimeField;
        
        private string voiceCallTransferTimeZoneField;
        
        private bool voiceCallTransferImmediateTransferField;
        
        private int voiceCallTransferImmediateTransferDelayField;
        
        private string voiceCallTransferTypeField;
        
        private bool voiceRecordCallTransferField;
        
        private bool voiceBlockMobileNumbersField;
        
        private bool voiceLiveAnsOnlyField;
        
        private FileReference2 voiceOptionFile0Field;
        
        private FileReference2 voiceOptionFile1Field;
        
        private FileReference2 voiceOptionFile2Field;
        
        private FileReference2 voiceOptionFile3Field;
        
        private FileReference2 voiceOptionFile4Field;
        
        private FileReference2 voiceOptionFile5Field;
        
        private FileReference2 voiceOptionFile6Field;
        
        private FileReference2 voiceOptionFile7Field;
        
        private FileReference2 voiceOptionFile8Field;
        
        private FileReference2 voiceOptionFile9Field;
        
        private FileReference2 voiceOptionInvalidInputField;
        
        private FileReference2 voiceGoodByeField;
        
        private bool voiceCallByRecipientTimeZoneField;
        
        private string voiceLocalStartTimeField;
        
        private string voiceLocalEndTimeField;
        
        private int voiceCallTransferDialRateField;
        
        private int voiceCallTransferAgentCountField;
        
        private Recipient2[] adhocs2Field;
        
        private SurveyQuestion[] questionsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public FileReference2[] MessageSegments {
            get {
                return this.messageSegmentsField;
            }
            set {
                this.messageSegmentsField = value;
                this.RaisePropertyChanged("MessageSegments");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public int[] VoiceFileLiveIndexes {
            get {
                return this.voiceFileLiveIndexesField;
            }
            set {
                this.voiceFileLiveIndexesField = value;
                this.RaisePropertyChanged("VoiceFileLiveIndexes");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public int[] VoiceFileAnsIndexes {
            get {
                return this.voiceFileAnsIndexesField;
            }
            set {
                this.voiceFileAnsIndexesField = value;
                this.RaisePropertyChanged("VoiceFileAnsIndexes");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string VoiceANI {
            get {
                return this.voiceANIField;
            }
            set {
                this.voiceANIField = value;
                this.RaisePropertyChanged("VoiceANI");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string VoiceAltANI {
            get {
                return this.voiceAltANIField;
            }
            set {
                this.voiceAltANIField = value;
                this.RaisePropertyChanged("VoiceAltANI");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string VoiceRepeatMessageKey {
            get {
                return this.voiceRepeatMessageKeyField;
            }
            set {
                this.voiceRepeatMessageKeyField = value;
                this.RaisePropertyChanged("VoiceRepeatMessageKey");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string VoiceConfirmMessageKey {
            get {
                return this.voiceConfirmMessageKeyField;
            }
            set {
                this.voiceConfirmMessageKeyField = value;
                this.RaisePropertyChanged("VoiceConfirmMessageKey");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string VoiceDisconnectMessageKey {
            get {
                return this.voiceDisconnectMessageKeyField;
            }
            set {
                this.voiceDisconnectMessageKeyField = value;
                this.RaisePropertyChanged("VoiceDisconnectMessageKey");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string VoiceCallTransferKey {
            get {
                return this.voiceCallTransferKeyField;
            }
            set {
                this.voiceCallTransferKeyField = value;
                this.RaisePropertyChanged("VoiceCallTransferKey");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string VoiceCallTransferPhoneNumber {
            get {
                return this.voiceCallTransferPhoneNumberField;
            }
            set {
                this.voiceCallTransferPhoneNumberField = value;
                this.RaisePropertyChanged("VoiceCallTransferPhoneNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string VoiceDncKey {
            get {
                return this.voiceDncKeyField;
            }
            set {
                this.voiceDncKeyField = value;
                this.RaisePropertyChanged("VoiceDncKey");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int VoicePlayAMEarlyDelay {
            get {
                return this.voicePlayAMEarlyDelayField;
            }
            set {
                this.voicePlayAMEarlyDelayField = value;
                this.RaisePropertyChanged("VoicePlayAMEarlyDelay");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public int VoicePlayLVEarlyDelay {
            get {
                return this.voicePlayLVEarlyDelayField;
            }
            set {
                this.voicePlayLVEarlyDelayField = value;
                this.RaisePropertyChanged("VoicePlayLVEarlyDelay");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string VoiceCallTransferStartTime {
            get {
                return this.voiceCallTransferStartTimeField;
            }
            set {
                this.voiceCallTransferStartTimeField = value;
                this.RaisePropertyChanged("VoiceCallTransferStartTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string VoiceCallTransferEndTime {
            get {
                return this.voiceCallTransferEndTimeField;
            }
            set {
                this.voiceCallTransferEndTimeField = value;
                this.RaisePropertyChanged("VoiceCallTransferEndTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string VoiceCallTransferTimeZone {
            get {
                return this.voiceCallTransferTimeZoneField;
            }
            set {
                this.voiceCallTransferTimeZoneField = value;
                this.RaisePropertyChanged("VoiceCallTransferTimeZone");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool VoiceCallTransferImmediateTransfer {
            get {
                return this.voiceCallTransferImmediateTransferField;
            }
            set {
                this.voiceCallTransferImmediateTransferField = value;
                this.RaisePropertyChanged("VoiceCallTransferImmediateTransfer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public int VoiceCallTransferImmediateTransferDelay {
            get {
                return this.voiceCallTransferImmediateTransferDelayField;
            }
            set {
                this.voiceCallTransferImmediateTransferDelayField = value;
                this.RaisePropertyChanged("VoiceCallTransferImmediateTransferDelay");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string VoiceCallTransferType {
            get {
                return this.voiceCallTransferTypeField;
            }
            set {
                this.voiceCallTransferTypeField = value;
                this.RaisePropertyChanged("VoiceCallTransferType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool VoiceRecordCallTransfer {
            get {
                return this.voiceRecordCallTransferField;
            }
            set {
                this.voiceRecordCallTransferField = value;
                this.RaisePropertyChanged("VoiceRecordCallTransfer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public bool VoiceBlockMobileNumbers {
            get {
                return this.voiceBlockMobileNumbersField;
            }
            set {
                this.voiceBlockMobileNumbersField = value;
                this.RaisePropertyChanged("VoiceBlockMobileNumbers");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public bool VoiceLiveAnsOnly {
            get {
                return this.voiceLiveAnsOnlyField;
            }
            set {
                this.voiceLiveAnsOnlyField = value;
                this.RaisePropertyChanged("VoiceLiveAnsOnly");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public FileReference2 VoiceOptionFile0 {
            get {
                return this.voiceOptionFile0Field;
            }
            set {
                this.voiceOptionFile0Field = value;
                this.RaisePropertyChanged("VoiceOptionFile0");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public FileReference2 VoiceOptionFile1 {
            get {
                return this.voiceOptionFile1Field;
            }
            set {
                this.voiceOptionFile1Field = value;
                this.RaisePropertyChanged("VoiceOptionFile1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public FileReference2 VoiceOptionFile2 {
            get {
                return this.voiceOptionFile2Field;
            }
            set {
                this.voiceOptionFile2Field = value;
                this.RaisePropertyChanged("VoiceOptionFile2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public FileReference2 VoiceOptionFile3 {
            get {
                return this.voiceOptionFile3Field;
            }
            set {
                this.voiceOptionFile3Field = value;
                this.RaisePropertyChanged("VoiceOptionFile3");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public FileReference2 VoiceOptionFile4 {
            get {
                return this.voiceOptionFile4Field;
            }
            set {
                this.voiceOptionFile4Field = value;
                this.RaisePropertyChanged("VoiceOptionFile4");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public FileReference2 VoiceOptionFile5 {
            get {
                return this.voiceOptionFile5Field;
            }
            set {
                this.voiceOptionFile5Field = value;
                this.RaisePropertyChanged("VoiceOptionFile5");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public FileReference2 VoiceOptionFile6 {
            get {
                return this.voiceOptionFile6Field;
            }
            set {
                this.voiceOptionFile6Field = value;
                this.RaisePropertyChanged("VoiceOptionFile6");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public FileReference2 VoiceOptionFile7 {
            get {
                return this.voiceOptionFile7Field;
            }
            set {
                this.voiceOptionFile7Field = value;
                this.RaisePropertyChanged("VoiceOptionFile7");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public FileReference2 VoiceOptionFile8 {
            get {
                return this.voiceOptionFile8Field;
            }
            set {
                this.voiceOptionFile8Field = value;
                this.RaisePropertyChanged("VoiceOptionFile8");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public FileReference2 VoiceOptionFile9 {
            get {
                return this.voiceOptionFile9Field;
            }
            set {
                this.voiceOptionFile9Field = value;
                this.RaisePropertyChanged("VoiceOptionFile9");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public FileReference2 VoiceOptionInvalidInput {
            get {
                return this.voiceOptionInvalidInputField;
            }
            set {
                this.voiceOptionInvalidInputField = value;
                this.RaisePropertyChanged("VoiceOptionInvalidInput");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public FileReference2 VoiceGoodBye {
            get {
                return this.voiceGoodByeField;
            }
            set {
                this.voiceGoodByeField = value;
                this.RaisePropertyChanged("VoiceGoodBye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public bool VoiceCallByRecipientTimeZone {
            get {
                return this.voiceCallByRecipientTimeZoneField;
            }
            set {
                this.voiceCallByRecipientTimeZoneField = value;
                this.RaisePropertyChanged("VoiceCallByRecipientTimeZone");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string VoiceLocalStartTime {
            get {
                return this.voiceLocalStartTimeField;
            }
            set {
                this.voiceLocalStartTimeField = value;
                this.RaisePropertyChanged("VoiceLocalStartTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string VoiceLocalEndTime {
            get {
                return this.voiceLocalEndTimeField;
            }
            set {
                this.voiceLocalEndTimeField = value;
                this.RaisePropertyChanged("VoiceLocalEndTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public int VoiceCallTransferDialRate {
            get {
                return this.voiceCallTransferDialRateField;
            }
            set {
                this.voiceCallTransferDialRateField = value;
                this.RaisePropertyChanged("VoiceCallTransferDialRate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public int VoiceCallTransferAgentCount {
            get {
                return this.voiceCallTransferAgentCountField;
            }
            set {
                this.voiceCallTransferAgentCountField = value;
                this.RaisePropertyChanged("VoiceCallTransferAgentCount");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=39)]
        public Recipient2[] adhocs2 {
            get {
                return this.adhocs2Field;
            }
            set {
                this.adhocs2Field = value;
                this.RaisePropertyChanged("adhocs2");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=40)]
        public SurveyQuestion[] Questions {
            get {
                return this.questionsField;
            }
            set {
                this.questionsField = value;
                this.RaisePropertyChanged("Questions");
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetJobTypeOptionSettingsRS", WrapperNamespace="http://pritanos.net/automatedui/", IsWrapped=true)]
    public partial class GetJobTypeOptionSettingsRSRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=0)]
        public string Jobtype;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=1)]
        public int CustomerNumber;
        
        public GetJobTypeOptionSettingsRSRequest() {
        }
        
        public GetJobTypeOptionSettingsRSRequest(string Jobtype, int CustomerNumber) {
            this.Jobtype = Jobtype;
            this.CustomerNumber = CustomerNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTrackingJobDetailAsAnObject", WrapperNamespace="http://pritanos.net/automatedui/", IsWrapped=true)]
    public partial class GetTrackingJobDetailAsAnObjectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=0)]
        public string Job;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> fromDT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> toDT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=3)]
        public int minJobItem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=4)]
        public int maxJobItem;
        
        public GetTrackingJobDetailAsAnObjectRequest() {
        }
        
        public GetTrackingJobDetailAsAnObjectRequest(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem) {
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
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTrackingJobDetailAsAnObjectRS", WrapperNamespace="http://pritanos.net/automatedui/", IsWrapped=true)]
    public partial class GetTrackingJobDetailAsAnObjectRSRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=0)]
        public string Job;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> fromDT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> toDT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=3)]
        public int minJobItem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=4)]
        public int maxJobItem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=5)]
        public int CustomerNumber;
        
        public GetTrackingJobDetailAsAnObjectRSRequest() {
        }
        
        public GetTrackingJobDetailAsAnObjectRSRequest(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem, int CustomerNumber) {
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
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTrackingJobDetailAsAnObject2", WrapperNamespace="http://pritanos.net/automatedui/", IsWrapped=true)]
    public partial class GetTrackingJobDetailAsAnObject2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=0)]
        public string Job;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> fromDT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> toDT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=3)]
        public int minJobItem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=4)]
        public int maxJobItem;
        
        public GetTrackingJobDetailAsAnObject2Request() {
        }
        
        public GetTrackingJobDetailAsAnObject2Request(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem) {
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
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTrackingJobDetailAsAnObjectRS2", WrapperNamespace="http://pritanos.net/automatedui/", IsWrapped=true)]
    public partial class GetTrackingJobDetailAsAnObjectRS2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=0)]
        public string Job;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> fromDT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> toDT;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=3)]
        public int minJobItem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=4)]
        public int maxJobItem;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://pritanos.net/automatedui/", Order=5)]
        public int CustomerNumber;
        
        public GetTrackingJobDetailAsAnObjectRS2Request() {
        }
        
        public GetTrackingJobDetailAsAnObjectRS2Request(string Job, System.Nullable<System.DateTime> fromDT, System.Nullable<System.DateTime> toDT, int minJobItem, int maxJobItem, int CustomerNumber) {
            this.Job = Job;
            this.fromDT = fromDT;
            this.toDT = toDT;
            this.minJobItem = minJobItem;
            this.maxJobItem = maxJobItem;
            this.CustomerNumber = CustomerNumber;
        }
    }
}
