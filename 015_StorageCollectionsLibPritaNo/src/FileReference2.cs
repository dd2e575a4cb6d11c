namespace StorageCollectionsLib.PritaNo {
    using System.Xml.Serialization;
    
   
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pritanos.net/automatedui/")]
    public class FileReference2 : FileReference {
        
        private VoiceType voiceTypeField;

        private string sourceField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VoiceType voiceType {
            get {
                return this.voiceTypeField;
            }
            set {
                this.voiceTypeField = value;
                this.RaisePropertyChanged("voiceType");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
                this.RaisePropertyChanged("source");
            }
        }
    }
}
