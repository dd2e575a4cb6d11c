/*
 * Wraps the DocuSign eSign SDK so a caller can build envelopes, send them by email or open
 * embedded signing sessions, and read results back. A caller fills the public properties and calls
 * getAccessToken first; it picks the environment, obtains a JWT token, and stores the token,
 * account id and REST base path in private fields that every later API call reads. newDocument and
 * newSigner add to instance lists, which emailEnvelope and embeddedSigning pass to the API as they
 * stand. The XML methods parse notification payloads without calling the API. Every public method
 * reports through DocuSignResult objects built by Constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using DocuSign.eSign.Api;
using DocuSign.eSign.Client;
using DocuSign.eSign.Client.Auth;
using DocuSign.eSign.Model;
using System.Linq;


namespace JalmeVan
{
    /// <summary>
    /// Holds one session's credentials, token and pending envelope content; the lists and counters
    /// keep growing across calls, since nothing here clears or resets them.
    /// </summary>
    public class JalmeVan
    {
        // User supplied variables (class properties)
        public string clientId { get; set; }
        /// <summary>
        /// Overwritten in getAccessToken when a facility sub-user email matches, so later token
        /// requests from the same instance impersonate that sub-user.
        /// </summary>
        public string userId { get; set; }
        /// <summary>
        /// Base64 text of the private key bytes; getAccessToken decodes it outside its try block,
        /// so text that is not base64 throws a FormatException to the caller.
        /// </summary>
        public string privateKey { get; set; }
        /// <summary>
        /// Used as the EventNotification Url in both sending methods, so status events for those
        /// envelopes are posted here.
        /// </summary>
        public string garteDexApiEndpoint { get; set; }
        /// <summary>
        /// Becomes the notification's IncludeDocuments value through bool.ToString, which yields
        /// "True" or "False".
        /// </summary>
        public bool includeDocuments { get; set; }
        /// <summary>
        /// Picks between the two sets of DocuSign hosts in assignEnvironment and also decides which
        /// consent link getAccessToken returns.
        /// </summary>
        public bool setDemoEnvironment { get; set; }
        /// <summary>
        /// When non-empty, and clientId matches the fixed value checked in getAccessToken, a
        /// sub-user with this email is looked up and impersonated instead of userId.
        /// </summary>
        public string facilityEmail { get; set; }
        // host[:port] that takes the place of both DocuSign hosts (OAuth and REST); null keeps the real hosts
        public string docuSignHost { get; set; }

        // Internal class variables
        private string accessToken;
        /// <summary>
        /// Reset by assignEnvironment on each getAccessToken call, then replaced by the default
        /// account's BaseUri plus "/restapi"; every REST call builds its ApiClient from this value.
        /// </summary>
        private string basePath = "";
        private string accountId;
        /// <summary>
        /// Host name only, with no scheme, as RequestJWTUserToken takes it.
        /// </summary>
        private string oauthBasePath = "";
        /// <summary>
        /// Next recipient id for newSigner; it starts at 1 and goes up by one per signer, and is
        /// also built into every anchor string of that signer.
        /// </summary>
        private int signerCount = 1;
        /// <summary>
        /// Next document id for newDocument, so the first document gets "1", the second "2", and so
        /// on.
        /// </summary>
        private int docCount = 1;
        /// <summary>
        /// Passed by reference into the Recipients of each envelope, so every signer added so far
        /// goes into every envelope sent from this instance.
        /// </summary>
        private List<Signer> signers = new List<Signer>();
        private List<Document> documents = new List<Document>();


        // Public Class Functions
        public void newDocument(byte[] docData, string docName)
        {
            // The extension is always "pdf" whatever docName says; the post-increment hands out
            // the current id and then advances the counter.
            documents.Add(
                new Document()
                {
                    DocumentBase64 = Convert.ToBase64String(docData),
                    Name = docName,
                    FileExtension = "pdf",
                    DocumentId = (docCount++).ToString()
                }
            );
        }

        /// <summary>
        /// Every tab is placed by anchor text, so a document only gets a field where it contains
        /// the matching marker. For the second signer the markers are \sig2\, \sigOp2\, \init2\,
        /// \initOp2\, \check2.0\ to \check2.19\, \text2.0\ to \text2.19\ and \radio2.0\ to
        /// \radio2.3\.
        /// </summary>
        public void newSigner(string email, string name, bool embeddedSigner)
        {
            // Add embedded signer if applicable
            Signer newSigner = new Signer()
            {
                Email = email,
                Name = name,
                RecipientId = signerCount.ToString(),
                RoutingOrder = signerCount.ToString(),
            };
            // Embedded signers all share clientId as their ClientUserId; the signing methods send
            // the same value when asking for a view URL, and that pairing is what lets a view be
            // created for them.
            if (embeddedSigner)
            {
                newSigner.ClientUserId = clientId;
                // Forces an embedded signer into routing order 1 whatever its position, which is
                // what embeddedSigning checks for the first signer. A normal signer's order equals
                // its id, so the third signer added routes third.
                newSigner.RoutingOrder = "1";
            }
            // Sign required
            SignHere newSignHere1 = new SignHere();
            {
                // The backslashes in the C# literal are single characters in the anchor, so the
                // first signer's marker reads \sig1\ in the document text.
                newSignHere1.AnchorString = "\\sig" + signerCount + "\\";
                newSignHere1.AnchorXOffset = "0";
                newSignHere1.AnchorYOffset = "0";
                newSignHere1.AnchorUnits = "inches";
                // Unlike the other tabs this one must be present; the string "false" here asks
                // DocuSign to reject an envelope whose documents lack the marker.
                newSignHere1.AnchorIgnoreIfNotPresent = "false";
                newSignHere1.RecipientId = signerCount.ToString();
            }
            // Sign optional
            SignHere newSignHere2 = new SignHere();
            {
                // The optional signature uses a separate marker, so a document may include it or
                // leave it out without making creation fail.
                newSignHere2.AnchorString = "\\sigOp" + signerCount + "\\";
                newSignHere2.AnchorXOffset = "0";
                newSignHere2.AnchorYOffset = "0";
                newSignHere2.AnchorUnits = "inches";
                newSignHere2.AnchorIgnoreIfNotPresent = "true";
                newSignHere2.Optional = "true";
                newSignHere2.RecipientId = signerCount.ToString();
            }
            // Checkbox 
            Checkbox[] newCheckbox = new Checkbox[20];
            // A fixed 20 checkboxes per signer, numbered 0 to 19 after a dot, with TabLabel
            // matching the anchor without backslashes, for example check1.5.
            for (int i = 0; i < 20; i++)
            {
                newCheckbox[i] = new Checkbox
                {
                    AnchorString = "\\check" + signerCount + "." + i.ToString() + "\\",
                    TabLabel = "check" + signerCount + "." + i.ToString(),
                    AnchorXOffset = "0",
                    AnchorYOffset = "0",
                    AnchorUnits = "inches",
                    AnchorIgnoreIfNotPresent = "true",
                    RecipientId = signerCount.ToString(),
                    Shared = "false"
                };
            }
            // Text
            Text[] newText = new Text[20];
            // A fixed 20 text fields per signer, each with a 256 character limit and a width of
            // 50, labelled like the checkboxes, for example text1.0.
            for (int i = 0; i < 20; i++)
            {
                newText[i] = new Text
                {
                    AnchorString = "\\text" + signerCount + "." + i.ToString() + "\\",
                    TabLabel = "text" + signerCount + "." + i.ToString(),
                    AnchorXOffset = "0",
                    AnchorYOffset = "0",
                    AnchorUnits = "inches",
                    AnchorIgnoreIfNotPresent = "true",
                    MaxLength = "256",
                    Width = "50",
                    Shared = "false",
                    RecipientId = signerCount.ToString()
                };
            }
            // Radio groups
            List<Radio> radios = new List<Radio>();
            // Four radio buttons with values "0Value" to "3Value"; they carry no RecipientId of
            // their own, and the group built below ties them to the signer.
            for (int i = 0; i < 4; i++)
            {
                radios.Add(new Radio
                {
                    AnchorString = "\\radio" + signerCount + "." + i.ToString() + "\\",
                    AnchorXOffset = "0",
                    AnchorYOffset = "0",
                    AnchorUnits = "inches",
                    AnchorIgnoreIfNotPresent = "true",
                    Value = i.ToString() + "Value"
                });
            }
            // Every signer's group is named "RadioGroup"; the group is still tied to one signer
            // through RecipientId.
            RadioGroup radioGroupTab = new RadioGroup()
            {
                RecipientId = signerCount.ToString(),
                GroupName = "RadioGroup",
                Radios = radios
            };
            //Initial
            InitialHere newInit2 = new InitialHere()
            {
                AnchorString = "\\initOp" + signerCount + "\\",
                AnchorXOffset = "0",
                AnchorYOffset = "0",
                AnchorUnits = "inches",
                AnchorIgnoreIfNotPresent = "true",
                Optional = "true",
                RecipientId = signerCount.ToString()
            };

            // Initial
            InitialHere newInit1 = new InitialHere();
            {
                newInit1.AnchorString = "\\init" + signerCount + "\\";
                newInit1.AnchorXOffset = "0";
                newInit1.AnchorYOffset = "0";
                newInit1.AnchorUnits = "inches";
                newInit1.AnchorIgnoreIfNotPresent = "true";
                // The post-increment here is the only place signerCount advances, so it has to
                // stay the last use of signerCount in this method; newInit2 is built above it and
                // so shares the same id as every other tab.
                newInit1.RecipientId = (signerCount++).ToString();
            }
            // Both signature tabs and both initial tabs go out for every signer; the "Ignore if
            // not present" flags set above decide which of them have to match a marker in the
            // documents.
            SignHere[] newSignHere = new SignHere[] { newSignHere1, newSignHere2 };
            InitialHere[] newInit = new InitialHere[] { newInit1, newInit2 };
            RadioGroup[] newRadioGroup = new RadioGroup[] { radioGroupTab };
            newSigner.Tabs = new Tabs { SignHereTabs = new List<SignHere>(newSignHere), InitialHereTabs = new List<InitialHere>(newInit), CheckboxTabs = new List<Checkbox>(newCheckbox), RadioGroupTabs = new List<RadioGroup>(newRadioGroup), TextTabs = new List<Text>(newText) };

            // The signer is only appended here, and signers are never removed, so a second send
            // repeats every earlier signer.
            signers.Add(newSigner);
        }

        // Preserving public function in case of naming collisions. Embedded signer is defaulted to false unless parameter supplied.
        public void newSigner(string email, string name)
        {
            // Keeps the two-argument form, which always adds a non-embedded signer routed by its
            // position.
            newSigner(email, name, false);
        }

        /// <summary>
        /// Must be called before any REST method, because only this method sets accessToken,
        /// accountId and the REST basePath. It returns a result instead of throwing for missing
        /// credentials and for ApiException, but other exceptions propagate.
        /// </summary>
        public DocuSignResult getAccessToken()
        {

            // Starts from Constructor so that resultLinks exists for the consent link added in the
            // catch block.
            DocuSignResult result = Constructor();
            // Runs before the null check, so basePath and oauthBasePath are reset even when the
            // call then fails for missing credentials.
            assignEnvironment();

            // Only null is rejected here; empty strings pass this check and go on to the token
            // request.
            if(clientId == null || userId == null || privateKey == null)
            {
                result.resultSuccess = false;
                result.resultMessage = "Error: Client ID, User ID or Private Key not supplied.";
                return result;
            }

            // This client is used only for the OAuth and user-info calls; the REST methods each
            // create their own client from basePath.
            ApiClient apiClient = new ApiClient(basePath, oauthBasePath);
            // The value 1 is passed as the lifetime argument of RequestJWTUserToken; a token that
            // has expired makes later calls fail with an ApiException.
            int durationMinutes = 1;
            // Decoding happens outside the try, so a FormatException from bad base64 is not turned
            // into a DocuSignResult.
            byte[] privateKeyBytes = Convert.FromBase64String(privateKey);

            try
            {
                // Impersonates userId through the JWT grant; the temporary token is stored in
                // accessToken only on the success paths at the end.
                OAuth.OAuthToken accessTokenTemp = apiClient.RequestJWTUserToken(
                    clientId,
                    userId,
                    oauthBasePath,
                    privateKeyBytes,
                    durationMinutes, null);

                // The user info lists every account the user can reach; the loop below picks the
                // default one.
                var userInfo = apiClient.GetUserInfo(accessTokenTemp.access_token);
                
                // If several accounts are flagged default the last one wins; if none is, accountId
                // stays as it was and basePath keeps the environment value.
                foreach (var account in userInfo.Accounts)
                {
                    if (Convert.ToBoolean(account.IsDefault))
                    {
                        accountId = account.AccountId;
                        // Overwrites the environment base path, including a docuSignHost override,
                        // so REST calls go to the account's own base URI from now on.
                        basePath = account.BaseUri + "/restapi";
                    }
                }

                // Get correct userId for specific email for sub-users, this is needed for the generating of tokens
                bool subEmailSupplied = false;
                bool subEmailMatch = false;
                // The sub-user lookup runs only when facilityEmail is non-empty and the
                // lower-cased clientId equals the fixed value in this condition; otherwise the
                // first token is kept.
                if (facilityEmail != null && facilityEmail.Length > 0 && clientId.ToLower().Equals("00000000-0000-0000-0000-000000000000"))
                {
                    subEmailSupplied = true;

                    // checking for sub-email
                    var searchOptionsUsers = new UsersApi.ListOptions();
                    // additionalInfo is set on the options object, which is passed only when later
                    // pages are requested.
                    searchOptionsUsers.additionalInfo = "true";
                    // The user listing goes through a client built from the account base path just
                    // chosen.
                    var usersApi = new UsersApi(new ApiClient(basePath).Configuration);
                    // Lists users of the default account with the original token context; results
                    // come in pages, and NextUri says whether more remain.
                    UserInformationList userInfoList = usersApi.List(accountId);
                    bool subEmailWorkingCopy = true;
                    // Pages through the user list until a match yields a default account or no
                    // next page is left.
                    while (subEmailWorkingCopy)
                    {

                        foreach (var userFoundInfo in userInfoList.Users)
                        {
                            if (userFoundInfo.Email != null && userFoundInfo.Email.Length > 0 && userFoundInfo.Email.ToLower().Trim() == facilityEmail.ToLower().Trim())
                            {
                                subEmailMatch = true;
                                // Changes the public userId for the rest of this instance's life,
                                // not just for this call.
                                userId = userFoundInfo.UserId;

                                // A second JWT request as the matched sub-user; its token replaces
                                // the first one and is the one stored if the lookup succeeds.
                                accessTokenTemp = apiClient.RequestJWTUserToken(
                                    clientId,
                                    userId,
                                    oauthBasePath,
                                    privateKeyBytes,
                                    durationMinutes, null);

                                userInfo = apiClient.GetUserInfo(accessTokenTemp.access_token);

                                // Only a default account in the sub-user's info ends the paging;
                                // without one, the loop goes on to later pages after the break
                                // below.
                                foreach (var account in userInfo.Accounts)
                                {
                                    if (Convert.ToBoolean(account.IsDefault))
                                    {
                                        accountId = account.AccountId;
                                        subEmailWorkingCopy = false;
                                        basePath = account.BaseUri + "/restapi";

                                    }
                                }

                                // Stops scanning this page after the first matching email, so a
                                // duplicate email later on the same page is ignored.
                                break;
                            }

                        }


                        // Fetches the next page only when the server gave a NextUri and no default
                        // account has been found yet.
                        if (!string.IsNullOrEmpty(userInfoList.NextUri) && subEmailWorkingCopy != false)
                        {
                            // The next page starts at the previous page's EndPosition.
                            searchOptionsUsers.startPosition = userInfoList.EndPosition;
                            userInfoList = usersApi.List(accountId, searchOptionsUsers);
                        }
                        else
                        {
                            subEmailWorkingCopy = false;
                        }
                    }
                }


                // When a lookup was requested, success depends on whether a matching email was
                // found; on no match accessToken keeps whatever value it had before this call.
                if (subEmailSupplied && subEmailMatch)
                {
                    accessToken = accessTokenTemp.access_token;
                    result.resultSuccess = true;
                    result.resultMessage = "Success: Access token granted.";
                    return result;
                }
                else if (subEmailSupplied && !subEmailMatch)
                {
                    result.resultSuccess = false;
                    result.resultMessage = "Error: Can not find matching sub-user email.";
                    return result;
                }
                // Reached only when no sub-user lookup ran; the token from the first request is
                // kept.
                accessToken = accessTokenTemp.access_token;
                result.resultSuccess = true;
                result.resultMessage = "Success: Access token granted.";
                return result;

            }
            catch (ApiException apiExp)
            {
                // Consent missing is recognised only by status 400 with exactly this error body;
                // any other wording falls through to the generic error below.
                if (apiExp.ErrorCode == 400 && apiExp.ErrorContent == "{\"error\":\"consent_required\"}")
                {
                    result.resultSuccess = false;
                    result.resultMessage = "Error: Account must be validated";
                    // The consent link follows setDemoEnvironment only, not docuSignHost, and
                    // embeds clientId in the query.
                    if(setDemoEnvironment)
                    {
                        result.resultLinks.Add("https://account-d.docusign.com/oauth/auth?response_type=code&scope=signature%20impersonation&client_id=" + clientId + "&redirect_uri=https://company.example");
                    }
                    else
                    {
                        result.resultLinks.Add("https://account.docusign.com/oauth/auth?response_type=code&scope=signature%20impersonation&client_id=" + clientId + "&redirect_uri=https://company.example");
                    }
                    
                    return result;
                }               
                
                // Any other API failure is reported with the raw error body.
                result.resultSuccess = false;
                result.resultMessage = "Error: " + apiExp.ErrorContent;
                return result;
            }
        }

        /// <summary>
        /// Sends an envelope by email to every queued signer with every queued document, tagged
        /// with two text custom fields, and returns the new envelope id and status. It assumes
        /// getAccessToken has already succeeded.
        /// </summary>
        public DocuSignResult emailEnvelope(string subject, string locationId, string contractId)
        {
            // Uses the instance list directly, so later changes to signers would also change this
            // object.
            Recipients recipients = new Recipients
            {
                Signers = signers
            };

            DocuSignResult result = Constructor();
            // One embedded signer is enough to refuse the whole send, because an embedded signer
            // gets no email.
            foreach(Signer signer in signers)
            {
                if (signer.ClientUserId != null)
                {
                    result.resultMessage = "Error: Embedded signers will not recieve an email, one or more of your signers have shown as embedded.";
                    result.resultSuccess = false;
                    return result;
                }
            }

            // Status events for this envelope are posted to garteDexApiEndpoint; the per-event
            // IncludeDocuments "false" applies to these specific events alongside the
            // notification-level setting.
            EventNotification eventNotification = new EventNotification
            {
                Url = garteDexApiEndpoint,

                LoggingEnabled = "true",
                RequireAcknowledgment = "false",
                IncludeDocuments = includeDocuments.ToString(),
                EnvelopeEvents = new List<EnvelopeEvent>
                        {
                            new EnvelopeEvent { EnvelopeEventStatusCode =  "completed", IncludeDocuments = "false"},
                            new EnvelopeEvent { EnvelopeEventStatusCode =  "declined", IncludeDocuments = "false"},
                            new EnvelopeEvent { EnvelopeEventStatusCode =  "delivered", IncludeDocuments = "false"},
                            new EnvelopeEvent { EnvelopeEventStatusCode =  "voided", IncludeDocuments = "false"},
                        },
                RecipientEvents = new List<RecipientEvent>
                        {
                            new RecipientEvent { IncludeDocuments = "false", RecipientEventStatusCode = "Delivered"},
                            new RecipientEvent { IncludeDocuments = "false", RecipientEventStatusCode = "Completed"},
                            new RecipientEvent { IncludeDocuments = "false", RecipientEventStatusCode = "Declined"},
                        }
            };

            // Custom Fields
            List<TextCustomField> textCustomFields = new List<TextCustomField>();
            // getEnvelopeDocuments reads these back by position, location first and contract
            // second, so this order has to be kept.
            textCustomFields.Add(new TextCustomField() { Name = "locationId", Value = locationId });
            textCustomFields.Add(new TextCustomField() { Name = "contractId", Value = contractId });
            CustomFields customFields = new CustomFields { TextCustomFields = textCustomFields };

            // Status "sent" makes CreateEnvelope send at once rather than saving a draft.
            EnvelopeDefinition envelope = new EnvelopeDefinition
            {
                EmailSubject = subject,
                Documents = documents,
                Recipients = recipients,
                EventNotification = eventNotification,
                Status = "sent",
                EnvelopeIdStamping = "false",
                CustomFields = customFields
            };

            try
            {
                // Builds a new client for this call from the stored base path and bearer token; an
                // empty or expired token shows up as an ApiException caught below.
                ApiClient apiClient = new ApiClient(basePath);
                apiClient.Configuration.AddDefaultHeader("Authorization", "Bearer " + accessToken);

                EnvelopesApi envelopesApi = new EnvelopesApi(apiClient.Configuration);
                EnvelopeSummary results = envelopesApi.CreateEnvelope(accountId, envelope);

                result.resultSuccess = true;
                result.resultMessage = "Success: enevelope created";
                // The status and id come straight from the API summary, so callers can store the
                // envelope id for later lookups.
                result.resultEnvStatus = results.Status;
                result.resultEnvId = results.EnvelopeId;
                return result;
            }
            catch (ApiException apiExp)
            {
                result.resultSuccess = false;
                result.resultMessage = "Error: " + apiExp.ErrorContent;
                return result;
            }

        }

        /// <summary>
        /// Creates the envelope and then asks for a signing URL for each embedded signer, returned
        /// in resultLinks in recipient-id order. Non-embedded signers are emailed in their routing
        /// order as usual.
        /// </summary>
        public DocuSignResult embeddedSigning(string subject, string returnUrl, string locationId, string contractId)
        {
            Recipients recipients = new Recipients
            {
                Signers = signers
            };

            DocuSignResult result = Constructor();
            int signerIndex = 0;
            // Only the first signer added is checked; later signers may be embedded or not. An
            // empty signer list passes this check.
            foreach(Signer signer in signers)
            {
                if(signerIndex == 0)
                {
                    // Requires ClientUserId and routing order "1", both of which newSigner sets
                    // for embedded signers.
                    if(signer.ClientUserId == null || signer.RoutingOrder != "1")
                    {
                        result.resultMessage = "Error: The first signer added must be an embedded signer to create an embedded signing session.";
                        result.resultSuccess = false;
                        return result;
                    }
                }
                signerIndex++;
            }

            // Same webhook as emailEnvelope, but recipient "Sent" events are also reported and the
            // envelope events carry no IncludeDocuments value of their own.
            EventNotification eventNotification = new EventNotification
            {
                Url = garteDexApiEndpoint,

                LoggingEnabled = "true",
                RequireAcknowledgment = "false",
                IncludeDocuments = includeDocuments.ToString(),
                EnvelopeEvents = new List<EnvelopeEvent>
                        {
                            new EnvelopeEvent { EnvelopeEventStatusCode =  "completed" },
                            new EnvelopeEvent { EnvelopeEventStatusCode =  "declined" },
                            new EnvelopeEvent { EnvelopeEventStatusCode =  "delivered" },
                            new EnvelopeEvent { EnvelopeEventStatusCode =  "voided" },
                        },
                RecipientEvents = new List<RecipientEvent>
                        {
                            new RecipientEvent { IncludeDocuments = "false", RecipientEventStatusCode = "Sent" },
                            new RecipientEvent { IncludeDocuments = "false", RecipientEventStatusCode = "Delivered" },
                            new RecipientEvent { IncludeDocuments = "false", RecipientEventStatusCode = "Completed" },
                            new RecipientEvent { IncludeDocuments = "false", RecipientEventStatusCode = "Declined" },
                        }
            };

            // Custom Fields
            List<TextCustomField> textCustomFields = new List<TextCustomField>();
            // These names start with a capital letter, unlike emailEnvelope's;
            // getEnvelopeDocuments reads by position, so both forms work there.
            textCustomFields.Add(new TextCustomField() { Name = "LocationId", Value = locationId });
            textCustomFields.Add(new TextCustomField() { Name = "ContractId", Value = contractId });
            CustomFields customFields = new CustomFields { TextCustomFields = textCustomFields };
            
            EnvelopeDefinition envelope = new EnvelopeDefinition
            {
                EmailSubject = subject,
                Documents = documents,
                Recipients = recipients,
                Status = "sent",
                EventNotification = eventNotification,
                EnvelopeIdStamping = "false",
                CustomFields = customFields
            };

            // Any ApiException from creation, listing or view creation lands in the single catch
            // below, including one raised after the envelope already exists.
            try
            {
                ApiClient apiClient = new ApiClient(basePath);
                apiClient.Configuration.AddDefaultHeader("Authorization", "Bearer " + accessToken);
                EnvelopesApi envelopesApi = new EnvelopesApi(apiClient.Configuration);

                EnvelopeSummary results = envelopesApi.CreateEnvelope(accountId, envelope);
                string envelopeId = results.EnvelopeId;

                result.resultSuccess = true;
                result.resultEnvId = results.EnvelopeId;
                result.resultEnvStatus = results.Status;

                // Recipient ids are strings, so the ordering is textual: with eleven signers, "10"
                // and "11" sort between "1" and "2".
                var orderedSigners = envelopesApi.ListRecipients(accountId, envelopeId).Signers.OrderBy(obj => obj.RecipientId).ToList();
                int currentSignerCount = 0;
                foreach (var signer in orderedSigners)
                {
                    // Only signers created as embedded carry a ClientUserId, so emailed signers
                    // get no view URL.
                    if(signer.ClientUserId != null)
                    {
                        // The view request must repeat the ClientUserId, name and email the signer
                        // was created with, which is why they are copied from the listed
                        // recipient.
                        RecipientViewRequest recipientViewRequest = new RecipientViewRequest
                        {
                            ReturnUrl = returnUrl,
                            ClientUserId = clientId,
                            AuthenticationMethod = "none",
                            UserName = signer.Name,
                            Email = signer.Email
                        };
                        ViewUrl viewUrl = envelopesApi.CreateRecipientView(accountId, envelopeId, recipientViewRequest);
                        // Each URL is appended in the sorted order, so resultLinks[0] belongs to
                        // the embedded signer with the lowest recipient id.
                        result.resultLinks.Add(viewUrl.Url);
                        currentSignerCount++;
                    }
                }
                // Reports how many embedded signers got a URL against the total in the local list,
                // for example "1 signer(s). Total signers: 3".
                result.resultMessage = "Success: View URL created for " + currentSignerCount.ToString() + " signer(s). Total signers: " + signers.Count.ToString();
                return result;
            }
            catch (ApiException apiExp)
            {
                // Built without Constructor, so resultLinks and the other lists are null here and
                // the envelope id already created is not returned.
                return new DocuSignResult { resultSuccess = false, resultMessage = "Error: " + apiExp.Message };
            }
        }

        /// <summary>
        /// Reads a status notification payload in the DocuSign API 3.0 XML namespace and returns
        /// the envelope id, status, the timestamp of that status, and one line per signer. Any
        /// expected element that is missing gives a null node, and reading its InnerText throws.
        /// </summary>
        public DocuSignResult getStatusFromXml(XmlDocument xmldoc)
        {
            // The prefix "a" is bound to the payload namespace; XPath without a prefix would not
            // match the namespaced elements.
            XmlNamespaceManager ns = new XmlNamespaceManager(xmldoc.NameTable);
            ns.AddNamespace("a", "http://www.docusign.net/API/3.0");

            // Inside the recipient loop the XPath queries start with "./", so each signer reads its
            // own Status, UserName and timestamp.
            XmlNode documentNode = xmldoc.SelectSingleNode("//a:EnvelopeStatus", ns);

            //get envelopeId
            XmlNode envelopeIdNode = documentNode.SelectSingleNode("//a:EnvelopeID", ns);

            //get envelopeStatus = "sent/delivered/completed"
            XmlNode EnvelopeStatus = documentNode.SelectSingleNode("./a:Status", ns);

            //get time of specific status
            XmlNode timeStampNode = documentNode.SelectSingleNode(@"./a:" + EnvelopeStatus.InnerText, ns);

            // Gets one entry per recipient whose type is Signer, in document order.
            List<string> resultXmlSigners = new List<string>();

            // A leading "//" searches the whole document, so this finds the first
            // RecipientStatuses wherever it sits.
            XmlNode recipientStatusesNode = documentNode.SelectSingleNode("//a:RecipientStatuses", ns);
            foreach (XmlNode recipientStatusNode in recipientStatusesNode.ChildNodes)
            {
                // Assumes the first child of each recipient status holds its type; other recipient
                // types are skipped.
                if (recipientStatusNode.FirstChild.InnerText == "Signer")
                {
                    string status;
                    // Picks the timestamp element named after the signer's status, so Status
                    // "Delivered" reads the Delivered element.
                    switch (recipientStatusNode.SelectSingleNode("./a:Status", ns).InnerText)
                    {
                        case "Sent":
                            status = recipientStatusNode.SelectSingleNode("./a:Sent", ns).InnerText;
                            break;
                        case "Delivered":
                            status = recipientStatusNode.SelectSingleNode("./a:Delivered", ns).InnerText;
                            break;
                        case "Signed":
                            status = recipientStatusNode.SelectSingleNode("./a:Signed", ns).InnerText;
                            break;
                        // Any other status, such as "Declined", reads the Signed element; if that
                        // element is absent the lookup returns null and InnerText throws.
                        default:
                            status = recipientStatusNode.SelectSingleNode("./a:Signed", ns).InnerText;
                            break;
                    }
                    // Gives text like "Name: A Signer, Status: Signed, Timestamp: " followed by
                    // the Signed value.
                    resultXmlSigners.Add("Name: " + recipientStatusNode.SelectSingleNode("./a:UserName", ns).InnerText + ", Status: " + recipientStatusNode.SelectSingleNode("./a:Status", ns).InnerText + ", Timestamp: " + status);
                }
            }

            // resultData and resultLinks are set to null here rather than to empty lists, so
            // callers must check before using them.
            return new DocuSignResult
            {
                resultEnvStatus = EnvelopeStatus.InnerText,
                resultEnvId = envelopeIdNode.InnerText,
                resultMessage = "",
                resultSuccess = true,
                resultTimeStamp = timeStampNode.InnerText,
                resultXmlSigners = resultXmlSigners,
                resultData = null,
                resultLinks = null
            };
        }

        /// <summary>
        /// Decodes every PDF in a notification payload's DocumentPDFs element into resultData, in
        /// payload order. Only resultData is filled; the other fields keep the values set by
        /// Constructor.
        /// </summary>
        public DocuSignResult getDocumentsFromXml(XmlDocument xmldoc)
        {
            XmlNamespaceManager ns = new XmlNamespaceManager(xmldoc.NameTable);
            ns.AddNamespace("a", "http://www.docusign.net/API/3.0");

            DocuSignResult result = Constructor();
            // A payload with no DocumentPDFs element gives null here, so the foreach throws.
            foreach (XmlNode documentNode in xmldoc.SelectSingleNode("//a:DocumentPDFs", ns).ChildNodes)
            {

                // Children are read by position: the first child holds the base64 body, the second
                // and third are read by index as well.
                string base64DocumentString = documentNode.ChildNodes[0].InnerText;

                string docNameOrder = documentNode.ChildNodes[2].InnerText;

                string docName = documentNode.ChildNodes[1].InnerText;

                // Text that is not valid base64 throws a FormatException, which is not caught
                // here.
                result.resultData.Add(Convert.FromBase64String(base64DocumentString));
            }
            return result;
        }

        /// <summary>
        /// Fetches an envelope and, only when it is completed, downloads each listed document into
        /// resultData; it also returns the two custom field values sent with it. Needs a prior
        /// successful getAccessToken.
        /// </summary>
        public DocuSignResult getEnvelopeDocuments(string envelopeId)
        {
            DocuSignResult result = Constructor();
            try
            {
                ApiClient apiClient = new ApiClient(basePath);
                apiClient.Configuration.AddDefaultHeader("Authorization", "Bearer " + accessToken);
                EnvelopesApi envelopesApi = new EnvelopesApi(apiClient.Configuration);

                Envelope envelope = envelopesApi.GetEnvelope(accountId, envelopeId);
                result.resultEnvStatus = envelope.Status;
                result.resultEnvId = envelope.EnvelopeId;

                CustomFieldsEnvelope customFieldsResult = envelopesApi.ListCustomFields(accountId, envelopeId);
                // Without text custom fields the envelope is treated as not made here and no
                // documents are fetched.
                if (customFieldsResult != null && customFieldsResult.TextCustomFields != null && customFieldsResult.TextCustomFields.Count > 0)
                {
                    // Values are taken by position, location then contract, matching the order
                    // both sending methods add them; a single field would make index 1 throw, and
                    // that exception is not an ApiException.
                    result.resultLocationId = customFieldsResult.TextCustomFields[0].Value;
                    result.resultContractId = customFieldsResult.TextCustomFields[1].Value;

                    // Only when all signers have signed can we continue
                    if (envelope.Status == "completed")
                    {
                        // Each listed document is downloaded by its id in turn, one API call per
                        // document.
                        var docsList = envelopesApi.ListDocuments(accountId, envelopeId);

                        for (int i = 0; i < docsList.EnvelopeDocuments.Count; i++)
                        {
                            // The cast assumes the SDK's stream is a MemoryStream; ToArray copies
                            // the whole buffer regardless of the stream position.
                            MemoryStream docStream = (MemoryStream)envelopesApi.GetDocument(accountId, envelopeId, docsList.EnvelopeDocuments[i].DocumentId);
                            result.resultData.Add(docStream.ToArray());
                        }
                        result.resultMessage = "Document(s) added to list of byte arrays.";
                        result.resultSuccess = true;
                        return result;
                    }
                    result.resultSuccess = false;
                    result.resultMessage = "Error: Envelope status not set to \"completed\", all signatures have not been finished.";
                    return result;
                }
                result.resultSuccess = false;
                result.resultMessage = "Error: Unable to retrieve custom fields.";
                return result;
            }
            catch (ApiException apiExp)
            {
                // The message here is the exception message, without the "Error: " prefix the
                // other paths use.
                result.resultMessage = apiExp.Message;
                result.resultSuccess = false;
                return result;
            }
        }

        /// <summary>
        /// Sends three test envelopes and voids each one straight after, returning false at the
        /// first failure; envelopes voided before that failure stay voided, and the failing one may
        /// be left sent.
        /// </summary>
        public bool initiateTestTransactions()
        {
            // Send three test envelopes and void each of them
            List<DocuSignResult> dsResults = new List<DocuSignResult>();
            // i runs 1, 2, 3, giving three rounds.
            for (int i = 1; i < 4; i++)
            {
                // Each test envelope goes to a fixed test signer, not to the instance's signers or
                // documents.
                DocuSignResult temp = sendTestEnvelope();
                if (temp.resultSuccess)
                {
                    try
                    {
                        ApiClient apiClient = new ApiClient(basePath);
                        // set access token
                        apiClient.Configuration.AddDefaultHeader("Authorization", "Bearer " + accessToken);
                        EnvelopesApi envelopesApi = new EnvelopesApi(apiClient.Configuration);
                        try
                        {
                            // Re-fetches the new envelope by the id returned on creation, so
                            // voiding acts on an envelope the API can see.
                            Envelope envelope = envelopesApi.GetEnvelope(accountId, (temp.resultEnvId));

                            if (envelope != null)
                            {
                                var docsList = envelopesApi.ListDocuments(accountId, envelope.EnvelopeId);
                                var signer = envelopesApi.ListRecipients(accountId, envelope.EnvelopeId);

                                Envelope env = new Envelope();
                                // Updating with status "voided" and a reason is how the envelope
                                // is cancelled; a voided envelope can no longer be signed.
                                env.Status = "voided";
                                env.VoidedReason = "voided docusign test envelope.";

                                // Any ApiException from the fetch or update is caught just below
                                // and ends the run with false.
                                envelopesApi.Update(accountId, envelope.EnvelopeId, env);

                            }
                        }
                        catch (ApiException)
                        {
                            // A failure in any round stops the loop, so later rounds never run.
                            return false;
                        }
                    }
                    catch (ApiException )
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            // Reached only after all three rounds; a null envelope from GetEnvelope skips voiding
            // but still counts as success.
            return true;
        }

        /// <summary>
        /// Lists envelopes whose status changed since a number of days ago, filtered by the given
        /// status text, one result per envelope. An empty list means no matches; an API error gives
        /// a list holding one failure entry.
        /// </summary>
        public List<DocuSignResult> getEnvelopeList(int days, string status)
        {
            EnvelopesApi.ListStatusChangesOptions searchOptionsOne = new EnvelopesApi.ListStatusChangesOptions();
            // Subtracts days from the local time, so 0 means today and a negative value gives a
            // future start date.
            DateTime dateChosen = DateTime.Now.AddDays(days * -1);
            // Only the date part is sent; the "/" in the format string is the current culture's
            // date separator, so the text depends on the thread culture.
            searchOptionsOne.fromDate = dateChosen.ToString("yyyy/MM/dd");
            searchOptionsOne.status = status;
            List<DocuSignResult> results = new List<DocuSignResult>();

            try
            {
                ApiClient apiClient = new ApiClient(basePath);
                // set access token        
                apiClient.Configuration.AddDefaultHeader("Authorization", "Bearer " + accessToken);
                EnvelopesApi envelopesApi = new EnvelopesApi(apiClient.Configuration);
                // The status text is passed through as given; null leaves the status filter unset.
                EnvelopesInformation envelopes = envelopesApi.ListStatusChanges(accountId, searchOptionsOne);

                // A null or empty envelope collection yields an empty list rather than an error
                // entry.
                if (envelopes != null && envelopes.Envelopes != null && envelopes.Envelopes.Count > 0)
                {
                    foreach (var envelope in envelopes.Envelopes)
                    {
                        DocuSignResult tempResult = Constructor();
                        tempResult.resultEnvStatus = envelope.Status;
                        tempResult.resultEnvId = envelope.EnvelopeId;
                        tempResult.resultSuccess = true;
                        tempResult.resultMessage = "Status change on: " + envelope.StatusChangedDateTime;
                        results.Add(tempResult);
                    }
                }
                return results;
            }
            catch (ApiException apiExp)
            {
                DocuSignResult tempResult = Constructor();
                tempResult.resultSuccess = false;
                // Error code and body are joined with no separator, so code 401 is directly
                // followed by the body text.
                tempResult.resultMessage = "Error: " + apiExp.ErrorCode + apiExp.ErrorContent;
                results.Add(tempResult);
                return results;
            }
        }

        /// <summary>
        /// Returns a signing URL for the first embedded signer of an existing envelope whose email
        /// matches exactly, as long as that signer has not signed yet. With no embedded signer at
        /// all, the result keeps Constructor's defaults: not successful and with an empty message.
        /// </summary>
        public DocuSignResult getEmbeddedViewUrl(string envelopeId, string emailAddress, string returnUrl)
        {
            DocuSignResult result = Constructor();
            try
            {
                ApiClient apiClient = new ApiClient(basePath);
                apiClient.Configuration.AddDefaultHeader("Authorization", "Bearer " + accessToken);
                EnvelopesApi envelopesApi = new EnvelopesApi(apiClient.Configuration);

                // Sorted by the string recipient id, the same textual order embeddedSigning uses.
                var orderedSigners = envelopesApi.ListRecipients(accountId, envelopeId).Signers.OrderBy(obj => obj.RecipientId).ToList();

                int currentSignerCount = 0;
                bool foundSigner = false;
                foreach (var signer in orderedSigners)
                {
                    if (signer.ClientUserId != null)
                    {
                        // The email comparison is exact and case-sensitive, and only the first
                        // match is used.
                        if (emailAddress == signer.Email && !foundSigner)
                        {
                            foundSigner = true;
                            // A signer counts as signed once SignedDateTime holds any text; only
                            // then is the view request refused.
                            if (signer.SignedDateTime == null || signer.SignedDateTime.Length == 0)
                            {
                                // Get View URLs
                                RecipientViewRequest recipientViewRequest = new RecipientViewRequest
                                {
                                    ReturnUrl = returnUrl,
                                    ClientUserId = clientId,
                                    AuthenticationMethod = "none",
                                    UserName = signer.Name,
                                    Email = signer.Email,
                                };
                                ViewUrl viewUrl = envelopesApi.CreateRecipientView(accountId, envelopeId, recipientViewRequest);
                                result.resultLinks.Add(viewUrl.Url);
                                currentSignerCount++;
                                result.resultSuccess = true;
                                result.resultMessage = "Success: View URL created for " + currentSignerCount.ToString() + " signer(s)";
                                break;
                            }
                            // The already-signed error is set but the loop goes on; foundSigner
                            // stops later signers from overwriting this message.
                            result.resultSuccess = false;
                            result.resultMessage = "Error: Recipient using email address: " + emailAddress + " has already signed the envelope at: " + signer.SignedDateTime;
                        }
                        else if (!foundSigner)
                        {
                            // Set each time a non-matching embedded signer is met before any
                            // match, so it stays only when no embedded signer matches.
                            result.resultMessage = "Error: Recipient using email address: " + emailAddress + " not found for envelope id: " + envelopeId;
                            result.resultSuccess = false;
                        }
                    }
                }
                // Any remaining exit returns whatever the loop last set; a URL exit breaks out
                // with success true.
                return result;
            }
            catch (ApiException apiExp)
            {
                return new DocuSignResult { resultSuccess = false, resultMessage = "Error: " + apiExp.Message };
            }
        }

        // Private functions

        private DocuSignResult sendTestEnvelope()
        {
            // Builds a separate one-document, one-signer envelope for initiateTestTransactions
            // without touching the instance's signers or documents lists.
            DocuSignResult result = Constructor();
            List<Document> localDocuments = new List<Document>();
            List<Signer> localSigners = new List<Signer>();

            // A fixed base64 document body sent as the test document.
            string docBase64 = "JVBERi0xLjcNCiWhs8XXDQoxIDAgb2JqDQo8PC9QYWdlcyAyIDAgUiAvVHlwZS9DYXRhbG9nL01ldGFkYXRhIDkgMCBSID4+DQplbmRvYmoNCjQgMCBvYmoNCjw8L1Jlc291cmNlczw8Pj4vTWVkaWFCb3hbIDAgMCA2MTIgNzkyXS9QYXJlbnQgMiAwIFIgL1R5cGUvUGFnZS9Dcm9wQm94WyAwIDAgNjEyIDc5Ml0vQW5ub3RzWyA2IDAgUiBdPj4NCmVuZG9iag0KNyAwIG9iag0KPDwvTWF0cml4WyAxIDAgMCAxIDAgMF0vUmVzb3VyY2VzPDwvRm9udDw8L0ZYRjAgOCAwIFIgPj4+Pi9MZW5ndGggMTMxL0ZpbHRlci9GbGF0ZURlY29kZS9CQm94WyAwIC0xMC4wNDQgMTIzLjQ1MyAwXS9UeXBlL1hPYmplY3QvU3VidHlwZS9Gb3JtL0Zvcm1UeXBlIDE+PnN0cmVhbQ0KeJwtzjEPgjAUBOD9/YobdbC09DXUFQObg8lLdLdAdCjaQuLPlxq372643Jsq+aA9n0jjYLTSzDC1Vews/jENdKVIrVDV33qNI2QkaNV4toY3aOd9/UNTiDSVMa8MO0ignQx5wSuMGOeEMN/X/JgiltKmNWa1hzypE+q2Fxf6Akr8I08NCmVuZHN0cmVhbQ0KZW5kb2JqDQo5IDAgb2JqDQo8PC9MZW5ndGggODY0L1R5cGUvTWV0YWRhdGEvU3VidHlwZS9YTUw+PnN0cmVhbQ0KPD94cGFja2V0IGJlZ2luPSLvu78iIGlkPSJXNU0wTXBDZWhpSHpyZVN6TlRjemtjOWQiPz4KPHg6eG1wbWV0YSB4bWxuczp4PSJhZG9iZTpuczptZXRhLyIgeDp4bXB0az0iQWRvYmUgWE1QIENvcmUgNS4yLWMwMDEgNjMuMTM5NDM5LCAyMDEwLzA5LzI3LTEzOjM3OjI2ICAgICAgICAiPjxyZGY6UkRGIHhtbG5zOnJkZj0iaHR0cDovL3d3dy53My5vcmcvMTk5OS8wMi8yMi1yZGYtc3ludGF4LW5zIyI+PHJkZjpEZXNjcmlwdGlvbiByZGY6YWJvdXQ9IiIgeG1sbnM6cGRmPSJodHRwOi8vbnMuYWRvYmUuY29tL3BkZi8xLjMvIiB4bWxuczpkYz0iaHR0cDovL3B1cmwub3JnL2RjL2VsZW1lbnRzLzEuMS8iIHhtbG5zOnhtcD0iaHR0cDovL25zLmFkb2JlLmNvbS94YXAvMS4wLyI+PHBkZjpQcm9kdWNlcj5Gb3hpdCBQaGFudG9tIC0gRm94aXQgU29mdHdhcmUgSW5jLjwvcGRmOlByb2R1Y2VyPg0KPGRjOmNyZWF0b3I+PHJkZjpCYWc+PHJkZjpsaT5qb3JkYTwvcmRmOmxpPg0KPC9yZGY6QmFnPg0KPC9kYzpjcmVhdG9yPg0KPGRjOnRpdGxlPjxyZGY6QWx0PjxyZGY6bGkgeG1sOmxhbmc9IngtZGVmYXVsdCI+VW50aXRsZWQ8L3JkZjpsaT4NCjwvcmRmOkFsdD4NCjwvZGM6dGl0bGU+DQo8eG1wOkNyZWF0ZURhdGU+MjAyMC0wNS0yMVQxMTozNjo1Mi0wODowMDwveG1wOkNyZWF0ZURhdGU+DQo8eG1wOk1vZGlmeURhdGU+MjAyMC0wNS0yMVQxMTozNzoyOC0wNzowMDwveG1wOk1vZGlmeURhdGU+DQo8eG1wOk1ldGFkYXRhRGF0ZT4yMDIwLTA1LTIxVDExOjM2OjUyLTA4OjAwPC94bXA6TWV0YWRhdGFEYXRlPg0KPC9yZGY6RGVzY3JpcHRpb24+DQo8L3JkZjpSREY+DQo8L3g6eG1wbWV0YT4NCgo8P3hwYWNrZXQgZW5kPSJ3Ij8+DQplbmRzdHJlYW0NCmVuZG9iag0KMTAgMCBvYmoNCjw8L1R5cGUgL09ialN0bSAvTiA0L0ZpcnN0IDIxL0xlbmd0aCA2MTQvRmlsdGVyIC9GbGF0ZURlY29kZT4+c3RyZWFtDQp4nIVT72/aMBD9V07ZhwZpie3wIySFVAyGhqZWjLLtQ9UPJnHAVbAj+yiwv34ODKpp2hYpit7d8713l3MEFNrQjqEHrN+HPiQshsGALI+1IHO+FpZ8loV9go4jLuCZjPVOIbAsc6R7XUw4Cn+SRjSitBsxxtpx1A9o/4bSmxaZG13scmH8qT5IhPmGK9RbCOCMH3WJe24EzFQetshSYiX8rwqbb9Eiox1utPFftCl4i4yN4Ci1+lOx140uiidbC5HjE8S9sNvpQ6+bhHG3C44dUsqg13M4SZ7JFDrkcbd68ZtW90aiMC0yW5KpEWIpDvgWJvd/7/BfrpIra/Lol1phCp9E9SpQ5hzeW65sYIWRJSTOWY23ua60Sd9Np9Q9rv256+UB4tPgs4wsxv7g7rCt4FUY6ySHHgupd5cNVro4gksoO/Q2iHVKyH6/D/ftUJs1YUmSkMMGt5V3JqWHkv9GdPjEtPlGbDlxMCg4cuLKE3em5OloPvt2ER3lRq84psylnf4pb2uRD73IBSIvG9RQSDP0KjQO2JorsHisxNBDN9aAV3Kt0kqUeNvMJLDyh0iT+oIaZqq02fLqHNkLud7gJfRrRuM+nbLoTCj5VlbH9DpaL1sKi1AXJZTaQKHznXWSgE3U7JQNB6RxlQ1I7d5melmLfAFKltddc3WFQuv/r1LrfFFGSmlstgkbdNkgstDo1sIVnox8IG//PoFl6URGwMjDvV/mQkRxQYNVp8iDjqAs4CXjQbdccRq3V6u8pOfF/sCtmDprb6XIR5XrQqo1+S7VSFl5xRczjT92dtkczbKfPnQ83g0KZW5kc3RyZWFtDQplbmRvYmoNCjExIDAgb2JqDQo8PC9UeXBlIC9YUmVmL1dbMSA0IDJdL0luZGV4WzAgMTJdL1NpemUgMTIvRmlsdGVyIC9GbGF0ZURlY29kZS9EZWNvZGVQYXJtczw8L0NvbHVtbnMgNy9QcmVkaWN0b3IgMTI+Pi9MZW5ndGggNzANCi9Sb290IDEgMCBSDQovSW5mbyAzIDAgUg0KL0lEWzxGODc4REVCNDRBODBBRkY5NjhCOEE3NzQzNjUyQzMwND48Rjg3OERFQjQ0QTgwQUZGOTY4QjhBNzc0MzY1MkMzMDQ+XT4+c3RyZWFtDQp4nCWLuxWAQAgEB3gmZjZkbLVnD6ZWZKDIchswbz84UqZbYTNrPuCdY551D7I5KlexFuQvvt7vhLwvvKrjnP9xww+HAA2rDQplbmRzdHJlYW0NCmVuZG9iag0KDQpzdGFydHhyZWYNCjIxODUNCiUlRU9GDQo=";

            Document tempDoc = new Document()
            {
                DocumentBase64 = docBase64,
                Name = "Test Document",
                FileExtension = "pdf",
                DocumentId = "1"
            };
            localDocuments.Add(tempDoc);
            Signer recipient1 = new Signer()
            {
                Email = "test.signer@company.example",
                Name = "Docusign Test",
                RecipientId = "1",
                RoutingOrder = "1"
            };
            localSigners.Add(recipient1);
            Recipients recipients = new Recipients
            {
                Signers = localSigners
            };

            // No EventNotification or custom fields are set, so test envelopes do not post to
            // garteDexApiEndpoint and carry no location or contract values.
            EnvelopeDefinition envelopeDefinition = new EnvelopeDefinition
            {
                EmailSubject = "Test Transaction",
                Documents = localDocuments,
                Recipients = recipients,
                Status = "sent"
            };

            try
            {
                ApiClient apiClient = new ApiClient(basePath);
                apiClient.Configuration.AddDefaultHeader("Authorization", "Bearer " + accessToken);
                EnvelopesApi envelopesApi = new EnvelopesApi(apiClient.Configuration);

                EnvelopeSummary resultsTest = envelopesApi.CreateEnvelope(accountId, envelopeDefinition);
                result.resultSuccess = true;
                result.resultMessage = "Success: enevelope created";
                result.resultEnvStatus = resultsTest.Status;
                result.resultEnvId = resultsTest.EnvelopeId;
                return result;
            }
            catch (ApiException apiExp)
            {
                result.resultSuccess = false;
                result.resultMessage = "Error: " + apiExp.ErrorContent;
                return result;
            }
        }

        /// <summary>
        /// Gives every result empty lists and strings, so callers can add to resultData,
        /// resultLinks and resultXmlSigners straight away; resultSuccess starts false and each
        /// success path has to set it.
        /// </summary>
        private DocuSignResult Constructor()
        {
            return new DocuSignResult
            {
                resultData = new List<byte[]>(),
                resultLinks = new List<string>(),
                resultXmlSigners = new List<string>(),
                resultEnvId = "",
                resultEnvStatus = "",
                resultMessage = "",
                resultSuccess = false,
                resultTimeStamp = ""
            };
        }

        /// <summary>
        /// Resets both paths from the current settings each time getAccessToken runs;
        /// getAccessToken later replaces basePath with the account's own URI.
        /// </summary>
        private void assignEnvironment()
        {
            // The environment is chosen by setDemoEnvironment, or docuSignHost when set; both must be
            // set before getAccessToken.
            if(!setDemoEnvironment)
            {
                // The REST base path includes the scheme and "/restapi", while the OAuth path is a
                // bare host.
                basePath = "https://docusign.net/restapi";
                oauthBasePath = "account.docusign.com";
            }
            else if(setDemoEnvironment)
            {
                basePath = "https://demo.docusign.net/restapi";
                oauthBasePath = "account-d.docusign.com";
            }
            // A non-empty override wins over both environments because it is applied last.
            if (!string.IsNullOrEmpty(docuSignHost))
            {
                basePath = "https://" + docuSignHost + "/restapi";
                oauthBasePath = docuSignHost;
            }
        }
    }
}
