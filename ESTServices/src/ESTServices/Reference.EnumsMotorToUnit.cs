namespace Velsatro.StorageCommander.ConfigurationManager.ESTServices {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// Identifies options for motor types
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumMotorTypes", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum EnumMotorTypes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Inboard = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OutBoard = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InboardOutboard = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    
    /// <summary>
    /// Specifies options for dispensing move out balances
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumMoveOutBalanceOptions", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public enum EnumMoveOutBalanceOptions : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Forfeit = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Payment = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Refund = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Transfer = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Uncollectable = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Withhold = 6,
    }
    
    /// <summary>
    /// Specifies types of notices
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumNoticeType", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Reporting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum EnumNoticeType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MoveInContract = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransferContract = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Late = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invoice = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Receipt = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NSF = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RateChange = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreditCard = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PartialPayment = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Auction = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InsuranceExpiration = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Letter = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TextMessage = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Misc = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Chargeback = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransferReceipt = 15,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    
    /// <summary>
    /// Specifies status options for orders
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumOrderStatus", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public enum EnumOrderStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Open = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Complete = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cancelled = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deleted = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    
    /// <summary>
    /// Specifies status options for unit overlocks
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumOverlockStatus", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public enum EnumOverlockStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotOverlocked = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AddOverlock = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Overlocked = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoveOverlock = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    
    /// <summary>
    /// Identifies a phone types
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumPhoneTypes", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public enum EnumPhoneTypes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cell = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fax = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Home = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Primary = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Secondary = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Work = 6,
        
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        
        Unknown = 7,
    }
    
    /// <summary>
    /// Identifies formats available for report output
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumPopulatedDocumentFormat", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Reporting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum EnumPopulatedDocumentFormat : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TXTextControl_tx = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdobePDF_pdf = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MSWord_doc = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MSWord_docx = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RichText_rtf = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TextMessage_sms = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]

    
    /// <summary>
    /// Identifies financial processor types
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumProcessorTypes", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial.Processing")]
    public enum EnumProcessorTypes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PayPros = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TrustCommerce = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PaxPOS = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ELTEREL = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OpenEdge = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cayan = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FirstAmerican = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StorageCommanderPay = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TDBank = 9,
        
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        
        Unknown = 10,
        
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        
        NoProcessor = 11,
    }

    
    /// <summary>
    /// Specifies options for product associations
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumProductAssociation", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Web")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum EnumProductAssociation : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Location = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Contract = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reservation = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MoveIn = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Transfer = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NSF = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    
    /// <summary>
    /// Specifies types of products that can be purchased
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumProductTypes", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public enum EnumProductTypes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Defaults = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deposit = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Discount = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fee = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Insurance = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Merchandise = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RateChange = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Service = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 8,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    
    /// <summary>
    /// Identifies options for querying dates
    /// </summary>
    [System.Flags()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumQueryDateOptions", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Reporting")]
    public enum EnumQueryDateOptions : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DateActual = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DatePost = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReportDate = 4,
        
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        
        DateStartDate = 8,
    }

    /// <summary>
    /// Identifies systems whose data is queried
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Flags()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumQueryIdentifier", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Reporting")]
    public enum EnumQueryIdentifier : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContractDetails = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContactDetails = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransactionDetails = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnitDetails = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MiscDetails = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AgingData = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrepaidData = 64,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FacilitySummary = 128,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SCPay = 256,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SCPayFunding = 512,
    }

    
    /// <summary>
    /// Identifies recurring times
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumRecurringTypes", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum EnumRecurringTypes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OneTime = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Daily = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Weekly = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BiWeekly = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Monthly = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Yearly = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]

    /// <summary>
    /// Identifies refund types
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumRefundTypes", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public enum EnumRefundTypes : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cash = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Check = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreditCard = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DebitCard = 4,
    }

    
    /// <summary>
    /// Identifies report categories
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumReportCategory", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Reporting")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum EnumReportCategory : int {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Accounting = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Analysis = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Contact = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Contract = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Insurance = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Marketing = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Miscellaneous = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Units = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SCPay = 8,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    
    /// <summary>
    /// Identifies available required fields for move in
    /// </summary>
    [System.Flags()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumRequiredMoveInFields", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public enum EnumRequiredMoveInFields : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrimaryGateAccessCode = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrimaryFirstName = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrimaryLastName = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrimaryAddress = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrimaryPhoneNumber = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrimarySSN = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrimaryDLNumber = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrimaryDLState = 128,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrimaryDLExpiration = 256,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrimaryEmail = 512,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrimaryBirthday = 1024,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlternateFirstName = 2048,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlternateLastName = 4096,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlternateAddress = 8192,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlternatePhoneNumber = 16384,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MarketingSource = 32768,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MarketingCategory = 65536,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MarketingReason = 131072,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    
    /// <summary>
    /// Identifies insurance coverage types
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumSelfInsuredTypes", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public enum EnumSelfInsuredTypes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Business = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Home = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Renter = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 4,
    }

    /// <summary>
    /// Identifies statement types
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumStatementPeriodTypes", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public enum EnumStatementPeriodTypes : int {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Monthly = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Quarterly = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SemiAnnual = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Annual = 3,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    
    /// <summary>
    /// Identifies external textmessage vendors with which Velsatro can interface via web services
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumTextMessageProviders", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public enum EnumTextMessageProviders : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Twilio = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StorageCollections = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Podium = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OneLocal = 4,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    
    /// <summary>
    /// Identifies to-do categories
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumToDoCategory", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public enum EnumToDoCategory : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Auction = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ChangeOverlock = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dirty = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FollowUp = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reminder = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutoPayments = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Collection = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Expiration = 7,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    
    /// <summary>
    /// Identifies modes for the transaction engine
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumTransactionEngineMode", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public enum EnumTransactionEngineMode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Adjustment = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Charges = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MoveIn = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MoveOut = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NSF = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Payment = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Refund = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reservation = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransferIn = 8,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransferOut = 9,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]

    /// <summary>
    /// Identifies types of transaction items
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumTransactionItemTypes", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public enum EnumTransactionItemTypes : int {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdjustDeposit = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdjustFee = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdjustInsurance = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdjustMerchandise = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdjustRent = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdjustTax = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ApplyDiscount = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ChargeDeposit = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ChargeFee = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ChargeInsurance = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ChargeMerchandise = 10,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ChargeRent = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ChargeTax = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreditFee = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreditInsurance = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreditMerchandise = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreditRent = 16,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreditTax = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Notice = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PayDeposit = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PayFee = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PayInsurance = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PayMerchandise = 22,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PayRent = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PayTax = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Prepay = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RateChange = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RefundCredit = 27,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RefundDeposit = 28,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RefundPrepay = 29,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReturnDiscount = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransferDeposit = 31,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransferFee = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransferInsurance = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransferMerchandise = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransferRent = 35,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransferTax = 36,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    
    /// <summary>
    /// Identifies transactions types
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumTransactionTypes", Namespace="http://schemas.datacontract.org/2004/07/Velsatro.Financial")]
    public enum EnumTransactionTypes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Adjustment = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdjustmentDebit = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdjustmentCredit = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Attachment = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Auction = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BillingPlanChange = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BouncedCheck = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        CancelReservation = 7,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Charge = 8,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Chargeback = 9,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContactConverted = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContactLost = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContactOpen = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Credit = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EOD = 15,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        InitialBalance = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LateStep = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LateStepReassignment = 18,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MerchandisePurchase = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MerchandiseReturn = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MoveIn = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MoveOut = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Notice = 23,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Payment = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PaymentCash = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PaymentCheck = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PaymentCreditCard = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PaymentDebitCard = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PaymentPrepaid = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RateChange = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Refund = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RefundCash = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RefundCheck = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RefundCreditCard = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RefundDebitCard = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reservation = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReverseMoveIn = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReverseMoveOut = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReversePayment = 39,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReverseTransfer = 40,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Statement = 41,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TokenizationZDA = 42,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Transfer = 43,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransferFunds = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransferIn = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransferOut = 46,
        
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        
        VALIDATE_CC = 47,
        
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        
        AUTH_CC = 48,
        
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        
        ContractPosPayment = 49,
        
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        
        ContractManualCharge = 50,
        
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        
        TokenGeneration = 51,
        
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        
        PreAuthorize = 52,
        
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        
        POS = 53,
        
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        
        ACHReceiptTracking = 54,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    
    /// <summary>
    /// Identifies types of unit conditions
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumUnitConditions", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public enum EnumUnitConditions : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Construction = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Damaged = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dirty = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ready = 3,
        
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        
        New = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    
    /// <summary>
    /// Specifies status options for units
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumUnitStatus", Namespace="http://schemas.datacontract.org/2004/07/Velsatro")]
    public enum EnumUnitStatus : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unavailable = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Company = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Available = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rented = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnHold = 5,
        
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        
        Delinquent = 6,
    }

}
