/*
 * Drives card, check and EFT work against Bambora's REST APIs and an onsite payment terminal
 * reached over TCP. A caller sets the base-class properties (Amount, OrderId, PayerIdentifier,
 * card or check data, CurrencyCode), calls SetCredentials, then calls one of AchRequest,
 * SendSaleRequest, VoidTransactionRequest, GenerateToken, GenerateTokenFromForm or GetTokenInfo.
 * None of these returns a value; each reports through m_Response, m_sResponseText and related
 * fields. JSON calls go through SendMessage, which picks the endpoint and passcode from a
 * TransactionType and leaves the raw reply in Response_Json for the caller to parse, while
 * AchRequest posts a multipart CSV upload through FormUpload and Connect talks to the terminal.
 * CreateEftOutputFile writes an 80-character fixed-width bank file, and the ReadEft methods parse
 * rejected and returned files back into objects.
 */
#pragma warning disable CS0168 // Variable is declared but never used
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable CS3021 // Type or member does not need a CLSCompliant attribute because the assembly does not have a CLSCompliant attribute

namespace Velsatro.Financial.Processing
{
    using Velsatro.Financial.Processing;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;

    /// <summary>
    /// Our implementation of a TD Bank / Bambora processor
    /// </summary>
    public class TD : ProcessorBase, Velsatro.Financial.Processing.IWelcome
    {
        /// <summary>
        /// Merchant account for Canada
        /// </summary>
        public bool IsCanada = false;

        /// <summary>
        /// Determines if we're using an onsite PAX device or not
        /// </summary>
        public bool IsUsingDevice = false;

        /// <summary>
        /// Series ID returned from Bambora for recurring payments.
        /// </summary>
        public int SeriesId = 0;

        /// <summary>
        /// Credentials based on IsCanada
        /// </summary>
        private Credentials credentials = null;

        /// <summary>
        /// Raw JSON of the last response received from Bambora.
        /// </summary>
        public string Response_Json = string.Empty;

        /// <summary>
        /// Raw JSON response.
        /// </summary>
        public string ResponseJson = string.Empty;

        /// <summary>
        /// Our development credentials for Canada
        /// </summary>
        private Credentials credentialsDevCad = new Credentials
        {
            MerchantId = 374610000,
            PaymentsApiPasscode = "YOUR_CAD_PAYMENTS_API_PASSCODE",
            ReportingApiPasscode = "YOUR_CAD_REPORTING_API_PASSCODE",
            BatchFileApiPasscode = "YOUR_CAD_BATCH_FILE_API_PASSCODE",
            ProfilesApiPasscode = "YOUR_CAD_PROFILES_API_PASSCODE",
            SubMerchantId = 300207300
        };
        /// <summary>
        /// Only its MerchantId is read: in debug mode SendMessage copies it into the Merchant
        /// property. It is not assigned to credentials anywhere in this class, so its id never
        /// reaches an Authorization header.
        /// </summary>
        private Credentials credentialsDevCanTestMerchant = new Credentials
        {
             MerchantId = 300207300
        };

        /// <summary>
        /// Selected when CurrencyCode is "CERT" in debug mode. It holds only batch-file and
        /// reporting passcodes, so SendSaleRequest, VoidTransactionRequest and GenerateToken, which
        /// need the payments or profiles passcode, stop at their credential checks with
        /// "Credentials are missing"; AchRequest, which needs the batch-file passcode, can proceed.
        /// </summary>
        private Credentials credentialsDevCertification = new Credentials
        {
            MerchantId = 169800000,
            BatchFileApiPasscode = "YOUR_CERT_BATCH_FILE_API_PASSCODE",
            ReportingApiPasscode = "YOUR_CERT_REPORTING_API_PASSCODE"
        };

        /// <summary>
        ///  Our development credentials for USA
        /// </summary>
        private Credentials credentialsDevUsa = new Credentials
        {
            MerchantId = 374630000,
            PaymentsApiPasscode = "YOUR_USA_PAYMENTS_API_PASSCODE",
            ReportingApiPasscode = "YOUR_USA_REPORTING_API_PASSCODE",
            BatchFileApiPasscode = "YOUR_USA_BATCH_FILE_API_PASSCODE"
        };

        /// <summary>
        /// Our development credentials for USD
        /// </summary>
        private Credentials credentialsDevUsd = new Credentials
        {
            MerchantId = 374620000,
            PaymentsApiPasscode = "YOUR_USD_PAYMENTS_API_PASSCODE",
            ReportingApiPasscode = "YOUR_USD_REPORTING_API_PASSCODE",
            BatchFileApiPasscode = "YOUR_USD_BATCH_FILE_API_PASSCODE"
        };

        /// <summary>
        /// Determines the encoding type
        /// </summary>
        private Encoding encoding = Encoding.UTF8;

        /// <summary>
        /// The expiration month for the customer's card. (2 digits)
        /// </summary>
        private string ExpMonth = string.Empty;

        /// <summary>
        /// The expiration year for the customer's card. (2 digits)
        /// </summary>
        private string ExpYear = string.Empty;

        /// <summary>
        /// The One-Time Token retrieved from the device.
        /// </summary>
        private string OneTimeToken = string.Empty;

        /// <summary>
        /// The category number from the Bambora response.
        /// </summary>
        private int ResponseCategoryNumber = -9999;

        /// <summary>
        /// The code number from the Bambora response.
        /// </summary>
        private int ResponseCode = -9999;

        /// <summary>
        /// The response message from the Bambora response.
        /// </summary>
        private string ResponseMessage = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        public TD()
        {
            // DeviceIpAddress is normalized to an empty string so later code can test it with
            // IsNullOrWhiteSpace; VoidTransactionRequest sends its terminal message only when this
            // is non-blank.
            if (string.IsNullOrWhiteSpace(this.DeviceIpAddress))
            {
                this.DeviceIpAddress = string.Empty;
            }

            // The card, debit and check objects are created up front because the request methods
            // dereference m_creditCard and m_checks without null checks; replacing them with null
            // makes those methods throw inside their try blocks.
            this.m_debitCard = new DebitCard();
            this.m_creditCard = new CreditCard();
            this.m_checks = new Check();

            this.UseMPD = true;
            this.Merchant = string.Empty;
            this.Manual = false;
            this.cardholderPresent = true;
            this.bRecurringCharge = false;
            this.m_AvsResult = AvsResultType.NotSupported;
            this.m_CvvResponse = CvvResultType.NotProcessed;

            // With IsDebug false, SetCredentials stores the caller's values; setting it true
            // before calling SetCredentials switches to the built-in development sets chosen by
            // CurrencyCode. The credentials field stays null until SetCredentials runs, and every
            // request method that needs it then reports credentials missing.
            this.IsDebug = false;
        }

        /// <summary>
        /// Process ACH Request
        /// </summary>
        public override void AchRequest()
        {
            // Uploads one debit as a CSV batch file to the batch payments endpoint through
            // FormUpload, not SendMessage. A reply code of 1 gives Approved with the batch id
            // appended to the message, any other code gives Declined with the reply's message, and
            // exceptions give Error with an ERR-prefixed text. Credentials and the batch-file
            // passcode are checked before SetSecurity runs.
            this.Log("ACHRequest start");

            // Verify credentials
            if (this.credentials == null)
            {
                this.m_Response = ResponseType.Error;
                this.m_sResponseText = "Credentials are missing.  Please contact technical support.";
                this.Log(this.m_sResponseText);
                this.UnsetSecurity();
                this.Log("ACHRequest end");
                return;
            }

            // The upload further down authenticates with BatchFileApiPasscode.
            if (string.IsNullOrWhiteSpace(this.credentials.BatchFileApiPasscode) ||
                this.credentials.MerchantId == 0)
            {
                this.m_Response = ResponseType.Error;
                this.m_sResponseText = "Credentials are missing.  Please contact technical support.";
                this.Log(this.m_sResponseText);
                this.UnsetSecurity();
                this.Log("ACHRequest end");
                return;
            }
            
            // Set protocol security before we start.
            this.SetSecurity();

            // The status is preset to Error with empty text, so any path below that returns
            // without assigning them reports a failure to the caller.
            this.m_Response = ResponseType.Error;
            this.m_sResponseText = string.Empty;

            // Send message
            try
            {
                // Validation runs in order: routing number present, then its length when IsCanada
                // is set, then account number present. The first failure is reported and nothing
                // is uploaded until all pass.
                if (string.IsNullOrWhiteSpace(this.PayerIdentifier))
                {
                    // EFT Request
                    if (string.IsNullOrWhiteSpace(this.m_checks.m_RoutingNumber))
                    {
                        this.m_Response = ResponseType.Error;
                        this.m_sResponseText = "You must supply the check's routing number.";
                        this.Log(this.m_sResponseText);
                        this.UnsetSecurity();
                        this.Log("ACHRequest end");
                        return;
                    }

                    if (this.IsCanada)
                    {
                        // Canadian numbers must be exactly 8 characters because the header below
                        // cuts them with Substring(0, 5) and Substring(5, 3); a shorter value
                        // would throw there. US routing numbers are passed through with no length
                        // check.
                        if (this.m_checks.m_RoutingNumber.Length != 8)
                        {
                            this.m_Response = ResponseType.Error;
                            this.m_sResponseText = "The transit number or financial institution number is missing (or is not 8 characters).";
                            this.Log(this.m_sResponseText);
                            this.UnsetSecurity();
                            this.Log("ACHRequest end");
                            return;
                        }
                    }

                    if (string.IsNullOrWhiteSpace(this.m_checks.m_AccountNumber))
                    {
                        this.m_Response = ResponseType.Error;
                        this.m_sResponseText = "You must supply the check's account number.";
                        this.Log(this.m_sResponseText);
                        this.UnsetSecurity();
                        this.Log("ACHRequest end");
                        return;
                    }

                    // IsCanada is copied once so every pass of the retry loop below builds the
                    // same layout.
                    bool IsCanadaEft = this.IsCanada;

                    // Create our header and detail records here.
                    List<string> ltData = new List<string>();

                    // Loop through file creation until we find an actual processing date.
                    bool KeepTrying = true;
                    // OffsetSeconds counts whole days added to the process date. It rises when the
                    // weekend check below moves past Saturday or Sunday and when the API flags the
                    // processing date, and a retry is taken only while it stays below 7.
                    int OffsetSeconds = 0;
                    while (KeepTrying)
                    {
                        this.Log("Offset: " + OffsetSeconds.ToString());

                        // Assume we don't have to do this all over again
                        KeepTrying = false;

                        this.Log("AchRequest 1-0");

                        // Add our header
                        if (IsCanadaEft)
                        {
                            // Canadian records carry 10 fields beginning "E","D"; both layouts end
                            // in blank fields, which the ",," trim after the CSV join depends on.
                            this.Log("AchRequest 1-1-1");
                            ltData.Add("E"); // field 1 = E
                            ltData.Add("D"); // field 2 = D
                            // The 8-character number is split into its first five and last three
                            // characters; the three-character part goes to field 3 and the
                            // five-character part to field 4. For "12345678", field 3 is "678" and
                            // field 4 is "12345".
                            string sInstitutionNumber = this.m_checks.m_RoutingNumber.Substring(0, 5);
                            string sTransitNumber = this.m_checks.m_RoutingNumber.Substring(5, 3);
                            ltData.Add(sTransitNumber); // field 3 = Transit Number
                            ltData.Add(sInstitutionNumber); // field 4 = Institution Number
                            ltData.Add(this.m_checks.m_AccountNumber); // field 5 = Account Number
                            // Amount 10.50 formats as "10.50", then "1050"; 0.05 gives "0.05",
                            // then "005", then "5". Only leading zeros go, so 100.00 gives
                            // "10000".
                            ltData.Add(String.Format("{0:0.00}", this.Amount).Replace(".", "").TrimStart('0')); // field 6 = Amount in cents, without periods or leading zeros
                            ltData.Add("0"); // field 7 = Zero/Zero
                            ltData.Add(this.GetNameFromCheck()); // field 8 = Customer Name
                            ltData.Add(string.Empty); // field 9 = Blank
                            ltData.Add(string.Empty); // field 10 = Blank
                            this.Log("AchRequest 1-1-2");
                        }
                        else
                        {
                            // US records carry 12 fields. Field 5 combines holder and account
                            // kind: a company name gives "CC" for checking or "CS" otherwise, a
                            // blank company name gives "PC" or "PS"; any account type other than
                            // Checking is written as savings.
                            this.Log("AchRequest 1-2-1");
                            ltData.Add("A"); // field 1 = A
                            ltData.Add("D"); // field 2 = D
                            ltData.Add(this.m_checks.m_RoutingNumber); // field 3 = Routing Number
                            ltData.Add(this.m_checks.m_AccountNumber); // field 4 = Account Number

                            // field 5 = Account Type.
                            if (this.m_checks.m_AccountType == AccountType.Checking)
                            {
                                // Checking
                                ltData.Add(string.IsNullOrWhiteSpace(this.m_checks.m_CompanyName) ? ("PC") : ("CC"));
                            }
                            else
                            {
                                // Savings
                                ltData.Add(string.IsNullOrWhiteSpace(this.m_checks.m_CompanyName) ? ("PS") : ("CS"));
                            }

                            ltData.Add(String.Format("{0:0.00}", this.Amount).Replace(".", "").TrimStart('0')); // field 6 = Amount in cents, without periods or leading zeros
                            ltData.Add("0"); // field 7 = Zero/Zero
                            ltData.Add(this.GetNameFromCheck()); // field 8 = Customer Name
                            ltData.Add(string.Empty); // field 9 = Blank
                            ltData.Add(string.Empty); // field 10 = Blank
                            ltData.Add(string.Empty); // field 11 = Blank
                            ltData.Add(string.Empty); // field 12 = Blank
                            this.Log("AchRequest 1-2-2");
                        }

                        // Add our detail.
                        this.Log("AchRequest 1-3-0");
                        // The fields are joined into one CSV line. delimiter1 is the comma and
                        // delimiter2 the double quote; a field containing a quote, comma, CR or LF
                        // is wrapped in quotes with inner quotes doubled, so the field A"B is
                        // written as "A""B". Commas in the name never reach here because
                        // GetNameFromCheck removes them.
                        string CSVFile = string.Empty;
                        string delimiterField = ",";
                        string delimiterSpecialChars = "\",\r\n";
                        char delimiter1 = delimiterField[delimiterField.Length - 1];
                        char delimiter2 = delimiterSpecialChars[0];
                        this.Log("AchRequest 1-3-1");

                        // Build the quoting strings for fields that contain special characters.
                        string sDelim2 = null;
                        string sdblDelim2 = null;
                        string sDelim2Replace = null;
                        if (sDelim2 == null || sDelim2[0] != delimiter2)
                        {
                            sDelim2 = string.Format("{0}", delimiter2);
                            sdblDelim2 = string.Format("{0}{0}", delimiter2);
                            sDelim2Replace = string.Format("{0}{{0}}{0}", delimiter2);
                        }

                        for (int i = 0; i < ltData.Count; i++)
                        {
                            if (i > 0)
                            {
                                CSVFile += delimiter1.ToString();
                            }

                            if (ltData[i].IndexOfAny(delimiterSpecialChars.ToCharArray()) == -1)
                            {
                                CSVFile += ltData[i];
                            }
                            else
                            {
                                // Quote the field and double any quotes inside it.
                                CSVFile += string.Format(sDelim2Replace, ltData[i].Replace(sDelim2, sdblDelim2));
                            }
                        }
                        this.Log("AchRequest 1-3-2");

                        // Trim off everything after the first empty field.
                        if (CSVFile.Contains(",,"))
                        {
                            // Everything after the first ",," is cut while keeping those two
                            // commas. A US line ending ...,Name,,,, becomes ...,Name,, and a
                            // Canadian line already ending ...,Name,, is unchanged. A blank name
                            // or other empty field earlier in the line cuts the line at that point
                            // instead.
                            CSVFile = CSVFile.Substring(0, CSVFile.IndexOf(",,") + 2);
                        }
                        this.Log(CSVFile);

                        // The address comes from GatewayUrl with key "TD.Url" and the batch
                        // payments address as its default; SendMessage looks up the same key with
                        // the bare host as default.
                        string apiUri = GatewayUrl("TD.Url", "https://api.na.bambora.com/v1/batchpayments");
                        this.Log(apiUri);

                        string batchFilePasscode = credentials.BatchFileApiPasscode;
                        int merchantId = credentials.SubMerchantId > 0 ? credentials.SubMerchantId : credentials.MerchantId;
                        // The process date starts today, or today plus OffsetSeconds days on a
                        // retry, then moves past any weekend. Starting on a Saturday with offset
                        // 0, the loop below reaches Sunday at 1 and Monday at 2, leaving
                        // OffsetSeconds at 2, which counts toward the retry limit.
                        DateTime dtTime = System.DateTime.Now;

                        // If we have a positive offset, apply it here by adding days.
                        if (OffsetSeconds > 0)
                        {
                            dtTime = System.DateTime.Now.AddDays(OffsetSeconds);
                        }

                        // Verify this isn't Saturday / Sunday.
                        while (dtTime.DayOfWeek == DayOfWeek.Saturday || dtTime.DayOfWeek == DayOfWeek.Sunday)
                        {
                            OffsetSeconds++;
                            dtTime = System.DateTime.Now.AddDays(OffsetSeconds);
                        }

                        // The file name carries the current time to the second and is unrelated to
                        // the process date; GetMultipartFormData later drops the extension and
                        // appends ".csv" again.
                        string fileName = "transactions" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                        // With processImmediately false, the criteria JSON carries only the
                        // process date and, when set, the sub-merchant id; BeanstreamParameter
                        // writes process_now only when it is true.
                        bool processImmediately = false;
                        string fileType = "text/plain";
                        byte[] fileBlob = System.Text.Encoding.UTF8.GetBytes(CSVFile);
                        this.Log("AchRequest 1-3-3");
                        // The upload authenticates with the top-level MerchantId and the
                        // batch-file passcode; a sub-merchant id travels in the criteria JSON
                        // rather than in a header. Scheme is set here but ToAuthHeader does not
                        // read it.
                        var authParameters = new FormUpload.AuthorizationParameter
                        {
                            Scheme = "Passcode",
                            Id = this.credentials.MerchantId.ToString(),
                            Phrase = batchFilePasscode,
                        };

                        var beaninstreamParameters = new FormUpload.BeanstreamParameter { ProcessDate = dtTime, ProcessNow = processImmediately };
                        if (credentials.SubMerchantId > 0)
                        {
                             beaninstreamParameters.SubMerchantId = credentials.SubMerchantId.ToString();
                        }
        
        
                        // Two parts are sent: "criteria", whose body is
                        // BeanstreamParameter.ToJsonString, and "transactions", the CSV bytes from
                        // Encoding.UTF8.GetBytes, which adds no byte-order mark.
                        var postParameters = new Dictionary<string, object>
                {
                    { "criteria", beaninstreamParameters },
                    { "transactions", new FormUpload.FileParameter(fileBlob, fileName, fileType) }
                };

                        this.Log("AchRequest 1-3-4");
                        try
                        {
                            this.Log("Sending request");
                            FormUpload form = new FormUpload();
                            // HttpWebRequest.GetResponse throws WebException for a non-success
                            // HTTP status, so API rejections arrive in the catch below rather than
                            // as a JSON code here.
                            var webResponse = form.MultipartFormDataPost(apiUri, authParameters, postParameters);
                            this.Log("AchRequest 1-3-5");
                            this.Log("Received response");
    
                            // Read response.
                            string rawJson = new StreamReader(webResponse.GetResponseStream()).ReadToEnd();
                            TDJson.AchResponse json = TDJson.AchResponse.FromJson(rawJson);
                            webResponse.Close();
                            this.Log(rawJson);
                            
                            // Code 1 is the only value counted as accepted; the batch id is
                            // appended to the message so the caller can trace the upload.
                            if (json.Code == 1)
                            {
                                this.m_Response = ResponseType.Approved;
                                this.m_sResponseText = json.Message + " (Batch ID: " + json.BatchId.ToString() + ")";
                                this.Log("Success");
                            }
                            else
                            {
                                this.Log("Failure");
                                this.m_sResponseText = json.Message;
                                this.m_Response = ResponseType.Declined;
                                this.Log(this.m_sResponseText);
                            }

                            this.Log("AchRequest 1-3-6");
                        }
                        catch (Exception ex)
                        {
                            this.m_Response = ResponseType.Error;
                            this.Log(ex.ToString());

                            // Determine which error we had.
                            string message = string.Empty;

                            // Each exception type maps to a fixed prefix, and the final text is
                            // that prefix, a newline and the exception message. For a
                            // WebException, the "Error while connecting" text set in its branch is
                            // replaced by that ERR2 form at the end unless a retry is taken.
                            if (ex is FileNotFoundException)
                            {
                                message = "ERR1: File not found or invalid filename.";
                            }
                            else if (ex is WebException)
                            {
                                message = "ERR2: Communication issue with TD Bank / Bambora.";

                                // Let the Bambora SDK inspect the web exception.
                                Bambora.NA.SDK.Requests.HttpsWebRequest.IsProcessingDateInvalid = false;
                                Bambora.NA.SDK.Requests.HttpsWebRequest.BamboraApiException(ex as WebException);

                                this.m_Response = ResponseType.Error;
                                this.m_sResponseText = "Error while connecting to Bambora: " + ex.Message;

                                // Are we having a processing date issue?
                                if (Bambora.NA.SDK.Requests.HttpsWebRequest.IsProcessingDateInvalid)
                                {
                                    // Yep!  Move forward a day.
                                    OffsetSeconds++;

                                    // Only try this a max of 7 times.
                                    if (OffsetSeconds < 7)
                                    {
                                        // Trace: a first date rejection with OffsetSeconds at 0
                                        // raises it to 1, and continue reruns the loop with the
                                        // process date a day later. Once an increment reaches 7 no
                                        // retry is taken and the loop ends with the ERR2 text.
                                        KeepTrying = true;
                                        continue;
                                    }
                                }
                            }
                            else if (ex is ArgumentException)
                            {
                                message = "ERR3: Invalid arguments.";
                            }
                            else if (ex is FormatException)
                            {
                                message = "ERR4: Invalid processNow boolean value or date value.";
                            }
                            else
                            {
                                message = "ERR6: Unknown error.";
                            }

                            this.m_sResponseText = message + Environment.NewLine + ex.Message;
                        }

                        this.Log("AchRequest 1-4-0");
                        this.Log(this.m_Response.ToString());
                        this.Log(this.m_sResponseText);
                    }

                    // After the loop, UnsetSecurity runs once before returning, whatever the
                    // upload result.
                    this.UnsetSecurity();
                    this.Log("ACHRequest end");
                    return;

                }
                this.Log("ACHRequest end");
                this.UnsetSecurity();
                return;
            }
            catch (Exception ex)
            {
                // This outer catch sees exceptions raised outside the upload's own try, such as a
                // failing Substring. It only logs, so m_Response and m_sResponseText keep their
                // last values, which is the preset Error and empty text once the credential checks
                // have passed.
                this.UnsetSecurity();
                this.Log(ex.Message);
                this.Log(ex.ToString());
                this.Log("ACHRequest end");
            }
        }

