namespace Velsatro.Financial.Processing.CayanReportService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://schemas.merchantwarehouse.com/genius/10/Reporting", ConfigurationName="CayanReportService.MustangReportingSoap")]
    public interface MustangReportingSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.merchantwarehouse.com/genius/10/Reporting/DetailsByTransportKey", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TransactionResult DetailsByTransportKey(string Name, string SiteID, string Key, string TransportKey);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.merchantwarehouse.com/genius/10/Reporting/DetailsByTransactionId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TransactionResult DetailsByTransactionId(string name, string siteId, string key, string merchantTransactionId);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.merchantwarehouse.com/genius/10/Reporting")]
    public enum ResponseType {
        
        UNKNOWN,
        
        SINGLE,
        
        MULTI,
        
        COMPOUND,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.merchantwarehouse.com/genius/10/Reporting")]
    public enum StatusType {
        
        UNKNOWN,
        
        APPROVED,
        
        FAILED,
        
        DECLINED,
        
        DECLINED_DUPLICATE,
        
        REFERRAL,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.merchantwarehouse.com/genius/10/Reporting")]
    public enum TransactionType {
        
        UNKNOWN,
        
        SALE,
        
        REFUND,
        
        VOID,
        
        FORCE,
        
        AUTHORIZATION,
        
        REPEATSALE,
        
        ADDPOINTS,
        
        ADDVALUE,
        
        BALANCEINQUIRY,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.merchantwarehouse.com/genius/10/Reporting")]
    public enum PaymentType {
        
        UNKNOWN,
        
        AMEX,
        
        DISCOVER,
        
        MASTERCARD,
        
        VISA,
        
        DEBIT,
        
        EBT,
        
        EGC,
        
        WEX,
        
        VOYAGER,
        
        JCB,
        
        CUP,
        
        LEVELUP,
        
        GIFT,
        
        LOYALTY,
        
        GROUPON,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.merchantwarehouse.com/genius/10/Reporting")]
    public enum NetOrGrossIndicator {
        
        UNSPECIFIED,
        
        NET,
        
        GROSS,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.merchantwarehouse.com/genius/10/Reporting")]
    public enum TaxIndicator {
        
        UNSPECIFIED,
        
        NOTPROVIDED,
        
        PROVIDED,
        
        EXEMPT,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.merchantwarehouse.com/reward/v1")]
    public enum OperationNameType {
        
        AddPointsForValue,
        
        AddValue,
        
        Redeem,
        
        BalanceInquiry,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.merchantwarehouse.com/reward/v1")]
    public enum RewardResultStatusType {
        
        Success,
        
        SuccessWithFailures,
        
        Failure,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.merchantwarehouse.com/genius/10/Reporting")]
    public enum SignatureType {
        
        UNKNOWN,
        
        VECTOR,
        
        TIFF,
    }
}
