namespace Velsatro.Financial.Processing
{
    /// <summary>
    /// What the front desk sets and reads on any processor, whichever gateway it charges through.
    /// </summary>
    public interface IProcessor
    {
        bool UseMPD { get; set; }
        string Merchant { get; set; }
        int OrderId { get; set; }
        string TransId { get; set; }
        decimal Amount { get; set; }
        bool cardholderPresent { get; set; }
        bool bRecurringCharge { get; set; }
        string customerName { get; set; }
        string PayerIdentifier { get; set; }
        string SecurePrimaryAccountNumber { get; set; }

        CreditCard m_creditCard { get; set; }
        Check m_checks { get; set; }
        ResponseType m_Response { get; set; }
        string m_sResponseText { get; set; }
        string m_sApprovalCode { get; set; }
        AvsResultType m_AvsResult { get; set; }
        CvvResultType m_CvvResponse { get; set; }

        void SendSaleRequest();
        void AchRequest();
        void RemoveMPDToken();
    }

    /// <summary>
    /// Marks a class as a processor the front desk can charge through.
    /// </summary>
    public interface IWelcome
    {
    }
}
