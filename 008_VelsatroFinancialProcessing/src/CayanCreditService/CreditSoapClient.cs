namespace Velsatro.Financial.Processing.CayanCreditService {
    using System.Diagnostics;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CreditSoapClient : System.ServiceModel.ClientBase<CreditSoap>, CreditSoap {
        
        public CreditSoapClient() {
        }

        public CreditSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public CreditSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public CreditSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public CreditSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public CreditResponse4 ApplyTip(string merchantName, string merchantSiteId, string merchantKey, string token, string tipAmount) {
            return base.Channel.ApplyTip(merchantName, merchantSiteId, merchantKey, token, tipAmount);
        }

        public System.Threading.Tasks.Task<CreditResponse4> ApplyTipAsync(string merchantName, string merchantSiteId, string merchantKey, string token, string tipAmount) {
            return base.Channel.ApplyTipAsync(merchantName, merchantSiteId, merchantKey, token, tipAmount);
        }

        public SignatureResponse4 CaptureSignatureTiff(string merchantName, string merchantSiteId, string merchantKey, string token, string imageData) {
            return base.Channel.CaptureSignatureTiff(merchantName, merchantSiteId, merchantKey, token, imageData);
        }

        public System.Threading.Tasks.Task<SignatureResponse4> CaptureSignatureTiffAsync(string merchantName, string merchantSiteId, string merchantKey, string token, string imageData) {
            return base.Channel.CaptureSignatureTiffAsync(merchantName, merchantSiteId, merchantKey, token, imageData);
        }

        public SignatureResponse4 CaptureSignatureVector(string merchantName, string merchantSiteId, string merchantKey, string token, string imageData) {
            return base.Channel.CaptureSignatureVector(merchantName, merchantSiteId, merchantKey, token, imageData);
        }

        public System.Threading.Tasks.Task<SignatureResponse4> CaptureSignatureVectorAsync(string merchantName, string merchantSiteId, string merchantKey, string token, string imageData) {
            return base.Channel.CaptureSignatureVectorAsync(merchantName, merchantSiteId, merchantKey, token, imageData);
        }

        public CreditResponse4 DebitSale(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string trackData, string pinBlock, string pinKsn, string surchargeAmount, string cashbackAmount, string forceDuplicate, string registerNumber) {
            return base.Channel.DebitSale(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, trackData, pinBlock, pinKsn, surchargeAmount, cashbackAmount, forceDuplicate, registerNumber);
        }

        public System.Threading.Tasks.Task<CreditResponse4> DebitSaleAsync(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string trackData, string pinBlock, string pinKsn, string surchargeAmount, string cashbackAmount, string forceDuplicate, string registerNumber) {
            return base.Channel.DebitSaleAsync(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, trackData, pinBlock, pinKsn, surchargeAmount, cashbackAmount, forceDuplicate, registerNumber);
        }

        public CreditResponse4 ForceSale(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string authorizationCode, string amount, string cardNumber, string expirationDate, string cardholder, string registerNumber, string merchantTransactionId) {
            return base.Channel.ForceSale(merchantName, merchantSiteId, merchantKey, invoiceNumber, authorizationCode, amount, cardNumber, expirationDate, cardholder, registerNumber, merchantTransactionId);
        }

        public System.Threading.Tasks.Task<CreditResponse4> ForceSaleAsync(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string authorizationCode, string amount, string cardNumber, string expirationDate, string cardholder, string registerNumber, string merchantTransactionId) {
            return base.Channel.ForceSaleAsync(merchantName, merchantSiteId, merchantKey, invoiceNumber, authorizationCode, amount, cardNumber, expirationDate, cardholder, registerNumber, merchantTransactionId);
        }

        public CreditLevel2Response4 Level2Sale(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string trackData, string customerCode, string poNumber, string taxAmount, string forceDuplicate, string registerNumber, string merchantTransactionId, string entryMode) {
            return base.Channel.Level2Sale(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, trackData, customerCode, poNumber, taxAmount, forceDuplicate, registerNumber, merchantTransactionId, entryMode);
        }

        public System.Threading.Tasks.Task<CreditLevel2Response4> Level2SaleAsync(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string trackData, string customerCode, string poNumber, string taxAmount, string forceDuplicate, string registerNumber, string merchantTransactionId, string entryMode) {
            return base.Channel.Level2SaleAsync(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, trackData, customerCode, poNumber, taxAmount, forceDuplicate, registerNumber, merchantTransactionId, entryMode);
        }

        public CreditLevel2Response4 Level2SaleKeyed(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string cardNumber, string expirationDate, string cardholder, string avsStreetAddress, string avsStreetZipCode, string cardSecurityCode, string customerCode, string poNumber, string taxAmount, string forceDuplicate, string registerNumber, string merchantTransactionId) {
            return base.Channel.Level2SaleKeyed(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, cardNumber, expirationDate, cardholder, avsStreetAddress, avsStreetZipCode, cardSecurityCode, customerCode, poNumber, taxAmount, forceDuplicate, registerNumber, merchantTransactionId);
        }

        public System.Threading.Tasks.Task<CreditLevel2Response4> Level2SaleKeyedAsync(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string cardNumber, string expirationDate, string cardholder, string avsStreetAddress, string avsStreetZipCode, string cardSecurityCode, string customerCode, string poNumber, string taxAmount, string forceDuplicate, string registerNumber, string merchantTransactionId) {
            return base.Channel.Level2SaleKeyedAsync(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, cardNumber, expirationDate, cardholder, avsStreetAddress, avsStreetZipCode, cardSecurityCode, customerCode, poNumber, taxAmount, forceDuplicate, registerNumber, merchantTransactionId);
        }

        public CreditResponse4 PostAuthorization(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string token, string amount, string registerNumber, string merchantTransactionId) {
            return base.Channel.PostAuthorization(merchantName, merchantSiteId, merchantKey, invoiceNumber, token, amount, registerNumber, merchantTransactionId);
        }

        public System.Threading.Tasks.Task<CreditResponse4> PostAuthorizationAsync(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string token, string amount, string registerNumber, string merchantTransactionId) {
            return base.Channel.PostAuthorizationAsync(merchantName, merchantSiteId, merchantKey, invoiceNumber, token, amount, registerNumber, merchantTransactionId);
        }

        public CreditResponse4 PreAuthorization(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string trackData, string registerNumber, string merchantTransactionId, string entryMode) {
            return base.Channel.PreAuthorization(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, trackData, registerNumber, merchantTransactionId, entryMode);
        }

        public System.Threading.Tasks.Task<CreditResponse4> PreAuthorizationAsync(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string trackData, string registerNumber, string merchantTransactionId, string entryMode) {
            return base.Channel.PreAuthorizationAsync(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, trackData, registerNumber, merchantTransactionId, entryMode);
        }

        public CreditResponse4 PreAuthorizationKeyed(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string cardNumber, string expirationDate, string cardholder, string avsStreetAddress, string avsStreetZipCode, string cardSecurityCode, string registerNumber, string merchantTransactionId) {
            return base.Channel.PreAuthorizationKeyed(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, cardNumber, expirationDate, cardholder, avsStreetAddress, avsStreetZipCode, cardSecurityCode, registerNumber, merchantTransactionId);
        }

        public System.Threading.Tasks.Task<CreditResponse4> PreAuthorizationKeyedAsync(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string cardNumber, string expirationDate, string cardholder, string avsStreetAddress, string avsStreetZipCode, string cardSecurityCode, string registerNumber, string merchantTransactionId) {
            return base.Channel.PreAuthorizationKeyedAsync(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, cardNumber, expirationDate, cardholder, avsStreetAddress, avsStreetZipCode, cardSecurityCode, registerNumber, merchantTransactionId);
        }

        public CreditResponse4 Refund(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string token, string overrideAmount, string registerNumber, string merchantTransactionId) {
            return base.Channel.Refund(merchantName, merchantSiteId, merchantKey, invoiceNumber, token, overrideAmount, registerNumber, merchantTransactionId);
        }

        public System.Threading.Tasks.Task<CreditResponse4> RefundAsync(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string token, string overrideAmount, string registerNumber, string merchantTransactionId) {
            return base.Channel.RefundAsync(merchantName, merchantSiteId, merchantKey, invoiceNumber, token, overrideAmount, registerNumber, merchantTransactionId);
        }

        public CreditResponse4 RepeatSale(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string token, string overrideAmount, string expirationDate, string avsStreetAddress, string avsStreetZipCode, string registerNumber, string merchantTransactionId) {
            return base.Channel.RepeatSale(merchantName, merchantSiteId, merchantKey, invoiceNumber, token, overrideAmount, expirationDate, avsStreetAddress, avsStreetZipCode, registerNumber, merchantTransactionId);
        }

        public System.Threading.Tasks.Task<CreditResponse4> RepeatSaleAsync(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string token, string overrideAmount, string expirationDate, string avsStreetAddress, string avsStreetZipCode, string registerNumber, string merchantTransactionId) {
            return base.Channel.RepeatSaleAsync(merchantName, merchantSiteId, merchantKey, invoiceNumber, token, overrideAmount, expirationDate, avsStreetAddress, avsStreetZipCode, registerNumber, merchantTransactionId);
        }

        public CreditResponse4 Sale(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string trackData, string forceDuplicate, string registerNumber, string merchantTransactionId, string entryMode) {
            return base.Channel.Sale(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, trackData, forceDuplicate, registerNumber, merchantTransactionId, entryMode);
        }

        public System.Threading.Tasks.Task<CreditResponse4> SaleAsync(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string trackData, string forceDuplicate, string registerNumber, string merchantTransactionId, string entryMode) {
            return base.Channel.SaleAsync(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, trackData, forceDuplicate, registerNumber, merchantTransactionId, entryMode);
        }

        public CreditResponse4 SaleKeyed(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string cardNumber, string expirationDate, string cardholder, string avsStreetAddress, string avsStreetZipCode, string cardSecurityCode, string forceDuplicate, string registerNumber, string merchantTransactionId) {
            return base.Channel.SaleKeyed(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, cardNumber, expirationDate, cardholder, avsStreetAddress, avsStreetZipCode, cardSecurityCode, forceDuplicate, registerNumber, merchantTransactionId);
        }

        public System.Threading.Tasks.Task<CreditResponse4> SaleKeyedAsync(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string cardNumber, string expirationDate, string cardholder, string avsStreetAddress, string avsStreetZipCode, string cardSecurityCode, string forceDuplicate, string registerNumber, string merchantTransactionId) {
            return base.Channel.SaleKeyedAsync(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, cardNumber, expirationDate, cardholder, avsStreetAddress, avsStreetZipCode, cardSecurityCode, forceDuplicate, registerNumber, merchantTransactionId);
        }

        public BatchResponse4 SettleBatch(string merchantName, string merchantSiteId, string merchantKey) {
            return base.Channel.SettleBatch(merchantName, merchantSiteId, merchantKey);
        }

        public System.Threading.Tasks.Task<BatchResponse4> SettleBatchAsync(string merchantName, string merchantSiteId, string merchantKey) {
            return base.Channel.SettleBatchAsync(merchantName, merchantSiteId, merchantKey);
        }

        public CreditResponse4 VoidPreAuthorization(string merchantName, string merchantSiteId, string merchantKey, string token, string registerNumber, string merchantTransactionId) {
            return base.Channel.VoidPreAuthorization(merchantName, merchantSiteId, merchantKey, token, registerNumber, merchantTransactionId);
        }

        public System.Threading.Tasks.Task<CreditResponse4> VoidPreAuthorizationAsync(string merchantName, string merchantSiteId, string merchantKey, string token, string registerNumber, string merchantTransactionId) {
            return base.Channel.VoidPreAuthorizationAsync(merchantName, merchantSiteId, merchantKey, token, registerNumber, merchantTransactionId);
        }

        public CreditResponse4 Void(string merchantName, string merchantSiteId, string merchantKey, string token, string registerNumber, string merchantTransactionId) {
            return base.Channel.Void(merchantName, merchantSiteId, merchantKey, token, registerNumber, merchantTransactionId);
        }

        public System.Threading.Tasks.Task<CreditResponse4> VoidAsync(string merchantName, string merchantSiteId, string merchantKey, string token, string registerNumber, string merchantTransactionId) {
            return base.Channel.VoidAsync(merchantName, merchantSiteId, merchantKey, token, registerNumber, merchantTransactionId);
        }

        public CreditLevel2Response4 Level2SaleVault(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string vaultToken, string customerCode, string poNumber, string taxAmount, string forceDuplicate, string registerNumber, string merchantTransactionId) {
            return base.Channel.Level2SaleVault(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, vaultToken, customerCode, poNumber, taxAmount, forceDuplicate, registerNumber, merchantTransactionId);
        }

        public System.Threading.Tasks.Task<CreditLevel2Response4> Level2SaleVaultAsync(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string vaultToken, string customerCode, string poNumber, string taxAmount, string forceDuplicate, string registerNumber, string merchantTransactionId) {
            return base.Channel.Level2SaleVaultAsync(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, vaultToken, customerCode, poNumber, taxAmount, forceDuplicate, registerNumber, merchantTransactionId);
        }

        public CreditResponse4 PreAuthorizationVault(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string vaultToken, string registerNumber, string merchantTransactionId) {
            return base.Channel.PreAuthorizationVault(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, vaultToken, registerNumber, merchantTransactionId);
        }

        public System.Threading.Tasks.Task<CreditResponse4> PreAuthorizationVaultAsync(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string vaultToken, string registerNumber, string merchantTransactionId) {
            return base.Channel.PreAuthorizationVaultAsync(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, vaultToken, registerNumber, merchantTransactionId);
        }

        public CreditResponse4 SaleVault(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string vaultToken, string forceDuplicate, string registerNumber, string merchantTransactionId) {
            return base.Channel.SaleVault(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, vaultToken, forceDuplicate, registerNumber, merchantTransactionId);
        }

        public System.Threading.Tasks.Task<CreditResponse4> SaleVaultAsync(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string vaultToken, string forceDuplicate, string registerNumber, string merchantTransactionId) {
            return base.Channel.SaleVaultAsync(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, vaultToken, forceDuplicate, registerNumber, merchantTransactionId);
        }

        public VaultBoardingResponse VaultBoardCredit(string merchantName, string merchantSiteId, string merchantKey, string merchantDefinedToken, string trackData, string avsStreetAddress, string avsStreetZipCode) {
            return base.Channel.VaultBoardCredit(merchantName, merchantSiteId, merchantKey, merchantDefinedToken, trackData, avsStreetAddress, avsStreetZipCode);
        }

        public System.Threading.Tasks.Task<VaultBoardingResponse> VaultBoardCreditAsync(string merchantName, string merchantSiteId, string merchantKey, string merchantDefinedToken, string trackData, string avsStreetAddress, string avsStreetZipCode) {
            return base.Channel.VaultBoardCreditAsync(merchantName, merchantSiteId, merchantKey, merchantDefinedToken, trackData, avsStreetAddress, avsStreetZipCode);
        }

        public VaultBoardingResponse VaultBoardCreditKeyed(string merchantName, string merchantSiteId, string merchantKey, string merchantDefinedToken, string cardNumber, string expirationDate, string cardholder, string avsStreetAddress, string avsStreetZipCode) {
            return base.Channel.VaultBoardCreditKeyed(merchantName, merchantSiteId, merchantKey, merchantDefinedToken, cardNumber, expirationDate, cardholder, avsStreetAddress, avsStreetZipCode);
        }

        public System.Threading.Tasks.Task<VaultBoardingResponse> VaultBoardCreditKeyedAsync(string merchantName, string merchantSiteId, string merchantKey, string merchantDefinedToken, string cardNumber, string expirationDate, string cardholder, string avsStreetAddress, string avsStreetZipCode) {
            return base.Channel.VaultBoardCreditKeyedAsync(merchantName, merchantSiteId, merchantKey, merchantDefinedToken, cardNumber, expirationDate, cardholder, avsStreetAddress, avsStreetZipCode);
        }

        public VaultBoardingResponse VaultBoardCreditByReference(string merchantName, string merchantSiteId, string merchantKey, string merchantDefinedToken, string referenceNumber) {
            return base.Channel.VaultBoardCreditByReference(merchantName, merchantSiteId, merchantKey, merchantDefinedToken, referenceNumber);
        }

        public System.Threading.Tasks.Task<VaultBoardingResponse> VaultBoardCreditByReferenceAsync(string merchantName, string merchantSiteId, string merchantKey, string merchantDefinedToken, string referenceNumber) {
            return base.Channel.VaultBoardCreditByReferenceAsync(merchantName, merchantSiteId, merchantKey, merchantDefinedToken, referenceNumber);
        }

        public VaultBoardingResponse VaultDeleteToken(string merchantName, string merchantSiteId, string merchantKey, string vaultToken) {
            return base.Channel.VaultDeleteToken(merchantName, merchantSiteId, merchantKey, vaultToken);
        }

        public System.Threading.Tasks.Task<VaultBoardingResponse> VaultDeleteTokenAsync(string merchantName, string merchantSiteId, string merchantKey, string vaultToken) {
            return base.Channel.VaultDeleteTokenAsync(merchantName, merchantSiteId, merchantKey, vaultToken);
        }

        public VaultPaymentInfoResponse VaultFindPaymentInfo(string merchantName, string merchantSiteId, string merchantKey, string vaultToken) {
            return base.Channel.VaultFindPaymentInfo(merchantName, merchantSiteId, merchantKey, vaultToken);
        }

        public System.Threading.Tasks.Task<VaultPaymentInfoResponse> VaultFindPaymentInfoAsync(string merchantName, string merchantSiteId, string merchantKey, string vaultToken) {
            return base.Channel.VaultFindPaymentInfoAsync(merchantName, merchantSiteId, merchantKey, vaultToken);
        }
        
        public EmvAuthorizeResponse4 EmvAuthorize(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string customerCode, string poNumber, string taxAmount, string registerNumber, string merchantTransactionId, string entryMode, string messageCorrelationID, string cardAcceptorTerminalID, string pinBlock, string pinKsn, string cashbackAmount, string donationAmount, string userTipAmount, string surchargeAmount, string kernelSoftwareVersion, string tlvData, string transactionType) {
            return base.Channel.EmvAuthorize(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, customerCode, poNumber, taxAmount, registerNumber, merchantTransactionId, entryMode, messageCorrelationID, cardAcceptorTerminalID, pinBlock, pinKsn, cashbackAmount, donationAmount, userTipAmount, surchargeAmount, kernelSoftwareVersion, tlvData, transactionType);
        }
        
        public System.Threading.Tasks.Task<EmvAuthorizeResponse4> EmvAuthorizeAsync(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string customerCode, string poNumber, string taxAmount, string registerNumber, string merchantTransactionId, string entryMode, string messageCorrelationID, string cardAcceptorTerminalID, string pinBlock, string pinKsn, string cashbackAmount, string donationAmount, string userTipAmount, string surchargeAmount, string kernelSoftwareVersion, string tlvData, string transactionType) {
            return base.Channel.EmvAuthorizeAsync(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, customerCode, poNumber, taxAmount, registerNumber, merchantTransactionId, entryMode, messageCorrelationID, cardAcceptorTerminalID, pinBlock, pinKsn, cashbackAmount, donationAmount, userTipAmount, surchargeAmount, kernelSoftwareVersion, tlvData, transactionType);
        }
        
        public EmvCompleteResponse4 EmvComplete(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string customerCode, string poNumber, string taxAmount, string registerNumber, string token, string merchantTransactionId, string entryMode, string messageCorrelationID, string cardAcceptorTerminalID, string pinBlock, string pinKsn, string cashbackAmount, string donationAmount, string userTipAmount, string surchargeAmount, string kernelSoftwareVersion, string tlvData, string transactionType) {
            return base.Channel.EmvComplete(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, customerCode, poNumber, taxAmount, registerNumber, token, merchantTransactionId, entryMode, messageCorrelationID, cardAcceptorTerminalID, pinBlock, pinKsn, cashbackAmount, donationAmount, userTipAmount, surchargeAmount, kernelSoftwareVersion, tlvData, transactionType);
        }
        
        public System.Threading.Tasks.Task<EmvCompleteResponse4> EmvCompleteAsync(string merchantName, string merchantSiteId, string merchantKey, string invoiceNumber, string amount, string customerCode, string poNumber, string taxAmount, string registerNumber, string token, string merchantTransactionId, string entryMode, string messageCorrelationID, string cardAcceptorTerminalID, string pinBlock, string pinKsn, string cashbackAmount, string donationAmount, string userTipAmount, string surchargeAmount, string kernelSoftwareVersion, string tlvData, string transactionType) {
            return base.Channel.EmvCompleteAsync(merchantName, merchantSiteId, merchantKey, invoiceNumber, amount, customerCode, poNumber, taxAmount, registerNumber, token, merchantTransactionId, entryMode, messageCorrelationID, cardAcceptorTerminalID, pinBlock, pinKsn, cashbackAmount, donationAmount, userTipAmount, surchargeAmount, kernelSoftwareVersion, tlvData, transactionType);
        }
    }
}
