/*
 * Shows the transactions of a contract, of its customer entity or of a whole location, and acts on
 * the selected rows: reversing a transaction, charging back a card payment, marking a check as
 * returned and returning merchandise, plus opening, printing or emailing stored notices and
 * documents. The CanExecute handler enables row commands from the row's transaction and the
 * command parameter. The Executed handlers and button clicks call the service client and, on
 * success, raise the bubbling ContractChanged event and then reload the Transactions property. The
 * history report runs as a chain: the history button picks a report, one background worker fetches
 * its template, and that worker's completion writes the template to the temp folder, builds the
 * data request and starts a second worker, whose completion prints. The fields currentReport,
 * tempReport, req, _reportIdList and rptData carry state between these steps and hold meaningful
 * values only in that order.
 */
using QuaneniaSoftware.Windows;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Misc;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Printing;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class ContractTransactions : UserControl
    {
        /// <summary>
        /// Registered without metadata or a change callback, so setting Contract does not reload
        /// the list by itself. GetUpdatedTransactions reads it to choose whose transactions to
        /// fetch, the history report takes its MovedIn and MovedOut dates, and a null value makes
        /// the location the data source.
        /// </summary>
        public static DependencyProperty ContractProperty = DependencyProperty.Register("Contract", typeof(_Contract), typeof(ContractTransactions));
        /// <summary>
        /// The location supplies LastEOD, which limits reversals, and LocationId, used when no
        /// contract is set. It also supplies the processor type and processor list, which the card
        /// void in ReverseTransaction depends on.
        /// </summary>
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(ContractTransactions));
        /// <summary>
        /// The merchandise product catalog. UserControl_Loaded fills it when it is null or empty.
        /// CanExecute and ReturnMerchandise match transaction items against it by ChargedItemId, so
        /// a null catalog throws there and the command ends up disabled or logged.
        /// </summary>
        public static DependencyProperty MerchandiseProperty = DependencyProperty.Register("Merchandise", typeof(_Products[]), typeof(ContractTransactions));
        /// <summary>
        /// Defaults to true, so the manager template is used until the property is set to false.
        /// TemplateRequestedOnTransList reads it each time the list asks for a template.
        /// </summary>
        public static DependencyProperty SimpleViewProperty = DependencyProperty.Register("SimpleView", typeof(bool), typeof(ContractTransactions), new PropertyMetadata(true));
        /// <summary>
        /// A three-level tree: each parent holds groups in its Transactions array, and each group
        /// holds a Transaction and its TransactionItems. Handlers search this tree to map a clicked
        /// item row back to a transaction. GetUpdatedTransactions replaces the whole array rather
        /// than editing it.
        /// </summary>
        public static DependencyProperty TransactionsProperty = DependencyProperty.Register("Transactions", typeof(_TransactionParent[]), typeof(ContractTransactions));
        /// <summary>
        /// Routed commands for the row actions. CanExecute tells them apart only by the command
        /// parameter string: "Reverse", "ReturnCheck", "ReturnMerchandise" or "ChargeBack".
        /// </summary>
        public static RoutedCommand ChargeBackCommand = new RoutedCommand();
        public static RoutedCommand ReturnCheckCommand = new RoutedCommand();
        public static RoutedCommand ReturnMerchandiseCommand = new RoutedCommand();
        public static RoutedCommand ReverseTransactionCommand = new RoutedCommand();
        /// <summary>
        /// Bubbling event raised after a successful charge-back, returned check, merchandise return
        /// or reversal. It is raised before the list is re-fetched, so ancestors can refresh their
        /// own contract data.
        /// </summary>
        public static RoutedEvent ContractChanged_Event = EventManager.RegisterRoutedEvent(nameof(ContractChanged), RoutingStrategy.Bubble, typeof(ContractChanged_EventHandler), typeof(ContractTransactions));

        /// <summary>
        /// A one-element list of report ids, set by the template completion and read by the data
        /// worker.
        /// </summary>
        private Guid[] _reportIdList;
        /// <summary>
        /// Fetches report data. It and _workerTemplate are created anew on every history click, so
        /// handlers from earlier clicks stay on the discarded workers only.
        /// </summary>
        private BackgroundWorker _worker;
        private BackgroundWorker _workerTemplate;
        /// <summary>
        /// The report chosen by buttonHistory_Click. Its Title names the temp .rpt file and its
        /// Copies value feeds the print dialog.
        /// </summary>
        private _ReportDescriptionListItem currentReport;
        /// <summary>
        /// Built on the UI thread in the template completion before _worker starts, so DoWork reads
        /// a fully built request.
        /// </summary>
        private _ReportDataRequest req;
        /// <summary>
        /// Written on the worker thread in DoWork and read on the UI thread in RunWorkerCompleted,
        /// which BackgroundWorker raises only after DoWork has returned.
        /// </summary>
        private _ReportData rptData;
        /// <summary>
        /// The downloaded template. Besides the template bytes it carries the query settings used
        /// to build req and the Summary value passed as the fourth report parameter.
        /// </summary>
        private _Report tempReport;
        /// <summary>
        /// When true and a contract is set, the list is loaded for the contract's entity instead of
        /// the single contract. The constructor sets it to false.
        /// </summary>
        public bool ShowEntityTransaction;

        #region Dependency Properties

        #region Contract

        /// <summary>
        /// Contract Property
        /// </summary>
        public _Contract Contract
        {
            get { return (_Contract)GetValue(ContractProperty); }
            set { SetValue(ContractProperty, value); }
        }

        #endregion Contract

        #region Location

        /// <summary>
        /// Location
        /// </summary>
        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        #endregion Location

        #region Merchandise

        /// <summary>
        /// Merchandise Property
        /// </summary>
        public _Products[] Merchandise
        {
            get { return (_Products[])GetValue(MerchandiseProperty); }
            set { SetValue(MerchandiseProperty, value); }
        }

        #endregion Merchandise

        #region SimpleView

        /// <summary>
        /// SimpleView Property
        /// </summary>
        public bool SimpleView
        {
            get { return (bool)GetValue(SimpleViewProperty); }
            set { SetValue(SimpleViewProperty, value); }
        }

        #endregion SimpleView

        #region Transactions

        /// <summary>
        /// Transactions Property
        /// </summary>
        public _TransactionParent[] Transactions
        {
            get { return (_TransactionParent[])GetValue(TransactionsProperty); }
            set { SetValue(TransactionsProperty, value); }
        }

        #endregion Transactions

        #endregion Dependency Properties

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ContractTransactions()
        {
            try
            {
                InitializeComponent();

                ShowEntityTransaction = false;
                // The list's template selector raises a routed request for each item. Handling it
                // here lets TemplateRequestedOnTransList answer from SimpleView, so the choice
                // between manager and accountant layouts stays on this control.
                listTrans.AddHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(TemplateRequestedOnTransList));
            }
            catch (Exception ex)
            {
                // A failure in InitializeComponent or in hooking the handler is only logged, so
                // the control can exist with a partly loaded visual tree.
                App.LogError(ex);
            }
        }

        #endregion Constructor

        #region Events

        #region ContractChanged

        /// <summary>
        /// Occurs when the contract recieved is changed
        /// </summary>
        public event ContractChanged_EventHandler ContractChanged
        {
            // The add and remove accessors go through the routed event system, so handlers
            // attached here or on ancestors through the bubbling route all receive RaiseEvent
            // calls.
            add { AddHandler(ContractChanged_Event, value); }
            remove { RemoveHandler(ContractChanged_Event, value); }
        }

        // signature must match the delegate
        public delegate void ContractChanged_EventHandler(object sender, RoutedEventArgs e);

        #endregion ContractChanged

        #endregion Events

        #region Event Handlers

        #region _worker_DoWork

        /// <summary>
        /// Runs on a thread-pool thread. It uses req and _reportIdList exactly as the template
        /// completion left them. An exception is logged and not rethrown, so the completed handler
        /// decides what to show from rptData alone.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                rptData = App.estClient.GetReportDataWithCustom(req, _reportIdList, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion _worker_DoWork

        #region _worker_RunWorkerCompleted

        /// <summary>
        /// Three outcomes: print when data came back, "no data" when the response has no DataSet,
        /// and a contact-support message when there is no response at all.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (rptData != null)
                {
                    if (rptData.Data != null)
                    {
                        string sName = App.sTempFolder;
                        // Adds a trailing backslash only when the folder is non-empty and lacks
                        // one. A folder "C:\Temp" and a title "Transaction Statement" give
                        // "C:\Temp\Transaction Statement.rpt".
                        if (sName.Length > 0 && sName.Trim().Substring(sName.Length - 1, 1) != "\\")
                        {
                            sName += @"\";
                        }
                        // This is the same path that _workerTemplate_RunWorkerCompleted wrote the
                        // template to, so PrintReport loads the template just saved.
                        // Path.GetFileName keeps any directory part of the title out of the path.
                        sName += Path.GetFileName(currentReport.Title.Trim()) + ".rpt";
                        App.WaitCursorChange(true);
                        // Passes the report's DataSet and copy count. PrintReport shows the print
                        // dialog and binds the data to the template file.
                        PrintReport(currentReport.Title, sName, rptData.Data, currentReport.Copies);
                    }
                    else
                    {
                        App.MessageBoxShow("No data available for this report");
                    }
                }
                else
                {
                    App.MessageBoxShow("Unable to pull data for this report, please contact tech support.");
                }
                // The same cursor call follows every outcome of this handler, including the error
                // path below.
                App.WaitCursorChange(true);
            }
            catch (Exception ex)
            {
                App.WaitCursorChange(true);
                App.LogError(ex);
            }
        }

        #endregion _worker_RunWorkerCompleted

        #region _workerTemplate_DoWork

        /// <summary>
        /// Fetches the template for currentReport on a background thread. A failure is logged and
        /// tempReport keeps whatever it held before.
        /// </summary>
        private void _workerTemplate_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                tempReport = App.estClient.GetReportTemplate(currentReport.ReportId, App.RegistrationAuthorization);
            }
            catch (System.Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Second step of the history chain. It saves the template, builds the data request from
        /// the contract and starts the data worker. When the template comes back without bytes,
        /// nothing further runs.
        /// </summary>
        private void _workerTemplate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (tempReport.ReportTemplate != null)
                {
                    string sName = App.sTempFolder;
                    if (sName.Length > 0 && sName.Trim().Substring(sName.Length - 1, 1) != "\\")
                    {
                        sName += @"\";
                    }
                    sName += Path.GetFileName(currentReport.Title.Trim()) + ".rpt";

                    // FileMode.Create overwrites an existing file, so repeated prints of the same
                    // report reuse one temp path.
                    using (FileStream fs = new FileStream(sName, FileMode.Create, FileAccess.ReadWrite))
                    {
                        fs.Write(tempReport.ReportTemplate, 0, Convert.ToInt32(tempReport.ReportTemplate.Length));
                        fs.Close();
                    }
                    // The report range runs from move-in to move-out, with a move-out still in the
                    // future capped at the current time. Both dates are marked Local so the
                    // service treats them as local times. The same two values are set again as
                    // report parameters in PrintReport.
                    req = new _ReportDataRequest
                    {
                        QueryIdentifier = tempReport.QueryId,
                        ReportFrom = DateTime.SpecifyKind(Contract.MovedIn, DateTimeKind.Local),
                        ReportTo = DateTime.SpecifyKind(Contract.MovedOut > DateTime.Now ? DateTime.Now : Contract.MovedOut, DateTimeKind.Local),
                        SummarizeByAccount = tempReport.SummarizeByAccount,
                        IncludeBeginningBalance = tempReport.IncludeBeginningBalance,
                        IncludeComments = tempReport.IncludeComments,
                        ContractId = Contract.ContractId
                    };
                    // QueryId is a flag set, so each flag is tested by masking. When the template
                    // leaves the date option at its default and the query includes transaction
                    // details, aging or prepaid data, DateActual is used. For example,
                    // TransactionDetails with the default option gives DateActual, while any
                    // explicit option is passed through unchanged.
                    if (tempReport.QueryDateOption == default(EnumQueryDateOptions) &&
                        ((tempReport.QueryId & EnumQueryIdentifier.TransactionDetails) == EnumQueryIdentifier.TransactionDetails ||
                            (tempReport.QueryId & EnumQueryIdentifier.AgingData) == EnumQueryIdentifier.AgingData ||
                            (tempReport.QueryId & EnumQueryIdentifier.PrepaidData) == EnumQueryIdentifier.PrepaidData))
                    {
                        req.QueryDateOptions = EnumQueryDateOptions.DateActual;
                    }
                    else
                    {
                        req.QueryDateOptions = tempReport.QueryDateOption;
                    }
                    // The request covers one report and the single location of the contract's
                    // unit.
                    _reportIdList = new Guid[] { tempReport.ReportId };
                    req.LocationIds = new Guid[] { Contract.Unit.LocationId };
                    // The data worker is started only after req and _reportIdList are complete,
                    // because its DoWork reads both.
                    _worker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                App.WaitCursorChange(true);
                App.LogError(ex);
            }
        }

        #endregion _workerTemplate_DoWork

        #region buttonEmail_Click

        /// <summary>
        /// The button's Tag holds the notice row. The button named buttonEmailRpost switches on
        /// collective mode, which appends a fixed suffix to the entered address and a marker to the
        /// subject.
        /// </summary>
        private void buttonEmail_Click(object sender, RoutedEventArgs e)
        {
            bool collective = false;

            _TransactionNoticeItem tni = ((Button)sender).Tag as _TransactionNoticeItem;
            if (((Button)sender).Name == "buttonEmailRpost") { collective = true; }

            try
            {
                // Without a row or with an empty PendingId the click does nothing.
                if (tni != null && tni.PendingId != Guid.Empty)
                {
                    // The address dialog is prefilled with the contract entity's email when one is
                    // known. Cancelling it ends the click.
                    GetEmailAddressWindow win = new GetEmailAddressWindow { Owner = App.GetTopParent(this) };
                    if (Contract != null && Contract.Entity != null)
                    {
                        win.EmailAddress = Contract.Entity.Email;
                    }
                    if (win.ShowDialog() == true)
                    {
                        // FileSource selects where the file comes from. "PendingQueue" asks the
                        // service to render the notice as PDF, "Documents" fetches a stored binary
                        // object, and any other value does nothing.
                        if (tni.FileSource == "PendingQueue")
                        {
                            var queueItem = App.estClient.GetPendingNotice(tni.PendingId, EnumPopulatedDocumentFormat.AdobePDF_pdf, App.RegistrationAuthorization);
                            if (queueItem != null && queueItem.ItemToPrint != null)
                            {
                                // The subject uses the current facility's business name, and the
                                // attachment is named after the trimmed title with ".pdf" added.
                                // The success message appears only when EmailToCustomer returns
                                // true. A false result shows nothing here.
                                if (App.EmailToCustomer(((MainWindow)Application.Current.MainWindow).CurrentFacility, win.EmailAddress + (collective ? ".rpost.biz" : ""), "Notice From " + ((MainWindow)Application.Current.MainWindow).CurrentFacility.LocationInfo.BusinessName + (collective ? "(RPX)" : ""), "See Attachment: " + tni.Title.Trim() + ".pdf", new byte[][] { queueItem.ItemToPrint }, new string[] { tni.Title.Trim() + ".pdf" }))
                                {
                                    App.MessageBoxShow("Emailed Successfully.");
                                }
                            }
                            else
                            {
                                App.MessageBoxShow("Unable to retrieve the document from the server. The document is empty.");
                            }
                        }
                        else if (tni.FileSource == "Documents")
                        {
                            // An empty stored document throws, which lands in the catch below and
                            // is logged instead of emailed.
                            var binaryFile = App.estClient.GetBinaryObject(tni.PendingId, App.RegistrationAuthorization);
                            if (binaryFile != null)
                            {
                                if (binaryFile.Content == null || binaryFile.Content.Length == 0)
                                {
                                    throw new Exception("Unable to retrieve the document from the server. The document is empty.");
                                }
                                // Unlike the queue path, the attachment name is the title as
                                // stored, with no ".pdf" added.
                                if (App.EmailToCustomer(((MainWindow)Application.Current.MainWindow).CurrentFacility, win.EmailAddress + (collective ? ".rpost.biz" : ""), "Notice From " + ((MainWindow)Application.Current.MainWindow).CurrentFacility.LocationInfo.BusinessName + (collective ? "(RPX)" : ""), "See Attachment: " + tni.Title, new byte[][] { binaryFile.Content }, new string[] { tni.Title }))
                                {
                                    App.MessageBoxShow("Emailed Successfully.");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion buttonEmail_Click

        #region buttonHistory_Click

        /// <summary>
        /// Starts the history report chain. It hooks fresh workers, then scans the server's report
        /// list. A report whose MinimumAppVersion is "History" is chosen and ends the scan.
        /// Otherwise the last report titled "Transaction Statement" is kept. A list holding a
        /// Transaction Statement followed by a "History" report picks the latter.
        /// </summary>
        private void buttonHistory_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                App.WaitCursorChange();
                _workerTemplate = new BackgroundWorker();
                _workerTemplate.DoWork += _workerTemplate_DoWork;
                _workerTemplate.RunWorkerCompleted += _workerTemplate_RunWorkerCompleted;
                _worker = new BackgroundWorker();
                _worker.DoWork += _worker_DoWork;
                _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

                foreach (_ReportDescriptionListItem i in App.estClient.GetReportList(App.RegistrationAuthorization))
                {
                    if (i.Title == "Transaction Statement")
                    {
                        currentReport = i;
                    }
                    if (i.MinimumAppVersion == "History")
                    {
                        currentReport = i;
                        break;
                    }
                }

                // No matching report: the handlers are unhooked, the cursor is restored and the
                // user is told to use the Reports screen.
                if (currentReport == null)
                {
                    _workerTemplate.DoWork -= _workerTemplate_DoWork;
                    _workerTemplate.RunWorkerCompleted -= _workerTemplate_RunWorkerCompleted;
                    _worker.DoWork -= _worker_DoWork;
                    _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                    App.WaitCursorChange(true);
                    App.MessageBoxShow("Report not defined. Contact Support or use the Reports Screen for now.");
                }
                else
                {
                    // Only the template worker is started here. Its completion starts the data
                    // worker.
                    _workerTemplate.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion buttonHistory_Click

        /// <summary>
        /// Main window handles the insert dialog. The list is then re-fetched so a newly inserted
        /// document row appears.
        /// </summary>
        private void buttonInsertDoc_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ((MainWindow)Application.Current.MainWindow).InsertDocumentToHistory(Contract);
                GetUpdatedTransactions();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #region buttonOpen_Click

        /// <summary>
        /// Saves the row's document in a fresh temp folder from App.GetTempFolderUnique and opens
        /// it through the shell with its associated program.
        /// </summary>
        private void buttonOpen_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _TransactionNoticeItem tni = ((Button)sender).Tag as _TransactionNoticeItem;
                if (tni != null)
                {
                    string sTempFolder = App.GetTempFolderUnique();
                    if (tni.FileSource == "PendingQueue")
                    {
                        // SMS notices are requested in the text-message format and all others as
                        // PDF.
                        var queueItem = App.estClient.GetPendingNotice(tni.PendingId, tni.FileFormat == "SMS" ? EnumPopulatedDocumentFormat.TextMessage_sms : EnumPopulatedDocumentFormat.AdobePDF_pdf, App.RegistrationAuthorization);
                        if (queueItem != null)
                        {
                            if (queueItem.ItemToPrint == null)
                            {
                                throw new Exception("Unable to retrieve the document from the server. The document is empty.");
                            }
                            try
                            {
                                // The file is named after the pending id, with the extension "Txt"
                                // for SMS and the FileFormat text for anything else. The same
                                // expression is rebuilt for Process.Start below, so both must stay
                                // in step.
                                using (FileStream fs = new FileStream(sTempFolder + queueItem.PendingId.ToString() + "." + (queueItem.FileFormat == "SMS" ? "Txt" : queueItem.FileFormat), FileMode.Create))
                                {
                                    if (queueItem.FileFormat == "SMS")
                                    {
                                        // The SMS body is decoded as UTF-8 and written as ASCII,
                                        // so characters outside ASCII are replaced by '?'. The
                                        // written count is the string length, which matches the
                                        // ASCII byte count.
                                        string smsContents = Encoding.UTF8.GetString(queueItem.ItemToPrint);
                                        fs.Write(Encoding.ASCII.GetBytes(smsContents), 0, smsContents.Length);
                                    }
                                    else
                                    {
                                        fs.Write(queueItem.ItemToPrint, 0, queueItem.ItemToPrint.Length);
                                    }
                                    fs.Close();
                                }
                            }
                            catch (Exception ex)
                            {
                                // Only an exception whose exact type is IOException goes unlogged,
                                // for example when a file with that name is still open in another
                                // program. Subclasses such as FileNotFoundException are still
                                // logged. The file is opened afterwards either way.
                                if (ex.GetType() != typeof(IOException))
                                {
                                    App.LogError(ex);
                                }
                            }
                            // Opening a file path relies on the shell starting the program
                            // associated with the extension.
                            Process.Start(sTempFolder + queueItem.PendingId.ToString() + "." + (queueItem.FileFormat == "SMS" ? "Txt" : queueItem.FileFormat));
                        }
                    }
                    else if (tni.FileSource == "Documents")
                    {
                        // Stored documents are written under their own file name. Path.GetFileName
                        // removes any directory part the server name carries.
                        var binaryFile = App.estClient.GetBinaryObject(tni.PendingId, App.RegistrationAuthorization);
                        if (binaryFile != null)
                        {
                            if (binaryFile.Content == null || binaryFile.Content.Length == 0)
                            {
                                throw new Exception("Unable to retrieve the document from the server. The document is empty.");
                            }
                            string fileName = Path.GetFileName(binaryFile.FileName);
                            try
                            {
                                using (FileStream fs = new FileStream(sTempFolder + fileName, FileMode.Create))
                                {
                                    fs.Write(binaryFile.Content, 0, binaryFile.Content.Length);
                                    fs.Close();
                                }
                            }
                            catch (Exception ex)
                            {
                                if (ex.GetType() != typeof(IOException))
                                {
                                    App.LogError(ex);
                                }
                            }
                            Process.Start(sTempFolder + fileName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion buttonOpen_Click

        /// <summary>
        /// Printing follows two paths. Queue notices go to App.PrintDocument with a chosen printer.
        /// Stored documents are saved to the temp folder and printed through the shell's PrintTo
        /// verb.
        /// </summary>
        private void buttonPrint_Click(object sender, RoutedEventArgs e)
        {
            _TransactionNoticeItem tni = ((Button)sender).Tag as _TransactionNoticeItem;
            try
            {
                if (tni != null && tni.PendingId != Guid.Empty)
                {
                    if (tni.FileSource == "PendingQueue")
                    {
                        var queueItem = App.estClient.GetPendingNotice(tni.PendingId, EnumPopulatedDocumentFormat.AdobePDF_pdf, App.RegistrationAuthorization);
                        if (queueItem != null)
                        {
                            // Default printer and copy count come from the notice type. When no
                            // defaults exist, or the rendered PDF is empty, the problem is logged
                            // and nothing prints.
                            if (!App.GetPrinterDetailsByNotice(out PrintQueue queue, out int copies, queueItem.NoticeType))
                            {
                                App.LogError("Error getting the default printer settings for this document.", false);
                                return;
                            }
                            else if (queueItem.ItemToPrint == null || queueItem.ItemToPrint.Length == 0)
                            {
                                App.LogError("Error: The document to print does not exist or contains no data.", false);
                                return;
                            }
                            // The selection dialog is preset with the document name and notice
                            // type so it can show the defaults.
                            SelectedDocumentProperties docprops = new SelectedDocumentProperties
                            {
                                DocumentName = tni.Title.Trim(),
                                NoticeType = queueItem.NoticeType
                            };
                            PrinterSelection printerSelection = new PrinterSelection
                            {
                                PrinterSelectionDefaults = docprops
                            };
                            // After OK, a printer name that differs from the default replaces the
                            // queue, and a copy count that parses replaces the default. Unparsable
                            // text keeps the default. When the dialog is not confirmed, the
                            // default queue and copies are used.
                            if (printerSelection.ShowDialog().Value)
                            {
                                string selectedQueue = printerSelection.PrinterComboBox.SelectedItem.ToString();
                                if (!string.IsNullOrEmpty(selectedQueue))
                                {
                                    if (selectedQueue != queue.FullName)
                                    {
                                        // Opens the named queue on the local print server.
                                        queue = new PrintQueue(new PrintServer(), selectedQueue);
                                    }
                                    if (int.TryParse(printerSelection.CopiesTextBox.Text, out int inpCopies))
                                    {
                                        copies = inpCopies;
                                    }
                                }
                            }
                            // The pending id, PDF bytes, queue name and driver name are passed on.
                            // The third argument is an empty string.
                            App.PrintDocument(tni.PendingId, queueItem.ItemToPrint, queue.FullName, queue.QueueDriver.Name, string.Empty, copies);
                        }
                    }
                    else
                    {
                        // Every FileSource other than "PendingQueue" takes this path. The file is
                        // saved under the row title in the shared temp folder, so a title without
                        // an extension leaves the shell nothing to associate.
                        var binaryFile = App.estClient.GetBinaryObject(tni.PendingId, App.RegistrationAuthorization);
                        if (binaryFile.Content != null && binaryFile.Content.Length != 0)
                        {
                            using (FileStream fs = new FileStream(App.sTempFolder + Path.GetFileName(tni.Title), FileMode.Create))
                            {
                                fs.Write(binaryFile.Content, 0, binaryFile.Content.Length);
                                fs.Close();
                            }
                            // The dialog starts at one copy, and its copy count later sets how
                            // many print jobs are launched.
                            PrintDialog pd = new PrintDialog
                            {
                                PrintTicket = { CopyCount = 1 },
                                UserPageRangeEnabled = true
                            };
                            if (pd.ShowDialog() == true)
                            {
                                // The PrintTo verb hands the quoted printer name to the program
                                // registered for the file type, with no window shown.
                                ProcessStartInfo psInfo = new ProcessStartInfo
                                {
                                    UseShellExecute = true,
                                    Verb = "PrintTo",
                                    WindowStyle = ProcessWindowStyle.Hidden,
                                    CreateNoWindow = true,
                                    FileName = App.sTempFolder + Path.GetFileName(tni.Title),
                                    Arguments = "\"" + pd.PrintQueue.FullName + "\"",
                                };
                                // One shell process is started per copy. Each gets one second on
                                // the UI thread and is then ended if still running. Three copies
                                // therefore block the window for about three seconds.
                                for (int i = 1; i <= pd.PrintTicket.CopyCount; i++)
                                {
                                    Process p = Process.Start(psInfo);
                                    if (p != null)
                                    {
                                        Thread.Sleep(1000);
                                        if (!p.HasExited)
                                        {
                                            p.Kill();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #region buttonReverseTransaction_Click

        /// <summary>
        /// Users who pass App.IsUserAllowedAccess for the fixed id first see a warning and must
        /// answer Yes. Other users go straight to the reversibility check. Both paths need a
        /// non-null Tag that IsTransactionReversible accepts, and ReverseTransaction then shows its
        /// own confirmation window.
        /// </summary>
        private void buttonReverseTransaction_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (App.IsUserAllowedAccess(Guid.Parse("20E5603C-6A26-4C4E-A676-AEB51707BF26")))
                {
                    if (App.MessageBoxShow("You are about to reverse a transaction that has already been included in reports and may cause the contract's status to change.\n\nIf you have any questions regarding the ramifications of this action, please contact Technical Support.\n\nDo you wish to continue?", "Reverse Transaction", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
                    {
                        // Only a _TransactionParent Tag can pass, because IsTransactionReversible
                        // returns false for every other type.
                        if (((Button)sender).Tag != null && IsTransactionReversible(((Button)sender).Tag))
                        {
                            ReverseTransaction(((Button)sender).Tag);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    if (((Button)sender).Tag != null && IsTransactionReversible(((Button)sender).Tag))
                    {
                        ReverseTransaction(((Button)sender).Tag);
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion buttonReverseTransaction_Click

        #region buttonViewCheck_Click

        /// <summary>
        /// Shows the front image of the check behind a parent row. Payment info is looked up by the
        /// parent transaction's ParentId, and only the first entry is used.
        /// </summary>
        private void buttonViewCheck_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var transParent = ((Button)sender).Tag as _TransactionParent;
                if (transParent != null)
                {
                    _PaymentInfo[] payInfo = App.estClient.GetPayInfoWithImagesFromParentTransaction(transParent.Parent.ParentId, App.RegistrationAuthorization);
                    if (payInfo != null && payInfo.Length > 0)
                    {
                        if (payInfo[0].CheckFront != null && payInfo[0].CheckFront.Length > 0)
                        {
                            // The image window is shown inside the using block, so the stream
                            // stays open for the BitmapImage while the dialog is on screen. It is
                            // disposed only after the window closes.
                            using (MemoryStream ms = new MemoryStream(payInfo[0].CheckFront))
                            {
                                // A decode failure is logged here. The missing-image message only
                                // covers null or empty bytes.
                                try
                                {
                                    BitmapImage bi = new BitmapImage();
                                    bi.BeginInit();
                                    bi.StreamSource = ms;
                                    bi.EndInit();

                                    ImageWindow iw = new ImageWindow { Owner = App.GetTopParent(this) };
                                    iw.imageDisplay.Source = bi;
                                    iw.ShowDialog();
                                }
                                catch (Exception ex)
                                {
                                    App.LogError(ex);
                                }
                            }
                        }
                        else
                        {
                            App.MessageBoxShow("The check image is not available.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion buttonViewCheck_Click

        #region buttonViewCheckBack_Click

        /// <summary>
        /// Same lookup as buttonViewCheck_Click, for the back of the check. There is no inner try
        /// here, so a decode failure reaches the outer catch and is logged.
        /// </summary>
        private void buttonViewCheckBack_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var transParent = ((Button)sender).Tag as _TransactionParent;
                if (transParent != null)
                {
                    _PaymentInfo[] payInfo = App.estClient.GetPayInfoWithImagesFromParentTransaction(transParent.Parent.ParentId, App.RegistrationAuthorization);
                    if (payInfo != null && payInfo.Length > 0)
                    {
                        if (payInfo[0].CheckBack != null && payInfo[0].CheckBack.Length > 0)
                        {
                            using (MemoryStream ms = new MemoryStream(payInfo[0].CheckBack))
                            {
                                BitmapImage bi = new BitmapImage();
                                bi.BeginInit();
                                bi.StreamSource = ms;
                                bi.EndInit();

                                ImageWindow iw = new ImageWindow { Owner = App.GetTopParent(this) };
                                iw.imageDisplay.Source = bi;
                                iw.ShowDialog();
                            }
                        }
                        else
                        {
                            App.MessageBoxShow("The check back image is not available.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion buttonViewCheckBack_Click

        #region ChargeBackCreditCard

        /// <summary>
        /// Charges back the card payment behind the selected row. An item row or a parent row
        /// resolves to its parent transaction. Any other row is cast as a group.
        /// </summary>
        private void ChargeBackCreditCard(object sender, ExecutedRoutedEventArgs e)
        {
            _Transaction trans = null;
            try
            {
                Response_Chargeback resp;
                // OriginalSource is cast to ListBoxItem, so a command from any other element
                // throws and is logged. For an item row, the tree is searched for the item id and
                // the owning parent's transaction is used. If an id were found in several groups,
                // the last match would win, because the break leaves only the innermost loop.
                if (((ListBoxItem)e.OriginalSource).Content.GetType() == typeof(_TransactionItem))
                {
                    foreach (_TransactionParent p in this.Transactions)
                    {
                        foreach (_TransactionGroup g in p.Transactions)
                        {
                            foreach (_TransactionItem i in g.TransactionItems)
                            {
                                if (i.TransactionItemId == ((_TransactionItem)((ListBoxItem)e.OriginalSource).Content).TransactionItemId)
                                {
                                    trans = p.Parent;
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (((ListBoxItem)e.OriginalSource).Content.GetType() == typeof(_TransactionParent))
                    trans = ((_TransactionParent)((ListBoxItem)e.OriginalSource).Content).Parent;
                // With no transaction resolved, the row content is taken as a group and its own
                // transaction is charged back. Any other content type throws at the cast.
                if (trans == null)
                {
                    resp = App.estClient.ProcessChargeback(((_TransactionGroup)((ContentControl)e.OriginalSource).Content).Transaction.TransactionId, App.RegistrationAuthorization);
                }
                else
                {
                    resp = App.estClient.ProcessChargeback(trans.TransactionId, App.RegistrationAuthorization);
                }
                // A failed response shows only its first error description, and nothing is
                // refreshed.
                if (resp.Success == false)
                {
                    App.MessageBoxShow(resp.ErrorDescription[0]);
                    return;
                }
                // Raising ContractChanged before re-fetching lets ancestors refresh alongside this
                // list.
                this.RaiseEvent(new RoutedEventArgs(ContractChanged_Event));
                GetUpdatedTransactions();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion ChargeBackCreditCard

        #region CommandBinding_CanExecute

        /// <summary>
        /// Works out whether a row command may run. It resolves the row to a transaction, then
        /// applies per-command rules chosen by the parameter string. Unlike the Executed handlers,
        /// an item row resolves to its group's transaction here, not the parent's.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                _Transaction trans = null;
                // Sources other than a ListBoxItem leave CanExecute untouched, and its default is
                // false.
                if (e.OriginalSource.GetType() == typeof(ListBoxItem))
                {
                    if (((ListBoxItem)e.OriginalSource).Content.GetType() == typeof(_TransactionItem))
                    {
                        foreach (_TransactionParent p in this.Transactions)
                        {
                            foreach (_TransactionGroup g in p.Transactions)
                            {
                                foreach (_TransactionItem i in g.TransactionItems)
                                {
                                    if (i.TransactionItemId == ((_TransactionItem)((ListBoxItem)e.OriginalSource).Content).TransactionItemId)
                                    {
                                        trans = g.Transaction;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else if (((ListBoxItem)e.OriginalSource).Content.GetType() == typeof(_TransactionGroup))
                    {
                        trans = ((_TransactionGroup)((ListBoxItem)e.OriginalSource).Content).Transaction;
                    }
                    else if (((ListBoxItem)e.OriginalSource).Content.GetType() == typeof(_TransactionParent))
                    {
                        trans = ((_TransactionParent)((ListBoxItem)e.OriginalSource).Content).Parent;
                    }
                    // Starts disabled, and each case enables only when all its rules pass. An
                    // unknown parameter string stays disabled.
                    e.CanExecute = false;
                    if (trans != null)
                    {
                        switch (e.Parameter.ToString())
                        {
                            // Reverse needs a transaction that is not reversed, entered on or
                            // after the location's last end-of-day, and of a listed type. This
                            // list has no Adjustment, although IsTransactionReversible allows it.
                            case "Reverse":
                                {
                                    if (trans.Reversed == true)
                                    {
                                        e.CanExecute = false;
                                        break;
                                    }
                                    // For example, a payment entered before the last end-of-day
                                    // close is disabled here for every user.
                                    // IsTransactionReversible instead lets users with the access
                                    // id through.
                                    if (trans.EnteredOnDate < this.Location.LastEOD)
                                    {
                                        e.CanExecute = false;
                                        break;
                                    }
                                    switch (trans.Type)
                                    {
                                        case EnumTransactionTypes.MerchandisePurchase:
                                        case EnumTransactionTypes.MoveIn:
                                        case EnumTransactionTypes.MoveOut:
                                        case EnumTransactionTypes.Payment:
                                        case EnumTransactionTypes.PaymentCash:
                                        case EnumTransactionTypes.PaymentCheck:
                                        case EnumTransactionTypes.PaymentCreditCard:
                                        case EnumTransactionTypes.PaymentDebitCard:
                                        case EnumTransactionTypes.PaymentPrepaid:
                                            {
                                                e.CanExecute = true;
                                                break;
                                            }
                                    }
                                    break;
                                }
                            // Only check payments that are not reversed can be marked as returned.
                            case "ReturnCheck":
                                {
                                    if (trans.Reversed == true)
                                    {
                                        e.CanExecute = false;
                                        break;
                                    }
                                    if (trans.Type == EnumTransactionTypes.PaymentCheck)
                                    {
                                        e.CanExecute = true;
                                        break;
                                    }
                                    break;
                                }
                            // Merchandise return needs a transaction that is neither reversed nor
                            // NSF. One of its items must match a catalog product by ChargedItemId,
                            // and its type must be a purchase or a payment. A null catalog throws
                            // here, which disables the command through the catch.
                            case "ReturnMerchandise":
                                {
                                    if (trans.Reversed == true)
                                    {
                                        e.CanExecute = false;
                                        break;
                                    }
                                    if (trans.NSF == true)
                                    {
                                        e.CanExecute = false;
                                        break;
                                    }
                                    // The item scan covers the whole tree but counts only items
                                    // whose TransactionId is this transaction's.
                                    bool merchandiseFound = false;
                                    foreach (_TransactionParent p in this.Transactions)
                                    {
                                        foreach (_TransactionGroup g in p.Transactions)
                                        {
                                            foreach (_TransactionItem i in g.TransactionItems)
                                            {
                                                //Note: Charged ItemId didn't work with just compare ProductId
                                                if (this.Merchandise.Any(m => m.ProductId == i.ChargedItemId && i.TransactionId == trans.TransactionId))
                                                {
                                                    merchandiseFound = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    if (merchandiseFound &&
                                        (trans.Type == EnumTransactionTypes.MerchandisePurchase ||
                                        trans.Type == EnumTransactionTypes.Payment ||
                                        trans.Type == EnumTransactionTypes.PaymentCash ||
                                        trans.Type == EnumTransactionTypes.PaymentCheck ||
                                        trans.Type == EnumTransactionTypes.PaymentCreditCard ||
                                        trans.Type == EnumTransactionTypes.PaymentDebitCard))
                                    {
                                        e.CanExecute = true;
                                        break;
                                    }
                                    break;
                                }
                            // Charge-backs apply only to credit and debit card payments that are
                            // not reversed.
                            case "ChargeBack":
                                {
                                    if (trans.Reversed == true)
                                    {
                                        e.CanExecute = false;
                                        break;
                                    }
                                    switch (trans.Type)
                                    {
                                        case EnumTransactionTypes.PaymentCreditCard:
                                        case EnumTransactionTypes.PaymentDebitCard:
                                            {
                                                e.CanExecute = true;
                                                break;
                                            }
                                    }
                                    break;
                                }
                        }
                    }
                    else
                    {
                        //Shouldn't get here?
                        App.MessageBoxShow(((ListBoxItem)e.OriginalSource).Content.GetType().ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during the checks disables the command rather than leaving it
                // enabled.
                App.LogError(ex);
                e.CanExecute = false;
            }
        }

        #endregion CommandBinding_CanExecute

        #region GetUpdatedTransactions

        /// <summary>
        /// Chooses one of three queries. With a contract it fetches by the contract's entity id
        /// when ShowEntityTransaction is true and by the contract id otherwise. Without a contract
        /// it fetches by the location id. The boolean argument is true only for the entity query.
        /// </summary>
        private void GetUpdatedTransactions()
        {
            try
            {
                if (this.Contract != null)
                {
                    if (this.ShowEntityTransaction)
                    {
                        Transactions = App.estClient.GetTransactionsFor(this.Contract.EntityId, true, App.RegistrationAuthorization);
                    }
                    else
                    {
                        Transactions = App.estClient.GetTransactionsFor(this.Contract.ContractId, false, App.RegistrationAuthorization);
                    }
                }
                else
                {
                    // With neither Contract nor Location set this throws, and the exception is
                    // logged while Transactions keeps its old value.
                    Transactions = App.estClient.GetTransactionsFor(this.Location.LocationId, false, App.RegistrationAuthorization);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion GetUpdatedTransactions

        #region IsTransactionReversible

        /// <summary>
        /// Accepts only a _TransactionParent, and any other object type returns false. A
        /// transaction that is not reversed and has a listed type, Adjustment included, is
        /// reversible. An entry before the location's last end-of-day stays reversible only for
        /// users passing the access check. For example, a card payment entered before the last
        /// close returns false for a user without that access.
        /// </summary>
        private bool IsTransactionReversible(object transactionToReverse)
        {
            bool reversible = false;
            try
            {
                _Transaction trans = null;
                if (transactionToReverse.GetType() == typeof(_TransactionParent))
                {
                    trans = ((_TransactionParent)transactionToReverse).Parent;
                }
                if (trans != null)
                {
                    if (trans.Reversed == true)
                    {
                        return false;
                    }
                    switch (trans.Type)
                    {
                        case EnumTransactionTypes.Adjustment:
                        case EnumTransactionTypes.MerchandisePurchase:
                        case EnumTransactionTypes.MoveIn:
                        case EnumTransactionTypes.MoveOut:
                        case EnumTransactionTypes.Payment:
                        case EnumTransactionTypes.PaymentCash:
                        case EnumTransactionTypes.PaymentCheck:
                        case EnumTransactionTypes.PaymentCreditCard:
                        case EnumTransactionTypes.PaymentDebitCard:
                        case EnumTransactionTypes.PaymentPrepaid:
                            {
                                reversible = true;
                                break;
                            }
                    }
                    if (trans.EnteredOnDate < this.Location.LastEOD)
                    {
                        if (App.IsUserAllowedAccess(Guid.Parse("20E5603C-6A26-4C4E-A676-AEB51707BF26")) == false)
                        {
                            reversible = false;
                        }
                    }
                }
                // Errors, such as a null Location, return false through the catch below.
                return reversible;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
                return false;
            }
        }

        #endregion IsTransactionReversible

        #region PrintReport

        /// <summary>
        /// Prints the saved .rpt template with the downloaded DataSet through Crystal Reports'
        /// ReportDocument. The sReport argument is the template path. Nothing prints unless the
        /// user confirms the print dialog.
        /// </summary>
        private void PrintReport(string sName, string sReport, System.Data.DataSet ds, int nCopies)
        {
            try
            {
                PrintDialog pd = new PrintDialog
                {
                    UserPageRangeEnabled = true,
                    PageRangeSelection = PageRangeSelection.AllPages
                };
                // A copy count of zero from the report definition becomes one copy.
                pd.PrintTicket.CopyCount = nCopies == 0 ? 1 : nCopies;

                if (pd.ShowDialog() == true)
                {
                    using (CrystalDecisions.CrystalReports.Engine.ReportDocument cReport = new CrystalDecisions.CrystalReports.Engine.ReportDocument())
                    {
                        // Loads the template written by _workerTemplate_RunWorkerCompleted at this
                        // same path.
                        cReport.Load(sReport);

                        cReport.SetDataSource(ds);
                        // Parameters are set by position, so their order must match the template's
                        // parameter order. The date range repeats the values used for the data
                        // request, and the last parameter comes from tempReport.
                        cReport.SetParameterValue(0, true);
                        cReport.SetParameterValue(1, DateTime.SpecifyKind(Contract.MovedIn, DateTimeKind.Local));
                        cReport.SetParameterValue(2, DateTime.SpecifyKind(Contract.MovedOut > DateTime.Now ? DateTime.Now : Contract.MovedOut, DateTimeKind.Local));
                        cReport.SetParameterValue(3, tempReport.Summary);

                        // The WPF dialog's choices are copied into WinForms-style PrinterSettings,
                        // which PrintToPrinter takes. These cover the printer, the page range from
                        // the dialog and the copy count narrowed to short.
                        PrinterSettings ps = new PrinterSettings();
                        PageSettings pgs = new PageSettings();
                        ps.PrinterName = pd.PrintQueue.FullName;
                        ps.Collate = true;
                        ps.FromPage = pd.PageRange.PageFrom;
                        ps.ToPage = pd.PageRange.PageTo;
                        ps.Copies = (short)pd.PrintTicket.CopyCount.Value;
                        cReport.PrintToPrinter(ps, pgs, false);

                        cReport.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion PrintReport

        /// <summary>
        /// Refreshing the default view of the list's items makes the list rebuild its items. The
        /// template selector then asks for templates again and picks up the current SimpleView
        /// value.
        /// </summary>
        private void radioManagerView_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ListCollectionView transView = (ListCollectionView)CollectionViewSource.GetDefaultView(listTrans.ItemsSource);
                if (transView != null)
                {
                    transView.Refresh();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #region ReturnCheck

        /// <summary>
        /// Marks the selected row's check as returned. It resolves the row the same way as the
        /// charge-back: an item or a parent row becomes its parent, and anything else is taken as
        /// a group.
        /// </summary>
        private void ReturnCheck(object sender, ExecutedRoutedEventArgs e)
        {
            // Resolution and refresh follow ChargeBackCreditCard. The only difference is the
            // service call, which records the returned check.
            _Transaction trans = null;
            try
            {
                Response_NSF resp;
                if (((ListBoxItem)e.OriginalSource).Content.GetType() == typeof(_TransactionItem))
                {
                    foreach (_TransactionParent p in this.Transactions)
                    {
                        foreach (_TransactionGroup g in p.Transactions)
                        {
                            foreach (_TransactionItem i in g.TransactionItems)
                            {
                                if (i.TransactionItemId == ((_TransactionItem)((ListBoxItem)e.OriginalSource).Content).TransactionItemId)
                                {
                                    trans = p.Parent;
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (((ListBoxItem)e.OriginalSource).Content.GetType() == typeof(_TransactionParent))
                    trans = ((_TransactionParent)((ListBoxItem)e.OriginalSource).Content).Parent;
                if (trans == null)
                {
                    resp = App.estClient.ProcessReturnedCheck(((_TransactionGroup)((ContentControl)e.OriginalSource).Content).Transaction.TransactionId, App.RegistrationAuthorization);
                }
                else
                {
                    resp = App.estClient.ProcessReturnedCheck(trans.TransactionId, App.RegistrationAuthorization);
                }
                // A failure shows the first error description and skips the event and the reload.
                if (resp.Success == false)
                {
                    App.MessageBoxShow(resp.ErrorDescription[0]);
                    return;
                }
                this.RaiseEvent(new RoutedEventArgs(ContractChanged_Event));
                GetUpdatedTransactions();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion ReturnCheck

        #region ReturnMerchandise

        /// <summary>
        /// Runs only for group rows, and other row types do nothing. It collects the group's items
        /// that are catalog merchandise, lets the user pick quantities and a refund method, has the
        /// service price the cart, and submits the return with the refund total in the matching
        /// payment bucket.
        /// </summary>
        private void ReturnMerchandise(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                _CartContainer cartCalc;
                _TransactionGroup transgroup;
                if (((ListBoxItem)e.OriginalSource).Content.GetType() == typeof(_TransactionGroup))
                {
                    cartCalc = new _CartContainer();
                    transgroup = (_TransactionGroup)((ListBoxItem)e.OriginalSource).Content;
                    List<_TransactionItem> trnItems = new List<_TransactionItem>();
                    foreach (_TransactionItem tranItem in transgroup.TransactionItems)
                    {
                        if (this.Merchandise.Any(m => m.ProductId == tranItem.ChargedItemId))
                        {
                            trnItems.Add(tranItem);
                        }
                    }
                    if (this.Contract == null)
                    {
                        // With no contract, a placeholder contract whose ContractId is the
                        // location id is stored in the Contract property. It stays there, so later
                        // reloads query by contract id using that value.
                        this.Contract = new _Contract() { ContractId = this.Location.LocationId };
                    }
                    // The payment bucket starts with an empty check (account type Checking), an
                    // empty credit card and an empty debit card. Only the balance matching the
                    // refund method is set later.
                    cartCalc = new _CartContainer
                    {
                        TransactionCart = new _TransactionCart { IsCalculated = false, Cart = new _ShoppingCart() },
                        Payment = new _PaymentBucket
                        {
                            ContractId = this.Contract.ContractId,
                            CheckPayment = new Check { m_AccountType = AccountType.Checking },
                            CreditCardPayment = new CreditCard(),
                            DebitCardPayment = new DebitCard()
                        },
                        ShoppingCart = new _ShoppingCart()
                    };
                    // Uses the None balance option for move-out.
                    cartCalc.TransactionCart.MoveOutOptions = new _MoveOutOptions { BalanceOption = EnumMoveOutBalanceOptions.None };
                    cartCalc.Payment.EmployeeId = App.CurrentEmployee.EmployeeId;

                    ReturnMerchandiseWindow win = new ReturnMerchandiseWindow() { MerchandiseItems = trnItems.ToArray(), Products = this.Merchandise };
                    if (win.ShowDialog() == true)
                    {
                        cartCalc.ShoppingCart.MerchandiseItems = win.ShoppingCartItems;
                        cartCalc.ShoppingCart.LocationId = this.Location.LocationId;
                        // The cart is replaced by the service's priced copy before submission.
                        cartCalc.ShoppingCart = App.estClient.CalculateCostOfCart(cartCalc.ShoppingCart, App.RegistrationAuthorization);
                        // The window's Total goes into the cash, check or credit card balance. Any
                        // other refund method leaves every balance unset.
                        switch (win.RefundMethod)
                        {
                            case "Cash":
                                cartCalc.Payment.CashBalance = win.Total;
                                break;

                            case "Check":
                                cartCalc.Payment.CheckBalance = win.Total;
                                break;

                            case "CreditCard":
                                cartCalc.Payment.CreditCardBalance = win.Total;
                                break;

                            default:
                                break;
                        }
                        Response_Process resp = App.estClient.ProcessMerchandiseReturn(cartCalc, App.RegistrationAuthorization);
                        if (resp.Success == true)
                        {
                            App.MessageBoxShow("Merchandise returned successfully", "Success", MessageBoxButton.OK);
                            // A receipt window opens only when receipt ids come back, and it lists
                            // the first id as "Return Receipt".
                            if (resp.RecieptNoticeID != null && resp.RecieptNoticeID.Length > 0)
                            {
                                ReceiptWindow rw = new ReceiptWindow() { Owner = App.GetTopParent(this), Contract = this.Contract, Location = this.Location, Entity = this.Contract.Entity, IsMoveIn = false };
                                rw.DocList = new List<_DescriptionListItem>
                                {
                                    new _DescriptionListItem
                                    {
                                        Description = "Return Receipt",
                                        Identifier = resp.RecieptNoticeID[0]
                                    }
                                };
                                rw.ShowDialog();
                            }
                            this.RaiseEvent(new RoutedEventArgs(ContractChanged_Event));
                            GetUpdatedTransactions();
                        }
                        else
                        {
                            // A failed return shows a generic message, and the list is not
                            // reloaded.
                            App.MessageBoxShow("Unable to return merchandise. Please contact Technical Support");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion ReturnMerchandise

        #region ReverseTransaction

        private void ReverseTransaction(object sender, ExecutedRoutedEventArgs e)
        {
        }

        #endregion ReverseTransaction

        #region ReverseTransaction

        /// <summary>
        /// Reverses the transaction behind an item, parent or group row. It collects the ids needed
        /// for the service call and a possible card void, asks for a second login when the location
        /// needs one, confirms, and reverses on the server. When the facility voids cards on
        /// reversal and the user agrees, it voids the payment with the processor and records a
        /// comment.
        /// </summary>
        private void ReverseTransaction(object transactionToReverse)
        {
            Guid transactionId = Guid.Empty;
            Guid parentTransactionId = Guid.Empty;
            int orderId = 0;
            string processorTid = string.Empty;
            string cartTranType = string.Empty;
            string transType = string.Empty;
            string strDescription = string.Empty;
            bool creditVoid = false;
            _TransactionParent thisTrans = null;

            // The processor object's TransId is cleared before any lookup, so an earlier
            // operation's id does not carry over.
            if (App.fa != null)
            {
                ((Velsatro.Financial.Processing.ProcessorBase)App.fa).TransId = string.Empty;
            }

            try
            {
                // An item row uses its owning parent's transaction for every id. A zero order id,
                // an empty parent id or a blank processor TID leaves the defaults in place.
                if (transactionToReverse.GetType() == typeof(_TransactionItem))
                {
                    foreach (_TransactionParent p in this.Transactions)
                    {
                        foreach (_TransactionGroup g in p.Transactions)
                        {
                            foreach (_TransactionItem i in g.TransactionItems)
                            {
                                if (i.TransactionItemId == ((_TransactionItem)transactionToReverse).TransactionItemId)
                                {
                                    thisTrans = p;
                                    transactionId = p.Parent.TransactionId;

                                    if (p.Parent.ParentId != Guid.Empty)
                                    {
                                        parentTransactionId = p.Parent.ParentId;
                                    }
                                    if (p.Parent.OrderId != 0)
                                    {
                                        orderId = p.Parent.OrderId;
                                    }
                                    if (!string.IsNullOrWhiteSpace(p.Parent.ProcessorTID))
                                    {
                                        processorTid = p.Parent.ProcessorTID;
                                    }
                                    cartTranType = App.GetReadableEnumString(p.Parent.Type.ToString());
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (transactionToReverse.GetType() == typeof(_TransactionParent))
                {
                    // A parent row takes its ids from its first group's transaction when it has
                    // groups. A parent with no groups uses its own transaction.
                    thisTrans = (_TransactionParent)transactionToReverse;
                    cartTranType = App.GetReadableEnumString(thisTrans.Parent.Type.ToString());
                    if (thisTrans.Transactions.Length > 0)
                    {
                        transactionId = thisTrans.Transactions[0].Transaction.TransactionId;
                        if (thisTrans.Transactions[0].Transaction.ParentId != Guid.Empty)
                        {
                            parentTransactionId = thisTrans.Transactions[0].Transaction.ParentId;
                        }
                        if (thisTrans.Transactions[0].Transaction.OrderId != 0)
                        {
                            orderId = thisTrans.Transactions[0].Transaction.OrderId;
                        }
                        if (!string.IsNullOrWhiteSpace(thisTrans.Transactions[0].Transaction.ProcessorTID))
                        {
                            processorTid = thisTrans.Transactions[0].Transaction.ProcessorTID;
                        }
                        transType = App.GetReadableEnumString(thisTrans.Transactions[0].Transaction.Type.ToString());
                    }
                    else
                    {
                        transactionId = thisTrans.Parent.TransactionId;
                        if (thisTrans.Parent.ParentId != Guid.Empty)
                        {
                            parentTransactionId = thisTrans.Parent.ParentId;
                        }
                        if (thisTrans.Parent.OrderId != 0)
                        {
                            orderId = thisTrans.Parent.OrderId;
                        }
                        if (!string.IsNullOrWhiteSpace(thisTrans.Parent.ProcessorTID))
                        {
                            processorTid = thisTrans.Parent.ProcessorTID;
                        }
                        transType = App.GetReadableEnumString(thisTrans.Parent.Type.ToString());
                    }
                }
                else if (transactionToReverse.GetType() == typeof(_TransactionGroup))
                {
                    // A group row uses its own transaction. The owning parent is then found by
                    // matching group transaction ids, so thisTrans is set for the confirmation
                    // window and the void scan.
                    transactionId = ((_TransactionGroup)transactionToReverse).Transaction.TransactionId;
                    if (((_TransactionGroup)transactionToReverse).Transaction.ParentId != Guid.Empty)
                    {
                        parentTransactionId = ((_TransactionGroup)transactionToReverse).Transaction.ParentId;
                    }
                    if (((_TransactionGroup)transactionToReverse).Transaction.OrderId != 0)
                    {
                        orderId = ((_TransactionGroup)transactionToReverse).Transaction.OrderId;
                    }
                    if (!string.IsNullOrWhiteSpace(((_TransactionGroup)transactionToReverse).Transaction.ProcessorTID))
                    {
                        processorTid = ((_TransactionGroup)transactionToReverse).Transaction.ProcessorTID;
                    }
                    transType = App.GetReadableEnumString(((_TransactionGroup)transactionToReverse).Transaction.Type.ToString());
                    foreach (_TransactionParent transactionParent in this.Transactions)
                    {
                        foreach (_TransactionGroup transactionGroup in transactionParent.Transactions)
                        {
                            if (transactionGroup.Transaction.TransactionId == transactionId)
                            {
                                thisTrans = transactionParent;
                            }
                        }
                    }
                }
                // When no transaction id was resolved, nothing is shown or sent.
                if (transactionId != Guid.Empty)
                {
                    // Locations that flag reversals for an additional login need a second employee
                    // to sign in. A failed or cancelled login ends the reversal before any
                    // confirmation.
                    if ((this.Location.AdditionalLogins & EnumAdditionalLogins.Reverse) == EnumAdditionalLogins.Reverse)
                    {
                        if (((MainWindow)Application.Current.MainWindow).AdditionalEmployeeLogin() == false)
                        {
                            return;
                        }
                    }

                    // For facilities that void cards on reversal, the parent's groups are scanned
                    // for a credit or debit payment, or a check payment with a non-empty
                    // PaymentResult. The first hit sets creditVoid and takes its order id, TID and
                    // description. For most processor types the scan stops there. For the two
                    // types named in the next test, it keeps going until a group has a processor
                    // TID.
                    if (((MainWindow)Application.Current.MainWindow).CurrentFacility.CreditCCOnReverse)
                    {
                        foreach (_TransactionGroup tr in thisTrans.Transactions)
                        {
                            if (tr.Transaction.Type == EnumTransactionTypes.PaymentCreditCard || tr.Transaction.Type == EnumTransactionTypes.PaymentDebitCard || (tr.Transaction.Type == EnumTransactionTypes.PaymentCheck && tr.Transaction.PaymentResult.Length > 0))
                            {
                                creditVoid = true;
                                if (tr.Transaction.OrderId != 0)
                                {
                                    orderId = tr.Transaction.OrderId;
                                }
                                if (!string.IsNullOrWhiteSpace(tr.Transaction.ProcessorTID))
                                {
                                    processorTid = tr.Transaction.ProcessorTID;
                                }
                                strDescription = tr.Transaction.Description;
                                if (this.Location.ProcessorType != EnumProcessorTypes.FirstAmerican && this.Location.ProcessorType != EnumProcessorTypes.StorageCommanderPay)
                                {
                                    break;
                                }
                                else if (!string.IsNullOrEmpty(processorTid))
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // VoidCC tells the window whether to offer the void choice. CardAndAmount
                    // shows the payment description found above, which is empty when no card
                    // payment was found.
                    ConfirmReversalWindow crw = new ConfirmReversalWindow
                    {
                        Owner = App.GetTopParent(this),
                        VoidCC = creditVoid,
                        CustomerName = thisTrans.CustomerName,
                        UnitName = thisTrans.UnitName,
                        CardAndAmount = strDescription,
                        MessageText = string.Format("Are you sure you want to reverse the {0} transaction?  This operation cannot be un-done.", (thisTrans != null ? App.GetReadableEnumString(thisTrans.Parent.Type.ToString()) : string.Empty))
                    };
                    if (crw.ShowDialog() == false)
                    {
                        return;
                    }
                    // The busy cursor is cleared on every exit: on failure here, after the void,
                    // at the end and in the finally block.
                    Mouse.OverrideCursor = Cursors.AppStarting;
                    // The server reversal happens first, and a void is attempted only after it
                    // succeeds. A failed void therefore leaves the reversal in place, and the
                    // comment below records the outcome.
                    Response resp = App.estClient.ProcessReverseTransaction(transactionId, App.RegistrationAuthorization);
                    if (resp.Success == false)
                    {
                        Mouse.OverrideCursor = null;
                        App.MessageBoxShow(resp.ErrorDescription[0]);
                        return;
                    }
                    if (creditVoid == true)
                    {
                        if (crw.checkVoidCC.IsChecked == true)
                        {
                            bool success = false;
                            // Payment info is looked up by parentTransactionId, which stays empty
                            // unless the resolved transaction had a parent id.
                            _PaymentInfo[] payInfo = App.estClient.GetPayInfoWithImagesFromParentTransaction(parentTransactionId, App.RegistrationAuthorization);
                            if (payInfo != null && payInfo.Length > 0)
                            {
                                // For these two processor types a void needs the processor's
                                // transaction id. Without it the user is sent to the card portal
                                // and no void is tried.
                                if ((this.Location.ProcessorType == EnumProcessorTypes.FirstAmerican || this.Location.ProcessorType == EnumProcessorTypes.StorageCommanderPay) && string.IsNullOrEmpty(processorTid))
                                {
                                    App.MessageBoxShow("Unable to find the Processor's Transaction ID associated with this transaction. \nIf you wish to void the transaction please void in the credit card portal.");
                                    success = false;
                                }
                                else
                                {
                                    // A payment without a processor id takes the id of the first
                                    // location processor whose type matches the location's
                                    // processor type.
                                    if (payInfo[0].ProcessorID == Guid.Empty)
                                    {
                                        if (this.Location.Processors != null && this.Location.Processors.Length > 0)
                                        {
                                            foreach (_Processor p in this.Location.Processors)
                                            {
                                                if (p != null && p.ProcessorId != Guid.Empty)
                                                {
                                                    if (p.ProcessorType == this.Location.ProcessorType)
                                                    {
                                                        payInfo[0].ProcessorID = p.ProcessorId;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // The void amount is read from the payment description, and
                                    // only some processors are sent it. Descriptions with a colon
                                    // keep the text from the colon on. Otherwise the text after
                                    // the "$" is used, so "Visa ...4242 $65" gives 65.
                                    decimal groupAmount = 0.0M;
                                    string amt = string.Empty;
                                    //If new way?
                                    if (strDescription.Contains(":"))
                                    {
                                        // With a colon, the text from the colon on is kept after
                                        // commas become dots and "$" and "..." are removed. "Card
                                        // ...4242: $65,00" becomes ": 65.00", and the filter below
                                        // yields 65.00.
                                        amt = strDescription.Replace(',', '.').Trim();
                                        amt = amt.Replace("$", "").Trim();
                                        amt = amt.Replace("...", "").Trim();
                                        amt = amt.Substring(amt.IndexOf(':')).Trim();
                                        amt = amt.Trim();
                                    }
                                    else if (strDescription.Contains("$"))
                                    {
                                        //format should be Visa ...4242 $65 where dollar amount follows the $ followed by a space before the "...4242"
                                        amt = strDescription.Replace(',', '.').Trim();
                                        // With only a dollar sign, the text after it is kept.
                                        // "Card ...4242 $12.50" gives "12.50".
                                        amt = amt.Substring(amt.IndexOf('$') + 1).Trim();
                                        amt = amt.Replace("...", "").Trim();     //just in case
                                        amt = amt.Trim();
                                    }
                                    //Remove extraneous characters
                                    if (!string.IsNullOrWhiteSpace(amt))
                                    {
                                        // Only digits and dots survive. A failed parse leaves
                                        // groupAmount at zero, and an empty description parses
                                        // nothing and stays zero.
                                        StringBuilder sb = new StringBuilder();
                                        foreach (char ch in amt)
                                        {
                                            if ("1234567890.".Contains(ch))
                                            {
                                                sb.Append(ch);
                                            }
                                        }
                                        decimal.TryParse(sb.ToString(), out groupAmount);
                                    }
                                    // The parsed amount is sent only for the two processor types
                                    // tested here. Other types use the call without an amount.
                                    if (this.Location.ProcessorType == EnumProcessorTypes.StorageCommanderPay || this.Location.ProcessorType == EnumProcessorTypes.TDBank)
                                    {
                                        success = App.VoidCreditCardTransaction(orderId, processorTid, this.Location, payInfo[0].ProcessorID, false, groupAmount);
                                    }
                                    else
                                    {
                                        success = App.VoidCreditCardTransaction(orderId, processorTid, this.Location, payInfo[0].ProcessorID, false);
                                    }
                                }
                            }
                            // The result message depends only on the void call. Missing payment
                            // info counts as a failure.
                            Mouse.OverrideCursor = null;
                            if (success)
                            {
                                App.MessageBoxShow("The payment transaction was successfully voided.");
                            }
                            else
                            {
                                App.MessageBoxShow("The transaction could not be voided.  Please contact the payment processor directly.", "Error: Unable to Process the Void", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            }

                            // A "Void" comment records the attempt's result on the parent's
                            // contract under the current employee's name and id, whether or not
                            // the void succeeded.
                            _Comment c = new _Comment
                            {
                                Category = "Void",
                                Comment = string.Format("Comment attempted from Payments window on close. Result: " + success.ToString(), "", ""),
                                ContractId = thisTrans.Parent.ContractId,
                                User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName,
                                UserId = App.CurrentEmployee.EmployeeId
                            };
                            if (App.estClient.UpdateComments(new _Comment[] { c }, App.RegistrationAuthorization).Success == false)
                            {
                                App.MessageBoxShow("Unable to create comment for payment void");
                            }
                        }
                    }
                    // Event and reload run after any successful reversal, voided or not.
                    this.RaiseEvent(new RoutedEventArgs(ContractChanged_Event));
                    GetUpdatedTransactions();
                    Mouse.OverrideCursor = null;
                }
            }
            catch (Exception ex)
            {
                Mouse.OverrideCursor = null;
                App.LogError(ex);
            }
            finally
            {
                // Clearing the override again in finally also covers the early returns after the
                // login and confirmation steps.
                Mouse.OverrideCursor = null;
            }
        }

        #endregion ReverseTransaction

        #region TemplateRequestedOnTransList

        /// <summary>
        /// Answers the list's template request with the manager or accountant template resource. A
        /// missing resource throws, and the exception is logged, leaving the template unset.
        /// </summary>
        private void TemplateRequestedOnTransList(object sender, TemplateRequestedEventArgs e)
        {
            try
            {
                if (this.SimpleView)
                {
                    e.TemplateToUse = this.FindResource("managerViewTemplate") as System.Windows.DataTemplate;
                }
                else
                {
                    e.TemplateToUse = this.FindResource("accountantViewTemplate") as System.Windows.DataTemplate;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion TemplateRequestedOnTransList

        #region UserControl_Loaded

        /// <summary>
        /// On load, the last row is scrolled into view. The merchandise catalog is fetched only
        /// when the client and authorization exist and the catalog is still empty. Guid.Empty is
        /// passed as the first argument, so no location id is given.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.listTrans.Items != null && this.listTrans.Items.Count > 0)
                {
                    // Scrolls to the last row, so the list opens at its final item.
                    this.listTrans.ScrollIntoView(this.listTrans.Items[this.listTrans.Items.Count - 1]);
                }
                if (App.estClient != null && App.RegistrationAuthorization != null)
                {
                    if (Merchandise == null || Merchandise.Length == 0)
                    {
                        Merchandise = App.estClient.GetProducts(Guid.Empty, EnumProductTypes.Merchandise, true, false, App.RegistrationAuthorization);
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion UserControl_Loaded

        #endregion Event Handlers
    }
}
