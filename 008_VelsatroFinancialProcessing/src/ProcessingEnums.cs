namespace Velsatro.Financial.Processing
{
    public enum ChargeEngine
    {
        UniversalEngine,
        Cayan,
        CayanEngine,
        OpenEdge,
        OpenEdgeEngine,
        ELTEREL,
        ElterelPayments,
        FirstAmericanBank,
        ISOEngine,
        PaymentsPlus,
        PayMoverII,
        StorageCommanderPay,
        TD,
        TDBank,
        TrustCommerce
    }

    /// <summary>
    /// A processor's outcome. The default, NotSure, stands until a processor records an answer.
    /// </summary>
    public enum ResponseType
    {
        NotSure,
        Pending,
        Approved,
        Declined,
        Error,
        Cancelled,
        Settled,
        Accept,
        Decline,
        Success,
        Canceled,
        ResponsePending,
        ProcessorResponsePending,
        CancelResponse,
        GeneralCommunicationFailure
    }

    [System.Runtime.Serialization.DataContract]
    public enum CardType : int
    {
        [System.Runtime.Serialization.EnumMember] Unknown = 0,
        [System.Runtime.Serialization.EnumMember] AmericanExpress = 1,
        [System.Runtime.Serialization.EnumMember] DinersClub = 2,
        [System.Runtime.Serialization.EnumMember] DinersCarteBlanche = 3,
        [System.Runtime.Serialization.EnumMember] Discover = 4,
        [System.Runtime.Serialization.EnumMember] enRoute = 5,
        [System.Runtime.Serialization.EnumMember] JCB = 6,
        [System.Runtime.Serialization.EnumMember] MasterCard = 7,
        [System.Runtime.Serialization.EnumMember] Visa = 8,
        [System.Runtime.Serialization.EnumMember] RevolutionCard = 9,
        [System.Runtime.Serialization.EnumMember] Debit = 10,
    }

    public enum AvsResultType
    {
        None,
        Error,
        MatchBoth,
        MatchAddr,
        MatchZip,
        NoMatch,
        Unavailable,
        NotSupported
    }

    public enum CvvResultType
    {
        None,
        Error,
        Match,
        Mismatch,
        NotProcessed,
        NotPresent,
        NotCertified,
        UnknownResponse
    }

    /// <summary>Sent to the gateways as its number: checking 1, savings 0, the numbers 013 gives the service's copy (StatusWindow) and casts between the two by.</summary>
    public enum AccountType
    {
        Checking = 1,
        Savings = 0
    }

    /// <summary>Sent to the gateways as its number: personal 0 (payer's names), business 1 (company name).</summary>
    public enum AccountClass
    {
        Personal = 0,
        Business = 1
    }
}
