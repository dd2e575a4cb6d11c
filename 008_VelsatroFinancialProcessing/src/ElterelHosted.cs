/*
 * Builds the HTML form that starts an authorization-only request on a hosted payment page, using
 * credentials stored through SetAuthenticationData and the inherited Amount. SetAuthenticationData
 * must run before GetAuthenticationRequestForm, because the form fields and the encrypted manifest
 * read the six stored credential fields. The manifest is built on demand each time the form is
 * generated.
 */
#region

using System;
using System.Net;
using System.ServiceModel;
using com.elterel;

#endregion

namespace Velsatro.Financial.Processing
{
    /// <summary>
    /// Payment processor that hands card entry to a hosted page instead of collecting card data
    /// itself.
    /// </summary>
    public class ElterelHosted : ProcessorBase, IWelcome
    {
        private string Required_DeviceID;
        private string Required_DomainKey;
        private string Required_ExternalRefNumber;
        private string Required_HostId;
        private string Required_HostPassword;
        private string Required_MerchantId;

        /// <summary>
        /// Sets up empty debit, credit and check objects and default flags inherited from
        /// ProcessorBase: manual entry off, cardholder present, no recurring charge.
        /// </summary>
        public ElterelHosted()
        {
            m_debitCard = new DebitCard();
            m_creditCard = new CreditCard();
            m_checks = new Check();

            UseMPD = true;
            Merchant = "";
            Manual = false;
            cardholderPresent = true;
            bRecurringCharge = false;
        }

        public CreditCard GetCreditCard()
        {
            return (m_creditCard);
        }

        public string GetAuthenticationRequestForm()
        {
            // The form sends the amount in hundredths with the fraction dropped, so 12.345 scales
            // to 1234.5 and is sent as "1234".
            decimal dScaledAmount = Amount * 100;

            string sAmount;
            sAmount = System.Convert.ToString(decimal.Truncate(dScaledAmount));
            // Each credential and the manifest are HTML-encoded so quotes or angle brackets in
            // them cannot end the value attribute early. The amount needs no encoding because it
            // holds only digits.
            return "" +
            @"<form id=""hppForm"" name=""hppForm"" method=""post"" action=""https://stagecp.transnox.com/hpm/launchTransnoxScreen.hpm"">" + "\n" +
            @"<input name=""manifest"" id=""manifest"" type=""hidden"" value=""" + WebUtility.HtmlEncode(GetManifest()) + @""" />" + "\n" +
            @"<input name=""hostKey"" id=""hostKey"" type=""hidden"" value=""" + WebUtility.HtmlEncode(Required_DomainKey) + @"""/>" + "\n" +
            @"<input name=""deviceID"" id=""deviceID"" type=""hidden"" value=""" + WebUtility.HtmlEncode(Required_DeviceID) + @"""/>" + "\n" + 
            @"<input name=""merchantID"" id=""merchantID"" type=""hidden"" value=""" + WebUtility.HtmlEncode(Required_MerchantId) + @"""/>" + "\n" +
	        @"<input name=""hostID"" id=""hostID"" type=""hidden"" value=""" + WebUtility.HtmlEncode(Required_HostId) + @"""/>" + "\n" +
	        @"<input name=""hostPassword"" id=""hostPassword"" type=""hidden"" value=""" + WebUtility.HtmlEncode(Required_HostPassword) + @"""/>" + "\n" +
             @"<input name=""responseType"" id=""responseType"" type=""hidden"" value=""PAGEIN""/>" + "\n" +
		  @"<input name=""transactionType"" id=""transactionType"" type=""hidden"" value=""AUTH_ONLY""/>" + "\n" +
	        @"<input name=""amount"" id=""amount"" type=""hidden"" value=""" + sAmount + @"""/>" + "\n" +
	        @"<input name=""externalRefNumber"" id=""externalRefNumber"" type=""hidden"" value=""" + WebUtility.HtmlEncode(Required_ExternalRefNumber) + @"""/>" + "\n" +
	        @"<input name=""ScreenName"" id=""ScreenName"" type=""hidden"" value=""ProcessHPMWelcomeRQ"" />" + "\n" +
	        @"<input name=""uniqueID"" id=""uniqueID"" type=""hidden"" value=""localhost"" />" + "\n" +
	        @"<input name=""requestToken"" id=""requestToken"" type=""hidden"" value=""Y"" />" + "\n" +
	        @"<input name=""responseURL"" id=""responseURL"" type=""hidden"" value=""https://payments.example/Account/"" />" +
	        @"<input name=""errorURL"" id=""errorURL"" type=""hidden"" value=""https://payments.example/Account/"" />" +
	        @"<input name=""cancelURL"" id=""cancelURL"" type=""hidden"" value=""https://payments.example/Account/"" />" +
	        @"<input type=""submit""/>" + "\n" +
	        @"</form>";
        }

        /// <summary>
        /// Only stores the values; nothing is checked here, so empty or missing values surface
        /// later in the form and manifest.
        /// </summary>
        public void SetAuthenticationData(string sMerchantId, string sHostId, string sHostPassword, string sDeviceId, string sDomainKey, string sExternalReferenceNumber)
        {
            Required_DeviceID = sDeviceId;
            Required_DomainKey = sDomainKey;
            Required_ExternalRefNumber = sExternalReferenceNumber;
            Required_MerchantId = sMerchantId;
            Required_HostId = sHostId;
            Required_HostPassword = sHostPassword;
        }

        #region Request,Response, ManifestGeneration  functions

        /// <summary>
        /// Passes the merchant ID, host password, amount in hundredths, external reference and
        /// domain key to the library's encryptManifest. The result goes into the form's manifest
        /// field.
        /// </summary>
        private string GetManifest()
        {
            try
            {
                //Generate manifest
                string sManifestDataObject = com.elterel.THPCrypt.encryptManifest(Required_MerchantId, Required_HostPassword, (Amount * 100).ToString(),
                    Required_ExternalRefNumber, Required_DomainKey);
                return sManifestDataObject;
            }
            catch (System.Exception ex)
            {
                return ex.Message;
            }
        }

        #endregion
    }
}