        /// <summary>
        /// Produces the EFT output file to be submitted to the bank.
        /// </summary>
        /// <param name="efts">EFT Transactions to process.</param>
        /// <param name="OriginatorIdNumber">Assigned by the Receiving Bank.</param>
        /// <param name="FacilityNameDisplayedToCustomer">The name the bank statement shows.  (No special characters.)</param>
        /// <param name="InstitutionTransitNumber">The transit number of the bank all EFT transactions are going to.</param>
        /// <param name="OriginatorAccountNumber">The bank account all EFT transactions are going to.</param>
        /// <param name="FileCreationNumber">An incremented number from 1 to 9 repeatedly.</param>
        /// <returns>Entire contents of a file.</returns>
        public string CreateEftOutputFile(List<EftTransaction> efts, string OriginatorIdNumber, string FacilityNameDisplayedToCustomer, string InstitutionTransitNumber, string OriginatorAccountNumber, string FileCreationNumber)
        {
            // Builds a fixed-width bank file: one header, one detail line per usable transaction
            // and one trailer, each 80 characters when every value fits and each followed by
            // Environment.NewLine. Any failure returns an empty string. m_Response is set only by
            // the argument checks and the catch; success, and the case where every record is
            // skipped, leave it unchanged.
            try
            {
                this.Log("CreateEftOutputFile start");
                if (efts == null)
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "Error: You did not submit any EFT Transactions.";
                    this.Log(this.m_sResponseText);
                    this.Log("CreateEftOutputFile end");
                    return string.Empty;
                }

                if (efts.Count == 0)
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "Error: You did not submit any EFT Transactions.";
                    this.Log(this.m_sResponseText);
                    this.Log("CreateEftOutputFile end");
                    return string.Empty;
                }

                if (string.IsNullOrWhiteSpace(OriginatorIdNumber) ||
                    string.IsNullOrWhiteSpace(FacilityNameDisplayedToCustomer) ||
                    string.IsNullOrWhiteSpace(InstitutionTransitNumber) ||
                    string.IsNullOrWhiteSpace(OriginatorAccountNumber) ||
                    string.IsNullOrWhiteSpace(FileCreationNumber))
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "Error: Missing a required field.";
                    this.Log(this.m_sResponseText);
                    this.Log("CreateEftOutputFile end");
                    return string.Empty;
                }

                // Calculate date
                DateTime EftProcessDate = DateTime.Now;
                // The processing date is today, or the following Monday when today is Saturday or
                // Sunday, written ddMMyy; every detail line repeats this same date.
                while (EftProcessDate.DayOfWeek == DayOfWeek.Saturday || EftProcessDate.DayOfWeek == DayOfWeek.Sunday)
                {
                    EftProcessDate = EftProcessDate.AddDays(1);
                }
                string sProcessdate = EftProcessDate.ToString("ddMMyy");

                string writtenfile = string.Empty;


                // Header
                string s = "{0,1}{1,10}{2,1}{3,3}{4,6}{5,-15}{6,9}{7,-12}{8,4}{9,19}";
                // Composite-format alignment pads but never truncates: a positive width
                // right-aligns and a negative one left-aligns. The widths 1+10+1+3+6+15+9+12+4+19
                // total 80, but a value longer than its width, such as a 16-character facility
                // name, widens the record and shifts every later field.
                s = string.Format(s,
                    "H", // Field 1: Record ID
                    OriginatorIdNumber.ToUpper().PadLeft(10, ' '), // Field 2: Originator ID
                    "D", // Field 3: constant placeholder
                    "430", // Field 4: Facility ID
                    sProcessdate, // Field 5: Processing Date
                    FacilityNameDisplayedToCustomer.Trim().PadRight(15, ' '), // Field 6: Facility Name displayed to Customer
                    InstitutionTransitNumber, // Field 7: Destination Clearer Number
                    OriginatorAccountNumber.Trim().PadRight(12, ' '), // Field 8: Customer account number
                    FileCreationNumber, // Field 9: File Creation Number
                    new string(' ', 19)); // Field 10: Blank placeholder

                string ret = s + Environment.NewLine;

                this.Log("Header: " + s);

                // Detail
                int RecordCount = 0;

                decimal AmountCount = new decimal();
                foreach (EftTransaction eft in efts)
                {
                    // Transactions with a non-positive amount or any blank text field are skipped
                    // with only a log line; they count toward neither RecordCount nor the trailer
                    // total. An EftTransaction built by CreateEftTransaction without a reference
                    // number has an empty ReferenceNumber and is skipped here.
                    if (eft.Amount <= 0.00M || string.IsNullOrWhiteSpace(eft.AccountNumber) || string.IsNullOrWhiteSpace(eft.RoutingNumber) || string.IsNullOrWhiteSpace(eft.NameOnCheck) || string.IsNullOrWhiteSpace(eft.ReferenceNumber))
                    {
                        Log("EFT record has missing information; skipping this record.");
                        continue;
                    }

                    // Remove extra characters
                    if (eft.NameOnCheck.Length > 23)
                    {
                        // Truncation writes into the caller's EftTransaction object, so the list
                        // passed in is changed by this call.
                        eft.NameOnCheck = eft.NameOnCheck.Substring(0, 23);
                    }

                    if (eft.ReferenceNumber.Length > 19)
                    {
                        eft.ReferenceNumber = eft.ReferenceNumber.Substring(0, 19);
                    }

                    // Verify routing number format.
                    if (eft.RoutingNumber.Length > 8)
                    {
                        // Numbers longer than 8 characters are skipped, but a shorter one reaches
                        // the Substring(5, 3) calls below, which throw; the catch then discards
                        // the whole file and returns an empty string.
                        Log("EFT routing number is longer than 8 characters; skipping this record.");
                        continue;
                    }

                    // Verify account number isn't longer than 12 digits.
                    if (eft.AccountNumber.Length > 12)
                    {
                        Log("EFT account number is longer than 12 characters; skipping this record.");
                        continue;
                    }

                    //      Item				Length			Field #: Start - End (Offset)



                    //      Record Type / ID .. D

                    //      D							1				...	1														



                    //      Destination Person's Name .. D... Alpha Numeric

                    //      D... Cheque payable to name left filled with blanks (pad with spaces left justified)								23				2..24									Begin storing information from the left side of the field to the right, offset the left edge to the first character, leave blank spaces if not all of the field is used



                    //      Processing Date .. R

                    //      R...Leave blank for Retail Payment Activity, data centre fills in (Value should be ddmmyy unless a future date is required)									6				25..30									



                    //      Value Indicator/Reference # .. D... Alphanumeric

                    //      D...RPA visa #ref No. Left filled with blanks						19				31..49									



                    //      Destination clearer no .. D

                    //      D...Invoice – 9 numbers used to clear Visa/MasterCard into client bank account.  Bank.transit # (5 digits) + Invoice # (4 digits)	9				50..58									



                    //      Destination acct no .. D  .. ... ...

                    //      ... .D...Account # right filled with blanks									12				59..70									



                    //      Transaction amt .. D 

                    //      D...Alphanumeric - to the left ("." a decimalpoint, do not leave a decimal point)  must have two decimal places to left..assume time at > 12.34 decimal offset @ =10 Right offset .Numeric dollars and cent...  Pad with zeroes before                  10				71..80									



                    this.Log("Date: " + sProcessdate);
                    this.Log("Reference Number: " + eft.ReferenceNumber);
                    this.Log("Account Number: " + eft.AccountNumber);
                    this.Log("Amount original: " + eft.Amount.ToString());
                    this.Log("Routing Number: " + eft.RoutingNumber);
                    // (int)(Amount * 100) drops fractions of a cent: 12.345 becomes 1234 and is
                    // written as 0000001234. An amount above 21,474,836.47 makes the
                    // decimal-to-int cast throw OverflowException, which empties the result.
                    this.Log("Amount formatted: " + ((int)(eft.Amount * 100)).ToString().PadLeft(10, '0'));
                    this.Log("Bank Code: " + eft.RoutingNumber.Substring(5, 3));
                    this.Log("Transit Number: " + eft.RoutingNumber.Substring(0, 5));
                    // The routing field puts the last three characters before the first five and
                    // left-pads to 9 with zeros: "12345678" becomes "678" + "12345", then
                    // "067812345". The two file readers below rearrange this 9-character layout
                    // back into "12345678".
                    this.Log("Routing formatted: " + (eft.RoutingNumber.Substring(5, 3) + eft.RoutingNumber.Substring(0, 5)).PadLeft(9, '0'));

                    // Create row
                    string sRow = "{0,1}{1,-23}{2,6}{3,19}{4,9}{5,-12}{6,10}";
                    // Detail widths are 1+23+6+19+9+12+10 = 80. Name and account are left-aligned;
                    // date, reference, routing and amount are right-aligned. Name and reference
                    // were already cut to fit, and the account and routing lengths checked above,
                    // so every value fits its width.
                    sRow = string.Format(sRow, 
                        "D", 
                        eft.NameOnCheck, 
                        sProcessdate, 
                        eft.ReferenceNumber, 
                        (eft.RoutingNumber.Substring(5, 3) + eft.RoutingNumber.Substring(0, 5)).PadLeft(9, '0'),
                        eft.AccountNumber,
                        ((int)(eft.Amount * 100)).ToString().PadLeft(10, '0'));
                    ret = ret + sRow + Environment.NewLine;
                    this.Log("Detail: " + sRow);

                    RecordCount++;
                    // Only written records feed RecordCount and AmountCount, which the trailer
                    // reports.
                    AmountCount += eft.Amount;
                }

