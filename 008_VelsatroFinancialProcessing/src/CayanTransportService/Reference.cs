namespace Velsatro.Financial.Processing.CayanTransportService {
    using System.Runtime.Serialization;




    [System.Runtime.Serialization.DataContractAttribute(Name="EntryMode", Namespace="http://transport.merchantware.net/v4/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum EntryMode : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Keyed = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Swiped = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KeyedSwiped = 3,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TaxIndicator", Namespace="http://transport.merchantware.net/v4/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum TaxIndicator : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unspecified = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotProvided = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Provided = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Exempt = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://transport.merchantware.net/v4/", ConfigurationName="CayanTransportService.TransportServiceSoap")]
    public interface TransportServiceSoap {
        [System.ServiceModel.OperationContractAttribute(Action="http://transport.merchantware.net/v4/CreateTransaction", ReplyAction="*")]
        Velsatro.Financial.Processing.CayanTransportService.CreateTransactionResponse CreateTransaction(Velsatro.Financial.Processing.CayanTransportService.CreateTransactionRequest request);
    }
}
