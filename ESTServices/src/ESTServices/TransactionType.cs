namespace Velsatro.StorageCommander.ConfigurationManager.ESTServices
{
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContract(Name = "TransactionType", Namespace = "http://schemas.datacontract.org/2004/07/Velsatro.Insurance.SafeStor")]
    public enum TransactionType : int
    {
        [System.Runtime.Serialization.EnumMember]
        Payment = 0,

        [System.Runtime.Serialization.EnumMember]
        AddInsurance = 1,

        [System.Runtime.Serialization.EnumMember]
        Adjustment = 2,

        [System.Runtime.Serialization.EnumMember]
        Vacate = 3,

        [System.Runtime.Serialization.EnumMember]
        Transfer = 5,

        [System.Runtime.Serialization.EnumMember]
        Cancel = 7,

        [System.Runtime.Serialization.EnumMember]
        NewAccount = 8,

        [System.Runtime.Serialization.EnumMember]
        Reverse = 9,

        [System.Runtime.Serialization.EnumMember]
        Terminate = 11,

        [System.Runtime.Serialization.EnumMember]
        NoTransactions = 99,
    }
}