                // Verify we had so EFTs.  Exit early if not.
                if (RecordCount == 0)
                {
                    // When every transaction was skipped, no header-only file is returned; the
                    // result is empty and m_Response is left unchanged.
                    this.Log("Error: Found 0 EFT transactions... returning empty string.");
                    this.Log("CreateEftOutputFile end");
                    return string.Empty;
                }

                // Trailer

                //      Record Type / ID .. T... Type-T Trailer Record with 4-zeros from record 2 position

                //      1				1								1				...	1														



                //      Nbr records 1-99,999,999 [Gov all, CPA merchant only, 99,999,999 transactione per client per banking day] .. T

                //      T...Convert to Alpha Numeric pad with zeros			8				2..9									



                //      Total Amont .. T...Alphanumeric	(CPI max amount charged, 99,999,999,999.99, 14 for limit BMO for EDI 1,000,000,000)

                //      14				10..23									



                //      Filler .. T...All blanks

                //      57				24..80									



                s = "{0,1}{1,8}{2,14}{3,57}";
                // Trailer widths 1+8+14+57 make 80. The total is AmountCount in cents through an
                // int cast, zero-padded to 14: three records totalling 125.50 give "00000003" and
                // "00000000012550". A total above 21,474,836.47 throws OverflowException and the
                // method returns an empty string.
                s = string.Format(s, 
                    "T", // Field 1: Record ID
                    RecordCount.ToString().PadLeft(8, '0'), // Field 2: Record Count
                    ((int)(AmountCount * 100)).ToString().PadLeft(14, '0'), // Field 3: Total Amount
                    new string(' ', 57)); // Field 4: Blanks
                ret = ret + s + Environment.NewLine;
                this.Log("Tail: " + s);
                this.Log("File: " + ret);

