#pragma warning disable 1591

namespace StorageCollectionsLib.PritaNo
{
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pritanos.net/automatedui/")]
    public enum VoiceType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Field,
        
        /// <remarks/>
        Text,
        
        /// <remarks/>
        VoiceFile,
        
        /// <remarks/>
        TextFile,
        
        /// <remarks/>
        ANI,
        
        /// <remarks/>
        Extension,
        
        /// <remarks/>
        AltANI,
    }
}

#pragma warning restore 1591
