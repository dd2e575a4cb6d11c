using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
namespace Velsatro.StorageCommander.StorageCommanderV5
{
        public partial class ReceiptWindow : Window, IComponentConnector
    {
        #region Variables

        /// <summary>
        /// A plain field, separate from the IsMoveIn dependency property. Window_Loaded reads only
        /// this field when deciding whether the e-signature buttons and the manager-signature
        /// checkbox appear, so the caller has to set it before the window loads.
        /// </summary>
        public bool isMoveIn = false;
        /// <summary>
        /// A copy of Entity taken on the UI thread in buttonClose_Click, so the background worker
        /// never reads the dependency property itself. WPF checks dispatcher access on GetValue,
        /// and a read from the worker thread would fail that check.
        /// </summary>
        private ESTServices._Entity _Entity;
        /// <summary>
        /// Exists only after a close with checkSaveEmail ticked. Window_Closing checks IsBusy to
        /// keep the window open until the save finishes, then unhooks the handlers, disposes the
        /// worker and clears the field.
        /// </summary>
        private BackgroundWorker _worker;
        /// <summary>
        /// Created in Window_Loaded; Window_Closing posts its page view when the window actually
        /// closes.
        /// </summary>
        private ApplicationInsightWindow aiw;
        /// <summary>
        /// Reset to false on load and set to true by the signature-complete handler. While it stays
        /// false and HasContractToSign is true, Window_Closing asks whether the contract should be
        /// signed.
        /// </summary>
        private bool IsContractSigned;
        #endregion
        /// <summary>
        /// Errors from InitializeComponent are logged rather than thrown, so a failure here still
        /// returns a window object whose named controls may be missing.
        /// </summary>
        public ReceiptWindow()
        {
            try
            {
                this.InitializeComponent();
            }
            catch (Exception ex) { App.LogError(ex); }
        }
        // Import the SetCursorPos method from the user32 DLL
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern bool SetCursorPos(int X, int Y);

        #region Dependency Properties
        /// <summary>
        /// Its ContractId goes into the e-signature endpoint, the envelope call, the tracking
        /// comment and the signature record. It must be set before either e-signature button is
        /// pressed.
        /// </summary>
        public ESTServices._Contract Contract
        {
            get { return (ESTServices._Contract)GetValue(ContractProperty); }
            set { SetValue(ContractProperty, value); }
        }
        public static DependencyProperty ContractProperty = DependencyProperty.Register("Contract", typeof(ESTServices._Contract), typeof(ReceiptWindow));

        /// <summary>
        /// HasContractToSign enumerates this list looking for a "Rental Contract" entry. If it is
        /// null, that enumeration throws inside HasContractToSign's try block, the error is logged,
        /// and false is returned.
        /// </summary>
        public List<ESTServices._DescriptionListItem> DocList
        {
            get { return (List<ESTServices._DescriptionListItem>)GetValue(DocListProperty); }
            set { SetValue(DocListProperty, value); }
        }
        public static DependencyProperty DocListProperty = DependencyProperty.Register("DocList", typeof(List<ESTServices._DescriptionListItem>), typeof(ReceiptWindow));

        /// <summary>
        /// The customer. Their business name, or first and last name, becomes the signer name, the
        /// entity is wrapped in the cart given to the customer display, and it is saved on close
        /// when checkSaveEmail is ticked.
        /// </summary>
        public new ESTServices._Entity Entity
        {
            get { return (ESTServices._Entity)GetValue(EntityProperty); }
            set { SetValue(EntityProperty, value); }
        }
        public static DependencyProperty EntityProperty = DependencyProperty.Register("Entity", typeof(ESTServices._Entity), typeof(ReceiptWindow));

        public bool IsMoveIn
        {
            get { return (bool)GetValue(IsMoveInProperty); }
            set { SetValue(IsMoveInProperty, value); }
        }
        public static DependencyProperty IsMoveInProperty = DependencyProperty.Register("IsMoveIn", typeof(bool), typeof(ReceiptWindow));

        /// <summary>
        /// Supplies the e-signature client id, user id and private key, the facility email
        /// fallbacks, LocationId and UseBlueMoon. It is also passed to App.EmailToCustomer.
        /// </summary>
        public ESTServices._Location Location
        {
            get { return (ESTServices._Location)this.GetValue(LocationProperty); }
            set { this.SetValue(LocationProperty, value); }
        }
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(ESTServices._Location), typeof(ReceiptWindow));

        /// <summary>
        /// Defaults to false through its metadata. It becomes true on any change to the email text
        /// box and is not reset anywhere in this class.
        /// </summary>
        public bool UpdatedAddress
        {
            get { return (bool)GetValue(UpdatedAddressProperty); }
            set { SetValue(UpdatedAddressProperty, value); }
        }
        public static DependencyProperty UpdatedAddressProperty = DependencyProperty.Register("UpdatedAddress", typeof(bool), typeof(ReceiptWindow), new PropertyMetadata(false));
        #endregion