                // Return
                this.Log("CreateEftOutputFile end");
                return ret;
            }
            catch (Exception ex)
            {
                // Any exception, including the overflows and short routing numbers above, discards
                // the partial file and reports ex.Message as the response text.
                this.Log(ex.ToString());
                this.m_Response = ResponseType.Error;
                this.m_sResponseText = ex.Message;
                this.Log("CreateEftOutputFile end");
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns an EftTransaction object from the specified parameters
        /// </summary>
        /// <param name="AccountNumber">Bank account number</param>
        /// <param name="Amount">Amount to charge (max. $9,999.99)</param>
        /// <param name="RoutingNumber">Institution number followed by the Transit number</param>
        /// <param name="NameOnCheck">First characters of the customer's name</param>
        /// <param name="ReferenceNumber">Our order / transaction number sent to Bambora</param>
        /// <returns>EftTransaction object, or an error setting the m_Response flag and the m_sResponseText.</returns>
        public EftTransaction CreateEftTransaction(string AccountNumber, decimal Amount, string RoutingNumber, string NameOnCheck, string ReferenceNumber)
        {
            // Validates and packages one EFT. Every failure returns a new empty EftTransaction
            // (amount 0, blank strings) rather than null and sets m_Response to Error; success
            // does not set m_Response, so callers must check it beforehand or afterwards. An empty
            // object passed to CreateEftOutputFile is skipped by its blank-field check.
            try
            {
                this.Log("CreateEftTransaction start");
                this.Log("AccountNumber: " + AccountNumber);
                this.Log("Amount: " + Amount.ToString());
                this.Log("RoutingNumber: " + RoutingNumber);
                this.Log("NameOnCheck: " + NameOnCheck);
                this.Log("ReferenceNumber: " + ReferenceNumber);
                
                // Verify.
                if (string.IsNullOrWhiteSpace(AccountNumber))
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "Error: You must provide the account number.";
                    this.Log(this.m_sResponseText);
                    this.Log("CreateEftTransaction end");
                    return new EftTransaction();
                }
                
                // Account length is checked before the routing number, so an over-long account is
                // reported even when the routing number is also missing.
                if (AccountNumber.Length > 12)
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "Error: The account number cannot exceed 12 characters.";
                    this.Log(this.m_sResponseText);
                    this.Log("CreateEftTransaction end");
                    return new EftTransaction();
                }

                if (string.IsNullOrWhiteSpace(RoutingNumber))
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "Error: You must provide the routing number.";
                    this.Log(this.m_sResponseText);
                    this.Log("CreateEftTransaction end");
                    return new EftTransaction();
                }

                // Exactly 8 characters are required; CreateEftOutputFile needs at least 8 for its
                // Substring(5, 3) split and skips anything longer.
                if (RoutingNumber.Length != 8)
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "Error: The financial institution number must be 8 characters.  The first 3 are the institution number, and the last 5 are the branch transit number.";
                    this.Log(this.m_sResponseText);
                    this.Log("CreateEftTransaction end");
                    return new EftTransaction();
                }
                
                if (string.IsNullOrWhiteSpace(NameOnCheck))
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "Error: You must provide the name on the check.";
                    this.Log(this.m_sResponseText);
                    this.Log("CreateEftTransaction end");
                    return new EftTransaction();
                }

                // An over-long name is shortened rather than rejected, matching the 23-character
                // name field in the detail record.
                if (NameOnCheck.Length > 23)
                {
                    NameOnCheck = NameOnCheck.Substring(0, 23);
                    this.Log("Name on check truncated to 23 characters.");
                }

                // A blank reference is accepted here but stored as an empty string, which
                // CreateEftOutputFile treats as missing and skips. Longer references are cut to
                // the 19-character detail field.
                if (string.IsNullOrWhiteSpace(ReferenceNumber))
                {
                    ReferenceNumber = string.Empty;
                    this.Log("No transaction ID.");
                }
                else if (ReferenceNumber.Length > 19)
                {
                    ReferenceNumber = ReferenceNumber.Substring(0, 19);
                }

                // The amount is checked last; only values above zero pass, and no upper bound is
                // applied here.
                if (Amount <= 0.00M)
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "Error: You must provide an amount to charge that is greater than $0.00.";
                    this.Log(this.m_sResponseText);
                    this.Log("CreateEftTransaction end");
                    return new EftTransaction();
                }
                
                EftTransaction e = new TD.EftTransaction();
                e.AccountNumber = AccountNumber;
                e.Amount = Amount;
                e.RoutingNumber = RoutingNumber;
                e.NameOnCheck = NameOnCheck;
                e.ReferenceNumber = ReferenceNumber;

                // Return!
                this.Log("CreateEftTransaction end");
                return e;
            }
            catch (Exception ex)
            {
                this.Log(ex.ToString());
                this.m_Response = ResponseType.Error;
                this.Log(ex.Message);
                this.m_sResponseText = ex.Message;
                this.Log("CreateEftTransaction end");
                return new EftTransaction();
            }
        }

        /// <summary>
        /// Generates a token.
        /// </summary>
        public void GenerateToken()
        {
            // Turns card data into a Bambora payment profile in up to two calls through
            // SendMessage: a one-time token is obtained from card number and expiry unless
            // OneTimeToken is already set, then it is exchanged for a profile whose customer code
            // becomes PayerIdentifier and the card's PayerIdentifierToken. PayerIdentifier is
            // cleared first, so it is non-empty at the end only if this call produced a profile.
            // OneTimeToken persists on the instance, so a later call reuses it.
            this.Log("GenerateToken Start");
            this.SetSecurity();

            // Verify credentials
            if (this.credentials == null)
            {
                this.m_Response = ResponseType.Error;
                this.m_sResponseText = "Credentials are missing.  Please contact technical support.";
                this.Log(this.m_sResponseText);
                this.UnsetSecurity();
                this.Log("GenerateToken end");
                return;
            }

            // Are our credentials null?
            if (string.IsNullOrWhiteSpace(this.credentials.ProfilesApiPasscode) ||
                this.credentials.MerchantId == 0)
            {
                this.m_Response = ResponseType.Error;
                this.m_sResponseText = "Credentials are missing.  Please contact technical support.";
                this.Log(this.m_sResponseText);
                this.UnsetSecurity();
                this.Log("GenerateToken end");
                return;
            }

            // Send message
            try
            {
                // Check to see if we already have one.
                this.PayerIdentifier = string.Empty;

                // Producing the one time token.
                if (this.IsUsingDevice)
                {
                    // Produce a device-based request for a one-time token.
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "Error: You can not tokenize a card using the device.";
                    this.Log("A token cannot be generated using a device.");
                }
                else if (string.IsNullOrWhiteSpace(this.OneTimeToken))
                {
                    // Produce a host-based request for a one-time token.
                    TDJson.CreateTokenOneTimeRequest createTokenOneTimeRequest = new TDJson.CreateTokenOneTimeRequest();
                    // The card number goes into this request; SendMessage logs a placeholder
                    // instead of the JSON for TokenizeWithHost.
                    createTokenOneTimeRequest.Number = this.m_creditCard.Account;

                    // Without ExpDate there is nothing to split into month and year, so the method
                    // stops before any request is sent.
                    if (string.IsNullOrWhiteSpace(this.m_creditCard.ExpDate))
                    {
                        this.m_Response = ResponseType.Error;
                        this.m_sResponseText = "Error: The expiration date was not set.";
                        return;
                    }

                    // SetExpirationDate fills ExpMonth and ExpYear from ExpDate, padding a 3- or
                    // 5-character value with a leading zero: "327" gives month "03" and year "27",
                    // so ExpiryYear is sent as the number 27.
                    this.SetExpirationDate();
                    createTokenOneTimeRequest.ExpiryMonth = this.ExpMonth;
                    // ExpYear is the last two digits of ExpDate. Convert.ToInt32 throws if that
                    // text is empty or not numeric, and the catch then reports the error.
                    createTokenOneTimeRequest.ExpiryYear = Convert.ToInt32(this.ExpYear);
                    string createTokenOneTimeRequestJson = JsonConvert.SerializeObject(createTokenOneTimeRequest);

                    // Send request to the host.
                    this.SendMessage(createTokenOneTimeRequestJson, TransactionType.TokenizeWithHost);
                    // The one-time token is read from Response_Json; a null parse leaves
                    // OneTimeToken empty, and the profile request below is still sent with that
                    // empty code.
                    TDHostedFieldsJson.Token oneTimeToken = TDHostedFieldsJson.Token.FromJson(this.Response_Json);
                    this.OneTimeToken = oneTimeToken == null ? string.Empty : oneTimeToken.TokenToken;
                }

                // Produce our final token request here.

                // Produce a request to submit a one-time token to get the permanent vault token.
                string createTokenPermanentRequestJson = JsonConvert.SerializeObject(new TDJson.CreateTokenPermanentRequest
                {
                    Comments = this.m_creditCard.GetCardType().ToString(),
                    Token = new TDJson.Token
                    {
                        Code = this.OneTimeToken,
                        Name = this.m_creditCard.Name,
                    },
                    Billing = new TDJson.Billing
                    {
                        AddressLine1 = this.m_creditCard.Address,
                        Name = this.m_creditCard.Name,
                        PostalCode = this.m_creditCard.Zip
                    },
                    Language = "en",
                    Validate = false,
                });

                // Send request to the host.
                this.SendMessage(createTokenPermanentRequestJson, TransactionType.CreatePaymentProfile);

                // The response text is set from any parsed reply. Code 1 stores the customer code
                // both on the instance and on the card; any other code gives Error.
                TDJson.CreateTokenPermanentResponse t = TDJson.CreateTokenPermanentResponse.FromJson(this.Response_Json);
                if (t != null)
                {
                    this.m_sResponseText = "Token Creation: [" + t.Code + "] " + t.Message;
                    if (t.Code == 1)
                    {
                        this.m_creditCard.PayerIdentifierToken = this.PayerIdentifier = t.CustomerCode;
                        this.m_Response = ResponseType.Approved;
                    }
                    else
                    {
                        this.m_Response = ResponseType.Error;
                    }
                }

                // Because PayerIdentifier was cleared at the start, it is non-empty only when the
                // profile call returned code 1; that case is marked Approved, and otherwise the
                // status set above stands.
                if (!string.IsNullOrWhiteSpace(this.PayerIdentifier))
                {
                    this.m_Response = ResponseType.Approved;
                    this.Log("Received a payer ID: " + this.PayerIdentifier);
                }
                else
                {
                    this.Log("Error: Did not receive a payer ID: " + this.PayerIdentifier);
                }
                this.UnsetSecurity();
                this.Log("GenerateToken End");
                return;
            }
            catch (Exception ex)
            {
                this.Log(ex.ToString());
                this.m_Response = ResponseType.Error;
                this.m_sResponseText = ex.Message;
                this.UnsetSecurity();
                this.Log("GenerateToken End");
            }
        }

        /// <summary>
        /// Takes the Http POST response from the website and builds the token.
        /// </summary>
        /// <param name="TokenJson">Card token returned from bambora.</param>
        /// <param name="CardBrandJson">Card brand (i.e. Visa) returned from bambora.</param>
        public void GenerateTokenFromForm(string TokenJson, string CardBrandJson)
        {
            // Accepts the token and brand replies from the hosted card form, copies the one-time
            // token, expiry, last four and brand onto the instance and card, then calls
            // GenerateToken. Because OneTimeToken is set beforehand, GenerateToken does not
            // request a new one-time token and goes on to the profile request.
            try
            {
                this.Log("GenerateTokenFromForm Start");

                // Verify both a token and cardbrand JSON supplied.
                if (string.IsNullOrWhiteSpace(TokenJson) || string.IsNullOrWhiteSpace(CardBrandJson))
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "Error: You must supply the token and card brand JSON responses.";
                    this.Log("GenerateTokenFromForm End");
                    return;
                }

                // Parse the JSON responses into object members.
                TDHostedFieldsJson.Brand cardBrand = TDHostedFieldsJson.Brand.FromJson(CardBrandJson);
                if (cardBrand == null)
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "Error: The card brand JSON response is invalid.";
                    this.Log("GenerateTokenFromForm End");
                    return;
                }

                TDHostedFieldsJson.Token token = TDHostedFieldsJson.Token.FromJson(TokenJson);
                if (token == null)
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "Error: The token JSON response is invalid.";
                    this.Log("GenerateTokenFromForm End");
                    return;
                }

                // The token reply carries its own status code; only 200 is accepted.
                if (token.Code != 200)
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "Error: The token response indicates a failure to retrieve the token.";
                    this.Log("GenerateTokenFromForm End");
                    return;
                }

                // Success; retrieve information.
                this.OneTimeToken = token.TokenToken;
                // Month and year are concatenated as text, so a one-digit month text gives a
                // three-character ExpDate such as "327", which SetExpirationDate pads to "0327"
                // when GenerateToken runs.
                this.m_creditCard.ExpDate = token.ExpiryMonth.ToString() + token.ExpiryYear.ToString();
                this.m_creditCard.LastFour = token.Last4.ToString();

                // Determine card type.
                switch (cardBrand.BrandBrand.ToUpper())
                {
                    // Brand names are compared upper-cased, so "Visa" and "vi" both match. An
                    // unlisted brand, such as "JCB", falls to the default and is recorded as Visa.
                    case "VISA":
                    case "VI":
                        this.m_creditCard.CardTypeFromDevice = CardType.Visa;
                        break;

                    case "MC":
                    case "MASTERCARD":
                        this.m_creditCard.CardTypeFromDevice = CardType.MasterCard;
                        break;

                    case "DISC":
                    case "DISCOVER":
                        this.m_creditCard.CardTypeFromDevice = CardType.Discover;
                        break;

                    case "AMEX":
                    case "AMERICAN EXPRESS":
                    case "AMERICANEXPRESS":
                        this.m_creditCard.CardTypeFromDevice = CardType.AmericanExpress;
                        break;

                    default:
                        this.m_creditCard.CardTypeFromDevice = CardType.Visa;
                        break;
                }

                // GenerateToken sets the final m_Response and text and catches its own exceptions,
                // so they do not reach the catch below.
                this.GenerateToken();
                this.Log("GenerateTokenFromForm End");
            }
            catch (Exception ex)
            {
                this.Log(ex.ToString());
                this.m_Response = ResponseType.Error;
                this.m_sResponseText = ex.Message;
                this.Log("GenerateTokenFromForm End");
            }
        }

        /// <summary>
        /// Per TD's requirements, we need to produce a UI for a user to input credit card information
        /// to produce a Bambora token.  CSC will host this.  This function returns the location of
        /// that page.
        /// </summary>
        /// <returns>Location of the webpage to redirect the user to.</returns>
        public string GetHostedUrl()
        {
            // Returns a fixed address; it does not depend on credentials, IsDebug or GatewayUrl.
            return "https://storage.example/downloads/TD/bamtoken.html";
        }

        /// <summary>
        /// Per Bambora / TD Bank, the following codes indicate if the response was approved or declined.
        /// </summary>
        /// <returns>Codes 61 through 70 are approved.  Values that don't exist or which are not accounted for are errors.</returns>
        public ResponseType GetResponseType(string response)
        {
            // Only an integer string is classified, and m_Response is not touched. "65" is
            // Approved, "76" and "190" fall outside the declined ranges and are Errors, "780" is
            // Declined, and "abc" fails TryParse and is an Error. int.TryParse accepts surrounding
            // whitespace, so " 70 " is Approved.
            if (string.IsNullOrWhiteSpace(response))
                return ResponseType.Error;

            int iResponse = 0;
            if (!int.TryParse(response, out iResponse))
                return ResponseType.Error;

            // Codes 61 through 70 are approved.
            if (iResponse >= 61 && iResponse <= 70)
                return ResponseType.Approved;

            // Codes 71-75, 77-189, 771-787 and 824 are declined.
            if (iResponse >= 71 && iResponse <= 75
                || iResponse >= 77 && iResponse <= 189
                || iResponse >= 771 && iResponse <= 787
                || iResponse == 824)
                return ResponseType.Declined;

            // All others are errors.
            return ResponseType.Error;
        }

        /// <summary>
        /// Gets token info for a card details.
        /// </summary>
        /// <param name="Token">Bambora/TD Bank Token</param>
        public void GetTokenInfo(string Token)
        {
            // Fetches a stored profile through SendMessage with TransactionType.TokenInfo. A blank
            // token is rejected before SetSecurity runs. Nothing is parsed here: on success
            // m_Response and the response text keep their earlier values, so callers read
            // Response_Json, which is empty when the request failed, to judge the outcome.
            this.Log("GetTokenInfo start");

            try
            {
                if (string.IsNullOrWhiteSpace(Token))
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "You must supply a valid token";
                    this.Log(this.m_sResponseText);
                    this.Log("GetTokenInfo end");
                    return;
                }

                // Set protocol security before we start.
                this.SetSecurity();

                // Verify credentials
                if (this.credentials == null)
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "Credentials are missing.  Please contact technical support.";
                    this.Log(this.m_sResponseText);
                    this.UnsetSecurity();
                    this.Log("GetTokenInfo end");
                    return;
                }

                if (string.IsNullOrWhiteSpace(this.credentials.ProfilesApiPasscode) ||
                    this.credentials.MerchantId == 0)
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "Credentials are missing.  Please contact technical support.";
                    this.Log(this.m_sResponseText);
                    this.UnsetSecurity();
                    this.Log("GetTokenInfo end");
                    return;
                }

                // Send messages
                try
                {
                    // The profile is fetched with a GET under the Profiles passcode. The reply is
                    // left in Response_Json.
                    this.SendMessage(string.Empty, TransactionType.TokenInfo, string.Empty, Token);

                    // No need for results / no results expected.  Close instance & return.
                    this.UnsetSecurity();
                }
                catch (Exception ex)
                {
                    this.Log(ex.ToString());
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = ex.Message;
                    this.Log("Exception in GetTokenInfo");
                    this.UnsetSecurity();
                }
                this.Log("GetTokenInfo end");
                return;
            }
            catch (Exception ex)
            {
                this.Log(ex.ToString());
                this.m_Response = ResponseType.Error;
                this.m_sResponseText = ex.Message;
                this.UnsetSecurity();
                this.Log("GetTokenInfo end");
            }
        }

        /// <summary>
        /// Reads a rejected file from the bank.
        /// </summary>
        /// <param name="FileContents">Contents of the file in question</param>
        /// <returns>List of rejected EFT objects found in the file.</returns>
        public List<EftTransactionRejected> ReadEftRejectedFile(Stream FileContents)
        {
            // Reads the whole stream as text, with StreamReader's default UTF-8 and
            // byte-order-mark detection, and parses it with the string overload. Disposing the
            // reader also closes the caller's stream. A read failure returns null with m_Response
            // set to Error.
            try
            {
                string sContents = string.Empty;
                string sTmp = string.Empty;

                using (StreamReader sr = new StreamReader(FileContents))
                {
                    sContents = sr.ReadToEnd();
                }

                return ReadEftRejectedFile(sContents);
            }
            catch (Exception ex)
            {
                this.m_Response = ResponseType.Error;
                this.m_sResponseText = ex.Message;
                return null;
            }
        }
        /// <summary>
        /// Parses detail records of a rejected-items file. Only lines of exactly 264 characters
        /// starting with "D" count; other lines are ignored, so a file with none returns an empty
        /// list. A bad field in any record throws, and the catch returns null, discarding records
        /// already parsed.
        /// </summary>
        public List<EftTransactionRejected> ReadEftRejectedFile(string FileContents)
        {
            try
            {
                List<EftTransactionRejected> rejects = new List<EftTransactionRejected>();

                List<string> ListRejected = new List<string>();
                // Lines are split on Environment.NewLine only; text whose line endings differ from
                // it stays one long line and fails the 264-character test.
                foreach (string s in FileContents.Split(new string[] { Environment.NewLine }, StringSplitOptions.None))
                {
                    if (!string.IsNullOrWhiteSpace(s)
                        && s.Length == 264
                        && s.Substring(0, 1) == "D")
                    {
                        ListRejected.Add(s);
                    }
                }
                
                foreach (string s in ListRejected)
                {
                    // Because each kept line is exactly 264 characters, every fixed-offset
                    // Substring below is in range; the furthest field read, the sundry
                    // information, ends at offset 228.
                    EftTransactionRejected r = new EftTransactionRejected();

                    // The payee name lies between the originator's short and long names.
                    r.NameOnCheck = s.Substring(104, 30).Trim();

                    r.ReferenceNumber = s.Substring(174, 19).Trim();
                    // The 9-character routing field is rearranged to characters 4 to 8 followed by
                    // 1 to 3, dropping the first: "067812345" becomes "12345" + "678" =
                    // "12345678", the order CreateEftOutputFile started from.
                    r.RoutingNumber = s.Substring(43, 9).Trim();
                    r.RoutingNumber = r.RoutingNumber.Substring(4, 5) + r.RoutingNumber.Substring(1, 3);
                    r.AccountNumber = s.Substring(52, 12).Trim();

                    // Parse/Put decimal in right place in amount.
                    string amount = s.Substring(27, 10).Trim();
                    // The 10-character amount field holds cents with no decimal point:
                    // "0000001050" becomes "00000010.50", then "10.50". A field that trims to
                    // fewer than 10 characters makes Substring(8, 2) throw, which returns null for
                    // the whole file.
                    amount = amount.Substring(0, 8) + "." + amount.Substring(8, 2);
                    // Left justify from first whole non-zero number
                    amount = amount.TrimStart('0');
                    r.Amount = Convert.ToDecimal(amount);

                    // RecordCount and CanadianPaymentAssociationCode are parsed with
                    // Convert.ToInt32; non-numeric text throws and fails the whole file.
                    r.RecordCount = Convert.ToInt32(s.Substring(1, 9));
                    r.OriginatorIdAndFileCreationNumber = s.Substring(10, 14);
                    r.CanadianPaymentAssociationCode = Convert.ToInt32(s.Substring(24, 3));
                    r.OriginatorShortName = s.Substring(89, 15);
                    r.OriginatorLongName = s.Substring(134, 30);
                    r.OriginatorId = s.Substring(164, 10);
                    r.OriginatorSundryInformation = s.Substring(214, 15);
                    r.CorporateAccountNumber = s.Substring(202, 12);
                    r.CorporateRoutingNumber = s.Substring(193, 9);
                    // The corporate routing number is rearranged the same way as the payee's:
                    // characters 4 to 8, then 1 to 3.
                    r.CorporateRoutingNumber = r.CorporateRoutingNumber.Substring(4, 5) + r.CorporateRoutingNumber.Substring(1, 3);
                    
                    rejects.Add(r);
                }

                return rejects;
            }
            catch (Exception ex)
            {
                this.m_Response = ResponseType.Error;
                this.m_sResponseText = ex.Message;
                this.Log(ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Reads a returned file from the bank.
        /// </summary>
        /// <param name="FileContents">Contents of the file in question</param>
        /// <returns>List of returned EFT objects found in the file.</returns>
        public List<EftTransactionReturn> ReadEftReturnedFile(Stream FileContents)
        {
            // Same as the rejected-file stream overload: the reader's disposal closes the caller's
            // stream, and a read failure returns null with Error set.
            try
            {
                string sContents = string.Empty;
                string sTmp = string.Empty;

                using (StreamReader sr = new StreamReader(FileContents))
                {
                    sContents = sr.ReadToEnd();
                }

                return ReadEftReturnedFile(sContents);
            }
            catch (Exception ex)
            {
                this.m_Response = ResponseType.Error;
                this.m_sResponseText = ex.Message;
                return null;
            }
        }
        /// <summary>
        /// Parses a returned-items file whose detail lines start with "D" and are exactly 80
        /// characters. As with ReadEftRejectedFile, a file with no such lines gives an empty list
        /// and any bad field gives null for the whole file.
        /// </summary>
        public List<EftTransactionReturn> ReadEftReturnedFile(string FileContents)
        {
            try
            {
                List<EftTransactionReturn> returns = new List<EftTransactionReturn>();

                List<string> ListReturned = new List<string>();
                foreach (string s in FileContents.Split(new string[] { Environment.NewLine }, StringSplitOptions.None))
                {
                    if (!string.IsNullOrWhiteSpace(s)
                        && s.Length == 80
                        && s.Substring(0, 1) == "D")
                    {
                        ListReturned.Add(s);
                    }
                }

                foreach (string s in ListReturned)
                {
                    EftTransactionReturn r = new EftTransactionReturn();
                    
                    // Field layout by offset: name 1 to 20, reason code 21 to 22, verified
                    // indicator 23, original date 24 to 29 as ddMMyy, reference 30 to 48, routing
                    // 49 to 57, account 58 to 69, amount 70 to 79.
                    r.NameOnCheck = s.Substring(1, 20).Trim();
                    r.ReasonCode = s.Substring(21, 2).Trim();
                    r.VerifiedIndicator = s.Substring(23, 1).Trim();

                    int OriginalDay = Convert.ToInt32(s.Substring(24, 2));
                    int OriginalMonth = Convert.ToInt32(s.Substring(26, 2));
                    // The year is always 2000 plus the two digits; a day or month out of range
                    // makes the DateTime constructor throw, which fails the whole file.
                    int OriginalYear = Convert.ToInt32(s.Substring(28, 2)) + 2000;
                    r.OriginalDepositDate = new DateTime(OriginalYear, OriginalMonth, OriginalDay, 0, 0, 0);

                    r.ReferenceNumber = s.Substring(30, 19).Trim();

                    // Reorder the parts of the routing number.
                    r.RoutingNumber = s.Substring(49, 9).Trim();
                    // Same rearrangement as in the rejected-file reader: characters 4 to 8, then 1
                    // to 3.
                    r.RoutingNumber = r.RoutingNumber.Substring(4, 5) + r.RoutingNumber.Substring(1, 3);

                    r.AccountNumber = s.Substring(58, 12).Trim();

                    // Parse/Put decimal in right place in amount.
                    string amount = s.Substring(70, 10).Trim();
                    // Parsed as in the rejected-file reader: "0000002500" becomes "00000025.00",
                    // then "25.00".
                    amount = amount.Substring(0, 8) + "." + amount.Substring(8, 2);
                    // Left justify from first whole non-zero number
                    amount = amount.TrimStart('0');

                    r.Amount = Convert.ToDecimal(amount);
                    returns.Add(r);
                }

                return returns;
            }
            catch (Exception ex)
            {
                this.m_Response = ResponseType.Error;
                this.m_sResponseText = ex.Message;
                this.Log(ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Sends a sales request the payment gateway
        /// </summary>
        public override void SendSaleRequest()
        {
            // Charges Amount on the terminal when PayerIdentifier is empty, otherwise against the
            // stored profile through the payments API; IsUsingDevice is recomputed from
            // PayerIdentifier on every call, so a value set by the caller is replaced. Both paths
            // require OrderId above 0 and Amount above 0 and below 10000.00, so 9,999.99 passes
            // and 10,000.00 fails. Results land in m_Response, the response text, m_sApprovalCode,
            // TransId, Amount and the card's fields.
            this.Log("SendSaleRequest start");

            // Set protocol security before we start.
            this.SetSecurity();

            // Send message
            try
            {
                // VERIFY USING DEVICE
                this.IsUsingDevice = string.IsNullOrEmpty(this.PayerIdentifier) ? true : false;

                // VERIFY ORDER ID
                if (this.OrderId <= 0)
                {
                    this.m_sResponseText = "You must supply an order ID";
                    this.m_Response = ResponseType.Error;
                    this.UnsetSecurity();
                    return;
                }

                // VERIFY AMOUNT
                if (this.Amount <= 0.00M)
                {
                    this.m_sResponseText = "You must supply a valid amount";
                    this.m_Response = ResponseType.Error;
                    this.UnsetSecurity();
                    return;
                }

                // VERIFY NOT GREATER THAN $9,999.99
                if (this.Amount >= 10000.00M)
                {
                    this.m_sResponseText = "Error: Payment amount cannot exceed $9,999.99.";
                    this.m_Response = ResponseType.Error;
                    this.UnsetSecurity();
                    return;
                }

                // VERIFY SENDING TO PAX DEVICE?
                if (this.IsUsingDevice)
                {
                    // The terminal message is an action code followed by fields, each introduced
                    // by the ASCII file separator (U+001C) and a three-digit field code. Amount
                    // 25.00 becomes "2500", so the message starts 00, FS, 0012500, then FS 0020
                    // and FS 0030 for zero tip and cash back.
                    string message = string.Empty;

                    // header ACTION
                    message += "00";

                    // field1 AMOUNT
                    string sFieldCode = string.Empty;
                    string sValue = string.Empty;
                    sFieldCode = "001";
                    sValue = string.Format("{0:0.00}", this.Amount).Replace(".", string.Empty);
                    message += "\u001C" + sFieldCode + sValue;

                    // field2 TIP AMOUNT
                    sFieldCode = "002";
                    message += "\u001C" + sFieldCode + "0"; // value

                    // field3CASH BACK AMOUNT
                    sFieldCode = "003";
                    message += "\u001C" + sFieldCode + "0"; // value

                    // field3HOST AUTH AMOUNT
                    message += "\u001C" + sFieldCode + sValue; // value

                    // The terminal path needs no credentials; Connect sets the result fields from
                    // the terminal's reply.
                    this.Connect(DeviceIpAddress, message, false);
                }
                else
                {
                    // Verify credentials
                    if (this.credentials == null)
                    {
                        this.m_Response = ResponseType.Error;
                        this.m_sResponseText = "Credentials are missing.  Please contact technical support.";
                        this.Log(this.m_sResponseText);
                        this.UnsetSecurity();
                        this.Log("SendSaleRequest end");
                        return;
                    }

                    // Are our credentials null?
                    if (string.IsNullOrWhiteSpace(this.credentials.PaymentsApiPasscode) ||
                        this.credentials.MerchantId == 0)
                    {
                        this.m_Response = ResponseType.Error;
                        this.m_sResponseText = "Credentials are missing.  Please contact technical support.";
                        this.UnsetSecurity();
                        this.Log("SendSaleRequest end");
                        return;
                    }

                    // VERIFY PAYERIDENTIFIER.  MUST BE SET IF HOST ONLY.
                    if (string.IsNullOrWhiteSpace(this.PayerIdentifier))
                    {
                        // Reached only when PayerIdentifier is whitespace: an empty one already
                        // chose the device branch, because that test uses IsNullOrEmpty and this
                        // one IsNullOrWhiteSpace.
                        this.m_sResponseText = "You must supply a payer ID";
                        this.m_Response = ResponseType.Error;
                        this.Log("SendSaleRequest end");
                        return;
                    }

                    // VERIFY NAME ON CARD
                    if (string.IsNullOrWhiteSpace(this.m_creditCard.Name))
                    {
                        this.m_sResponseText = "You must supply the name on the card.";
                        this.m_Response = ResponseType.Error;
                        this.UnsetSecurity();
                        this.Log("SendSaleRequest end");
                        return;
                    }

                    // SET UP SALE PAYLOAD
                    TDJson.SaleTokenizedRequest sale = new TDJson.SaleTokenizedRequest();
                    // Amount is sent as a double. The charge draws on card 1 of the stored profile
                    // whose customer code is PayerIdentifier.
                    sale.Amount = Convert.ToDouble(this.Amount);
                    sale.PaymentMethod = "payment_profile";
                    sale.PaymentProfile = new TDJson.PaymentProfile
                    {
                        Complete = true,
                        CardId = 1,
                        CustomerCode = PayerIdentifier
                    };

                    bRecurringCharge = false;
                    if (bRecurringCharge)
                    {
                        sale.RecurringPayment = true;
                        sale.CardOnFile = new TDJson.CardOnFile
                        {
                            Type = SeriesId > 0 ? "subsequent_recurring" : "not_card_on_file",
                        };

                        if (SeriesId > 0)
                        {
                            sale.CardOnFile.SeriesId = SeriesId;
                        }
                    }
                    else
                    {
                        sale.RecurringPayment = false;
                    }

                    string saleJson = JsonConvert.SerializeObject(sale);

                    // Send request to the host.
                    this.SendMessage(saleJson, TransactionType.ChargeWithToken);

                    // Process results.
                    TDJson.SaleTokenizedResponse t = TDJson.SaleTokenizedResponse.FromJson(this.Response_Json);
                    // t is parsed from Response_Json, which SendMessage clears before sending;
                    // when the request failed, SendMessage has already set Error and its text, and
                    // those stand if parsing yields null.
                    if (t != null)
                    {
                        // Determine if qualified or disqualified request.
                        if (t.Approved == 1)
                        {
                            this.m_Response = ResponseType.Approved;
                        }
                        else
                        {
                            this.m_Response = ResponseType.Declined;
                        }

                        // Parse transaction information.
                        this.m_sApprovalCode = t.AuthCode.ToString();
                        // The amount in the reply replaces the requested Amount, so a later void
                        // uses the reply's figure.
                        this.Amount = Convert.ToDecimal(t.Amount);
                        // The text reads "(message id) message", with " [Risk Score: n]" when the
                        // score is non-zero. GetCvvResponse below appends its CVD text to
                        // m_sResponseText, so this assignment must come first.
                        this.m_sResponseText = "(" + t.MessageId.ToString() + ") " + t.Message;
                        if (t.RiskScore != 0)
                        {
                            this.m_sResponseText += " [Risk Score: " + t.RiskScore.ToString() + "]";
                        }

                        // Get our series ID to produce a recurring request.
                        if (t.CardOnFile != null
                            && t.CardOnFile.SeriesId != null
                            && t.CardOnFile.SeriesId > 0)
                        {
                            // Update our series ID so we can have this in memory
                            // for the next request.
                            SeriesId = Convert.ToInt32(t.CardOnFile.SeriesId.ToString());
                        }
                        // TransId takes the reply's order number; VoidTransactionRequest puts it
                        // in the void URL and the void body.
                        this.TransId = t.OrderNumber.ToString();

                        // Check to see if our card details were included.
                        if (t.Card != null)
                        {
                            // Check for CVV2 result code.
                            if (t.Card.CvdResult != null)
                            {
                                // Get CVV response if present.
                                this.m_CvvResponse = this.GetCvvResponse(t.Card.CvdResult.ToString());
                            }

                            // Get card type.
                            var dCardType = this.GetCardType(t.Card.CardType);

                            // Get card last four and build included in the request.
                            if (!string.IsNullOrWhiteSpace(t.Card.LastFour))
                            {
                                // Only the last four digits come back, so Account becomes a masked
                                // form such as "...1234".
                                this.m_creditCard.LastFour = t.Card.LastFour;
                                this.m_creditCard.Account = "..." + this.m_creditCard.LastFour;
                            }

                            // Check for AVS result code.
                            if (t.Card.AvsResult != null)
                            {
                                // Get AVS response if present.
                                this.m_AvsResult = this.GetAvsResponse(t.Card.AvsResult.ToString());
                            }
                        }
                    }
                }

                // Log responses.
                this.Log("Response: " + this.m_Response.ToString());

                if (!string.IsNullOrWhiteSpace(this.m_sResponseText))
                {
                    this.Log("Response Text: " + this.m_sResponseText);
                }

                this.Log("AVS Response: " + this.m_AvsResult.ToString());
                this.Log("CVV Response: " + this.m_CvvResponse.ToString());

                this.UnsetSecurity();
                this.Log("SendSaleRequest end");
            }
            catch (Exception ex)
            {
                this.Log(ex.ToString());
                this.m_Response = ResponseType.Error;
                this.m_sResponseText = ex.Message;
                this.Log("Exception in SendSaleRequest");
                this.Log("SendSaleRequest end");
                this.UnsetSecurity();
            }

            // This runs after both paths and after the catch, so device results, host results and
            // exception messages are all subject to it.
            if (!string.IsNullOrWhiteSpace(this.m_sResponseText) && this.m_sResponseText.ToUpper().Contains("CALL FOR AUTH"))
            {
                this.m_sResponseText = this.m_sResponseText.Replace("CALL FOR AUTH", "").Trim();
            }

            return;
        }

        /// <summary>
        /// Sets our credential object based on what was passed in
        /// </summary>
        /// <param name="MerchantID">Bambora Merchant-ID</param>
        /// <param name="BamboraPaymentPasscode">Bambora Payment API passcode</param>
        /// <param name="BamboraProfilesPasscode">Bambora Profiles API passcode</param>
        /// <param name="BamboraBatchFilePasscode">Bambora Batch File API passcode</param>
        /// <param name="BamboraReportsPasscode">Bambora Reports API passcode</param>
        /// <param name="SubMerchantID">Sub-Merchant ID</param>
        public void SetCredentials(int MerchantID, string BamboraPaymentPasscode, string BamboraProfilesPasscode, string BamboraBatchFilePasscode, string BamboraReportsPasscode, int SubMerchantID)
        {
            // Only whether each passcode is set is logged, not its value.
            this.Log("SetCredentials values passed start: ");
            this.Log("MerchantId: " + MerchantID.ToString());
            if (!string.IsNullOrWhiteSpace(BamboraBatchFilePasscode)) { this.Log("Batch Passcode is set."); } else { this.Log("Batch Passcode is not set."); }
            if (!string.IsNullOrWhiteSpace(BamboraPaymentPasscode)) { this.Log("Payment Passcode is set."); } else { this.Log("Payment Passcode is not set."); }
            if (!string.IsNullOrWhiteSpace(BamboraProfilesPasscode)) { this.Log("Profiles Passcode is set."); } else { this.Log("Profiles Passcode is not set."); }

            this.Log("SubMerchantId: " + SubMerchantID.ToString());
            this.Log("SetCredentials values passed end: ");


            // Determine whether we're using development mode or not.
            if (this.IsDebug)
            {
                this.Log("DEBUG IS ON!");

                // In debug mode the arguments are ignored and a built-in set is chosen by
                // CurrencyCode: "CAD" the Canadian set, "USD" and "USA" the same US set, "CERT"
                // the certification set. Any other code leaves credentials as they were, which is
                // null on a fresh instance.
                switch (CurrencyCode)
                {
                    case "CAD":
                        this.credentials = this.credentialsDevCad;
                        break;

                    case "USD":
                        this.credentials = this.credentialsDevUsa;
                        break;

                    case "USA":
                        this.credentials = this.credentialsDevUsa;
                        break;

                    case "CERT":
                        this.credentials = this.credentialsDevCertification;
                        break;

                    default:
                        // Do nothing
                        break;
                }
            }
            else
            {
                // Outside debug mode a new Credentials object replaces the old one even with zero
                // ids and blank passcodes; the request methods then fail their credential checks
                // rather than finding null.
                this.credentials = new Credentials
                {
                    MerchantId = MerchantID,
                    PaymentsApiPasscode = BamboraPaymentPasscode,
                    ProfilesApiPasscode = BamboraProfilesPasscode,
                    ReportingApiPasscode = BamboraReportsPasscode,
                    BatchFileApiPasscode = BamboraBatchFilePasscode,
                    SubMerchantId = SubMerchantID
                };
            }
            this.LogCredentials();
        }

        /// <summary>
        /// Reverts/resets the credentials to 0 or an empty string
        /// </summary>
        public void SetCredentialsEmpty()
        {
            // Outside debug mode this leaves a non-null Credentials object with MerchantId 0, so
            // every credential check reports credentials missing. In debug mode the zeros are
            // ignored and a built-in set is chosen by CurrencyCode as usual.
            this.SetCredentials(0, string.Empty, string.Empty, string.Empty, string.Empty, 0);
        }

        /// <summary>
        /// Sends a void request to the payment gateway
        /// </summary>
        public override void VoidTransactionRequest()
        {
            // Voids TransId at the host for Amount, then, when a terminal address is set, sends
            // the terminal a void for the same id. The TransId test below rejects blank ids and
            // "0" before SetSecurity runs.
            this.Log("VoidTransactionRequest start");

            try
            {
                // Verify TransactionId
                if (string.IsNullOrWhiteSpace(this.TransId) || this.TransId == "0")
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "You must supply a valid Transaction ID";
                    this.Log(this.m_sResponseText);
                    this.Log("VoidTransactionRequest end");
                    return;
                }

                bool IsGiftVoid = false;

                // Set protocol security before we start.
                this.SetSecurity();

                // Verify credentials
                if (this.credentials == null)
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "Credentials are missing.  Please contact technical support.";
                    this.Log(this.m_sResponseText);
                    this.UnsetSecurity();
                    this.Log("VoidTransactionRequest end");
                    return;
                }

                // Are our credentials null?
                if (string.IsNullOrWhiteSpace(this.credentials.PaymentsApiPasscode) ||
                    this.credentials.MerchantId == 0)
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "Credentials are missing.  Please contact technical support.";
                    this.Log(this.m_sResponseText);
                    this.UnsetSecurity();
                    this.Log("VoidTransactionRequest end");
                    return;
                }

                // Send messages
                try
                {
                    // VERIFY TRANS ID
                    if (string.IsNullOrWhiteSpace(this.TransId))
                    {
                        this.m_sResponseText = "Error: You must supply a transaction ID";
                        this.Log(this.m_sResponseText);
                        this.m_Response = ResponseType.Error;
                        this.UnsetSecurity();
                        this.Log("VoidTransactionRequest end");
                        return;
                    }

                    this.Log("Amount to void: " + this.Amount.ToString());
                    // VERIFY AMOUNT
                    if (this.Amount <= 0.00M)
                    {
                        this.m_sResponseText = "Error: You must supply a valid amount";
                        this.Log(this.m_sResponseText);
                        this.m_Response = ResponseType.Error;
                        this.UnsetSecurity();
                        this.Log("VoidTransactionRequest end");
                        return;
                    }

                    // VOID PAYLOAD
                    string voidRequestJson = JsonConvert.SerializeObject(new TDJson.VoidRequest
                    {
                        Amount = Convert.ToDouble(this.Amount),
                        OrderNumber = this.TransId,
                    });


                    // Send request to the host.
                    this.SendMessage(voidRequestJson, TransactionType.Void, this.TransId);

                    // Process results.
                    TDJson.SaleTokenizedResponse t = TDJson.SaleTokenizedResponse.FromJson(this.Response_Json);
                    // Any reply that parses is counted as Approved; its approval flag is not read,
                    // and its message becomes the response text.
                    if (t != null)
                    {
                        // Determine if qualified or disqualified request.
                        this.m_Response = ResponseType.Approved;

                        // Parse transaction information.
                        this.m_sResponseText = t.Message;
                    }
                    else
                    {
                        this.m_Response = ResponseType.Error;
                    }

                    // Log responses.
                    this.Log("Response: " + this.m_Response.ToString());
                    if (!string.IsNullOrWhiteSpace(this.m_sResponseText))
                    {
                        this.Log("Response Text: " + this.m_sResponseText);
                    }
                    this.Log("AVS Response: " + this.m_AvsResult.ToString());
                    this.Log("CVV Response: " + this.m_CvvResponse.ToString());

                    this.UnsetSecurity();
                }
                catch (Exception ex)
                {
                    this.Log(ex.ToString());
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = ex.Message;
                    this.Log("Exception in VoidTransactionRequest");
                    this.UnsetSecurity();
                }

                // Send a stop card read request to the device.
                if (!IsGiftVoid && !string.IsNullOrWhiteSpace(this.DeviceIpAddress))
                {
                    // The terminal step runs whatever the host result was. Its message is action
                    // "05", then FS, field code "011" and TransId cut to 255 characters; Connect's
                    // handling of the terminal reply can then replace m_Response and the response
                    // text set by the host call.
                    string message = string.Empty;

                    // header ACTION
                    message += "05";

                    // field1 TRANSACTION ID
                    string sFieldCode = string.Empty;
                    string sValue = string.Empty;
                    sFieldCode = "011";
                    sValue = this.TransId.ToString();
                    if (sValue.Length > 255) { sValue = sValue.Substring(0, 255); }
                    message += "\u001C" + sFieldCode + sValue;

                    this.Connect(DeviceIpAddress, message, true);
                }

                this.Log("VoidTransactionRequest end");
                return;
            }
            catch (Exception ex)
            {
                this.Log(ex.ToString());
                this.m_Response = ResponseType.Error;
                this.m_sResponseText = ex.Message;
                this.UnsetSecurity();
                this.Log("VoidTransactionRequest end");
            }
        }

        /// <summary>
        /// Produces an auth string for use with Bambora Payment API.
        /// </summary>
        /// <param name="merchantId">Bambora Merchant-ID</param>
        /// <param name="key">Api Key</param>
        /// <returns></returns>
        private static string GetAuthorizationHeaderString(string merchantId, string key)
        {
            // The header value is "Passcode " plus Base64 of "merchantId:key" in ISO-8859-1 bytes.
            // For id "123" and key "abc", "123:abc" encodes to "MTIzOmFiYw==", giving "Passcode
            // MTIzOmFiYw==". The log line below records only that a header was made, not its
            // value.
            string str = Convert.ToBase64String(System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(merchantId + ":" + key));
            System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(string.Format("{0}:{1}", merchantId, key)));
            string retValue = string.Format("{0} {1}", "Passcode", str);
            ProcessorBase p = new ProcessorBase();
            p.Log("Header: Passcode authorization header created.");
            return retValue;
        }

        /// <summary>
        /// Connects to the device
        /// </summary>
        /// <param name="message">message to send/receive</param>
        private void Connect(String server, String message, bool IsVoid)
        {
            // Talks to the payment terminal over TCP port 28999: the ASCII message is sent once,
            // then the loop reads replies. A read that is exactly one ACK, NAK or DC1 byte is only
            // noted; anything else is acknowledged, parsed into the result fields and ends the
            // call. Without such a reply, the loop ends through the heartbeat and elapsed-time
            // checks below.
            try
            {
                if (IsVoid)
                { 
                    Log("Device Void Request");
                } 
                else
                {
                    Log("Device Sale Request");
                }
                // ACK (0x06), NAK (0x15) and DC1 (0x11) are single ASCII control bytes; the loop
                // compares replies against the same values.
                Byte[] sendAck = Encoding.ASCII.GetBytes(new char[] { Convert.ToChar(0x06) });
                Byte[] sendNack = Encoding.ASCII.GetBytes(new char[] { Convert.ToChar(0x15) });
                Byte[] sendHeartbeat = Encoding.ASCII.GetBytes(new char[] { Convert.ToChar(0x11) });

                // Create a TcpClient.
                // Note, for this client to work you need to have a TcpServer 
                // connected to the same address as specified by the server, port
                // combination.
                Int32 port = 28999;
                Log("About to connect to: " + server + ":" + port.ToString());
                // The TcpClient constructor connects at once and throws SocketException when the
                // terminal cannot be reached; the catch below reports that as Error with the
                // socket message.
                TcpClient client = new TcpClient(server, port);
    
                // Translate the passed message into ASCII and store it as a Byte array.
                Byte[] data = System.Text.Encoding.ASCII.GetBytes(message);
    
                // Get a client stream for reading and writing.
                NetworkStream stream = client.GetStream();
    
                // Send the message to the connected TcpServer. 
                stream.Write(data, 0, data.Length);
    
                Log(String.Format("Sent: {0}", message));
    
                // receive message.
                data = new Byte[2048];  // 2048 byte buffer
    
                // String to store the response ASCII representation.
                String responseData = String.Empty;
    
                // Read the first batch of the TcpServer response bytes.
                Int32 bytes = stream.Read(data, 0, data.Length);

                DateTime start = System.DateTime.Now;
                bool IsHeartbeat = false;
                bool IsFirstBatch = true;
                // The first pass processes the batch read above. Each later pass blocks on Read,
                // so the timeout checks below run only after some data arrives. A read returning
                // 0 bytes gives an empty string and falls through to those checks.
                while (true)
                {
                    Log("Reading stream data...");
                    if (!IsFirstBatch)
                    {
                        bytes = stream.Read(data, 0, data.Length);
                    }
                    IsFirstBatch = false;
                    responseData = System.Text.Encoding.ASCII.GetString(data, 0, bytes);
    
                    // Process responses here.
                    if (!string.IsNullOrWhiteSpace(responseData))
                    {
                        // The three control-byte tests compare against the whole decoded read, so
                        // a control byte that arrives together with other data is handled as a
                        // full reply.
                        if (responseData == Convert.ToChar(0x15).ToString())
                        {
                            Log("Received \"Negative Acknowledge\"");
                        }
                        else if (responseData == Convert.ToChar(0x06).ToString())
                        {
                            Log("Received \"Acknowledge\"");
                        }
                        else if (responseData == Convert.ToChar(0x11).ToString())
                        {
                            // Heartbeat (Device Control One)
                            if (IsHeartbeat == false)
                            {
                                Log("Received \"Heartbeat\" / \"Device Control One\"");
                            }
                            IsHeartbeat = true;
                        }
                        else
                        {
                            Log(String.Format("Received: {0}", responseData));
                            // Send ACK.
                            Log("Sending ACK");
                            // The ACK is sent before parsing, so the terminal is acknowledged even
                            // when the reply proves to be a multi-transaction notice.
                            stream.Write(sendAck, 0, 1);


                            // FIRST REQUEST
                            if (responseData.Length >= 3)
                            {
                                string transactionCode = string.Empty;
                                string mts = "Multiple Transactions? ";
                                // Two reply shapes are handled. If the read starts with ACK, the
                                // status code is characters 1 to 2. Otherwise characters 0 to 1
                                // are the code and character 2 is a multi-transaction flag: "1"
                                // goes straight to the next read, bypassing the time checks and
                                // sleep, while "0" or any other value proceeds. A reply starting
                                // "000" has code "00", which maps to Approved.
                                if (responseData.Substring(0, 1) == Convert.ToChar(0x06).ToString())
                                {
                                    transactionCode = responseData.Substring(1, 2);
                                    mts += "Yes; Secondary Transaction";
                                }
                                else
                                {
                                    if (responseData.Substring(2, 1) == "0") { mts += "No"; Log(mts); }
                                    else if (responseData.Substring(2, 1) == "1") { mts += "Yes"; Log(mts); continue; }
                                    transactionCode = responseData.Substring(0, 2);
                                }

                                // Process response text
                                string sResp = this.ProcessResponseDevice(transactionCode);
                                mts = "Transaction Status: " + sResp;
                                Log(mts);
                                this.m_creditCard.ReceiptInfo += mts;
                            }

                            // Splits this response up into its fields.
                            if (responseData.Contains("****") && responseData.Contains((Convert.ToChar(0x1C)).ToString()))
                            {
                                // Field parsing runs only when the reply contains "****" and at
                                // least one FS. Each FS-separated segment longer than 3 characters
                                // splits into a 3-character code and its value; shorter segments
                                // and unlisted codes are ignored. Receipt lines are appended to
                                // ReceiptInfo back to back with no separator.
                                foreach (string s in responseData.Split(((char)0x1C).ToString().ToCharArray()[0]))
                                {
                                    if (s.Length > 3)
                                    {
                                        // Get field code from the PAX response.
                                        string fieldCode = s.Substring(0, 3);

                                        // Get actual value from the PAX response.
                                        string fieldValue = s.Substring(3);

                                        // Handle each field as need.
                                        string sDetailRecord = string.Empty;
                                        switch (fieldCode)
                                        {
                                            case "102":
                                                sDetailRecord = "Transaction Date: " + fieldValue;
                                                Log(sDetailRecord);
                                                this.m_creditCard.ReceiptInfo += sDetailRecord;
                                                break;

                                            case "103":
                                                sDetailRecord = "Transaction Time: " + fieldValue;
                                                Log(sDetailRecord);
                                                this.m_creditCard.ReceiptInfo += sDetailRecord;
                                                break;

                                            case "104":
                                                // Field 104 is cents text: "1050" becomes 10.50. A
                                                // value that differs from the requested Amount is
                                                // logged as a partial authorization, and Amount is
                                                // replaced either way.
                                                decimal dTmp = this.GetDecimalFromAmount(fieldValue);
                                                fieldValue = dTmp.ToString();
                                                sDetailRecord = "Transaction Amount: $" + fieldValue;
                                                Log(sDetailRecord);
                                                this.m_creditCard.ReceiptInfo += sDetailRecord;
                                                if (this.Amount != dTmp) { Log("Partial authorization detected."); }
                                                this.Amount = dTmp;
                                                break;

                                            case "109":
                                                decimal dTmp2 = this.GetDecimalFromAmount(fieldValue);
                                                fieldValue = dTmp2.ToString();
                                                sDetailRecord = "Total Amount: $" + fieldValue;
                                                Log(sDetailRecord);
                                                this.m_creditCard.ReceiptInfo += sDetailRecord;
                                                break;

                                            case "110":
                                                sDetailRecord = "Invoice #: " + fieldValue;
                                                Log(sDetailRecord);
                                                this.m_creditCard.ReceiptInfo += sDetailRecord;
                                                break;

                                            case "112":
                                                sDetailRecord = "Reference #: " + fieldValue;
                                                Log(sDetailRecord);
                                                this.m_creditCard.ReceiptInfo += sDetailRecord;
                                                // The reference number becomes TransId, which
                                                // VoidTransactionRequest later sends to the host and
                                                // to the terminal.
                                                this.TransId = fieldValue;
                                                break;

                                            case "113":
                                                sDetailRecord = "Transaction Sequence #: " + fieldValue;
                                                Log(sDetailRecord);
                                                this.m_creditCard.ReceiptInfo += sDetailRecord;
                                                break;

                                            case "118":
                                                sDetailRecord = "Clerk ID: " + fieldValue;
                                                Log(sDetailRecord);
                                                this.m_creditCard.ReceiptInfo += sDetailRecord;
                                                break;

                                            case "134":
                                                sDetailRecord = "Original Transaction Type: " + fieldValue;
                                                Log(sDetailRecord);
                                                this.m_creditCard.ReceiptInfo += sDetailRecord;
                                                break;

                                            case "300":
                                                // The type starts as Visa; codes 00 to 06 replace
                                                // it, and any other code leaves Visa. The receipt
                                                // line is built from the enum value, not from the
                                                // text mapped into fieldValue.
                                                this.m_creditCard.CardTypeFromDevice = CardType.Visa;
                                                switch (fieldValue)
                                                {
                                                    case "00": fieldValue = "Debit"; this.m_creditCard.CardTypeFromDevice = CardType.Debit; break;
                                                    case "01": fieldValue = "Visa"; this.m_creditCard.CardTypeFromDevice = CardType.Visa; break;
                                                    case "02": fieldValue = "MasterCard"; this.m_creditCard.CardTypeFromDevice = CardType.MasterCard; break;
                                                    case "03": fieldValue = "Amex"; this.m_creditCard.CardTypeFromDevice = CardType.AmericanExpress; break;
                                                    case "04": fieldValue = "Diners Club"; this.m_creditCard.CardTypeFromDevice = CardType.DinersClub; break;
                                                    case "05": fieldValue = "Discover Card"; this.m_creditCard.CardTypeFromDevice = CardType.Discover; break;
                                                    case "06": fieldValue = "JCB"; this.m_creditCard.CardTypeFromDevice = CardType.JCB; break;
                                                    case "07": fieldValue = "Union Pay Card"; break;
                                                    case "08": fieldValue = "Other Credit Card"; break;
                                                    case "09": fieldValue = "Gift"; break;
                                                    case "10": fieldValue = "Cash"; break;
                                                }
                                                sDetailRecord = "Card Type: " + this.m_creditCard.CardTypeFromDevice.ToString();
                                                Log(sDetailRecord);
                                                this.m_creditCard.ReceiptInfo += sDetailRecord;
                                                break;

                                            case "302":
                                                sDetailRecord = "Card Account Number: " + fieldValue;
                                                Log(sDetailRecord);
                                                this.m_creditCard.ReceiptInfo += sDetailRecord;
                                                this.m_creditCard.Account = fieldValue;
                                                // First and last four are taken only from values of
                                                // 8 or more characters; shorter values still replace
                                                // Account.
                                                if (fieldValue.Length >= 8)
                                                {
                                                    this.m_creditCard.FirstFour = fieldValue.Substring(0, 4);
                                                    this.m_creditCard.LastFour = fieldValue.Substring(fieldValue.Length - 4);
                                                }
                                                break;

                                            case "306":
                                                // Entry-mode digits 0 to 6 are turned into text; any
                                                // other value is logged as received.
                                                switch (fieldValue)
                                                {
                                                    case "0": fieldValue = "Magnetic Stripe"; break;
                                                    case "1": fieldValue = "Insert (Chip)"; break;
                                                    case "2": fieldValue = "Tap (Contactless)"; break;
                                                    case "3": fieldValue = "Manual Entry"; break;
                                                    case "4": fieldValue = "Chip Fallback to Swipe"; break;
                                                    case "5": fieldValue = "Chip Fallback to Manual"; break;
                                                    case "6": fieldValue = "Card Not Present Manual"; break;
                                                }
                                                sDetailRecord = "Card Entry Mode: " + fieldValue;
                                                Log(sDetailRecord);
                                                this.m_creditCard.ReceiptInfo += sDetailRecord;
                                                break;

                                            case "400":
                                                sDetailRecord = "Authorization #: " + fieldValue;
                                                Log(sDetailRecord);
                                                this.m_creditCard.ReceiptInfo += sDetailRecord;
                                                this.m_sApprovalCode = fieldValue;
                                                break;

                                            case "401":
                                                sDetailRecord = "Host Response Code: " + fieldValue;
                                                Log(sDetailRecord);
                                                this.m_creditCard.ReceiptInfo += sDetailRecord;
                                                // Field 401 resets the response text to "[code] "
                                                // and 402 appends the host text, so 401 followed by
                                                // 402 yields "[code] host text". Either replaces or
                                                // extends the text ProcessResponseDevice set earlier
                                                // in this reply.
                                                this.m_sResponseText = "[" + fieldValue + "] "; // To be appended with text.
                                                break;

                                            case "402":
                                                sDetailRecord = "Host Response Text: " + fieldValue;
                                                Log(sDetailRecord);
                                                this.m_creditCard.ReceiptInfo += sDetailRecord;
                                                this.m_sResponseText += fieldValue;
                                                break;

                                            case "601":
                                                sDetailRecord = "Terminal ID: " + fieldValue;
                                                Log(sDetailRecord);
                                                this.m_creditCard.ReceiptInfo += sDetailRecord;
                                                break;
                                        }
                                    }
                                }
                            }

                            // Close everything.
                            Log("About to close the stream...");
                            // Closing and returning here ends the call once one non-control reply
                            // has been handled, whether or not its fields were parsed.
                            stream.Close();
                            client.Close();
                            return;
                        }
                    }

                    // Stop after 3 minutes once the device is sending heartbeats.
                    int seconds = (DateTime.Now - start).Minutes;
                    // IsHeartbeat stays true once any DC1 arrives, which moves the loop from the
                    // 45-second no-heartbeat check to the longer limit; either limit ends the loop
                    // with an Error text that remains the final result.
                    if (IsHeartbeat && seconds >= 3)
                    {
                        Log("Stopped after 3 minute timeout.");
                        this.m_Response = ResponseType.Error;
                        this.m_sResponseText = "Error: Device timed out.  Please verify that the card was not charged, and try again.";
                        break;
                    }

                    // No heartbeat detected within 45 seconds.
                    int seconds_Hb = (DateTime.Now - start).Seconds;
                    Log("Seconds lapsed: " + seconds_Hb.ToString());
                    if (!IsHeartbeat && seconds_Hb >= 45)
                    {
                        string sLog = "Error: Device heartbeat not detected.  Please review the device and try again.";
                        Log(sLog);
                        this.m_Response = ResponseType.Error;
                        this.m_sResponseText = sLog;
                        break;
                    }

                    // Sleep to not waste resources.
                    System.Threading.Thread.Sleep(1000);
                }

                // Close everything.
                Log("About to close the stream...");
                stream.Close();
                client.Close();
            }
            catch (IOException ex)
            {
                // Only these three exception types are handled here; any other, such as a
                // FormatException from GetDecimalFromAmount, reaches the caller's catch.
                Log(String.Format("IOException: {0}", ex));
                this.m_Response = ResponseType.Error;
                this.m_sResponseText = "The device ended the connection without a response.";
            }
            catch (ArgumentNullException ex)
            {
                Log(String.Format("ArgumentNullException: {0}", ex));
                this.m_Response = ResponseType.Error;
                this.m_sResponseText = "Found an internal error.  Please contact technical support.";
            }
            catch (SocketException ex)
            {
                Log(String.Format("SocketException: {0}", ex));
                this.m_Response = ResponseType.Error;
                this.m_sResponseText = "Error: " + ex.Message;
            }
        }

        /// <summary>
        /// Gets the AVS response string based on the type passed
        /// </summary>
        /// <param name="avsResponse">avsResponse sent from the caller</param>
        /// <returns>Returns a response based on the response</returns>
        private AvsResultType GetAvsResponse(string avsResponse)
        {
            // Maps the one-letter AVS code from the payment reply: "Y" gives MatchBoth, "Z"
            // MatchZip, "N" NoMatch. Matching is case-sensitive, and anything unlisted, including
            // "y" or null, gives Error.
            switch (avsResponse)
            {
                case "D":
                case "M":
                case "X":
                case "Y":
                    return AvsResultType.MatchBoth;

                case "A":
                case "B":
                    return AvsResultType.MatchAddr;

                case "P":
                case "T":
                case "W":
                case "Z":
                    return AvsResultType.MatchZip;

                case "N":
                    return AvsResultType.NoMatch;

                case "C":
                case "G":
                case "I":
                case "R":
                case "U":
                    return AvsResultType.Unavailable;

                case "0":
                case "E":
                case "S":
                    return AvsResultType.NotSupported;

                default:
                    return AvsResultType.Error;
            }
        }

        /// <summary>
        /// Gets the card type based on string passed from the card type value
        /// </summary>
        /// <param name="cardType">cardType a 2 character code representing card type</param>
        /// <returns>Returns card type from our enum - CardType</returns>
        private CardType GetCardType(string cardType)
        {
            // Two-letter codes from the payment reply pick the card type. "VI", any unlisted code
            // and null all give Visa, so cctype is never blank and the log line always prints.
            CardType Card = CardType.Visa;
            string cctype = string.Empty;

            switch (cardType)
            {
                case "AM":
                    cctype = "American Express";
                    Card = CardType.AmericanExpress;
                    break;

                case "DI":
                    cctype = "Diners";
                    Card = CardType.DinersClub;
                    break;

                case "JB":
                    cctype = "JCB";
                    Card = CardType.JCB;
                    break;

                case "MC":
                    cctype = "MasterCard";
                    Card = CardType.MasterCard;
                    break;

                case "NN":
                    cctype = "Discover";
                    Card = CardType.Discover;
                    break;

                case "VI":
                default:
                    cctype = "Visa";
                    Card = CardType.Visa;
                    break;
            }

            if (!string.IsNullOrWhiteSpace(cctype))
            {
                cctype = "CC Type: " + cctype;
                this.Log(cctype);
            }
            return Card;
        }

        /// <summary>
        /// This function returns the CVV response based on the response passed
        /// </summary>
        /// <param name="cvvResponse">cvvResponse</param>
        /// <returns>returns the response</returns>
        private CvvResultType GetCvvResponse(string cvvResponse)
        {
            // Maps the CVD digit to CvvResultType and appends a bracketed description to
            // m_sResponseText: "1" adds " [CVD Match]". Codes 3, 4 and 5 all give NotProcessed;
            // unlisted codes return None and append nothing. Because it appends, it must run after
            // the response text is assigned.
            string retSTR = string.Empty;
            CvvResultType retV = CvvResultType.None;

            switch (cvvResponse)
            {
                case "1":
                    retSTR = "CVD Match";
                    retV = CvvResultType.Match;
                    break;

                case "2":
                    retSTR = "CVD Mismatch";
                    retV = CvvResultType.Mismatch;
                    break;

                case "3":
                    retSTR = "CVD Not Verified";
                    retV = CvvResultType.NotProcessed;
                    break;

                case "4":
                case "5":
                    retSTR = "CVD Issuer unable to process request";
                    retV = CvvResultType.NotProcessed;
                    break;

                case "6":
                    retSTR = "CVD Not Provided";
                    retV = CvvResultType.NotPresent;
                    break;
            }

            if (!string.IsNullOrWhiteSpace(retSTR))
            {
                this.Log(retSTR);
                this.m_sResponseText = this.m_sResponseText + " [" + retSTR + "]";
            }
            return retV;
        }

        /// <summary>
        /// Converts the string value passed to a decimal value
        /// </summary>
        /// <param name="amount">amount - the string value to convert</param>
        /// <returns>Returns the decimal value</returns>
        private decimal GetDecimalFromAmount(string amount)
        {
            // Treats the text as cents and inserts a point before the last two digits: "5" becomes
            // "0.05", "50" becomes "0.50", "1050" becomes "10.50". Convert.ToDecimal throws
            // FormatException for non-numeric text. Connect passes values from segments longer
            // than 3 characters, so the text is never empty there.
            if (amount.Length == 1)
            {
                amount = "0.0" + amount;
            }
            else if (amount.Length == 2)
            {
                amount = "0." + amount;
            }
            else if (amount.Length >= 3)
            {
                amount = amount.Substring(0, amount.Length - 2) + "." + amount.Substring(amount.Length - 2);
            }
            return Convert.ToDecimal(amount);
        }

        /// <summary>
        /// Attempt to strip out a check name from the check object.
        /// </summary>
        /// <returns>Name on check as a string.</returns>
        private string GetNameFromCheck()
        {
            // A company name takes priority; otherwise first and last names are joined with a
            // space, either one used alone if the other is blank, and an empty string when both
            // are. Commas are removed so the name cannot trigger comma-based CSV quoting in
            // AchRequest: "Lee, Ann" becomes "Lee Ann".
            string name = string.Empty;
            
            // Company name first, otherwise the person's name.
            if (!string.IsNullOrWhiteSpace(this.m_checks.m_CompanyName))
            {
                // Generic
                name = this.m_checks.m_CompanyName;
            }
            else
            {
                // Try filling first.
                if (!string.IsNullOrWhiteSpace(this.m_checks.m_FirstName))
                {
                    name = this.m_checks.m_FirstName;
                }
                
                // Now for a last name.
                if (!string.IsNullOrWhiteSpace(this.m_checks.m_LastName))
                {
                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        name = name + " " + this.m_checks.m_LastName;
                    }
                    else
                    {
                        name = this.m_checks.m_LastName;
                    }
                }
            }

            return name.Replace(",", "");
        }

        /// <summary>
        /// Logs all credentials set.
        /// </summary>
        private void LogCredentials()
        {
            // Log all settings
            if (this.credentials != null)
            {
                // Logs the ids and whether each passcode is set, not any passcode value; the
                // reporting passcode is not mentioned.
                this.Log("MerchantId: " + this.credentials.MerchantId.ToString());
                if (!string.IsNullOrWhiteSpace(this.credentials.BatchFileApiPasscode)) { this.Log("Batch Passcode is set."); } else { this.Log("Batch Passcode is not set."); }
                if (!string.IsNullOrWhiteSpace(this.credentials.PaymentsApiPasscode)) { this.Log("Payment Passcode is set."); } else { this.Log("Payment Passcode is not set."); }
                if (!string.IsNullOrWhiteSpace(this.credentials.ProfilesApiPasscode)) { this.Log("Profiles Passcode is set."); } else { this.Log("Profiles Passcode is not set."); }
                this.Log("SubMerchantId: " + this.credentials.SubMerchantId.ToString());
            }
            else
            {
                this.Log("No credentials set");
            }
        }

        /// <summary>
        /// Decodes the response from a code to a ResponseType enum.
        /// </summary>
        /// <param name="r">Response code</param>
        /// <returns>Response text</returns>
        private string ProcessResponseDevice(string r)
        {
            // Error is the starting status, and every code not listed as an approval or decline
            // keeps it: "12" gives Error with "Cancelled by User". An unlisted code sets Error but
            // leaves the previous response text, which is then returned.
            this.m_Response = ResponseType.Error;
            switch (r)
            {
                case "00": this.m_Response = ResponseType.Approved; this.m_sResponseText = "Approved / Function Completed"; break;
                case "01": this.m_Response = ResponseType.Approved; this.m_sResponseText = "Partial Approved"; break;
                case "10": this.m_Response = ResponseType.Declined; this.m_sResponseText = "Declined by host or by card"; break;
                case "11": this.m_sResponseText = "Communication Error"; break;
                case "12": this.m_sResponseText = "Cancelled by User"; break;
                case "13": this.m_sResponseText = "Timed out on User Input"; break;
                case "14": this.m_sResponseText = "Transaction / Function Not Completed"; break;
                case "15": this.m_sResponseText = "Batch Empty"; break;
                case "16": this.m_Response = ResponseType.Declined; this.m_sResponseText = "Declined by Merchant"; break;
                case "17": this.m_sResponseText = "Record Not Found"; break;
                case "18": this.m_sResponseText = "Transaction Already Voided"; break;
                case "30": this.m_sResponseText = "Request Rejected by Terminal"; break;
                case "31": this.m_sResponseText = "Battery low"; break;
                case "40": this.m_Response = ResponseType.Approved; this.m_sResponseText = "Success"; break;
                case "41": this.m_Response = ResponseType.Declined; this.m_sResponseText = "Failed"; break;
            }

            this.Log("Response: " + this.m_Response.ToString());
            this.Log("Response Text: " + this.m_sResponseText);
            return this.m_sResponseText;
        }

        /// <summary>
        /// Verifies the web exemption response and parses it into readable text.
        /// </summary>
        /// <param name="wer">Bambora/TD Web Exemption Response</param>
        private void ProcessWebExemptionResponse(TDJson.WebExemptionResponse wer)
        {
            // Set error codes.
            this.m_Response = ResponseType.Error;
            // Convert.ToInt16 throws when a value is out of range or not numeric; SendMessage
            // wraps each call in a try, so such a failure falls through to its next handler with
            // the default error text.
            this.ResponseCategoryNumber = Convert.ToInt16(wer.Category);
            this.ResponseCode = Convert.ToInt16(wer.Code);
            this.ResponseMessage = this.m_sResponseText = wer.Message;

            // Do we have details?
            if (wer.Details != null && wer.Details.Count > 0)
            {
                foreach (TDJson.Detail d in wer.Details)
                {
                    // Each detail adds a line "Field: name... message.", and the replace below
                    // shortens doubled periods: field "amount" with message "Invalid value."
                    // produces "Field: amount... Invalid value..", which becomes "Field: amount..
                    // Invalid value.".
                    this.m_sResponseText += Environment.NewLine;
                    this.m_sResponseText += "Field: " + d.Field + "... " + d.Message + ".";
                }
            }
            this.m_sResponseText = this.m_sResponseText.Replace("..", ".");

            // Check for declines.
            if (this.ResponseMessage.Contains("DECLINED")
                || this.ResponseMessage.Contains("DECLINE"))
            {
                // Only an upper-case "DECLINE" in the message turns the status to Declined;
                // otherwise it stays Error.
                this.m_Response = ResponseType.Declined;
            }
        }

        /// <summary>
        /// Sends a message to the payment gateway is a specific order
        /// </summary>
        /// <param name="json">The contents of the message being sent</param>
        private void SendMessage(string json, TransactionType transactionType)
        {
            // The shorter overloads pass empty strings for the missing transaction id and token;
            // the four-argument version does the work.
            this.SendMessage(json, transactionType, string.Empty, string.Empty);
        }
        private void SendMessage(string json, TransactionType transactionType, string TransactionID)
        {
            this.SendMessage(json, transactionType, TransactionID, string.Empty);
        }
        /// <summary>
        /// Sends one JSON request to the Bambora endpoint chosen by transactionType and stores the
        /// raw reply in Response_Json, which each caller parses afterwards. Response_Json is
        /// cleared first, so after any failure it is empty rather than holding an earlier reply.
        /// Errors are reported through m_Response and m_sResponseText; a successful HTTP call
        /// changes neither, leaving the caller to interpret the JSON.
        /// </summary>
        private void SendMessage(string json, TransactionType transactionType, string TransactionID, string Token)
        {
            // Card numbers are not written to the log.
            string loggedJson = transactionType == TransactionType.TokenizeWithHost ? "[card data not logged]" : json;

            this.Log("Send Message Start!");
            this.Log("JSON: " + loggedJson);
            this.Log("TransactionType: " + transactionType.ToString());
            this.Log("TransactionID: " + TransactionID);

            if (string.IsNullOrWhiteSpace(Token))
            {
                this.Log("Token: " + Token);
            }

            bool IsGet = false;
            bool patch = false;

            // Reset the response.
            this.Response_Json = string.Empty;

            // We need to adjust this to skip this if there's no content or a GET request.
            if (transactionType == TransactionType.TransactionDetails || transactionType == TransactionType.TokenInfo) { IsGet = true; }

            if (!IsGet && !patch)
            {
                if (!string.IsNullOrWhiteSpace(json))
                {
                    this.Log("JSON Request:" + Environment.NewLine + loggedJson);
                }
                else
                {
                    this.Log("No JSON to post.");
                }
            }

            // Used to hold the header for our request later.
            string authForApiHeader = string.Empty;

            // Send message
            try
            {
                // Set protocol security before we start.
                this.SetSecurity();

                // Validate content
                if (!IsGet && !patch)
                {
                    // POST bodies must pass ValidateJSON; GET requests send no body and skip the
                    // check.
                    if (!this.ValidateJSON(json))
                    {
                        this.m_Response = ResponseType.Error;
                        this.m_sResponseText = "Error: The JSON is not formatted correctly.";
                        this.UnsetSecurity();
                        return;
                    }
                }

                // production
                // https://api.na.bambora.com/v1/payments
                // https://api.na.bambora.com/v1/payments/{id}/void
                // https://api.na.bambora.com/scripts/tokenization/tokens
                // Section: HPP->TokenizationPage
                // Section: APIs->BatchFileAPI->Request URI

                // Begin constructing request URI.
                string pstrUri = GatewayUrl("TD.Url", "https://api.na.bambora.com");
                // The base address is kept so the check after the switch can tell whether a case
                // appended a path; a type with no case, such as ChargeWithTerminal, leaves it
                // equal and fails there.
                string pstrUriDefault = pstrUri;

                // Determine which API we need.
                switch (transactionType)
                {
                    case TransactionType.EFT:
                        pstrUri += "/v1/batchpayments";
                        // Each API uses its own passcode. TokenizeWithHost and TransactionDetails get
                        // no Authorization header from this switch.
                        authForApiHeader = GetAuthorizationHeaderString(this.credentials.MerchantId.ToString(), this.credentials.BatchFileApiPasscode);
                        break;

                    case TransactionType.ChargeWithToken:
                        pstrUri += "/v1/payments";
                        authForApiHeader = GetAuthorizationHeaderString(this.credentials.MerchantId.ToString(), this.credentials.PaymentsApiPasscode);
                        break;

                    case TransactionType.TokenizeWithHost:
                        pstrUri += "/scripts/tokenization/tokens";
                        break;

                    case TransactionType.TransactionDetails:
                        pstrUri += "/v1/payments/{TransactionID}";
                        break;

                    case TransactionType.Void:
                        pstrUri += "/v1/payments/{TransactionID}/void";
                        authForApiHeader = GetAuthorizationHeaderString(this.credentials.MerchantId.ToString(), this.credentials.PaymentsApiPasscode);
                        break;

                    case TransactionType.CreatePaymentProfile:
                        pstrUri += "/v1/profiles";
                        authForApiHeader = GetAuthorizationHeaderString(this.credentials.MerchantId.ToString(), this.credentials.ProfilesApiPasscode);
                        break;

                    case TransactionType.TokenInfo:
                        pstrUri += "/v1/profiles/{Token}";
                        authForApiHeader = GetAuthorizationHeaderString(this.credentials.MerchantId.ToString(), this.credentials.ProfilesApiPasscode);
                        break;
                }

                if (pstrUriDefault == pstrUri)
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "There was a problem determining the Post URL (Contract Storage Commander Support).";
                    this.UnsetSecurity();
                    return;
                }

                // Verify Transaction ID if needed.
                if (pstrUri.Contains("{TransactionID}") && string.IsNullOrWhiteSpace(TransactionID))
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "Transaction ID must be supplied for this request.";
                    this.Log(this.m_sResponseText);
                    this.UnsetSecurity();
                    return;
                }
                else if (pstrUri.Contains("{TransactionID}"))
                {
                    // The id is inserted as given: TransId "10001" yields /v1/payments/10001/void.
                    pstrUri = pstrUri.Replace("{TransactionID}", TransactionID);
                }

                // Verify Token if needed.
                if (pstrUri.Contains("{Token}") && string.IsNullOrWhiteSpace(Token))
                {
                    this.m_Response = ResponseType.Error;
                    this.m_sResponseText = "Token must be supplied for this request.";
                    this.Log(this.m_sResponseText);
                    this.UnsetSecurity();
                    return;
                }
                else if (pstrUri.Contains("{Token}"))
                {
                    pstrUri = pstrUri.Replace("{Token}", Token);
                }

                this.Log(pstrUri);

                HttpWebRequest r = (HttpWebRequest)WebRequest.Create(pstrUri);
                // Only TransactionDetails and TokenInfo use GET; every other type sends json with
                // POST.
                r.Method = patch ? "PATCH" : IsGet ? "GET" : "POST";
                r.ContentType = "application/json";
                r.Accept = "application/json";

                if (transactionType != TransactionType.TokenizeWithHost)
                {
                    if (!string.IsNullOrWhiteSpace(authForApiHeader))
                    {
                        r.Headers.Add("Authorization: " + authForApiHeader);
                    }

                    if (this.IsDebug)
                    {
                        // In debug mode the Merchant property is overwritten with the test
                        // merchant id on every non-tokenization request; the credentials used for
                        // the Authorization header are not changed.
                        this.Merchant = this.credentialsDevCanTestMerchant.MerchantId.ToString();
                    }

                    if (this.credentials.SubMerchantId > 0)
                    {
                        // A positive SubMerchantId adds a header with its decimal value, such as
                        // "Sub-Merchant-Id: 42".
                        r.Headers.Add("Sub-Merchant-Id: sub_merchant_id".Replace("sub_merchant_id", this.credentials.SubMerchantId.ToString()));
                    }
                }

                this.Log(string.Format("The HttpHeaders are \n\tName\n{0}", string.Join("\n", r.Headers.AllKeys)).Trim());
                // 300000 ms is five minutes.
                r.Timeout = 300000;

                // Open streams and print details received.
                if (!IsGet && !patch)
                {
                    // StreamWriter writes UTF-8 without a byte-order mark by default; disposing it
                    // closes the request stream, which must happen before GetResponse.
                    using (StreamWriter writer = new StreamWriter(r.GetRequestStream()))
                    {
                        writer.Write(json);
                        writer.Flush();
                        writer.Close();
                    }
                }

                // GetResponse throws WebException for HTTP error statuses, so only successful
                // replies are read here; error bodies are reached through the SDK helper in the
                // catch.
                HttpWebResponse resp = (HttpWebResponse)r.GetResponse();
                using (StreamReader reader = new StreamReader(resp.GetResponseStream()))
                {
                    string message = reader.ReadToEnd();
                    this.Response_Json = message.ToString();
                    if (!string.IsNullOrWhiteSpace(this.Response_Json))
                    {
                        this.Log("JSON Response:" + Environment.NewLine + this.Response_Json);
                    }
                    else
                    {
                        this.Log("No response JSON.");
                    }
                }
                resp.Close();
                this.Log("Send Message End!");
                this.UnsetSecurity();
            }
            catch (WebException ex)
            {
                // Get exception
                var bambora_exception = Bambora.NA.SDK.Requests.HttpsWebRequest.BamboraApiException(ex);
                // default error message          
                this.m_Response = ResponseType.Error;
                // BamboraApiException turns the WebException into an SDK exception. The default
                // text set here stays unless a typed handler below replaces it; each handler sits
                // in a try with an empty catch, so a failure in one moves on to the next.
                this.m_sResponseText = "Error while connecting to Bambora: " + bambora_exception.Message;

                try { if (bambora_exception is InvalidCastException)
                    {
                        this.m_Response = ResponseType.Error;
                        this.m_sResponseText = ((InvalidCastException)bambora_exception).Message;
                        this.Log(this.m_sResponseText);
                        this.UnsetSecurity();
                        return;
                    }
                } catch (Exception exi) { }

                try { 
                    // For InvalidRequestException, NotFoundException and BusinessRuleException,
                    // the exception's Response text is parsed as a WebExemptionResponse and
                    // ProcessWebExemptionResponse sets the final status and text.
                    if (bambora_exception != null && bambora_exception is Bambora.NA.SDK.Exceptions.InvalidRequestException)
                    {
                        var irex = (Bambora.NA.SDK.Exceptions.InvalidRequestException)bambora_exception;
                        if (irex.Response != null)
                        {
                            this.Log(irex.Response);
                            TDJson.WebExemptionResponse wer = TDJson.WebExemptionResponse.FromJson(irex.Response);
                            this.ProcessWebExemptionResponse(wer);
                            this.UnsetSecurity();
                            return;
                        }
                    }
                } catch (Exception exi) { }

                try { 
                    if (bambora_exception != null && bambora_exception is Bambora.NA.SDK.Exceptions.NotFoundException)
                    {
                        var nfex = (Bambora.NA.SDK.Exceptions.NotFoundException)bambora_exception;
                        if (nfex.Response != null)
                        {
                            this.Log(nfex.Response);
                            TDJson.WebExemptionResponse wer = TDJson.WebExemptionResponse.FromJson(nfex.Response);
                            this.ProcessWebExemptionResponse(wer);
                            this.UnsetSecurity();
                            return;
                        }
                    }
                } catch (Exception exi) { }

                try { 
                    if (bambora_exception != null && bambora_exception is Bambora.NA.SDK.Exceptions.BusinessRuleException)
                    {
                        var brex = (Bambora.NA.SDK.Exceptions.BusinessRuleException)bambora_exception;
                        if (brex.Response != null)
                        {
                            this.Log(brex.Response);
                            TDJson.WebExemptionResponse wer = TDJson.WebExemptionResponse.FromJson(brex.Response);
                            this.ProcessWebExemptionResponse(wer);
                            this.UnsetSecurity();
                            return;
                        }
                    }
                } catch (Exception exi) { }

                // When no typed handler returned, the exception is logged and the default "Error
                // while connecting to Bambora" text remains.
                this.Log(ex.ToString());
            }
            catch (TimeoutException tex)
            {
                this.m_Response = ResponseType.Error;
                this.m_sResponseText = "Error: there was a timeout while waiting for the request to process.  Please check MerchantTrack to verify if the transaction was processed.";
                this.Log(tex.Message);
                this.Log(this.m_sResponseText);
                this.UnsetSecurity();
            }
            catch (Exception ex)
            {
                this.Log(ex.ToString());
                this.m_Response = ResponseType.Error;
                this.m_sResponseText = "Error while connecting to Bambora: " + ex.Message;
                this.UnsetSecurity();
            }

            // Exit function and reset the security protocol.
            this.UnsetSecurity();
        }

        /// <summary>
        /// Sets the expiration date and year in the 
        /// ExpMonth and ExpYear class properties.
        /// </summary>
        private void SetExpirationDate()
        {
            // A 3- or 5-character ExpDate gains a leading zero, which is written back to the card:
            // "327" becomes "0327", giving month "03" and year "27"; "32027" becomes "032027",
            // giving "03" and "27". The month is the first two characters and the year the last
            // two, so "1227" gives "12" and "27"; values of 1 or 2 characters leave both empty.
            string tmp = m_creditCard.ExpDate;
            this.ExpMonth = string.Empty;
            this.ExpYear = string.Empty;

            if (!string.IsNullOrEmpty(tmp))
            {
                // our string has no zero.
                if (tmp.Length == 3 || tmp.Length == 5) { this.m_creditCard.ExpDate = tmp = "0" + tmp; }

                if (tmp.Length >= 4)
                {
                    this.ExpMonth = tmp.Substring(0, 2);
                    this.ExpYear = tmp.Substring(tmp.Length - 2, 2);
                }
            }
        }

        /// <summary>
        /// Class used for authorization for file upload.
        /// </summary>
        public class AuthorizationParameter {
            /// <summary>
            /// Id to use.
            /// </summary>
            public string Id { get; set; }

            /// <summary>
            /// Passphrase (key) to use.
            /// </summary>
            public string Phrase { get; set; }

            /// <summary>
            /// Auth scheme to use
            /// </summary>
            public string Scheme { get; set; }

            /// <summary>
            /// Calls the auth header function using our variables as params.
            /// </summary>
            /// <returns>Authorization header to pass in WebRequest.Headers.Add().</returns>
            public string ToAuthHeader() {
                // Scheme is not read; the header always uses the "Passcode" scheme built into
                // GetAuthorizationHeaderString.
                return GetAuthorizationHeaderString(this.Id, this.Phrase);
            }
        }

        /// <summary>
        /// Class used for submitting EFTs to this class.
        /// </summary>
        public class EftTransaction
        {
            /// <summary>
            /// Limits applied elsewhere: CreateEftTransaction and CreateEftOutputFile need a
            /// positive Amount, an account of at most 12 characters and an 8-character routing
            /// number, and they cut NameOnCheck to 23 and ReferenceNumber to 19 characters.
            /// </summary>
            public decimal Amount = 0.00M;
            public string AccountNumber = string.Empty;
            public string NameOnCheck = string.Empty;
            public string ReferenceNumber = string.Empty;
            public string RoutingNumber = string.Empty;
        }

        /// <summary>
        /// Class used for returning parsed rejected EFT files.
        /// </summary>
        public class EftTransactionRejected
        {
            /// <summary>
            /// Filled by ReadEftRejectedFile from fixed offsets of a 264-character record.
            /// InvalidFieldId is not assigned there and keeps its empty default; the -1 and 0
            /// defaults remain only on objects that were never parsed.
            /// </summary>
            public decimal Amount = 0.00M;
            public int RecordCount = 0;
            public string AccountNumber = string.Empty;
            public int CanadianPaymentAssociationCode = -1;
            public string CorporateAccountNumber = string.Empty;
            public string CorporateRoutingNumber = string.Empty;
            public string InvalidFieldId = string.Empty;
            public string NameOnCheck = string.Empty;
            public string OriginatorId = string.Empty;
            public string OriginatorIdAndFileCreationNumber = string.Empty;
            public string OriginatorLongName = string.Empty;
            public string OriginatorShortName = string.Empty;
            public string OriginatorSundryInformation = string.Empty;
            public string ReferenceNumber = string.Empty;
            public string RoutingNumber = string.Empty;
        }

        /// <summary>
        /// Class used for returning parsed returned EFT files.
        /// </summary>
        public class EftTransactionReturn
        {
            public decimal Amount = 0.00M;
            public string AccountNumber = string.Empty;
            public string NameOnCheck = string.Empty;
            /// <summary>
            /// DateTime.MinValue remains only on an object that was never parsed;
            /// ReadEftReturnedFile either sets a date for each record or fails the whole file.
            /// </summary>
            public DateTime OriginalDepositDate = DateTime.MinValue;
            public string ReasonCode = string.Empty;
            public string ReferenceNumber = string.Empty;
            public string RoutingNumber = string.Empty;
            public string VerifiedIndicator = string.Empty;
        }

        /// <summary>
        /// Class used for holding a file to send to a rest api.
        /// </summary>
        public class FileParameter
        {
            /// <summary>
            /// AchRequest builds FormUpload.FileParameter, a separate nested type of the same
            /// shape; GetMultipartFormData tests for that nested type, so an instance of this outer
            /// class would not be written as a file part.
            /// </summary>
            public FileParameter(byte[] file, string filename, string contenttype)
            {
                this.File = file;
                this.FileName = filename;
                this.ContentType = contenttype;
            }
            public string ContentType { get; set; }
            public byte[] File { get; set; }
            public string FileName { get; set; }
        }

        /// <summary>
        /// MerchantId 0 or a blank passcode for the API in use is treated as missing by the request
        /// methods. A SubMerchantId above 0 adds the sub-merchant header in SendMessage and the
        /// sub_merchant_id criteria field in AchRequest; 0 means none.
        /// </summary>
        private class Credentials
        {
            public int MerchantId { get; set; }

            public int SubMerchantId { get; set; }

            public string BatchFileApiPasscode { get; set; } = string.Empty;

            public string PaymentsApiPasscode { get; set; } = string.Empty;

            public string ProfilesApiPasscode { get; set; } = string.Empty;

            public string ReportingApiPasscode { get; set; } = string.Empty;
        }

        /// <summary>
        /// Builds and posts the multipart body for the batch upload, using Log from ProcessorBase;
        /// AchRequest constructs this class's own nested AuthorizationParameter,
        /// BeanstreamParameter and FileParameter types.
        /// </summary>
        private class FormUpload : ProcessorBase
        {
            public HttpWebResponse MultipartFormDataPost(string postUrl, AuthorizationParameter authParameters, Dictionary<string, object> postParameters)
            {
                // The boundary is a fixed string, so it must not occur inside the criteria JSON or
                // the CSV for the body to parse correctly.
                string newFormBoundary = "WebKitFormBoundary7MA4YWxkTrZu0gW";
                string contentType = "multipart/form-data; boundary=" + newFormBoundary;
                Log(contentType);
                byte[] formData = GetMultipartFormData(postParameters, newFormBoundary);
                return this.PostForm(postUrl, authParameters, contentType, formData);
            }

            /// Encoding
            readonly Encoding encoding = Encoding.UTF8;

            #region HttpPost

            /// <summary>
            /// Parts are written in the dictionary's enumeration order, each after the first
            /// preceded by CRLF. The criteria part puts its JSON straight after the blank header
            /// line; the file part writes headers then the raw bytes. A value of another type
            /// writes nothing but still causes a CRLF before the next part. The footer ends the
            /// body with --boundary--.
            /// </summary>
            private byte[] GetMultipartFormData(Dictionary<string, object> postParameters, string boundary)
            {
                Stream formDataStream = new System.IO.MemoryStream();
                bool needsCLRF = false;

                String headerString = String.Empty;

                foreach (var param in postParameters)
                {
                    if (needsCLRF)
                    {
                        formDataStream.Write(encoding.GetBytes("\r\n"), 0, encoding.GetByteCount("\r\n"));
                    }

                    needsCLRF = true;

                    if (param.Value is BeanstreamParameter)
                    {
                        BeanstreamParameter paramFileParameter = (BeanstreamParameter)param.Value;

                        headerString = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\nContent-Type: application/{2}\r\n\r\n{3}",
                            boundary,
                            param.Key,
                            "json",
                            paramFileParameter.ToJsonString());

                        Log("Header: " + Environment.NewLine + headerString);

                        formDataStream.Write(encoding.GetBytes(headerString), 0, encoding.GetByteCount(headerString));
                    }

                    if (param.Value is FileParameter)
                    {
                        FileParameter paramFileParameter = (FileParameter)param.Value;

                        // The filename is the given name without its extension plus ".csv", so
                        // "batch.txt" is sent as "batch.csv".
                        headerString = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}.csv\"\r\nContent-Type: {3}\r\n\r\n",
                            boundary,
                            param.Key,
                            Path.GetFileNameWithoutExtension(paramFileParameter.FileName) ?? param.Key,
                            paramFileParameter.ContentType);

                        Log("Header: " + Environment.NewLine + headerString);

                        formDataStream.Write(encoding.GetBytes(headerString), 0, encoding.GetByteCount(headerString));

                        formDataStream.Write(paramFileParameter.File, 0, paramFileParameter.File.Length);
                    }
                }

                // Add the end of the request.  Start with a newline
                string footer = "\r\n--" + boundary + "--\r\n";
                Log("Footer: " + Environment.NewLine + headerString);
                formDataStream.Write(encoding.GetBytes(footer), 0, encoding.GetByteCount(footer));

                // Dump the Stream into a byte[]
                formDataStream.Position = 0;
                // The MemoryStream is rewound and copied into an array of its full length, which
                // PostForm uses as ContentLength.
                byte[] formData = new byte[formDataStream.Length];
                formDataStream.Read(formData, 0, formData.Length);
                formDataStream.Close();

                return formData;
            }

            private HttpWebResponse PostForm(string postUrl, AuthorizationParameter authParameters, string contentType, byte[] formData)
            {
                HttpWebRequest httpWebRequest = WebRequest.Create(postUrl) as HttpWebRequest;

                httpWebRequest.Method = "POST";
                // The Authorization value is "Passcode " plus Base64 of the id and passcode.
                // GetResponse below throws WebException on an HTTP error status, which
                // AchRequest's catch examines.
                httpWebRequest.Headers.Add("Authorization", authParameters.ToAuthHeader());
                httpWebRequest.ContentType = contentType;
                httpWebRequest.ContentLength = formData.Length;

                using (Stream requestStream = httpWebRequest.GetRequestStream())
                {
                    requestStream.Write(formData, 0, formData.Length);
                    requestStream.Close();
                }

                return httpWebRequest.GetResponse() as HttpWebResponse;
            }

            #endregion

            public class AuthorizationParameter
            {
                public string Id { get; set; }

                public string Phrase { get; set; }

                public string Scheme { get; set; }

                /// <summary>
                /// Same behavior as the outer AuthorizationParameter: the header is built from Id
                /// and Phrase only.
                /// </summary>
                public string ToAuthHeader() {
                    return GetAuthorizationHeaderString(this.Id, this.Phrase);
                }
            }

            public class BeanstreamParameter {
                public DateTime ProcessDate { get; set; }

                public bool ProcessNow { get; set; }

                public string SubMerchantId { get; set; }

                /// <summary>
                /// Writes the criteria JSON by hand. process_date is the date as yyyyMMdd text;
                /// process_now appears only when ProcessNow is true, and then as 1; sub_merchant_id
                /// appears unquoted when SubMerchantId is neither blank nor "0". With SubMerchantId
                /// "42" and ProcessNow false the result is {"process_date":
                /// "&lt;yyyyMMdd&gt;","sub_merchant_id":42}.
                /// </summary>
                public string ToJsonString()
                {
                    if (!string.IsNullOrWhiteSpace(SubMerchantId) && SubMerchantId != "0")
                    {
                        if (ProcessNow)
                        {
                            return string.Format("{0}\"process_date\": \"{2}\",\"process_now\":{3},\"sub_merchant_id\":{4}{1}", "{", "}", ProcessDate.ToString("yyyyMMdd"), (ProcessNow ? 1 : 0), SubMerchantId);
                        }
                        else
                        {
                            return string.Format("{0}\"process_date\": \"{2}\",\"sub_merchant_id\":{3}{1}", "{", "}", ProcessDate.ToString("yyyyMMdd"), SubMerchantId);
                        }
                    }
                    else
                    {
                        if (ProcessNow)
                        {
                            return string.Format("{0}\"process_date\": \"{2}\",\"process_now\":{3}{1}", "{", "}", ProcessDate.ToString("yyyyMMdd"), (ProcessNow ? 1 : 0));
                        }
                        else
                        {
                            return string.Format("{0}\"process_date\": \"{2}\"{1}", "{", "}", ProcessDate.ToString("yyyyMMdd"));
                        }
                    }
                }
            }

            public class FileParameter
            {
                public FileParameter(byte[] file, string filename, string contenttype)
                {
                    this.File = file;
                    this.FileName = filename;
                    this.ContentType = contenttype;
                }
                public string ContentType { get; set; }
                public byte[] File { get; set; }
                public string FileName { get; set; }
            }
        }

        /// <summary>
        /// Implements key types.
        /// </summary>
        private enum KeyType
        {
            Payments = 0,
            Profiles = 1,
            Reports = 2,
            BatchFile = 3
        }

        /// <summary>
        /// Implements credit card transaction types.
        /// </summary>
        private enum TransactionType
        {
            /// <summary>
            /// ChargeWithTerminal has no case in SendMessage and fails there with the URL error.
            /// TransactionDetails and TokenInfo are sent as GET, the rest as POST. AchRequest does
            /// not use EFT; it posts through FormUpload.
            /// </summary>
            ChargeWithTerminal = 0,
            ChargeWithToken = 1,
            TransactionDetails = 2,
            Void = 3,
            TokenizeWithHost = 4,
            CreatePaymentProfile = 5,
            EFT = 6,
            TokenInfo = 7,
        }
    }

}
