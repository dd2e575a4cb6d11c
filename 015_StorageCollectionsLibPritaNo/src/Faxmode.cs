namespace StorageCollectionsLib.PritaNo
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.9037.0")]
    [System.Xml.Serialization.XmlType(Namespace = "http://pritanos.net/automatedui/")]
    public enum Faxmode : int
    {
        low = 0,

        high = 1,
    }
}