        #region Event Handlers
        /// <summary>
        /// Runs on a thread-pool thread and sends the copied entity to UpdateEntity. A failed
        /// response shows only the first error description. On an exception, the wait cursor is
        /// restored here because the completion handler may not be the first to do it.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (_Entity != null)
                {
                    ESTServices.Response_Entity response_GetAccount = App.estClient.UpdateEntity(_Entity, App.RegistrationAuthorization);
                    if (!response_GetAccount.Success)
                    {
                        App.MessageBoxShow(response_GetAccount.ErrorDescription[0]);
                    }
                }
            }
            catch (Exception ex) { App.WaitCursorChange(true); App.LogError(ex); }
        }

        /// <summary>
        /// Restores the cursor and calls Close a second time. The first Close, from
        /// buttonClose_Click, was cancelled by Window_Closing while the worker was busy; by now
        /// IsBusy is false, so this call lets the window shut.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                App.WaitCursorChange(true);
                Close();
            }
            catch (Exception ex) { App.LogError(ex); }
        }
        /// <summary>
        /// Closes the receipt. When checkSaveEmail is ticked, it first starts a background save of
        /// the customer entity, so the actual close can be deferred until that save ends.
        /// </summary>
        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The save path is taken only when the box is ticked and Entity is non-null.
                // Otherwise no worker exists and Window_Closing goes straight to its cleanup.
                if (checkSaveEmail.IsChecked.GetValueOrDefault())
                {
                    App.WaitCursorChange();
                    // The snapshot has to be taken here on the UI thread, before RunWorkerAsync,
                    // because DoWork reads only _Entity.
                    this._Entity = this.Entity;
                    if (_Entity != null)
                    {
                        _worker = new BackgroundWorker();
                        _worker.DoWork += _worker_DoWork;
                        _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
                        _worker.RunWorkerAsync();
                    }
                }

                // Returns the customer-facing display to its image marquee when that window
                // feature is enabled. The null-conditional call does nothing if no customer window
                // is open.
                if (Properties.Settings.Default.CustomerWindowEnabled)
                {
                    (App.FindCustomerWindow() as CustomerWindow)?.SwitchContent(CustomerWindow.ScreenContent.ImageMarquee);
                }
                
                // If the worker started above is still running, Window_Closing cancels this close
                // and the completion handler closes the window later. Window_Closing may also
                // cancel it to offer contract signing.
                this.Close();
            }
            catch (Exception ex) { App.LogError(ex); }
        }
        /// <summary>
        /// Emails the ticked move-in contract for electronic signature through JalmeVan. It can add
        /// the current employee as a second signer, then records the envelope id as a contract
        /// comment and as a signature record on the signature service.
        /// </summary>
        private void ButtonDocuSign_Click(object sender, RoutedEventArgs e)
        {
            // Check Settings
            try
            {
                // The AppStarting override is cleared at the end of the loop and in the catch
                // blocks below.
                Mouse.OverrideCursor = Cursors.AppStarting;
                // Each check that fails shows its own message and returns before any request is
                // sent, in the order client id, user id, private key, facility email.
                if (Location.ESignatureClientId == Guid.Empty)
                {
                    App.MessageBoxShow("Error: You must add an E-Signature Client ID!");
                    return;
                }
                if (Location.ESignatureClientId == Guid.Empty)
                {
                    App.MessageBoxShow("Error: You must add an E-Signature Client ID!");
                    return;
                }
                if (Location.ESignatureUserId == Guid.Empty)
                {
                    App.MessageBoxShow("Error: You must add an E-Signature User ID!");
                    return;
                }
                if (Location.ESignatureUserId == Guid.Empty)
                {
                    App.MessageBoxShow("Error: You must add an E-Signature User ID!");
                    return;
                }
                if (String.IsNullOrWhiteSpace(Location.ESignaturePrivateKey))
                {
                    App.MessageBoxShow("Error: You must add an E-Signature Private Key!");
                    return;
                }
                if (String.IsNullOrWhiteSpace(Location.LocationInfo.Email))
                {
                    App.MessageBoxShow("Error: You must add an email address to your facility!");
                    return;
                }

                // The facility email is the first non-blank of ESignEmail, EmailReplyTo and the
                // location's main email; the check above guarantees the last one is non-blank. For
                // example, with ESignEmail blank and EmailReplyTo filled, EmailReplyTo is used.
                string cFacilityEmail = String.Empty;
                string cManagerEmail = String.Empty;
                if (!(String.IsNullOrWhiteSpace(Location.ESignEmail))) { cFacilityEmail = Location.ESignEmail; }
                else if (!(String.IsNullOrWhiteSpace(Location.EmailReplyTo))) { cFacilityEmail = Location.EmailReplyTo; }
                else { cFacilityEmail = Location.LocationInfo.Email; }

                // When the main email contains the do-not-reply marker (matched ignoring case),
                // the manager address is taken from EmailReplyTo, then ESignEmail. Otherwise the
                // main email comes first. The first non-blank candidate is used.
                if (checkboxRequireManagerSignature.IsChecked.Value)
                {
                    // Skip the facility email when it is the system's do-not-reply address
                    string cVarMgrEmail = Location.LocationInfo.Email.IndexOf("DoNotReply@mailer", System.StringComparison.OrdinalIgnoreCase) >= 0
                        ? new[] { Location.EmailReplyTo, Location.ESignEmail }.FirstOrDefault(em => !String.IsNullOrWhiteSpace(em))
                        : new[] { Location.LocationInfo.Email, Location.EmailReplyTo, Location.ESignEmail }.FirstOrDefault(em => !String.IsNullOrWhiteSpace(em));

                    // This can only be reached in the do-not-reply case, because otherwise the
                    // main email, already checked as non-blank, is the first candidate. It is hit
                    // when the main address is the do-not-reply one and both other addresses are
                    // blank.
                    if (String.IsNullOrWhiteSpace(cVarMgrEmail))
                    {
                        App.MessageBoxShow("Error: You must add an email address to your facility for the manager to sign the document!");
                        return;
                    }
                    else { cManagerEmail = cVarMgrEmail; }
                }

                // The JalmeVan client is built from the location's credentials, with the chosen
                // facility address as its facility email.
                var jalmeVan = new JalmeVan.JalmeVan()
                {
                    clientId = Location.ESignatureClientId.ToString(),
                    userId = Location.ESignatureUserId.ToString(),
                    privateKey = Location.ESignaturePrivateKey,
                    facilityEmail = cFacilityEmail,
                };
                // Both ids use the "D" format, which is 32 hex digits with hyphens, in the
                // endpoint query string.
                jalmeVan.garteDexApiEndpoint = String.Format("https://api.docservice.example/api/Documents/DocuSign?loc={0}&contractId={1}", Location.LocationId.ToString("D"), Contract.ContractId.ToString("D"));
                // The demo environment starts from App.IsDebug and is then switched on for one
                // specific facility id or for the demo user id string. Any one of the three is
                // enough; otherwise it stays off.
                jalmeVan.setDemoEnvironment = App.IsDebug;

                // Point this facility to the Demo Environment
                if (App.RegistrationAuthorization.FacilityId == new Guid("E4F1FA70-61B0-41D8-8A5E-8F0D367A8488"))
                {
                    jalmeVan.setDemoEnvironment = true;
                }

                // TEST WITH DEMO ACCOUNTS
                if (jalmeVan.userId == "DOCUSIGN-DEMO-USER-ID")
                {
                    jalmeVan.setDemoEnvironment = true;
                }

                // The access token is requested once, before the document loop. Its success is
                // checked only when a ticked move-in contract is reached, so a failed token
                // request shows an error only if such a contract exists.
                JalmeVan.DocuSignResult returnResult = jalmeVan.getAccessToken();

                // ContainerFromIndex returns null for items whose container has not been
                // generated, such as virtualized rows that are off screen. Those items are
                // skipped.
                for (int i = 0; i < listDocuments.Items.Count; i++)
                {
                    // We have to "swim upstream" here looking for the CheckBox, because WPF doesn't provide any way to map SelectionChanged events with items in the listbox.
                    var item = (ListBoxItem)listDocuments.ItemContainerGenerator.ContainerFromIndex(i);
                    if (item != null)
                    {
                        ContentPresenter contentPresenter = App.FindVisualChild<ContentPresenter>(item);
                        if (contentPresenter != null)
                        {
                            // The checkbox is looked up by name in the item's data template, and
                            // its Tag carries the _DescriptionListItem whose Identifier selects
                            // the pending notice.
                            CheckBox documentCheckBox = (CheckBox)contentPresenter.ContentTemplate.FindName("checkNotice", contentPresenter);
                            if (documentCheckBox.IsChecked.GetValueOrDefault())
                            {
                                // Every ticked document is fetched as a PDF, but only notices of
                                // type MoveInContract with non-null bytes go on to be sent. Each
                                // such contract is added to the same JalmeVan instance and sent in
                                // its own envelope.
                                ESTServices._QueueItem noticeItem = App.estClient.GetPendingNotice(((ESTServices._DescriptionListItem)documentCheckBox.Tag).Identifier, ESTServices.EnumPopulatedDocumentFormat.AdobePDF_pdf, App.RegistrationAuthorization);
                                if (noticeItem != null && noticeItem.ItemToPrint != null)
                                {
                                    if (noticeItem.NoticeType == ESTServices.EnumNoticeType.MoveInContract)
                                    {
                                        try
                                        {
                                            if (returnResult.resultSuccess == true)
                                            {
                                                // Add the signer.
                                                jalmeVan.newSigner(textboxEmailAddress.Text, (Entity.IsBusiness ? Entity.BusinessName : Entity.FirstName + " " + Entity.LastName), false);

                                                // The manager is added after the customer. The
                                                // comment written below records that the manager
                                                // receives the document after the customer.
                                                if (checkboxRequireManagerSignature.IsChecked.GetValueOrDefault())
                                                {
                                                    jalmeVan.newSigner(cManagerEmail, App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName, false);
                                                }

                                                jalmeVan.newDocument(noticeItem.ItemToPrint, "Rental Contract");
                                                // includeDocuments is set to false after the
                                                // document has been added and before the envelope is
                                                // sent.
                                                jalmeVan.includeDocuments = false;

                                                // Return the result back to the user
                                                JalmeVan.DocuSignResult transResult = jalmeVan.emailEnvelope("Rental Documents for Signature", Location.LocationId.ToString("D"), Contract.ContractId.ToString("D"));
                                                if (transResult.resultSuccess == true)
                                                {
                                                    // Update the Contract to reflect the new signature
                                                    var newComment = new ESTServices._Comment();
                                                    newComment.ContractId = Contract.ContractId;
                                                    newComment.User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName;
                                                    newComment.UserId = App.CurrentEmployee.EmployeeId;
                                                    newComment.Comment = "Contract sent for signature to " + textboxEmailAddress.Text;
                                                    if (checkboxRequireManagerSignature.IsChecked.GetValueOrDefault()) { newComment.Comment = newComment.Comment + " first and " + cManagerEmail + " will receive it to sign afterwards."; }
                                                    newComment.Comment = newComment.Comment + "\nEnvelopeID: " + transResult.resultEnvId;
                                                    // The comment is saved as a one-element array. A
                                                    // failure here shows a message but does not undo the
                                                    // envelope, which has already been sent.
                                                    ESTServices.Response_Comment response_Comment = App.estClient.UpdateComments(new ESTServices._Comment[] { newComment }, App.RegistrationAuthorization);

                                                    if (!response_Comment.Success)
                                                    {
                                                        App.MessageBoxShow(String.Format("Contract was successfully sent for signature. \nError when creating comment to track entry: {0}", response_Comment.ErrorDescription));
                                                    }

                                                    // Add the entry to our local service. We can't do this on the JalmeVan due to the dependencies having to modify the app.config.
                                                    try
                                                    {
                                                        // Posts the signature record as JSON.
                                                        // WebClient.UploadString sends a POST by default,
                                                        // and the record starts with Status "Sent" and
                                                        // Complete false.
                                                        using (System.Net.WebClient client = new System.Net.WebClient())
                                                        {
                                                            client.Headers[System.Net.HttpRequestHeader.ContentType] = "application/json";

                                                            var DocuObject = new DocuSignObject()
                                                            {
                                                                Complete = false,
                                                                ContractID = Contract.ContractId,
                                                                EnvelopeID = new Guid(transResult.resultEnvId),
                                                                LocationID = Location.LocationId,
                                                                SendDate = DateTime.UtcNow,
                                                                SignatureID = Guid.NewGuid(),
                                                                Status = "Sent",
                                                                Type = "DocuSign",
                                                            };

                                                            string serializedData = Newtonsoft.Json.JsonConvert.SerializeObject(DocuObject);
                                                            string uri = String.Format("https://api.docservice.example/api/Signatures?loc=" + Location.LocationId.ToString());

                                                            var response = client.UploadString(uri, serializedData);
                                                            if (App.IsDebug) { App.Log("DocuSign Signature entry created: " + response); }
                                                        }
                                                    }
                                                    catch (Exception logException)
                                                    {
                                                        // A failure to record the signature is only logged,
                                                        // so the success message below still appears.
                                                        App.LogError(logException);
                                                    }

                                                    App.MessageBoxShow("DocuSign envelope sent successfully.", "DocuSign Documents Sent", MessageBoxButton.OK, MessageBoxImage.Information);
                                                }
                                                else
                                                {
                                                    // The envelope call failed; the message returned by
                                                    // JalmeVan is shown and the loop continues with the
                                                    // next document.
                                                    App.MessageBoxShow(String.Format("Error sending document for signature: \n{0}", transResult.resultMessage));
                                                }

                                            }
                                            else
                                            {
                                                // A failed token ends the whole method at the first
                                                // ticked contract, so later documents are not
                                                // attempted. A blank message is shown as "Error:
                                                // Unknown".
                                                App.MessageBoxShow("Unable to retrieve access token from DocuSign.  Please review the following message: " + System.Environment.NewLine + System.Environment.NewLine + (String.IsNullOrWhiteSpace(returnResult.resultMessage) ? "Error: Unknown" : returnResult.resultMessage) + ". Please contact Technical Support.");
                                                return;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // The comparison is on the exact type, so only a plain
                                            // IOException is ignored and the loop continues.
                                            // Subclasses such as FileNotFoundException, and every
                                            // other exception, are logged and end the method.
                                            if (ex.GetType() != typeof(IOException))
                                            {
                                                App.LogError(ex);
                                                Mouse.OverrideCursor = null;
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached after the whole list has been processed.
                Mouse.OverrideCursor = null;
            }
            catch (Exception ex)
            {
                Mouse.OverrideCursor = null;
                App.LogError(ex);
            }

        }
        /// <summary>
        /// Embedded-signing version of the e-signature flow. It creates a signing session for the
        /// customer only, opens the first returned link in the default browser, and records the
        /// same comment and signature entry as the email flow.
        /// </summary>
        private void buttonDocuSignViaWeb_Click(object sender, RoutedEventArgs e)
        {
            // Check Settings
            try
            {
                // These validations repeat the email flow, except that no manager address is
                // worked out because this flow adds no manager signer.
                Mouse.OverrideCursor = Cursors.AppStarting;
                if (Location.ESignatureClientId == Guid.Empty)
                {
                    App.MessageBoxShow("Error: You must add an E-Signature Client ID!");
                    return;
                }
                if (Location.ESignatureClientId == Guid.Empty)
                {
                    App.MessageBoxShow("Error: You must add an E-Signature Client ID!");
                    return;
                }
                if (Location.ESignatureUserId == Guid.Empty)
                {
                    App.MessageBoxShow("Error: You must add an E-Signature User ID!");
                    return;
                }
                if (Location.ESignatureUserId == Guid.Empty)
                {
                    App.MessageBoxShow("Error: You must add an E-Signature User ID!");
                    return;
                }
                if (String.IsNullOrWhiteSpace(Location.ESignaturePrivateKey))
                {
                    App.MessageBoxShow("Error: You must add an E-Signature Private Key!");
                    return;
                }
                if (String.IsNullOrWhiteSpace(Location.LocationInfo.Email))
                {
                    App.MessageBoxShow("Error: You must add an email address to your facility!");
                    return;
                }

                string cFacilityEmail = String.Empty;
                // The facility email is chosen with the same ESignEmail, then EmailReplyTo, then
                // main-email order as in the email flow.
                if (!(String.IsNullOrWhiteSpace(Location.ESignEmail))) { cFacilityEmail = Location.ESignEmail; }
                else if (!(String.IsNullOrWhiteSpace(Location.EmailReplyTo))) { cFacilityEmail = Location.EmailReplyTo; }
                else { cFacilityEmail = Location.LocationInfo.Email; }

                var jalmeVan = new JalmeVan.JalmeVan()
                {
                    clientId = Location.ESignatureClientId.ToString(),
                    userId = Location.ESignatureUserId.ToString(),
                    privateKey = Location.ESignaturePrivateKey,
                    facilityEmail = cFacilityEmail,
                };
                // The endpoint and the demo-environment rules match the email flow.
                jalmeVan.garteDexApiEndpoint = String.Format("https://api.docservice.example/api/Documents/DocuSign?loc={0}&contractId={1}", Location.LocationId.ToString("D"), Contract.ContractId.ToString("D"));
                jalmeVan.setDemoEnvironment = App.IsDebug;

                // Point this facility to the Demo Environment
                if (App.RegistrationAuthorization.FacilityId == new Guid("E4F1FA70-61B0-41D8-8A5E-8F0D367A8488"))
                {
                    jalmeVan.setDemoEnvironment = true;
                }

                // TEST WITH DEMO ACCOUNTS
                if (jalmeVan.userId == "DOCUSIGN-DEMO-USER-ID")
                {
                    jalmeVan.setDemoEnvironment = true;
                }

                // Get an Access Token so we can send
                JalmeVan.DocuSignResult returnResult = jalmeVan.getAccessToken();

                // Set for any ticked document whose notice came back non-null, whether or not it
                // is a contract. The error below therefore appears only when nothing was ticked or
                // every fetch returned null.
                bool isContractSelected = false;
                for (int i = 0; i < listDocuments.Items.Count; i++)
                {
                    // We have to "swim upstream" here looking for the CheckBox, because WPF doesn't provide any way to map SelectionChanged events with items in the listbox.
                    var item = (ListBoxItem)listDocuments.ItemContainerGenerator.ContainerFromIndex(i);
                    if (item != null)
                    {
                        ContentPresenter contentPresenter = App.FindVisualChild<ContentPresenter>(item);
                        if (contentPresenter != null)
                        {
                            CheckBox documentCheckBox = (CheckBox)contentPresenter.ContentTemplate.FindName("checkNotice", contentPresenter);
                            if (documentCheckBox.IsChecked.GetValueOrDefault())
                            {
                                ESTServices._QueueItem noticeItem = App.estClient.GetPendingNotice(((ESTServices._DescriptionListItem)documentCheckBox.Tag).Identifier, ESTServices.EnumPopulatedDocumentFormat.AdobePDF_pdf, App.RegistrationAuthorization);
                                if (noticeItem != null)
                                {
                                    isContractSelected = true;  // Let our user know that you can't send DocuSign unless you include the contract.
                                    // Only MoveInContract notices with non-null bytes are signed.
                                    // Other fetched notices just set the flag above.
                                    if (noticeItem.ItemToPrint != null && noticeItem.NoticeType == ESTServices.EnumNoticeType.MoveInContract)
                                    {
                                        try
                                        {
                                            if (returnResult.resultSuccess == true)
                                            {
                                                // Add the signer.  Note that the signer's email MUST be the receivesCopyOfDocAtEmail parameter.
                                                jalmeVan.newSigner(textboxEmailAddress.Text, (Entity.IsBusiness ? Entity.BusinessName : Entity.FirstName + " " + Entity.LastName), true);
                                                // The contract is added under the name "Rental
                                                // Contract", and includeDocuments is cleared before
                                                // the session is created.
                                                jalmeVan.newDocument(noticeItem.ItemToPrint, "Rental Contract");
                                                jalmeVan.includeDocuments = false;

                                                // Return the result back to the user
                                                // It's important that we pass just the LocationId and ContractId - we need all possible security measures, not just the LocationId or just the ContractId.
                                                JalmeVan.DocuSignResult transResult = jalmeVan.embeddedSigning("Rental Documents for Signature", "https://downloads.docservice.example/downloads/thank-you.jpg", Location.LocationId.ToString("D"), Contract.ContractId.ToString("D"));
                                                if (transResult.resultSuccess == true)
                                                {

                                                    // With a null link list, the null-conditional
                                                    // comparison is false and the "link missing" error
                                                    // is shown. When several links are returned, only
                                                    // the first is used.
                                                    if (transResult.resultLinks?.Count > 0 && !String.IsNullOrWhiteSpace(transResult.resultLinks[0]))
                                                    {
                                                        // Launch the link in the default browser
                                                        Process.Start(transResult.resultLinks[0]);

                                                        // Update the Contract to reflect the new signature
                                                        var newComment = new ESTServices._Comment();
                                                        newComment.ContractId = Contract.ContractId;
                                                        newComment.User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName;
                                                        newComment.UserId = App.CurrentEmployee.EmployeeId;
                                                        // The comment records that the contract was shown in
                                                        // the browser, followed by the envelope id on a new
                                                        // line.
                                                        newComment.Comment = "Contract displayed on the web browser for the client to sign.";
                                                        newComment.Comment = newComment.Comment + "\nEnvelopeID: " + transResult.resultEnvId;
                                                        ESTServices.Response_Comment response_Comment = App.estClient.UpdateComments(new ESTServices._Comment[] { newComment }, App.RegistrationAuthorization);

                                                        if (!response_Comment.Success)
                                                        {
                                                            // A failure saving the comment is reported, but the
                                                            // browser session is already open.
                                                            App.MessageBoxShow(String.Format("Contract was successfully displayed for signature. \nError when creating comment to track entry: {0}", response_Comment.ErrorDescription));
                                                        }

                                                        // Add the entry to our local service. We can't do this on the JalmeVan due to the dependencies having to modify the app.config.
                                                        try
                                                        {
                                                            using (System.Net.WebClient client = new System.Net.WebClient())
                                                            {
                                                                client.Headers[System.Net.HttpRequestHeader.ContentType] = "application/json";

                                                                var DocuObject = new DocuSignObject()
                                                                {
                                                                    Complete = false,
                                                                    ContractID = Contract.ContractId,
                                                                    EnvelopeID = new Guid(transResult.resultEnvId),
                                                                    LocationID = Location.LocationId,
                                                                    SendDate = DateTime.UtcNow,
                                                                    SignatureID = Guid.NewGuid(),
                                                                    Status = "Sent",
                                                                    Type = "DocuSign",
                                                                };

                                                                string serializedData = Newtonsoft.Json.JsonConvert.SerializeObject(DocuObject);
                                                                // The record is posted with the same fields as the
                                                                // email flow, including Status "Sent"; the query
                                                                // carries the location id in GUID string form.
                                                                string uri = String.Format("https://api.docservice.example/api/Signatures?loc=" + Location.LocationId.ToString());

                                                                var response = client.UploadString(uri, serializedData);
                                                                if (App.IsDebug) { App.Log("DocuSign Signature entry created: " + response); }
                                                            }
                                                        }
                                                        catch (Exception logException)
                                                        {
                                                            App.LogError(logException);
                                                        }

                                                        App.MessageBoxShow("The DocuSign document was sent to the web browser successfully.", "DocuSign Document Opened", MessageBoxButton.OK, MessageBoxImage.Information);
                                                    }
                                                    else
                                                    {
                                                        // resultSuccess was true but no usable first link
                                                        // came back, so nothing is opened and nothing is
                                                        // recorded.
                                                        App.MessageBoxShow("Error: DocuSign indicated that the embedded link was ready but did not provide the embedded link.", "Expected URL missing.", MessageBoxButton.OK, MessageBoxImage.Error);
                                                    }

                                                }
                                                else
                                                {
                                                    App.MessageBoxShow(String.Format("Error displaying document for signature: \n{0}", transResult.resultMessage));
                                                }

                                            }
                                            else
                                            {
                                                App.MessageBoxShow("Unable to retrieve access token from DocuSign.  Please review the following message: " + System.Environment.NewLine + System.Environment.NewLine + (String.IsNullOrWhiteSpace(returnResult.resultMessage) ? "Error: Unknown" : returnResult.resultMessage) + ". Please contact Technical Support.");
                                                return;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // As in the email flow, only an exception of exactly
                                            // type IOException lets the loop continue.
                                            if (ex.GetType() != typeof(IOException))
                                            {
                                                App.LogError(ex);
                                                Mouse.OverrideCursor = null;
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // This check runs after the loop, so it is reached even when documents were
                // fetched but none of them was a move-in contract.
                if (!isContractSelected)
                {
                    App.MessageBoxShow("Error: No documents selected or no document was a contract.", "Contract not selected for DocuSign", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                Mouse.OverrideCursor = null;
            }
            catch (Exception ex)
            {
                Mouse.OverrideCursor = null;
                App.LogError(ex);
            }

        }
        private void buttonEmail_Click(object sender, RoutedEventArgs e)
        {
            EmailDocuments(App.EmailMethod.Standard);
        }
        private void buttonEmailRPost_Click(object sender, RoutedEventArgs e)
        {
            EmailDocuments(App.EmailMethod.RPost);
        }
        /// <summary>
        /// Sends the single document bound to the pressed button by email, to the customer address
        /// with a suffix appended, for remote signing. On success, the document's description is
        /// marked as requested and its notice is flagged as emailed.
        /// </summary>
        private void buttonESign_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Mouse.OverrideCursor = Cursors.AppStarting;
                // A button whose Tag is not a _DescriptionListItem does nothing.
                ESTServices._DescriptionListItem docItem = ((Button)sender).Tag as ESTServices._DescriptionListItem;
                if (docItem != null)
                {
                    // Disable the button so they cannot press it twice
                    ((Button)sender).IsEnabled = false;

                    // If the customer closes this window before the email is sent, there is the possibility that the PDF will be unusable. Instead of doing that,
                    // and because we are in the middle of dealing with emailing the contract, we need to disable the "Pending" state for the contract and email that signed copy
                    // So, they have the new copy
                    for (int i = 0; i < listDocuments.Items.Count; i++)
                    {
                        var item = (ListBoxItem)listDocuments.ItemContainerGenerator.ContainerFromIndex(i);
                        if (item != null)
                        {
                            ContentPresenter contentPresenter = App.FindVisualChild<ContentPresenter>(item);
                            if (contentPresenter != null)
                            {
                                CheckBox documentCheckBox = (CheckBox)contentPresenter.ContentTemplate.FindName("checkNotice", contentPresenter);
                                if (((ESTServices._DescriptionListItem)documentCheckBox.Tag).Description == "Rental Contract")
                                {
                                    documentCheckBox.ToolTip = "The contract has been emailed to the customer for E-Signature. Check your inbox for the receipt and signed contract.";
                                    documentCheckBox.IsChecked = false;
                                }
                            }
                        }
                    }

                    // The file name, file bytes and notice update are built as parallel lists
                    // because App.EmailToCustomer takes parallel arrays.
                    List<string> fileNames = new List<string>();
                    List<byte[]> filesData = new List<byte[]>();
                    List<ESTServices._QueueListItem> pendingUpdates = new List<ESTServices._QueueListItem>();

                    ESTServices._QueueItem noticeItem = App.estClient.GetPendingNotice(docItem.Identifier, ESTServices.EnumPopulatedDocumentFormat.AdobePDF_pdf, App.RegistrationAuthorization);
                    // The document must exist and have at least one byte. Otherwise the user is
                    // told, the button is enabled again, and nothing is sent.
                    if (noticeItem != null && noticeItem.ItemToPrint != null && noticeItem.ItemToPrint.Length > 0)
                    {
                        // The notice is marked as emailed, while its date and its printed and
                        // cleared flags are carried over unchanged.
                        ESTServices._QueueListItem queueListItem = new ESTServices._QueueListItem()
                        {
                            DateActual = noticeItem.DateActual,
                            IsEmailed = true,
                            IsPrinted = noticeItem.IsPrinted,
                            PendingID = noticeItem.PendingId,
                            IsCleared = noticeItem.IsCleared,
                        };
                        pendingUpdates.Add(queueListItem);

                        // The attachment is named after the trimmed description, so "Rental
                        // Contract" becomes "Rental Contract.pdf".
                        fileNames.Add(docItem.Description.Trim() + ".pdf");
                        filesData.Add(noticeItem.ItemToPrint);
                    }
                    else
                    {
                        Mouse.OverrideCursor = null;
                        App.MessageBoxShow("Unable to retrieve the document. Please try again or contact Tech Support.");
                        ((Button)sender).IsEnabled = true;
                        return;
                    }

                    // The trimmed address gets a suffix and the subject carries a prefix. If
                    // sending fails, nothing is updated and the button stays disabled.
                    if (App.EmailToCustomer(Location, textboxEmailAddress.Text.Trim() + ".rpost.biz", "(RPX)Rental Documents", "Please sign the attached document", filesData.ToArray(), fileNames.ToArray()))
                    {
                        // Appending to Description changes the label of the list item itself, so a
                        // second press would add the text again.
                        docItem.Description = docItem.Description + " (E-Signature requested)";
                        App.estClient.UpdatePendingNotices(pendingUpdates.ToArray(), App.RegistrationAuthorization);
                    }

                    fileNames.Clear();
                    filesData.Clear();
                    pendingUpdates.Clear();
                    Mouse.OverrideCursor = null;
                }
            }
            catch (Exception ex)
            {
                // Any exception re-enables the button, so the send can be tried again.
                Mouse.OverrideCursor = null;
                ((Button)sender).IsEnabled = true;
                App.LogError(ex);
            }
        }
        /// <summary>
        /// Prints each ticked document, asking the user for a printer and copy count first. It
        /// collects one notice update per document and saves them all in a single call at the end.
        /// </summary>
        private void buttonPrint_Click(object sender, RoutedEventArgs e)
        {
            // The window's own cursor is changed here, rather than Mouse.OverrideCursor, and the
            // finally block restores it on every exit path.
            Cursor previousCursor = this.Cursor;
            this.Cursor = Cursors.AppStarting;
            try
            {
                List<ESTServices._QueueListItem> pendingUpdates = new List<ESTServices._QueueListItem>();
                for (int i = 0; i < listDocuments.Items.Count; i++)
                {

                    // We have to "swim upstream" here looking for the CheckBox, because WPF doesn't provide any way to map SelectionChanged events with items in the listbox.
                    var item = (ListBoxItem)listDocuments.ItemContainerGenerator.ContainerFromIndex(i);
                    if (item != null)
                    {
                        ContentPresenter contentPresenter = App.FindVisualChild<ContentPresenter>(item);
                        if (contentPresenter != null)
                        {
                            CheckBox documentCheckBox = (CheckBox)contentPresenter.ContentTemplate.FindName("checkNotice", contentPresenter);
                            if (documentCheckBox.IsChecked.GetValueOrDefault())
                            {
                                ESTServices._QueueItem noticeItem = App.estClient.GetPendingNotice(((ESTServices._DescriptionListItem)documentCheckBox.Tag).Identifier, ESTServices.EnumPopulatedDocumentFormat.AdobePDF_pdf, App.RegistrationAuthorization);
                                if (noticeItem != null)
                                {
                                    // IsPrinted is forced to false until the print call reports
                                    // success; the emailed and cleared flags and the title are
                                    // carried over.
                                    ESTServices._QueueListItem queueListItem = new ESTServices._QueueListItem()
                                    {
                                        DateActual = noticeItem.DateActual,
                                        IsPrinted = noticeItem.IsPrinted,
                                        PendingID = noticeItem.PendingId,
                                    };

                                    queueListItem.IsPrinted = false;
                                    queueListItem.IsEmailed = noticeItem.IsEmailed;
                                    queueListItem.IsCleared = noticeItem.IsCleared;
                                    queueListItem.Title = ((ESTServices._DescriptionListItem)documentCheckBox.Tag).Description;
                                    if (noticeItem.ItemToPrint != null)
                                    {
                                        PrintQueue printQueue;
                                        int iCopies;
                                        // The default printer and copy count depend on the notice
                                        // type. If no default can be found, the error is logged
                                        // and the document is skipped without an update entry.
                                        if (!App.GetPrinterDetailsByNotice(out printQueue, out iCopies, noticeItem.NoticeType))
                                        {
                                            App.LogError("Error getting the default printer settings for this document.", false);
                                            continue;
                                        }

                                        // An empty document returns at once. UpdatePendingNotices
                                        // at the end is then not called, even for documents
                                        // already printed in this click.
                                        if (noticeItem.ItemToPrint == null || noticeItem.ItemToPrint.Length == 0)
                                        {
                                            App.LogError("Error: The document to print does not exist or contains no data.", false);
                                            return;
                                        }


                                        // The user should have the ability to select another printer for the specific document they are printing
                                        //Do the Print
                                        //To allow printer selection
                                        var props = new Misc.SelectedDocumentProperties();
                                        props.DocumentName = queueListItem.Title;
                                        props.NoticeType = noticeItem.NoticeType;
                                        var printerSelectionDlg = new Misc.PrinterSelection()
                                        {
                                            Owner = this,
                                            PrinterSelectionDefaults = props
                                        };
                                        // If the dialog is cancelled, the default printer and copy
                                        // count from GetPrinterDetailsByNotice are used.
                                        if (printerSelectionDlg.ShowDialog().Value)
                                        {
                                            string cNewPrinter = printerSelectionDlg.PrinterComboBox.SelectedItem.ToString();
                                            if (!String.IsNullOrEmpty(cNewPrinter))
                                            {
                                                if (cNewPrinter != printQueue.FullName)
                                                {
                                                    // A PrintQueue is built only when the chosen name
                                                    // differs from the default. An unknown name raises
                                                    // the PrintQueueException handled below.
                                                    printQueue = new PrintQueue(new PrintServer(), cNewPrinter); //Create a new PrintQueue from the printer description selected, but with our selected print server
                                                }

                                                int result;

                                                // The copy count comes from the dialog when it
                                                // parses as an integer. For example, "2" gives two
                                                // copies, while "two" keeps the default count.
                                                if (Int32.TryParse(printerSelectionDlg.CopiesTextBox.Text, out result))
                                                {
                                                    iCopies = result;
                                                }

                                            }
                                        }


                                        // The result of App.PrintDocument becomes the notice's
                                        // printed flag, so a failed print is saved as not printed.
                                        queueListItem.IsPrinted = App.PrintDocument(noticeItem.PendingId, noticeItem.ItemToPrint, printQueue.FullName, printQueue.QueueDriver.Name, printQueue.QueuePort.Name, iCopies);
                                    }
                                    else
                                    {
                                        // A null document ends the method the same way an empty
                                        // one does, so the batch update is skipped.
                                        App.MessageBoxShow("Error - The document is empty.");
                                        return;
                                    }

                                    pendingUpdates.Add(queueListItem);
                                }
                            }
                        }
                    }
                }
                // A single call saves every document that reached the print step. Documents
                // skipped for printer errors are left out.
                App.estClient.UpdatePendingNotices(pendingUpdates.ToArray(), App.RegistrationAuthorization);
            }
            catch (PrintQueueException ex)
            {
                // PrintQueue construction throws PrintQueueException for a printer name it cannot
                // resolve; the message points to the preferences setting.
                App.MessageBoxShow("Error selecting the print server. Verify the default receipt printer in the File | Preferences menu is set to a valid printer name.");
                App.LogError(ex);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
            finally
            {
                this.Cursor = previousCursor;
            }
        }
        /// <summary>
        /// Starts on-screen signing. Each ticked row whose description is exactly "Rental Contract"
        /// has its PDF written to the temp folder, and that PDF is loaded into the
        /// CustomerDocumentControl on the customer window. This window then listens for the
        /// control's complete and cancelled events.
        /// </summary>
        private void buttonSignContract_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button swap is done first; the exception handler and the no-contract path
                // swap the buttons back.
                buttonStopSignature.Visibility = Visibility.Visible;
                buttonSignContract.Visibility = Visibility.Collapsed;

                bool hasContract = false;
                for (int i = 0; i < listDocuments.Items.Count; i++)
                {

                    // We have to "swim upstream" here looking for the CheckBox, because WPF doesn't provide any way to map SelectionChanged events with items in the listbox.
                    var item = (ListBoxItem)listDocuments.ItemContainerGenerator.ContainerFromIndex(i);
                    if (item != null)
                    {
                        ContentPresenter contentPresenter = App.FindVisualChild<ContentPresenter>(item);
                        if (contentPresenter != null)
                        {
                            CheckBox documentCheckBox = (CheckBox)contentPresenter.ContentTemplate.FindName("checkNotice", contentPresenter);
                            if (documentCheckBox.IsChecked.GetValueOrDefault() && ((ESTServices._DescriptionListItem)documentCheckBox.Tag).Description == "Rental Contract")
                            {
                                hasContract = true;
                                ESTServices._QueueItem noticeItem = App.estClient.GetPendingNotice(((ESTServices._DescriptionListItem)documentCheckBox.Tag).Identifier, ESTServices.EnumPopulatedDocumentFormat.AdobePDF_pdf, App.RegistrationAuthorization);
                                if (noticeItem != null)
                                {
                                    if (noticeItem.ItemToPrint != null)
                                    {
                                        try
                                        {
                                            // The path is built by plain concatenation, so
                                            // App.sTempFolder has to end with a separator.
                                            // FileMode.Create overwrites an earlier file for the
                                            // same PendingId.
                                            using (FileStream fsPdfOut = new FileStream(App.sTempFolder + noticeItem.PendingId.ToString() + ".pdf", FileMode.Create))
                                            {
                                                fsPdfOut.Write(noticeItem.ItemToPrint, 0, noticeItem.ItemToPrint.Length);
                                                fsPdfOut.Close();
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // Only an exception of exactly type IOException is
                                            // ignored, and the method goes on to open whatever
                                            // file is at the path. Other exceptions are logged and
                                            // end the method.
                                            if (ex.GetType() != typeof(IOException))
                                            {
                                                App.LogError(ex);
                                                return;
                                            }
                                        }

                                        // An open customer window is switched to contract content.
                                        // Otherwise one is started with that content and looked up
                                        // again, and if it still cannot be found the document is
                                        // not shown.
                                        CustomerWindow customerWindow = (CustomerWindow)App.FindCustomerWindow();
                                        if (customerWindow != null)
                                        {
                                            customerWindow.SwitchContent(CustomerWindow.ScreenContent.Contract);
                                        }
                                        else
                                        {
                                            App.StartCustomerWindow(CustomerWindow.ScreenContent.Contract);
                                            customerWindow = (CustomerWindow)App.FindCustomerWindow();
                                        }

                                        // contentMain is cast to CustomerDocumentControl on the
                                        // assumption that switching to Contract content put that
                                        // control there.
                                        if (customerWindow != null)
                                        {
                                            ((CustomerDocumentControl)customerWindow.contentMain.Content).DocumentItem = noticeItem;
                                            ((CustomerDocumentControl)customerWindow.contentMain.Content).IsBlueMoon = Location.UseBlueMoon;
                                            ((CustomerDocumentControl)customerWindow.contentMain.Content).IsPreview = false;
                                            ((CustomerDocumentControl)customerWindow.contentMain.Content).pdfViewer.OpenDocument(App.sTempFolder + noticeItem.PendingId.ToString() + ".pdf");
                                            ((CustomerDocumentControl)customerWindow.contentMain.Content).documentPath = App.sTempFolder + noticeItem.PendingId.ToString() + ".pdf";
                                            ((CustomerDocumentControl)customerWindow.contentMain.Content).Cart = new ESTServices._CartContainer()
                                            {
                                                TransactionCart = new ESTServices._TransactionCart()
                                                {
                                                    Contract = new ESTServices._Contract() { Entity = Entity }
                                                }
                                            };
                                            ((CustomerDocumentControl)customerWindow.contentMain.Content).DocumentName = "Rental Contract";
                                            ((CustomerDocumentControl)customerWindow.contentMain.Content).Signature_Complete += ReceiptWindow_Signature_Complete;
                                            ((CustomerDocumentControl)customerWindow.contentMain.Content).Signature_Cancelled += ReceiptWindow_Signature_Cancelled;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // No ticked "Rental Contract" row was found, so the buttons are restored and the
                // user is warned.
                if (hasContract == false)
                {
                    buttonStopSignature.Visibility = Visibility.Collapsed;
                    buttonSignContract.Visibility = Visibility.Visible;
                    App.MessageBoxShow(this, "You must select a contract to sign.", "Sign Contract", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                buttonSignContract.Visibility = Visibility.Visible;
                buttonStopSignature.Visibility = Visibility.Collapsed;

                // The buttons are restored on any error, but an exception of exactly type
                // IOException is not logged.
                if (ex.GetType() != typeof(IOException))
                {
                    App.LogError(ex);
                }
            }
        }
        /// <summary>
        /// Cancels signing from the staff side. The customer display's documents are closed, this
        /// window stops listening to its events, and the display goes back to the transactions
        /// screen.
        /// </summary>
        private void buttonStopSignature_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                buttonStopSignature.Visibility = Visibility.Collapsed;
                buttonSignContract.Visibility = Visibility.Visible;

                CustomerWindow customerWindow = (CustomerWindow)App.FindCustomerWindow();
                if (customerWindow != null)
                {
                    ((CustomerDocumentControl)customerWindow.contentMain.Content).CloseDocuments();
                    ((CustomerDocumentControl)customerWindow.contentMain.Content).Signature_Complete -= ReceiptWindow_Signature_Complete;
                    ((CustomerDocumentControl)customerWindow.contentMain.Content).Signature_Cancelled -= ReceiptWindow_Signature_Cancelled;
                    customerWindow.SwitchContent(CustomerWindow.ScreenContent.Transactions);
                }
            }
            catch (Exception ex) { App.LogError(ex); }
        }
        /// <summary>
        /// Opens every ticked document in the default PDF viewer. Each one is written to its own
        /// unique temp folder first.
        /// </summary>
        private void buttonView_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                for (int i = 0; i < listDocuments.Items.Count; i++)
                {

                    // We have to "swim upstream" here looking for the CheckBox, because WPF doesn't provide any way to map SelectionChanged events with items in the listbox.
                    var item = (ListBoxItem)listDocuments.ItemContainerGenerator.ContainerFromIndex(i);
                    if (item != null)
                    {
                        ContentPresenter contentPresenter = App.FindVisualChild<ContentPresenter>(item);
                        if (contentPresenter != null)
                        {
                            CheckBox documentCheckBox = (CheckBox)contentPresenter.ContentTemplate.FindName("checkNotice", contentPresenter);
                            if (documentCheckBox.IsChecked.GetValueOrDefault())
                            {
                                ESTServices._QueueItem noticeItem = App.estClient.GetPendingNotice(((ESTServices._DescriptionListItem)documentCheckBox.Tag).Identifier, ESTServices.EnumPopulatedDocumentFormat.AdobePDF_pdf, App.RegistrationAuthorization);
                                if (noticeItem != null)
                                {
                                    if (noticeItem.ItemToPrint != null)
                                    {
                                        // A new unique folder is requested for each document. The
                                        // file path is concatenated to it, so the returned folder
                                        // has to end with a separator.
                                        string path = App.GetTempFolderUnique();
                                        try
                                        {
                                            using (FileStream fsPdfOut = new FileStream(path + noticeItem.PendingId.ToString() + ".pdf", FileMode.Create))
                                            {
                                                fsPdfOut.Write(noticeItem.ItemToPrint, 0, noticeItem.ItemToPrint.Length);
                                                fsPdfOut.Close();
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            if (ex.GetType() != typeof(IOException))
                                            {
                                                App.LogError(ex);
                                                return;
                                            }
                                        }

                                        // Process.Start with a file path opens the file through
                                        // its shell association.
                                        Process.Start(path + noticeItem.PendingId.ToString() + ".pdf");
                                    }
                                    else
                                    {
                                        App.MessageBoxShow("Error - The document is empty.");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { App.LogError(ex); }
        }

        /// <summary>
        /// Emails every ticked document as attachments of one message, after the user confirms in
        /// EmailConfirmationWindow. Notices are marked as emailed only if the send succeeds.
        /// </summary>
        private void EmailDocuments(App.EmailMethod eType)
        {
            Cursor previousCursor = this.Cursor;
            this.Cursor = Cursors.AppStarting;
            try
            {
                var fDialog = new EmailConfirmationWindow()
                {
                    Owner = this
                };
                // Cancelling the confirmation dialog sends nothing.
                if (fDialog.ShowDialog().GetValueOrDefault())
                {
                    List<string> fileNames = new List<string>();
                    List<byte[]> filesData = new List<byte[]>();
                    List<ESTServices._QueueListItem> pendingUpdates = new List<ESTServices._QueueListItem>();

                    for (int i = 0; i < listDocuments.Items.Count; i++)
                    {

                        // We have to "swim upstream" here looking for the CheckBox, because WPF doesn't provide any way to map SelectionChanged events with items in the listbox.
                        var item = (ListBoxItem)listDocuments.ItemContainerGenerator.ContainerFromIndex(i);
                        if (item != null)
                        {
                            ContentPresenter contentPresenter = App.FindVisualChild<ContentPresenter>(item);
                            if (contentPresenter != null)
                            {
                                CheckBox documentCheckBox = (CheckBox)contentPresenter.ContentTemplate.FindName("checkNotice", contentPresenter);
                                if (documentCheckBox.IsChecked.GetValueOrDefault())
                                {
                                    ESTServices._QueueItem noticeItem = App.estClient.GetPendingNotice(((ESTServices._DescriptionListItem)documentCheckBox.Tag).Identifier, ESTServices.EnumPopulatedDocumentFormat.AdobePDF_pdf, App.RegistrationAuthorization);
                                    if (noticeItem != null)
                                    {
                                        // Each fetched notice is flagged as emailed while keeping
                                        // its printed and cleared flags. The flags are saved only
                                        // after a successful send.
                                        ESTServices._QueueListItem queueListItem = new ESTServices._QueueListItem()
                                        {
                                            DateActual = noticeItem.DateActual,
                                            IsEmailed = true,
                                            IsPrinted = noticeItem.IsPrinted,
                                            PendingID = noticeItem.PendingId,
                                            IsCleared = noticeItem.IsCleared,
                                        };
                                        pendingUpdates.Add(queueListItem);

                                        // The attachment name is the trimmed description plus
                                        // ".pdf", matched by position to the bytes added next.
                                        fileNames.Add(((ESTServices._DescriptionListItem)documentCheckBox.Tag).Description.Trim() + ".pdf");
                                        filesData.Add(noticeItem.ItemToPrint);
                                    }
                                }
                            }
                        }
                    }

                    // The RPost method sends to the trimmed address with a suffix appended, and
                    // the standard method sends to the text as typed. The subject is the custom
                    // subject when the dialog asks for one and it is non-empty; otherwise it is
                    // "Rental Documents".
                    if (App.EmailToCustomer(Location, (eType == App.EmailMethod.RPost ? textboxEmailAddress.Text.Trim() + ".rpost.biz" : textboxEmailAddress.Text), (fDialog.CustomSubject && !String.IsNullOrEmpty(fDialog.Subject) ? fDialog.Subject : "Rental Documents"), "Please view the attached document(s)", filesData.ToArray(), fileNames.ToArray()))
                    {
                        // On a failed send no notice is updated, and no message is shown here.
                        App.estClient.UpdatePendingNotices(pendingUpdates.ToArray(), App.RegistrationAuthorization);

                        App.MessageBoxShow("E-Mailed Successfully.", this.FindResource("ApplicationTitle").ToString());
                    }

                    fileNames.Clear();
                    filesData.Clear();
                    pendingUpdates.Clear();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
            finally
            {
                this.Cursor = previousCursor;
            }
        }
        /// <summary>
        /// True only when both customer-window settings are on and DocList has an item whose
        /// description is exactly "Rental Contract" (case-sensitive). It decides whether the sign
        /// button appears and whether closing prompts for a signature.
        /// </summary>
        private bool HasContractToSign()
        {
            try
            {
                if (Properties.Settings.Default.CustomerWindowContract && Properties.Settings.Default.CustomerWindowEnabled)
                {
                    foreach (ESTServices._DescriptionListItem docItem in DocList)
                    {
                        if (docItem.Description == "Rental Contract")
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
            catch (Exception ex) { App.LogError(ex); return false; }
        }

        /// <summary>
        /// Opens the clicked link through the shell and marks the navigation handled, so the
        /// hosting control does not try to navigate itself.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            try
            {
                Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
                e.Handled = true;
            }
            catch (Exception ex) { App.LogError(ex); }
        }
        #region Signature Capture Event Handlers
        /// <summary>
        /// Raised by CustomerDocumentControl when the customer cancels. The buttons are restored,
        /// both subscriptions are removed and the display returns to transactions; IsContractSigned
        /// stays false, so closing still prompts.
        /// </summary>
        private void ReceiptWindow_Signature_Cancelled(object sender, RoutedEventArgs e)
        {
            try
            {
                buttonSignContract.Visibility = Visibility.Visible;
                buttonStopSignature.Visibility = Visibility.Collapsed;

                CustomerWindow customerWindow = (CustomerWindow)App.FindCustomerWindow();
                if (customerWindow != null)
                {
                    ((CustomerDocumentControl)customerWindow.contentMain.Content).Signature_Complete -= ReceiptWindow_Signature_Complete;
                    ((CustomerDocumentControl)customerWindow.contentMain.Content).Signature_Cancelled -= ReceiptWindow_Signature_Cancelled;
                    customerWindow.SwitchContent(CustomerWindow.ScreenContent.Transactions);
                }
                // The pointer is moved back over this window before the message box opens.
                SetMouseToCenterWindow();
                App.MessageBoxShow(this, "Signature Cancelled By Customer.");
            }
            catch (Exception ex) { App.LogError(ex); }
        }
        /// <summary>
        /// Raised when the customer finishes signing. The contract is marked signed, the signed PDF
        /// is uploaded, and the captured signature is shown for staff confirmation. The customer
        /// display then returns to its marquee.
        /// </summary>
        private void ReceiptWindow_Signature_Complete(object sender, RoutedEventArgs e)
        {
            try
            {
                buttonSignContract.Visibility = Visibility.Visible;
                buttonStopSignature.Visibility = Visibility.Collapsed;

                // This is set before anything else, so a failure in a later step does not bring
                // back the unsigned-contract prompt on close.
                IsContractSigned = true;

                ConfirmSignatureWindow confirmSignatureWindow = new ConfirmSignatureWindow()
                {
                    Owner = this
                };
                CustomerWindow customerWindow = (CustomerWindow)App.FindCustomerWindow();
                if (customerWindow != null)
                {
                    //Update ESTServer's Contract with new content...
                    UpdatedContractToServer(((CustomerDocumentControl)customerWindow.contentMain.Content).DocumentItem, ((CustomerDocumentControl)customerWindow.contentMain.Content).documentPath);

                    // The confirmation window shows the signature data held in the control's cart.
                    confirmSignatureWindow.SignatureData = (((CustomerDocumentControl)customerWindow.contentMain.Content).Cart.ContractSignature);
                    ((CustomerDocumentControl)customerWindow.contentMain.Content).Signature_Complete -= ReceiptWindow_Signature_Complete;
                    ((CustomerDocumentControl)customerWindow.contentMain.Content).Signature_Cancelled -= ReceiptWindow_Signature_Cancelled;
                    customerWindow.SwitchContent(CustomerWindow.ScreenContent.ImageMarquee);
                }
                SetMouseToCenterWindow();
                // The confirmation window is modal and opens even when the customer window could
                // not be found; it then has no signature data.
                confirmSignatureWindow.ShowDialog();
            }
            catch (Exception ex) { App.LogError(ex); }
        }
        #endregion
        /// <summary>
        /// Moves the mouse pointer to the centre of this window. For example, an 800 by 600 window
        /// gives the point (400, 300) relative to the window, which PointToScreen converts to
        /// screen pixels for SetCursorPos.
        /// </summary>
        private void SetMouseToCenterWindow()
        {
            try
            {
                System.Windows.Point windowCenter = this.PointToScreen(new Point(this.Width / 2, this.Height / 2));

                // App.DoEvents is called between finding the screen point and moving the pointer.
                App.DoEvents();

                // The screen coordinates are truncated to whole pixels, as SetCursorPos takes
                // integers.
                SetCursorPos((int)(windowCenter.X), (int)(windowCenter.Y));
            }
            catch (Exception ex) { App.LogError(ex); }
        }

        #endregion Event Handlers

        private void textboxEmailAddress_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // The standard email button is enabled only for an address App.IsEmailValid
                // accepts, and UpdatedAddress is set on every change to the text.
                buttonEmail.IsEnabled = App.IsEmailValid(textboxEmailAddress.Text);
                UpdatedAddress = true;
            }
            catch (Exception ex) { App.LogError(ex); }
        }

        #region Private Methods

        /// <summary>
        /// Update the ESTServices with a new contract - if the customer has signed the contract, we'd like to be able to export the doc nightly
        /// or provide a way in which the customer can print the document later with the signature on the id.
        /// </summary>
        /// <param name="docItem"></param>
        /// <param name="sPath"></param>
        private void UpdatedContractToServer(ESTServices._QueueItem docItem, string sPath)
        {
            try
            {
                try
                {
                    // The whole signed file replaces the notice's bytes. A missing file throws
                    // FileNotFoundException, which is not exactly an IOException, so it is logged
                    // and nothing is uploaded.
                    using (FileStream fs = new FileStream(sPath, FileMode.Open))
                    {
                        docItem.ItemToPrint = new byte[fs.Length];
                        fs.Read(docItem.ItemToPrint, 0, (int)fs.Length);
                        fs.Close();
                    }
                }
                catch (Exception ex)
                {
                    // After an exception of exactly type IOException, the upload still goes ahead
                    // with whatever bytes the notice holds.
                    if (ex.GetType() != typeof(IOException))
                    {
                        App.LogError(ex);
                        return;
                    }
                }

                // Only the first error description is shown when the server rejects the update.
                ESTServices.Response response = App.estClient.UpdatePendingNotice(docItem, App.RegistrationAuthorization);
                if (!response.Success)
                {
                    App.MessageBoxShow(String.Format("Unable to update document with signatures. ({0})", response.ErrorDescription[0]));
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        #endregion

        /// <summary>
        /// Decides whether the window may close. The unsigned-contract prompt comes first, then a
        /// busy background save holds the window open, and only then is the worker cleaned up and
        /// the page view posted.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // The prompt appears only while signing is possible (see HasContractToSign) and
                // the signature-complete handler has not run.
                if (HasContractToSign() == true && IsContractSigned == false)
                {
                    if (App.MessageBoxShow("The contract has not been signed.  Would you like to sign it?",
                        this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo,
                        MessageBoxImage.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                    {
                        // Answering Yes keeps the window open and gives focus to the main window.
                        e.Cancel = true;
                        ((MainWindow)System.Windows.Application.Current.MainWindow).Focus();
                        return;
                    }
                }

                if (_worker != null)
                {
                    if (_worker.IsBusy)
                    {
                        // The close is cancelled while the entity save runs; the worker's
                        // completion handler calls Close again.
                        e.Cancel = true;
                        return;
                    }
                    // The handlers are removed before disposal, and clearing the field lets the
                    // next close skip this block.
                    _worker.DoWork -= _worker_DoWork;
                    _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                    _worker.Dispose();
                    _worker = null;
                }
                // The page view is posted only on a close that is not cancelled above.
                aiw.PostPageView();
            }
            catch (Exception ex) { App.LogError(ex); }
        }

        /// <summary>
        /// Sets up the controls once the window is shown. The window needs an Owner, because its
        /// icon is copied from the owner. Without one, the exception is logged and the rest of this
        /// setup, including creating aiw, is skipped.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Icon = this.Owner.Icon;
                IsContractSigned = false;
                aiw = new ApplicationInsightWindow("Receipt");

                // The sign button is shown only when HasContractToSign is true.
                if (HasContractToSign() == true)
                {
                    buttonSignContract.Visibility = Visibility.Visible;
                }

                // Both e-signature buttons and the manager checkbox appear only when the private
                // key is non-empty, both ids are non-empty GUIDs and the isMoveIn field is true.
                if (String.IsNullOrEmpty(Location.ESignaturePrivateKey) == false &&
                    Location.ESignatureClientId != Guid.Empty &&
                    Location.ESignatureUserId != Guid.Empty &&
                    isMoveIn == true)
                {
                    buttonDocuSign.Visibility = Visibility.Visible;
                    buttonDocuSignViaWeb.Visibility = Visibility.Visible;
                    checkboxRequireManagerSignature.Visibility = Visibility.Visible;

                }

                // Sets the email button's initial state from the address already in the text box.
                buttonEmail.IsEnabled = App.IsEmailValid(textboxEmailAddress.Text);

            }
            catch (Exception ex) { App.LogError(ex); }
        }
    }
}
