/*
 * Shows the pending documents queued for one location in a grouped, sortable list and lets staff
 * view, print, email, text or clear them, saving each change back to the server.
 * LoadPendingDocuments fetches the queue into _queueListItems and wraps each item as a
 * myPendingDoc in QueueListItems, which the list shows. It regroups the view by title and, when
 * bAutoPrint or bEmailNotices is set, auto-emails or auto-prints. Each action handler walks
 * listDocs.Items for selected rows and sets a flag on the queue item behind each one (IsPrinted,
 * IsEmailed, IsTexted or IsCleared). It then sends the whole QueueListItems set through
 * UpdatePendingNotices and reloads on success. Location must be set before the window loads:
 * Window_Loaded copies its id into _LocationId and runs the first load only while QueueListItems
 * is still null.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Printing;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Navigation;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Misc;
using StorageCollectionsLib;
using Twilio;
using Twilio.Rest.Api.V2010.Account;
using Twilio.Types;

#endregion

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>Interaction logic for PendingDocsWindow.xaml</summary>
    public partial class PendingDocsWindow : Window
    {
        #region Member Variables

        /// <summary>
        /// Unhandled notices more than 31 days old, gathered by CheckForInvalidNotices and then
        /// marked cleared on the server in their own update call.
        /// </summary>
        private readonly List<_QueueListItem> _inactiveNotices = new List<_QueueListItem>();
        /// <summary>
        /// Null entries, plus late or auction notices whose unit matches no contract or whose
        /// matching contract has a balance of zero or less; CheckForInvalidNotices fills this list
        /// and clears its items on the server.
        /// </summary>
        private readonly List<_QueueListItem> _invalidNotices = new List<_QueueListItem>();

        /// <summary>
        /// Contract list for _LocationId, fetched by CheckForInvalidNotices only while this is null
        /// or empty and reused after that to match notices to units by name.
        /// </summary>
        private _ContractListItem[] _contractListItems;
        /// <summary>
        /// Passed as the filter flag to GetPendingNotices; handlers copy checkShowLast30Days into
        /// it before each reload so the reload matches the checkbox.
        /// </summary>
        private bool _last30;
        /// <summary>
        /// Location whose queue is fetched; copied from Location.LocationId in Window_Loaded and
        /// again before the reloads that follow texting.
        /// </summary>
        private Guid _LocationId;
        /// <summary>
        /// Raw queue from the last GetPendingNotices call; set to null by checkShowLast30Days_Click
        /// and after an auto-print or auto-email load. CheckForInvalidNotices checks nothing while
        /// this is null or empty.
        /// </summary>
        private _QueueListItem[] _queueListItems;
        /// <summary>
        /// LoadPendingDocuments sets this to true whenever it finds it false, and
        /// ButtonCheckOldNotices_Click sets it before reloading.
        /// </summary>
        private bool bRefreshList = true;
        /// <summary>
        /// Created in Window_Loaded; Window_Closing posts the page view through it, so it relies on
        /// Window_Loaded having run first.
        /// </summary>
        private ApplicationInsightWindow aiw;

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Registered as a dependency property with a default of false, so the value can be bound
        /// from XAML; UpdateTextItemSelection is the only code that writes it.
        /// </summary>
        private static readonly DependencyProperty IsTextItemSelectedProperty =
            DependencyProperty.Register("IsTextItemSelected", typeof (bool),
                typeof (PendingDocsWindow), new UIPropertyMetadata(false));

        /// <summary>
        /// True when at least one selected row is a TextMessage notice.
        /// </summary>
        public bool IsTextItemSelected
        {
            get { return (bool) GetValue(IsTextItemSelectedProperty); }
            set { SetValue(IsTextItemSelectedProperty, value); }
        }

        /// <summary>
        /// Registered with no default, so it stays null until the opener sets it; Window_Loaded
        /// reads its text provider and LocationId, and the text handlers read its account SID,
        /// token and sender number.
        /// </summary>
        private static readonly DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof (_Location),
            typeof (PendingDocsWindow));

        public _Location Location
        {
            get { return (_Location) GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        /// <summary>
        /// Registered under the name QueueListItems; every time the array is replaced, the callers
        /// reapply the sort and group descriptions to the default view of listDocs.ItemsSource.
        /// </summary>
        private static readonly DependencyProperty QueueItemsProperty = DependencyProperty.Register("QueueListItems",
            typeof (myPendingDoc[]), typeof (PendingDocsWindow));

        /// <summary>An enumeration of all the pending documents</summary>
        public myPendingDoc[] QueueListItems
        {
            get { return (myPendingDoc[]) GetValue(QueueItemsProperty); }
            set { SetValue(QueueItemsProperty, value); }
        }

        #endregion

        #region Construct

        /// <summary>
        /// Turns every auto-action off, so an opener must set bAutoPrint, bEmailNotices,
        /// bEmailNoticesRPost and sPrinterName after construction for them to apply to the load
        /// that Window_Loaded starts. The WaitCursorChange call here is paired with
        /// WaitCursorChange(true) at the end of Window_Loaded.
        /// </summary>
        public PendingDocsWindow()
        {
            try
            {
                InitializeComponent();
                App.WaitCursorChange();
                _last30 = false;
                bAutoPrint = false;
                bEmailNotices = false;
                bEmailNoticesRPost = false;
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        #endregion

        #region Properties

        /// <summary>Setting used to autoprint notices. Used when using the notices window from the main screen instead of the eod window</summary>
        public bool bAutoPrint { get; set; }

        /// <summary>Setting used to email notices if there is an email address. Used when using the notices window from the main screen instead of the eod window</summary>
        public bool bEmailNotices { get; set; }

        /// <summary>Setting used to append ".rpost.biz" to email addresses for all notices if "bEmailNotices" is true. Used when using the notices window from the main screen instead of the eod window</summary>
        public bool bEmailNoticesRPost { get; set; }

        /// <summary>Setting used for print location if "bAutoPrint" is true. Used when using the notices window from the main screen instead of the eod window</summary>
        public string sPrinterName { get; set; }

        #endregion

        #region Member Methods

        /// <summary>
        /// Adds one comment with category "SMS" to a contract, stamped with the current local time
        /// and the signed-in employee's name and id. An empty contract id makes it do nothing. A
        /// server failure shows the first error description, and any exception is logged rather
        /// than rethrown, so a failed comment never stops the texting loops that call this.
        /// </summary>
        private static void AddComment(Guid ContractId, string message)
        {
            try
            {
                if (ContractId != Guid.Empty)
                {
                    var comment = new _Comment
                    {
                        Timestamp = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local),
                        User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName,
                        UserId = App.CurrentEmployee.EmployeeId,
                        ContractId = ContractId,
                        Comment = message,
                        Category = "SMS"
                    };
                    var listItems = new List<_Comment> {comment};
                    // The single comment is wrapped in an array because UpdateComments takes a
                    // batch.
                    Response_Comment result = App.estClient.UpdateComments(listItems.ToArray(), App.RegistrationAuthorization);
                    if (!result.Success)
                        App.MessageBoxShow(result.ErrorDescription[0]);
                }
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        /// <summary>
        /// Fetches the notice as a PDF and emails it to q.Email as an attachment named after the
        /// trimmed title. It returns true only when the send succeeds, and it then also sets
        /// q.IsEmailed in memory; saving that flag is left to the caller. A null item, an empty id,
        /// a null document or any exception gives false.
        /// </summary>
        private static bool EmailDocument(_QueueListItem q, string subject, App.EmailMethod eType)
        {
            bool bReturn = false;
            try
            {
                // This gets the document and marks it as emailed
                if (q != null && q.PendingID != Guid.Empty)
                {
                    _QueueItem document = App.estClient.GetPendingNotice(q.PendingID,
                        EnumPopulatedDocumentFormat.AdobePDF_pdf, App.RegistrationAuthorization);
                    if (document != null)
                    {
                        // An empty subject becomes "Notice From" plus the current facility's
                        // business name; with the RPost method "(RPX)" is then appended, e.g.
                        // "Notice From Main Street(RPX)".
                        if (string.IsNullOrEmpty(subject))
                            subject = "Notice From " + ((MainWindow) Application.Current.MainWindow).CurrentFacility.LocationInfo.BusinessName;

                        if (eType == App.EmailMethod.RPost)
                            subject += "(RPX)";

                        // The same trimmed title is used for the body text and for the attachment
                        // file name, e.g. title "Late Notice " gives "Late Notice.pdf".
                        if (App.EmailToCustomer(((MainWindow) Application.Current.MainWindow).CurrentFacility,
                            q.Email, subject, "See Attachment: " + q.Title.Trim() + ".pdf",
                            new[] {document.ItemToPrint},
                            new[] {q.Title.Trim() + ".pdf"}))
                        {
                            q.IsEmailed = true;
                            bReturn = true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                bReturn = false;
                App.LogError(exc);
            }

            return bReturn;
        }

        /// <summary>
        /// Downloads one notice, writes it to a unique temp folder under a file named by its
        /// pending id, and opens that file with the shell's default program. SMS notices are
        /// requested in the text-message format and saved with a Txt extension. Everything else is
        /// requested as PDF and saved with the format string the server returns as its extension. A
        /// null document or empty content shows a message and stops before any file is written.
        /// </summary>
        private static void ViewDocument(_QueueListItem q)
        {
            try
            {
                _QueueItem i = App.estClient.GetPendingNotice(q.PendingID,
                    q.FileFormat == "SMS"
                        ? EnumPopulatedDocumentFormat.TextMessage_sms
                        : EnumPopulatedDocumentFormat.AdobePDF_pdf, App.RegistrationAuthorization);
                if (i != null)
                {
                    if (i.ItemToPrint == null)
                    {
                        App.MessageBoxShow("Unable to retrieve the document from the server. The document is empty.");
                        return;
                    }
                    // The folder path is joined straight to the file name with no separator added,
                    // so the folder value must end in one for the file to land inside it.
                    string sTmpFolder = App.GetTempFolderUnique();
                    try
                    {
                        // The path is built the same way here and in the Process.Start call below;
                        // both expressions must stay in step or the file opened will not be the
                        // one just written.
                        using (var print = new FileStream(sTmpFolder + i.PendingId.ToString() + "." +
                                                          (i.FileFormat == "SMS" ? "Txt" : i.FileFormat), FileMode.Create))
                        {
                            if (i.FileFormat == "SMS")
                            {
                                // SMS content is decoded from UTF-8 and re-encoded as ASCII before
                                // writing, so characters outside ASCII are not written unchanged.
                                string matrix = Encoding.UTF8.GetString(i.ItemToPrint);
                                print.Write(Encoding.ASCII.GetBytes(matrix), 0, matrix.Length);
                            }
                            else
                                print.Write(i.ItemToPrint, 0, i.ItemToPrint.Length);
                            print.Close();
                        }
                    }
                    catch (Exception exc)
                    {
                        // An IOException is not logged; in either case execution goes on to
                        // Process.Start with the same path.
                        if (exc.GetType() != typeof (IOException))
                            App.LogError(exc);
                    }
                    Process.Start(sTmpFolder + i.PendingId.ToString() + "." +
                                  (i.FileFormat == "SMS" ? "Txt" : i.FileFormat));
                }
                else
                    App.MessageBoxShow("The document is empty.");
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        #endregion

        #region GUI Events

        /// <summary>
        /// Handler for a row's view button: the button's Tag carries the bound myPendingDoc, and
        /// its queue item is passed to ViewDocument.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ViewDocument(((sender as Button).Tag as myPendingDoc).QueueListItem);
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        /// <summary>
        /// Only changes button states and the cursor and then tells the user the check was
        /// cancelled; nothing in this handler touches the notice lists.
        /// </summary>
        private void ButtonCancelNoticeCheck_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                App.WaitCursorChange();

                buttonCancelNoticeCheck.IsEnabled = true;
                buttonCheckOldNotices.IsEnabled = false;

                // Removes the AppStarting override set by ButtonCheckOldNotices_Click.
                Mouse.OverrideCursor = null;

                App.WaitCursorChange(true);
                App.MessageBoxShow(windowPendingDocuments,
                    "The process to check for obsolete notices has been cancelled. Any notices already checked and qualified have been removed from the list.",
                    "Obsolete Notices Check Canceled", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        /// <summary>
        /// Asks for confirmation, then runs CheckForInvalidNotices with the check button disabled
        /// and the AppStarting cursor showing; the list is reloaded only when the check found
        /// something to clear.
        /// </summary>
        private void ButtonCheckOldNotices_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // "Yes" to check for obsolete notices
                if (
                    App.MessageBoxShow(this,
                        "This process will check all late notices to see if the contract still has a balance. It will also check for inactive contracts. This process will take several minutes.\n\nWould you like to continue?",
                        "Obsolete Notices", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    App.WaitCursorChange();

                    buttonCheckOldNotices.IsEnabled = false;

                    Mouse.OverrideCursor = Cursors.AppStarting;

                    // Check notices for validity
                    if (CheckForInvalidNotices())
                    {
                        // Fix the display of notices
                        App.MessageBoxShow("About to reload the pending documents list. This may take a few moments.");
                        // Set before the reload; LoadPendingDocuments also sets it true when it
                        // finds it false.
                        bRefreshList = true;
                        LoadPendingDocuments();
                    }
                    else
                        App.MessageBoxShow("No obsolete notices were found.");

                    App.WaitCursorChange(true);

                    buttonCheckOldNotices.IsEnabled = true;
                }

                App.MessageBoxShow("Remove Obsolete Notices is complete.");
            }
            catch (Exception exc)
            {
                App.LogError(exc);
                App.WaitCursorChange(true);
            }
        }

        /// <summary>
        /// After a Yes/No prompt that defaults to No, marks each selected row's queue item
        /// IsCleared. It then sends the full QueueListItems set, not only the cleared items, to
        /// UpdatePendingNotices, so the server receives every row's current flags. With no row
        /// selected nothing is sent. Success reloads the list; failure shows the first error and
        /// recomputes IsTextItemSelected.
        /// </summary>
        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                bool bCleared = false;

                if (
                    App.MessageBoxShow(
                        "Clear the selected documents from the list without printing or emailing? ",
                        FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question,
                        MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    foreach (myPendingDoc doc in listDocs.Items)
                    {
                        if (doc.IsSelected)
                        {
                            doc.QueueListItem.IsCleared = true;
                            bCleared = true;
                        }
                    }

                    if (bCleared)
                    {
                        var notices = new List<_QueueListItem>();

                        foreach (myPendingDoc doc in QueueListItems)
                            notices.Add(doc.QueueListItem);

                        // The checkbox is copied into _last30 before the update so the reload that
                        // follows uses the filter currently shown.
                        _last30 = checkShowLast30Days.IsChecked.Value;
                        Response r = App.estClient.UpdatePendingNotices(notices.ToArray(), App.RegistrationAuthorization);
                        if (!r.Success)
                        {
                            App.WaitCursorChange(true);
                            App.MessageBoxShow(r.ErrorDescription[0]);
                            UpdateTextItemSelection();
                        }
                        else
                            LoadPendingDocuments();
                    }
                }
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        /// <summary>
        /// Emails the selected rows with the standard method.
        /// </summary>
        private void buttonEmail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                EmailDocuments(App.EmailMethod.Standard);
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        /// <summary>
        /// Emails the selected rows with the RPost method, which adds ".rpost.biz" to each address
        /// for that send and "(RPX)" to the subject.
        /// </summary>
        private void buttonEmailRPost_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                EmailDocuments(App.EmailMethod.RPost);
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        /// <summary>
        /// Starts from the default printer and copy count for letters and presets the
        /// PrinterSelection dialog with a notice type and title shared by the selection. It then
        /// prints the selected rows with the printer and copies chosen in the dialog. Cancelling
        /// the dialog returns without printing; a copies value that does not parse as an integer
        /// keeps the default count.
        /// </summary>
        private void buttonPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PrintQueue printQueue;
                int iPrintCopies;
                // Get default print settings;
                if (!App.GetPrinterDetailsByNotice(out printQueue, out iPrintCopies, EnumNoticeType.Letter))
                {
                    // Without default printer details nothing is printed; the error is logged and
                    // the handler returns.
                    App.LogError("Error getting the default printer settings for this document.", false);
                    return;
                }
                string documentName = "Multiple Documents";
                EnumNoticeType noticeType = EnumNoticeType.Misc;
                // Selected rows that all share one notice type keep that type; any mix, or no
                // selection at all, leaves Misc. E.g. two Late rows give Late, while a Late row
                // and an Auction row give Misc.
                bool bFirst = true;
                foreach (myPendingDoc doc in listDocs.Items)
                {
                    if (doc.IsSelected)
                    {
                        if (bFirst)
                        {
                            noticeType = doc.QueueListItem.NoticeType;
                            bFirst = false;
                        }
                        else if (noticeType != doc.QueueListItem.NoticeType)
                        {
                            noticeType = EnumNoticeType.Misc;
                            break;
                        }
                    }
                }

                // Same rule for the title: one title shared by every selected row is kept,
                // otherwise the name stays "Multiple Documents".
                bFirst = true;
                foreach (myPendingDoc doc in listDocs.Items)
                {
                    if (doc.IsSelected)
                    {
                        if (bFirst)
                        {
                            documentName = doc.QueueListItem.Title;
                            bFirst = false;
                        }
                        else if (documentName != doc.QueueListItem.Title)
                        {
                            documentName = "Multiple Documents";
                            break;
                        }
                    }
                }

                var documentProperties = new SelectedDocumentProperties
                {
                    DocumentName = documentName,
                    NoticeType = noticeType
                };

                var printDialog = new PrinterSelection
                {
                    Owner = this,
                    PrinterSelectionDefaults = documentProperties
                };

                // Cancelling the dialog prints nothing.
                if (printDialog.ShowDialog().Value)
                {
                    // The chosen name is compared with the default queue's full name, and a new
                    // PrintQueue is opened only when they differ.
                    string sPrinter = printDialog.PrinterComboBox.SelectedItem.ToString();
                    if (!string.IsNullOrEmpty(sPrinter))
                    {
                        if (sPrinter != printQueue.FullName)
                            printQueue = new PrintQueue(new PrintServer(), sPrinter);
                        int iCopies;
                        if (int.TryParse(printDialog.CopiesTextBox.Text, out iCopies))
                            iPrintCopies = iCopies;
                    }
                }
                else
                    return;

                PrintSelectedDocuments(printQueue, iPrintCopies);
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        /// <summary>
        /// Sends each selected text-message notice through the provider configured on Location
        /// (Twilio, StorageCollections or Podium). For each one that goes out it adds an SMS
        /// comment to the contract and sets IsTexted. Selected rows of other notice types are
        /// ignored. A provider failure or an exception stops the loop for the remaining rows, but
        /// notices already sent are still saved. If anything was sent, the whole list goes through
        /// UpdatePendingNotices and is reloaded; a provider outside these three cases sends
        /// nothing.
        /// </summary>
        private void buttonText_Click(object sender, RoutedEventArgs e)
        {
            bool bSent = false;
            try
            {
                switch (Location.TextMessageProvider)
                {
                    case EnumTextMessageProviders.Twilio:
                        string sAccountSidTwilio = Location.TextMessageAccountSID;
                        string sAuthTokenTwilio = Location.TextMessageAccountToken;
                        // The Twilio client is initialised once, before the loop, with the
                        // location's account SID and token.
                        TwilioClient.Init(sAccountSidTwilio, sAuthTokenTwilio);
                        foreach (myPendingDoc doc in listDocs.Items)
                        {
                            if (doc.IsSelected && doc.QueueListItem.NoticeType == EnumNoticeType.TextMessage)
                            {
                                try
                                {
                                    _QueueItem document = App.estClient.GetPendingNotice(doc.QueueListItem.PendingID,
                                        EnumPopulatedDocumentFormat.TextMessage_sms, App.RegistrationAuthorization);
                                    if (document != null)
                                    {
                                        // A +1 prefix is added to the stored TextAddress, e.g.
                                        // 5551234567 is sent to +15551234567.
                                        PhoneNumber mPhone = "+1" + doc.QueueListItem.TextAddress;
                                        PhoneNumber mFrom = Location.TextMessageFromNumber;
                                        string mMessage = Encoding.UTF8.GetString(document.ItemToPrint);
                                        // A non-null ErrorMessage on the created message ends the
                                        // loop without marking this row or any later one.
                                        MessageResource m = MessageResource.Create(mPhone, null, mFrom, null, mMessage);
                                        if (m.ErrorMessage != null)
                                            break;

                                        // The comment records the +1 number and the decoded
                                        // message body.
                                        AddComment(document.ContractId, string.Format("Text message sent to {0}; {1}", "+1" + doc.QueueListItem.TextAddress, Encoding.UTF8.GetString(document.ItemToPrint)));
                                        doc.QueueListItem.IsTexted = true;
                                        bSent = true;
                                    }
                                }
                                catch (Exception exc)
                                {
                                    App.MessageBoxShow("There was an error texting the documents.");
                                    App.LogError(exc);
                                    break;
                                }
                            }
                        }
                        break;

                    case EnumTextMessageProviders.StorageCollections:
                        // Your Account SID from StorageCollections
                        string sAccountSidSC = Location.TextMessageAccountSID;
                        // Your Auth Token from StorageCollections
                        string sAuthTokenSC = Location.TextMessageAccountToken;
                        // The StorageCollections client is built from the same SID and token
                        // fields that the Twilio case uses.
                        var textAlertClient = new StorageCollectionsClass(sAccountSidSC, sAuthTokenSC);
                        foreach (myPendingDoc doc in listDocs.Items)
                        {
                            if (doc.IsSelected && doc.QueueListItem.NoticeType == EnumNoticeType.TextMessage)
                            {
                                try
                                {
                                    _QueueItem document = App.estClient.GetPendingNotice(doc.QueueListItem.PendingID,
                                        EnumPopulatedDocumentFormat.TextMessage_sms, App.RegistrationAuthorization);
                                    if (document != null)
                                    {
                                        // A return value of 0 counts as failure and ends the loop;
                                        // this provider gets the address without the +1 prefix,
                                        // although the comment text shows it with one.
                                        int retVal = textAlertClient.TextAlert((doc.QueueListItem.TextAddress), document.ItemToPrint);
                                        if (retVal == 0)
                                            break;
                                        AddComment(document.ContractId, string.Format("Text message sent to {0}; {1}", "+1" + doc.QueueListItem.TextAddress, Encoding.UTF8.GetString(document.ItemToPrint)));
                                        doc.QueueListItem.IsTexted = true;
                                        bSent = true;
                                    }
                                }
                                catch (Exception exc)
                                {
                                    App.MessageBoxShow("There was an error texting the documents.");
                                    App.LogError(exc);
                                    break;
                                }
                            }
                        }
                        break;

                    case EnumTextMessageProviders.Podium:
                        foreach (myPendingDoc doc in listDocs.Items)
                        {
                            if (doc.IsSelected && doc.QueueListItem.NoticeType == EnumNoticeType.TextMessage)
                            {
                                try
                                {
                                    _QueueItem document = App.estClient.GetPendingNotice(doc.QueueListItem.PendingID,
                                        EnumPopulatedDocumentFormat.TextMessage_sms, App.RegistrationAuthorization);
                                    if (document != null)
                                    {
                                        // The account SID field is used as a numeric location id
                                        // here, so a non-numeric value throws inside the try and
                                        // ends the loop with the error message.
                                        var request = new Activities.Classes.PodiumTextRequest
                                        {
                                            customerPhoneNumber = doc.QueueListItem.TextAddress,
                                            locationId = Convert.ToInt32(Location.TextMessageAccountSID),
                                            message = Encoding.UTF8.GetString(document.ItemToPrint),
                                            customerName = doc.QueueListItem.Customer
                                        };
                                        string response;
                                        using (var client = new WebClient())
                                        {
                                            // The request is posted as JSON, with the account
                                            // token sent as the Authorization header value.
                                            client.Headers.Add(HttpRequestHeader.Accept, "application/json");
                                            client.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                                            client.Headers.Add("Authorization", Location.TextMessageAccountToken);
                                            string body = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                                            // An HTTP error status makes UploadString throw a
                                            // WebException, which the catch below turns into the
                                            // error message; an empty or null body ends the loop
                                            // without marking the row.
                                            response = client.UploadString("https://api.podium.com/api/v2/conversations", body);
                                        }
                                        if (string.IsNullOrEmpty(response))
                                            break;
                                        AddComment(document.ContractId, string.Format("Text message sent to {0}; {1}", "+1" + doc.QueueListItem.TextAddress, Encoding.UTF8.GetString(document.ItemToPrint)));
                                        doc.QueueListItem.IsTexted = true;
                                        bSent = true;
                                    }
                                }
                                catch (Exception exc)
                                {
                                    App.MessageBoxShow("There was an error texting the documents.");
                                    App.LogError(exc);
                                    break;
                                }
                            }
                        }
                        break;
                }

                if (bSent)
                {
                    var notices = new List<_QueueListItem>();

                    foreach (myPendingDoc doc in QueueListItems)
                        notices.Add(doc.QueueListItem);

                    App.WaitCursorChange();
                    _last30 = checkShowLast30Days.IsChecked.Value;
                    // The save includes every row, so rows whose texting failed are sent back with
                    // their flags unchanged.
                    Response r = App.estClient.UpdatePendingNotices(notices.ToArray(), App.RegistrationAuthorization);
                    if (!r.Success)
                    {
                        App.WaitCursorChange(true);
                        App.MessageBoxShow(r.ErrorDescription[0]);
                    }
                    else
                    {
                        // _LocationId is refreshed from Location before reloading, so the reload
                        // uses the window's current location.
                        _LocationId = Location.LocationId;
                        LoadPendingDocuments();
                    }
                }
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        /// <summary>
        /// Sends the selected text-message notices through the StorageCollections client whatever
        /// provider is configured, and records a "Text to voice" comment instead of "Text".
        /// Window_Loaded disables this button unless StorageCollections is the provider. Sending
        /// stops at the first failure, and the save and reload afterwards work as in
        /// buttonText_Click.
        /// </summary>
        private void buttonVoiceToText_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                bool bSent = false;
                // Your Account SID from StorageCollections
                string sAccountSidSC = Location.TextMessageAccountSID;
                // Your Auth Token from StorageCollections
                string sAuthTokenSC = Location.TextMessageAccountToken;
                var textAlertClient = new StorageCollectionsClass(sAccountSidSC, sAuthTokenSC);
                foreach (myPendingDoc doc in listDocs.Items)
                {
                    if (doc.IsSelected && doc.QueueListItem.NoticeType == EnumNoticeType.TextMessage)
                    {
                        try
                        {
                            _QueueItem document = App.estClient.GetPendingNotice(doc.QueueListItem.PendingID,
                                EnumPopulatedDocumentFormat.TextMessage_sms, App.RegistrationAuthorization);
                            if (document != null)
                            {
                                int retVal = textAlertClient.TextAlert(doc.QueueListItem.TextAddress, document.ItemToPrint);
                                if (retVal == 0)
                                    break;
                                AddComment(document.ContractId, string.Format("Text to voice message sent to {0}; {1}", "+1" + doc.QueueListItem.TextAddress, Encoding.UTF8.GetString(document.ItemToPrint)));
                                doc.QueueListItem.IsTexted = true;
                                bSent = true;
                            }
                        }
                        catch (Exception exc)
                        {
                            App.MessageBoxShow("There was an error texting the documents.");
                            App.LogError(exc);
                            break;
                        }
                    }
                }

                if (bSent)
                {
                    var notices = new List<_QueueListItem>();

                    foreach (myPendingDoc doc in QueueListItems)
                        notices.Add(doc.QueueListItem);

                    App.WaitCursorChange();
                    _last30 = checkShowLast30Days.IsChecked.Value;
                    Response r = App.estClient.UpdatePendingNotices(notices.ToArray(), App.RegistrationAuthorization);
                    if (!r.Success)
                    {
                        App.WaitCursorChange(true);
                        App.MessageBoxShow(r.ErrorDescription[0]);
                    }
                    else
                    {
                        _LocationId = Location.LocationId;
                        LoadPendingDocuments();
                    }
                }
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        /// <summary>
        /// Sorts unhandled notices into two lists, clears them on the server, then rebuilds the
        /// visible list without the cleared items. The first pass skips notices already cleared,
        /// emailed, printed or texted. Notices more than 31 days old go to _inactiveNotices; late
        /// and auction notices whose unit matches no contract, or matches one with a balance of
        /// zero or less, go to _invalidNotices. The second pass marks each collected notice
        /// IsCleared and sends each list in its own update call. Returns true when either list has
        /// entries, and false if either pass throws.
        /// </summary>
        private bool CheckForInvalidNotices()
        {
            // Check for late (beyond 31 days old) and for pending notices that are no longer valid late notices or auction notices because the unit is paid up
            try
            {
                // When the queue is null or empty the first pass does nothing, and the result
                // depends only on what the two lists already hold.
                App.WaitCursorChange();
                // Check for some items in the pending list
                if (_queueListItems?.Length > 0)
                {
                    // Check the contract list
                    if (_contractListItems == null || _contractListItems.Length == 0)
                    {
                        // Get the full contract list for this location - needed to determine when pending notices are no longer valid
                        _contractListItems = App.estClient.GetContractListItemsByLocation(
                            new[] {_LocationId}, true, false, App.RegistrationAuthorization);
                    }

                    // Items that are not old are checked further only for the Late and Auction
                    // types; every other type is left as it is.
                    if (_queueListItems != null)
                        foreach (_QueueListItem q in _queueListItems)
                        {
                            // Check for null item
                            if (q == null)
                            {
                                // Null, so defintely not valid
                                _invalidNotices.Add(q);
                            }
                            else if (q.IsCleared || q.IsEmailed || q.IsPrinted || q.IsTexted)
                            {
                                // Skip this item - it's handled
                            }
                            else // Check for out of date letters
                            {
                                // Age is whole and fractional days between UtcNow and DateActual;
                                // e.g. a notice dated 35 days ago gives about 35 and is treated as
                                // inactive, one dated 10 days ago goes on to the balance check.
                                if ((DateTime.UtcNow - q.DateActual).TotalDays > 31)
                                    _inactiveNotices.Add(q); // Keep track of this item
                                else // Check if any late or auction notices are no longer valid because the balance was paid
                                {
                                    switch (q.NoticeType)
                                    {
                                        case EnumNoticeType.Late: // Check for invalid late or auction notices
                                        case EnumNoticeType.Auction:
                                            // Units are matched by trimmed names with exact,
                                            // case-sensitive equality, and the first matching
                                            // contract decides. E.g. unit "A12 " matches contract
                                            // "A12": a balance of 0 makes the notice invalid, a
                                            // balance of 25 keeps it. The flags are reset for each
                                            // contract, so after the loop they describe only the
                                            // matched contract, or both stay false when none
                                            // matched.
                                            bool bFound = false, bPaid = false;
                                            // Find this unit in the list
                                            foreach (_ContractListItem c in _contractListItems)
                                            {
                                                bFound = bPaid = false;
                                                if (q.Unit.Trim() == c.UnitName.Trim()) // Safe to string comparison
                                                {
                                                    // Set marker that contract was found
                                                    bFound = true;

                                                    // Check if balance is not owed
                                                    if (c.Balance <= 0)
                                                    {
                                                        // Yes. So this notice is bogus
                                                        bPaid = true;
                                                        break; // Exit loop because this is our best match
                                                    }
                                                    // Balance is still owed, so the notice stands
                                                    break;
                                                }
                                            }

                                            // Check markers
                                            if (bPaid || !bFound)
                                                _invalidNotices.Add(q); // Keep track of this item
                                            break;
                                    }
                                }
                            }
                        }
                }
                App.WaitCursorChange(true);
            }
            catch (Exception exc)
            {
                App.LogError(exc);
                App.WaitCursorChange(true);
                return false;
            }

            // If invalid or expired notices are found, add the IsCleared = true marker and update.
            // If notices were updated, then force a refresh
            try
            {
                // Keep track of pending notices update
                bool bUpdated = false;

                // Counts the entries of both lists together for the closing message.
                int iCleared = 0;

                // Check for invalid notices
                if (_invalidNotices.Count > 0)
                {
                    // An update failure shows a message but still sets bUpdated, so the visible
                    // list is rebuilt from the local IsCleared flags either way.
                    var notices = new List<_QueueListItem>();

                    // Clear all invalid notices (old or late, but balance has already been paid)
                    foreach (_QueueListItem item in _invalidNotices)
                    {
                        item.IsCleared = true; // Keep track of this item

                        notices.Add(item);
                        iCleared++;
                    }

                    if (!App.estClient.UpdatePendingNotices(notices.ToArray(), App.RegistrationAuthorization).Success)
                    {
                        App.MessageBoxShow(
                            "Unable to remove inactive notices (beyond 31 days old) or invalid late notices from the pending documents queue");
                    }

                    bUpdated = true;
                }

                // Inactive notices are sent in a second, separate update call with the same
                // failure message.
                if (_inactiveNotices.Count > 0)
                {
                    var notices = new List<_QueueListItem>();

                    foreach (_QueueListItem item in _inactiveNotices)
                    {
                        item.IsCleared = true; // Keep track of this item

                        notices.Add(item);
                        iCleared++;
                    }


                    if (!App.estClient.UpdatePendingNotices(notices.ToArray(), App.RegistrationAuthorization).Success)
                    {
                        App.MessageBoxShow(
                            "Unable to remove inactive notices (beyond 31 days old) or invalid late notices from the pending documents queue");
                    }

                    bUpdated = true;
                }

                // Check for a marked update
                if (bUpdated)
                {
                    // Rebuilds the displayed rows from _queueListItems, keeping only items whose
                    // IsCleared is still false, so cleared notices disappear without a server
                    // reload.
                    var notices = new List<myPendingDoc>();
                    // Remove cleared notice from the pending list
                    foreach (_QueueListItem q in _queueListItems)
                    {
                        if (!q.IsCleared)
                            notices.Add(new myPendingDoc(false, q));
                    }

                    // Convert back to queue list display items
                    QueueListItems = notices.ToArray();

                    // Fix the display and group layout of the list view
                    var view = (ListCollectionView) CollectionViewSource.GetDefaultView(listDocs.ItemsSource);
                    // Reapplies the same layout as LoadPendingDocuments: grouped by title and
                    // sorted by title, then date, then unit.
                    if (view != null)
                    {
                        view.SortDescriptions.Clear();
                        view.SortDescriptions.Add(new SortDescription("QueueListItem.Title", ListSortDirection.Ascending));
                        view.SortDescriptions.Add(new SortDescription("QueueListItem.DateActual", ListSortDirection.Ascending));
                        view.SortDescriptions.Add(new SortDescription("QueueListItem.Unit", ListSortDirection.Ascending));
                        view.GroupDescriptions.Clear();
                        view.GroupDescriptions.Add(new PropertyGroupDescription("QueueListItem.Title"));
                    }
                    UpdateTextItemSelection();
                }

                App.WaitCursorChange(true);
                // E.g. 2 invalid and 3 inactive notices give "Number of notices cleared: 5.";
                // nothing is shown when none were cleared.
                if (iCleared > 0)
                    App.MessageBoxShow("Number of notices cleared: " + iCleared.ToString() + ".");
            }
            catch (Exception exc)
            {
                App.WaitCursorChange(true);
                App.LogError(exc);
                return false;
            }

            return (_invalidNotices?.Count > 0) || (_inactiveNotices.Count > 0);
        }

        /// <summary>
        /// A group header checkbox carries its CollectionViewGroup in its Tag. Checking or
        /// unchecking it copies the state to every row's IsSelected and to that row's checkSelected
        /// checkbox, found through the item template. Rows without a generated container only get
        /// IsSelected set.
        /// </summary>
        private void checkGroup_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                var g = ((CheckBox) sender).Tag as CollectionViewGroup;
                foreach (myPendingDoc doc in
                    g.Items.Cast<myPendingDoc>())
                {
                    doc.IsSelected = ((CheckBox) sender).IsChecked.Value;

                    // ContainerFromItem gives null when no container exists for the item, which
                    // the check below handles.
                    var lbi =
                        (ListBoxItem)
                            listDocs.ItemContainerGenerator.ContainerFromItem(doc);
                    if (lbi != null)
                    {
                        var cp = App.FindVisualChild<ContentPresenter>(lbi);
                        if (cp != null)
                        {
                            var cb = (CheckBox) cp.ContentTemplate.FindName("checkSelected", cp);
                            if (cb != null)
                                cb.IsChecked = ((CheckBox) sender).IsChecked;
                        }
                    }
                }

                UpdateTextItemSelection();
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        /// <summary>
        /// A row checkbox click recomputes IsTextItemSelected.
        /// </summary>
        private void checkSelected_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                UpdateTextItemSelection();
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        /// <summary>
        /// Drops the cached queue and reloads with the new checkbox value as the filter.
        /// </summary>
        private void checkShowLast30Days_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                App.WaitCursorChange();

                _queueListItems = null;

                _last30 = checkShowLast30Days.IsChecked.Value;
                LoadPendingDocuments();

                App.WaitCursorChange(true);
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        /// <summary>
        /// Counts the selected rows, asks for confirmation and an optional custom subject, and
        /// emails each selected row that has an address while a cancellable status window shows
        /// progress. Selected rows with no address are skipped without a message. A failed send
        /// asks whether to continue, and answering No stops the loop. If at least one email went
        /// out, the full list is saved with UpdatePendingNotices and reloaded.
        /// </summary>
        private void EmailDocuments(App.EmailMethod eType)
        {
            bool bEmailed = false;

            try
            {
                int iDocCount = 0;
                foreach (myPendingDoc doc in listDocs.Items)
                {
                    if (doc.IsSelected)
                        iDocCount++;
                }

                if (iDocCount > 0)
                {
                    var confirmationWindow = new EmailConfirmationWindow {Owner = this};
                    if (confirmationWindow.ShowDialog().GetValueOrDefault())
                    {
                        // Create the status window 
                        var sw = new StatusWindowBasic {Owner = this};
                        // The bar maximum is the count of all selected rows, including those that
                        // will be skipped for having no address.
                        sw.progressBar.Maximum = iDocCount;
                        sw.progressBar.Value = 0;
                        // Taskbar progress uses the value plus one over the count; e.g. with 4
                        // rows it starts at 0.25, and after the first send the value is 1 and
                        // progress is 0.5.
                        sw.TaskbarItemInfo.ProgressValue = (sw.progressBar.Value + 1) / sw.progressBar.Maximum;
                        sw.textStatus1.Text = "Emailing Documents";
                        sw.Show();


                        App.DoEvents();

                        foreach (myPendingDoc doc in listDocs.Items)
                        {
                            // Cancel is checked once per row, so it takes effect before the next
                            // row, not during a send.
                            if (sw.IsCancelled)
                                break;

                            if (doc.QueueListItem != null && !String.IsNullOrEmpty(doc.QueueListItem.Email) &&
                                doc.IsSelected)
                            {
                                // Update the count
                                sw.progressBar.Value++;
                                sw.TaskbarItemInfo.ProgressValue = (sw.progressBar.Value + 1) / iDocCount;

                                // Set the message
                                sw.textStatus2.Text = string.Format("{0} ({1})", doc.QueueListItem.Customer,
                                    doc.QueueListItem.Email);

                                App.DoEvents();

                                // For RPost the address gets ".rpost.biz" added for this send
                                // only. The stored address is put back afterwards.
                                string sOriginalEmail = doc.QueueListItem.Email;
                                if (eType == App.EmailMethod.RPost)
                                    doc.QueueListItem.Email = doc.QueueListItem.Email.Trim() + ".rpost.biz";

                                // Without a custom subject an empty string is passed, so
                                // EmailDocument builds its default facility subject.
                                try
                                {
                                    // Try to email document
                                    if (EmailDocument(doc.QueueListItem,
                                        confirmationWindow.CustomSubject
                                            ? confirmationWindow.Subject
                                            : string.Empty, eType))
                                        bEmailed = true;
                                    else if (!ShowError(doc.QueueListItem))
                                        break;
                                }
                                catch
                                {
                                    // An exception from the send is handled like a failed send:
                                    // the user decides whether to go on.
                                    if (!ShowError(doc.QueueListItem))
                                        break;
                                }
                                finally
                                {
                                    // Runs even on break or exception, so the saved address never
                                    // keeps the suffix.
                                    doc.QueueListItem.Email = sOriginalEmail;
                                }
                            }
                        }


                        sw.Close();
                    }
                }

                if (bEmailed)
                {
                    App.WaitCursorChange();
                    _last30 = checkShowLast30Days.IsChecked.Value;
                    var notices = new List<_QueueListItem>();

                    // Every row is saved, so the IsEmailed flags set by EmailDocument reach the
                    // server together.
                    foreach (myPendingDoc doc in QueueListItems)
                        notices.Add(doc.QueueListItem);

                    Response r = App.estClient.UpdatePendingNotices(notices.ToArray(), App.RegistrationAuthorization);
                    if (!r.Success)
                    {
                        App.WaitCursorChange(true);
                        App.MessageBoxShow(r.ErrorDescription[0]);
                    }
                    else
                        LoadPendingDocuments();
                }
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        /// <summary>
        /// Opens the link's absolute URI through the shell and marks the event handled.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
                e.Handled = true;
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        /// <summary>
        /// Fetches the queue for _LocationId filtered by _last30, truncates each DateActual to
        /// local midnight, wraps every item in a myPendingDoc, and publishes the rows as
        /// QueueListItems. It then reapplies sort and grouping and recomputes IsTextItemSelected.
        /// When bAutoPrint or bEmailNotices is set it goes on to auto-email recent invoices and to
        /// select notices for printing. A failed fetch is logged, and the display step then works
        /// with whatever _queueListItems held before.
        /// </summary>
        private void LoadPendingDocuments()
        {
            // Notify user that load operation is starting 
            try
            {
                App.WaitCursorChange();

                if (!bRefreshList)
                    bRefreshList = true;

                _queueListItems = App.estClient.GetPendingNotices(new[] {_LocationId}, _last30,
                    App.RegistrationAuthorization);
                foreach (_QueueListItem q in _queueListItems)
                {
                    // Dropping the time of day lets rows from the same day share one DateActual,
                    // so the date-then-unit sort orders them by unit; e.g. 14:37 on a day becomes
                    // 00:00 that day, marked Local.
                    q.DateActual = new DateTime(q.DateActual.Year, q.DateActual.Month, q.DateActual.Day, 0, 0, 0,
                        DateTimeKind.Local);
                }

                App.WaitCursorChange(true);
            }
            catch (Exception exc)
            {
                App.WaitCursorChange(true);
                App.LogError(exc);
            }


            // Check for a document
            try
            {
                var notices = new List<myPendingDoc>();

                foreach (_QueueListItem q in _queueListItems)
                {
                    notices.Add(new myPendingDoc(false, q));
                }

                QueueListItems = notices.ToArray();

                // Clearing the cache after an automatic load leaves CheckForInvalidNotices with no
                // queue to check until the next load.
                if (bAutoPrint || bEmailNotices)
                {
                    // reset _queueListItems
                    _queueListItems = null;
                }


                // Fix the display and group layout of the list view
                var view = (ListCollectionView) CollectionViewSource.GetDefaultView(listDocs.ItemsSource);
                // Groups rows by title and sorts them by title, then date, then unit;
                // radioDate_Checked later changes only the sort.
                if (view != null)
                {
                    view.SortDescriptions.Clear();
                    view.SortDescriptions.Add(new SortDescription("QueueListItem.Title", ListSortDirection.Ascending));
                    view.SortDescriptions.Add(new SortDescription("QueueListItem.DateActual", ListSortDirection.Ascending));
                    view.SortDescriptions.Add(new SortDescription("QueueListItem.Unit", ListSortDirection.Ascending));
                    view.GroupDescriptions.Clear();
                    view.GroupDescriptions.Add(new PropertyGroupDescription("QueueListItem.Title"));
                }
                UpdateTextItemSelection();

                // check for autoprint / autoemail
                if (bAutoPrint || bEmailNotices)
                {
                    // Invoices that have an address, have not been emailed yet and are less than
                    // 21 whole days old are emailed when emailing is on, using RPost if
                    // bEmailNoticesRPost is set; e.g. 20 days qualifies, 21 does not. A successful
                    // email unselects the row. A failed or skipped email leads to printing only
                    // when bAutoPrint is set. Late, rate-change and auction notices are only
                    // selected for printing, and other types are untouched. bAutoPrint is turned
                    // off after this pass, but bEmailNotices stays on for later reloads, where the
                    // IsEmailed flag skips invoices already sent.
                    bool bPrint = false;
                    foreach (myPendingDoc pd in QueueListItems)
                    {
                        switch (pd.QueueListItem.NoticeType)
                        {
                            case EnumNoticeType.Invoice:
                                // invoices can be auto-emailed
                                if (bEmailNotices && !String.IsNullOrEmpty(pd.QueueListItem.Email) && !pd.QueueListItem.IsEmailed)
                                {
                                    // don't automatically email notices over three weeks old
                                    if ((DateTime.UtcNow - pd.QueueListItem.DateActual).Days < 21)
                                    {
                                        // send email - if it's successful, mark for non-print (print can still occur if email is bogus)
                                        if (
                                            EmailDocument(pd.QueueListItem,
                                                "Notice From " +
                                                ((MainWindow) Application.Current.MainWindow).CurrentFacility
                                                    .LocationInfo.BusinessName,
                                                bEmailNoticesRPost ? App.EmailMethod.RPost : App.EmailMethod.Standard))
                                        {
                                            pd.IsSelected = false;
                                            pd.QueueListItem.IsEmailed = true;
                                            continue;
                                        }
                                        if (!bAutoPrint)
                                            continue;
                                    }
                                }
                                if (bAutoPrint)
                                {
                                    pd.IsSelected = true;
                                    bPrint = true;
                                }
                                break;

                            case EnumNoticeType.Late:
                            case EnumNoticeType.RateChange:
                            case EnumNoticeType.Auction:
                                // auto-emailing not supported here
                                if (bAutoPrint)
                                {
                                    pd.IsSelected = true;
                                    bPrint = true;
                                }
                                break;
                        }
                    }

                    if (bPrint)
                    {
                        // automatically print using specified settings
                        var pd = new PrintDialog();
                        // The copy count comes from the eodNoticeCopies setting and is raised to 1
                        // when missing or below 1, e.g. 0 becomes 1.
                        pd.PrintTicket.CopyCount = Properties.Settings.Default.eodNoticeCopies;
                        // The queue named sPrinterName is used when one is configured, otherwise
                        // the dialog's default.
                        if (!string.IsNullOrEmpty(sPrinterName))
                            pd.PrintQueue = new PrintQueue(new PrintServer(), sPrinterName);
                        if ((pd.PrintTicket.CopyCount == null) || pd.PrintTicket.CopyCount < 1)
                            pd.PrintTicket.CopyCount = 1;
                        // Prints only the rows selected above; rows emailed successfully were
                        // unselected and are not printed.
                        PrintSelectedDocuments(pd.PrintQueue, Convert.ToInt32(pd.PrintTicket.CopyCount));
                    }

                    // this type of auto-forms are one-time-only
                    bAutoPrint = false;
                }
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }

            App.WaitCursorChange(true);
        }

        /// <summary>
        /// Fetches the notice as a PDF and sends it to the given queue by queue name, driver and
        /// port; IsPrinted is set only when that print call reports success. It returns true
        /// whenever a document was fetched, even if printing failed, and false for a null item, an
        /// empty id, a null document or an exception. Focus goes back to this window after each
        /// attempt.
        /// </summary>
        private bool PrintDocument(_QueueListItem q, PrintQueue pq, int iPrintCopies)
        {
            bool bReturn = false;
            try
            {
                // This gets the document and marks it as printed
                if (q != null && q.PendingID != Guid.Empty)
                {
                    _QueueItem document = App.estClient.GetPendingNotice(q.PendingID,
                        EnumPopulatedDocumentFormat.AdobePDF_pdf, App.RegistrationAuthorization);
                    if (document != null)
                    {
                        // Print document
                        if (App.PrintDocument(q.PendingID, document.ItemToPrint, pq.Name, pq.QueueDriver.Name,
                            pq.QueuePort.Name, iPrintCopies))
                            q.IsPrinted = true;
                        Focus();
                        bReturn = true;
                    }
                }
                return bReturn;
            }
            catch (Exception exc)
            {
                App.LogError(exc);
                return false;
            }
        }

        /// <summary>
        /// Prints each selected row to pq with the given copy count, then saves the full
        /// QueueListItems set and reloads. With nothing selected the user is told to tick a box
        /// before the save and reload. An exception that reaches this loop shows a message and
        /// stops printing the remaining rows.
        /// </summary>
        private void PrintSelectedDocuments(PrintQueue pq, int iPrintCopies)
        {
            bool bPrinted = true;
            try
            {
                int iDocCount = 0;
                foreach (myPendingDoc doc in listDocs.Items)
                {
                    if (doc.IsSelected)
                        iDocCount++;
                }

                if (iDocCount == 0)
                    App.MessageBoxShow("No documents selected to process. Please check at least one box on this list.");

                foreach (myPendingDoc doc in listDocs.Items)
                {
                    if (doc.IsSelected)
                        // Check this one in the print queue
                    {
                        try
                        {
                            // Try to print document
                            if (PrintDocument(doc.QueueListItem, pq, iPrintCopies))
                                bPrinted = true;
                        }
                        catch
                        {
                            App.MessageBoxShow("There was an error printing the documents.");
                            break;
                        }
                    }
                }

                if (bPrinted)
                {
                    var notices = new List<_QueueListItem>();

                    foreach (myPendingDoc doc in QueueListItems)
                        notices.Add(doc.QueueListItem);

                    App.WaitCursorChange();
                    // The checkbox value is copied into _last30 so the reload after the save keeps
                    // the current filter.
                    _last30 = checkShowLast30Days.IsChecked.Value;
                    Response r = App.estClient.UpdatePendingNotices(notices.ToArray(), App.RegistrationAuthorization);
                    if (!r.Success)
                    {
                        App.WaitCursorChange(true);
                        App.MessageBoxShow(r.ErrorDescription[0]);
                    }
                    else
                        LoadPendingDocuments();
                }
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        /// <summary>
        /// Reads which of the date, unit or customer radio buttons is checked. Grouping stays by
        /// title while the order inside each group changes: date then unit, unit then date, or
        /// customer then date then unit. DeferRefresh makes the view refresh once after all
        /// descriptions are replaced instead of after each change.
        /// </summary>
        private void radioDate_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (listDocs.Items != null)
                {
                    var view = (ListCollectionView) CollectionViewSource.GetDefaultView(listDocs.ItemsSource);
                    if (view != null)
                    {
                        if (radioDate.IsChecked != null && (bool) radioDate.IsChecked)
                        {
                            using (view.DeferRefresh())
                            {
                                view.GroupDescriptions.Clear();
                                view.GroupDescriptions.Add(new PropertyGroupDescription("QueueListItem.Title"));
                                view.SortDescriptions.Clear();
                                view.SortDescriptions.Add(new SortDescription("QueueListItem.Title", ListSortDirection.Ascending));
                                view.SortDescriptions.Add(new SortDescription("QueueListItem.DateActual", ListSortDirection.Ascending));
                                view.SortDescriptions.Add(new SortDescription("QueueListItem.Unit", ListSortDirection.Ascending));
                            }
                        }
                        else if (radioUnit.IsChecked != null && (bool) radioUnit.IsChecked)
                        {
                            using (view.DeferRefresh())
                            {
                                view.GroupDescriptions.Clear();
                                view.GroupDescriptions.Add(new PropertyGroupDescription("QueueListItem.Title"));
                                view.SortDescriptions.Clear();
                                view.SortDescriptions.Add(new SortDescription("QueueListItem.Title", ListSortDirection.Ascending));
                                view.SortDescriptions.Add(new SortDescription("QueueListItem.Unit", ListSortDirection.Ascending));
                                view.SortDescriptions.Add(new SortDescription("QueueListItem.DateActual", ListSortDirection.Ascending));
                            }
                        }
                        else if (radioCustomer.IsChecked != null && (bool) radioCustomer.IsChecked)
                        {
                            using (view.DeferRefresh())
                            {
                                view.GroupDescriptions.Clear();
                                view.GroupDescriptions.Add(new PropertyGroupDescription("QueueListItem.Title"));
                                view.SortDescriptions.Clear();
                                view.SortDescriptions.Add(new SortDescription("QueueListItem.Title", ListSortDirection.Ascending));
                                view.SortDescriptions.Add(new SortDescription("QueueListItem.Customer", ListSortDirection.Ascending));
                                view.SortDescriptions.Add(new SortDescription("QueueListItem.DateActual", ListSortDirection.Ascending));
                                view.SortDescriptions.Add(new SortDescription("QueueListItem.Unit", ListSortDirection.Ascending));
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        /// <summary>
        /// Asks whether to keep emailing after a failure, showing the customer, address and unit.
        /// It returns false only for No or when the prompt itself throws, so any other result
        /// continues the loop.
        /// </summary>
        private bool ShowError(_QueueListItem q)
        {
            try
            {
                return
                    App.MessageBoxShow(
                        string.Format("There was an error emailing the document.\n\nCustomer:{0} \nEmail:{1}\nUnit: {2}\n\n Continue?",
                            q.Customer, q.Email, q.Unit),
                        FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question,
                        MessageBoxResult.Yes) != MessageBoxResult.No;
            }
            catch (Exception exc)
            {
                App.LogError(exc);
                return false;
            }
        }

        /// <summary>
        /// Sets IsTextItemSelected to true as soon as one selected row is a TextMessage notice and
        /// to false otherwise, then calls App.DoEvents.
        /// </summary>
        private void UpdateTextItemSelection()
        {
            try
            {
                IsTextItemSelected = false;
                foreach (myPendingDoc doc in listDocs.Items)
                {
                    if (doc.IsSelected && doc.QueueListItem.NoticeType == EnumNoticeType.TextMessage)
                    {
                        IsTextItemSelected = true;
                        break;
                    }
                }

                App.DoEvents();
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        /// <summary>
        /// Posts the page view through the ApplicationInsightWindow made in Window_Loaded; any
        /// failure is only logged, so closing always goes ahead.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                aiw.PostPageView();
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }

        /// <summary>
        /// Sets TLS 1.2 as the process-wide protocol for outgoing connections and takes the owner's
        /// icon, so an Owner must be set before the window is shown. The initial load runs only
        /// when no QueueListItems were supplied, using Location.LocationId.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                App.WaitCursorChange();
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                Icon = Owner.Icon;

                aiw = new ApplicationInsightWindow("Pending Docs");

                buttonEmail.IsEnabled = false;
                // The voice-to-text button stays enabled only when StorageCollections is the
                // configured provider.
                if (Location.TextMessageProvider != EnumTextMessageProviders.StorageCollections)
                {
                    buttonVoiceToText.IsEnabled = false;
                }

                try
                {
                    // Email is enabled only when the current facility has a non-blank SMTP value
                    // and a non-blank location email; any exception while checking them leaves it
                    // disabled.
                    if (((MainWindow) Application.Current.MainWindow).CurrentFacility.SMTP != null &&
                        ((MainWindow) Application.Current.MainWindow).CurrentFacility.LocationInfo.Email != null &&
                        ((MainWindow) Application.Current.MainWindow).CurrentFacility.SMTP.Trim().Length > 0 &&
                        ((MainWindow) Application.Current.MainWindow).CurrentFacility.LocationInfo.Email.Trim().Length >
                        0)
                        buttonEmail.IsEnabled = true;
                }
                catch
                {
                    buttonEmail.IsEnabled = false;
                }

                // Copies the checkbox into _last30 before the first load, so the initial fetch
                // matches the checkbox's starting state.
                _last30 = checkShowLast30Days.IsChecked.Value;
                if (QueueListItems == null)
                {
                    _LocationId = Location.LocationId;
                    LoadPendingDocuments();
                }
                App.WaitCursorChange(true);
            }
            catch (Exception exc)
            {
                App.WaitCursorChange(true);
                App.LogError(exc);
            }
        }

        #endregion
    }
}
