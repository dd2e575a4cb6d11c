/*
 * Runs one or more report groups in the background: for each group it works out a date range,
 * fetches the data once, then loads each report template into Crystal Reports to print it, export
 * it as an email attachment, or both. The window starts the worker on load, and the worker's
 * completion handler emails the collected attachments and, when a list of groups was supplied,
 * moves to the next group and restarts the same worker. Progress messages travel from the worker
 * thread to the window as ReportStatus objects. The window can only close once the worker is idle,
 * and the cancel button sets a flag that the worker checks between steps.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for ReportPrintStatusWindow.xaml
    /// </summary>
    public partial class ReportPrintStatusWindow : Window
    {
        /// <summary>
        /// Suffix shared by the HTML export file and its attachment name, so the file written to
        /// disk and the name sent with the email match.
        /// </summary>
        private readonly string sConstantHtmlFileExtension = ".html";

        /// <summary>
        /// Clears the flags, wires the worker with progress and cancellation support, and sets the
        /// bar to 0..100 to match the percentages DoWork reports. The worker is started later, in
        /// Window_Loaded.
        /// </summary>
        public ReportPrintStatusWindow()
        {
            try
            {
                InitializeComponent();

                IsCancel = false;
                IsDateRange = false;
                IncludeComments = false;
                bSCPay = false;
                bSCPayFunding = false;

                _worker = new BackgroundWorker();
                _worker.DoWork += _worker_DoWork;
                _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
                _worker.ProgressChanged += _worker_ProgressChanged;
                _worker.WorkerReportsProgress = true;
                _worker.WorkerSupportsCancellation = true;

                progressBar.Maximum = 100;
                progressBar.Minimum = progressBar.Value = 0;
            }
            catch (System.Exception ex)
            {
                App.LogError(ex);
            }
        }

        #region Properties

        /// <summary>
        /// Caller-set inputs for a single run. When reportGroups is supplied, Window_Loaded and the
        /// completion handler overwrite grp, gLocationIds and date from each entry in turn.
        /// </summary>
        public Guid contractId { get; set; }
        public DateTime date { get; set; }
        public DateTime endDate { get; set; }
        public Guid[] gLocationIds { get; set; }
        public _ReportGroup grp { get; set; }
        public bool IncludeComments { get; set; }
        /// <summary>
        /// Set by the cancel button on the UI thread and polled by DoWork on the worker thread;
        /// RunWorkerCompleted also reads it to skip emailing and further groups.
        /// </summary>
        public bool IsCancel { get; set; }
        public bool IsDateRange { get; set; }
        public _Location[] Locations { get; set; }
        public int nCopies { get; set; }
        /// <summary>
        /// When non-null, each entry is run as its own group in index order, with nReportStep
        /// holding the index of the one in progress.
        /// </summary>
        public _ReportGroupEod[] reportGroups { get; set; }
        public string sPrintQueueName { get; set; }
        public DateTime startDate { get; set; }
        private Guid[] _reportIdList { get; set; }
        private BackgroundWorker _worker { get; set; }
        /// <summary>
        /// Parallel lists built only in Email modes: entry i of attachmentNames names the bytes in
        /// entry i of attachments. They are cleared after each email, so every group sends only its
        /// own reports.
        /// </summary>
        private List<string> attachmentNames { get; set; }
        private List<byte[]> attachments { get; set; }
        /// <summary>
        /// Set only in DoWork and reset only in the constructor, so once a group sets them they
        /// stay set for later groups run by the same window.
        /// </summary>
        private bool bSCPay { get; set; }
        private bool bSCPayFunding { get; set; }
        private int nReportStep { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Runs on the worker thread: builds one data request for the whole group, fetches the data
        /// once, then renders each report in grp.Reports against that same data. Any exception is
        /// logged together with the title of the report being built and is not rethrown, so
        /// RunWorkerCompleted still runs and emails whatever was collected.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            string sStep = "";
            try
            {
                _Report report;
                _ReportDataRequest request;
                ESTServices._ReportData reportData = null;
                DateTime rptFrom;
                DateTime rptTo;
                bool bIncludeBeginBalance = false;
                bool bSplitByAccount = false;
                bool bIncludeComments = IncludeComments;

                request = new _ReportDataRequest();

                _worker.ReportProgress(0, new ReportStatus("Loading Report Engine...", 0, 0));
                // An explicit range wins; otherwise the range comes from the group's AutoPrint
                // period and RollupType, always ending at midnight of the reporting date.
                if (IsDateRange == true)
                {
                    rptFrom = DateTime.SpecifyKind(startDate, DateTimeKind.Local);
                    rptTo = DateTime.SpecifyKind(endDate, DateTimeKind.Local);
                }
                else
                {
                    switch (grp.AutoPrint)
                    {
                        case EnumAutoPrint.EndOfDay:
                            switch (grp.RollupType)
                            {
                                // Month to date: a reporting date on the 17th gives a range from
                                // the 1st to the 17th of that month.
                                case EnumRollupType.MonthToDate:
                                    rptFrom = new DateTime(date.Year, date.Month, 1, 0, 0, 0, DateTimeKind.Local);
                                    rptTo = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local);
                                    break;
                                case EnumRollupType.YearToDate:
                                    rptFrom = new DateTime(date.Year, 1, 1, 0, 0, 0, DateTimeKind.Local);
                                    rptTo = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local);
                                    break;
                                default:
                                    // Any other rollup covers just the reporting day, with the
                                    // start and end both at its midnight.
                                    rptFrom = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local);
                                    rptTo = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local);
                                    break;
                            }
                            break;
                        case EnumAutoPrint.EndOfMonth:
                            if (grp.RollupType == EnumRollupType.YearToDate)
                            {
                                rptFrom = new DateTime(date.Year, 1, 1, 0, 0, 0, DateTimeKind.Local);
                                rptTo = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local);
                            }
                            else
                            {
                                // Without a year-to-date rollup, end of month covers the first of
                                // the month up to the reporting date.
                                rptFrom = new DateTime(date.Year, date.Month, 1, 0, 0, 0, DateTimeKind.Local);
                                rptTo = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local);
                            }
                            break;
                        case EnumAutoPrint.EndOfQuarter:
                            if (grp.RollupType == EnumRollupType.YearToDate)
                            {
                                rptFrom = new DateTime(date.Year, 1, 1, 0, 0, 0, DateTimeKind.Local);
                                rptTo = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local);
                            }
                            else
                            {
                                // Quarter start is the first of the month two months back, e.g. a
                                // date in the sixth month starts on the first of the fourth month;
                                // AddMonths also handles crossing into the previous year.
                                DateTime dtMonthStart;
                                dtMonthStart = new DateTime(date.Year, date.Month, 1, 0, 0, 0, DateTimeKind.Local);
                                rptFrom = dtMonthStart.AddMonths(-2);
                                rptTo = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local);
                            }
                            break;
                        case EnumAutoPrint.EndOfWeek:
                            switch (grp.RollupType)
                            {
                                case EnumRollupType.MonthToDate:
                                    rptFrom = new DateTime(date.Year, date.Month, 1, 0, 0, 0, DateTimeKind.Local);
                                    rptTo = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local);
                                    break;
                                case EnumRollupType.YearToDate:
                                    rptFrom = new DateTime(date.Year, 1, 1, 0, 0, 0, DateTimeKind.Local);
                                    rptTo = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local);
                                    break;
                                default:
                                    // Default weekly range goes six days back, so seven calendar
                                    // days including the reporting date, e.g. the 11th through the
                                    // 17th.
                                    DateTime dtWeekStart;
                                    dtWeekStart = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local);
                                    rptFrom = dtWeekStart.AddDays(-6);
                                    rptTo = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local);
                                    break;
                            }
                            break;
                        case EnumAutoPrint.EndOfYear:
                            rptFrom = new DateTime(date.Year, 1, 1, 0, 0, 0, DateTimeKind.Local);
                            rptTo = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local);
                            break;
                        default:
                            // Disabled or unknown AutoPrint: leave before any request is sent;
                            // RunWorkerCompleted still fires and closes the window or moves to the
                            // next group.
                            return;       // Disabled, bail...
                    }
                }

                // Seeded from the first report's query id, or 0 when the group has no reports; the
                // loop below ORs in every report's id, the first one included, which leaves the
                // seed unchanged.
                request.QueryIdentifier = (EnumQueryIdentifier)(grp.Reports.Length > 0 ? grp.Reports[0].QueryId : 0);

                bool bForceMTD;
                List<Guid> reportIds;

                bForceMTD = false;
                reportIds = new List<Guid>();
                // One pass over the group decides the shared request: any report that asks for
                // beginning balances, account summaries, an MTD version or an SCPay file switches
                // that option on for the whole request.
                foreach (_ReportDescriptionListItem item in grp.Reports)
                {
                    reportIds.Add(item.ReportId);
                    request.QueryIdentifier |= item.QueryId;
                    if (item.IncludeBeginningBalance == true)
                        bIncludeBeginBalance = true;
                    if (item.SummarizeByAccount == true)
                        bSplitByAccount = true;
                    if (item.ReportVersion.Contains("(MTD)"))
                        bForceMTD = true;
                    if (item.FileName.Contains("SCPay"))
                    {
                        bSCPay = true;
                        // Funding is only flagged inside the SCPay check, so a file name needs
                        // both markers.
                        if (item.FileName.Contains("Funding"))
                            bSCPayFunding = true;
                    }
                }
                _reportIdList = reportIds.ToArray();
                request.LocationIds = gLocationIds;
                request.SummarizeByAccount = bSplitByAccount;
                request.IncludeBeginningBalance = bIncludeBeginBalance;
                request.IncludeComments = bIncludeComments;
                request.ReportFrom = rptFrom;
                request.ReportTo = rptTo;

                request.ContractId = contractId;

                // Both date options are requested together; the enum is combined as bit flags.
                request.QueryDateOptions = EnumQueryDateOptions.DateActual | EnumQueryDateOptions.ReportDate;

                if (bSCPay == true)
                {
                    request.QueryIdentifier |= EnumQueryIdentifier.SCPay;
                }

                if (bSCPayFunding == true)
                {
                    request.QueryIdentifier |= EnumQueryIdentifier.SCPayFunding;
                }

                // MTD reports pull the request start back to the first of the month when the
                // computed start is later, and end it at the reporting date. Only the request
                // changes; the report parameters below still use rptFrom and rptTo.
                if (bForceMTD == true)
                {
                    if (request.ReportFrom > new DateTime(date.Year, date.Month, 1, 0, 0, 0, DateTimeKind.Local))
                        request.ReportFrom = new DateTime(date.Year, date.Month, 1, 0, 0, 0, DateTimeKind.Local);

                    request.ReportTo = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, DateTimeKind.Local);
                }

                _worker.ReportProgress(0, new ReportStatus("Retrieving Data...", 0, 0));

                // A single call fetches data for every report id in the group. A null result skips
                // all rendering, and the completion handler still runs.
                reportData = App.estClient.GetReportDataWithCustom(request, this._reportIdList, App.RegistrationAuthorization);
                if (reportData != null)
                {
                    _worker.ReportProgress(0, new ReportStatus("Loading Report Engine...", 0, 0));

                    // One ReportDocument is reused for every report in the group; each pass loads
                    // a template into it and closes it at the end of the pass.
                    using (CrystalDecisions.CrystalReports.Engine.ReportDocument crystalReport = new CrystalDecisions.CrystalReports.Engine.ReportDocument())
                    {
                        decimal nCount;
                        nCount = 1;
                        foreach (_ReportDescriptionListItem item in grp.Reports)
                        {
                            sStep = item.Title;
                            // The percentage is taken before the report is built: with 3 reports
                            // the bar shows 33, 66 and 100, because the int cast truncates 33.33
                            // and 66.67.
                            _worker.ReportProgress((int)((nCount / (decimal)grp.Reports.Length) * (decimal)100), new ReportStatus("Building " + item.Title.Trim(), Convert.ToInt16(nCount), grp.Reports.Length));

                            // The cancel flag is first checked after this fetch, so a click during
                            // the date work or the data request takes effect here.
                            report = App.estClient.GetReportTemplate(item.ReportId, App.RegistrationAuthorization);
                            if (IsCancel == true)
                            {
                                this._worker.CancelAsync();
                                return;
                            }
                            if (report != null &&
                                report.ReportTemplate != null)
                            {
                                // The template bytes are written to the temp folder as
                                // "<title>.rpt" because the Crystal engine loads from a file path;
                                // a backslash is appended when the folder lacks one.
                                StringBuilder sFilename = new StringBuilder();

                                sFilename.Append(App.sTempFolder);
                                if (sFilename.Length > 0 && sFilename.ToString().Trim().Substring(sFilename.Length - 1, 1) != @"\")
                                    sFilename.Append(@"\");
                                sFilename.Append(report.Title.Trim() + ".rpt");

                                if (IsCancel == true)
                                {
                                    this._worker.CancelAsync();
                                    return;
                                }

                                using (FileStream uFile = new FileStream(sFilename.ToString(), FileMode.Create, FileAccess.ReadWrite))
                                {
                                    uFile.Write(report.ReportTemplate, 0, Convert.ToInt32(report.ReportTemplate.Length));
                                }

                                // Each cancel check from here on removes what has been created so
                                // far: the temp file, and once loaded, the open document.
                                if (IsCancel == true)
                                {
                                    File.Delete(sFilename.ToString());
                                    this._worker.CancelAsync();
                                    return;
                                }

                                crystalReport.Load(sFilename.ToString());

                                if (IsCancel == true)
                                {
                                    crystalReport.Close();
                                    File.Delete(sFilename.ToString());
                                    this._worker.CancelAsync();
                                    return;
                                }

                                // A template that fails to load stops the whole run the same way
                                // as a cancel, not just this report.
                                if (!crystalReport.IsLoaded)
                                {
                                    crystalReport.Close();
                                    File.Delete(sFilename.ToString());
                                    this._worker.CancelAsync();
                                    return;
                                }

                                // Every report in the group binds to the same fetched data set.
                                crystalReport.SetDataSource(reportData.Data);

                                // Parameters are set by position, so the template's parameter
                                // order must match: index 1 takes the start date, index 2 the end
                                // date and index 3 the item's summary flag.
                                crystalReport.SetParameterValue(0, true);
                                crystalReport.SetParameterValue(1, rptFrom);
                                crystalReport.SetParameterValue(2, rptTo);
                                crystalReport.SetParameterValue(3, item.Summary);

                                crystalReport.PrintOptions.PrinterName = sPrintQueueName;

                                if (IsCancel == true)
                                {
                                    crystalReport.Close();
                                    File.Delete(sFilename.ToString());
                                    this._worker.CancelAsync();
                                    return;
                                }

                                if (grp.PrintOrEmail == EnumPrintEmailTypes.Print || grp.PrintOrEmail == EnumPrintEmailTypes.EmailAndPrint)
                                {
                                    _worker.ReportProgress((int)((nCount / (decimal)grp.Reports.Length) * (decimal)100), new ReportStatus("Printing " + item.Title.Trim(), Convert.ToInt16(nCount), grp.Reports.Length));
                                    // Prints the item's own number of copies, collated; passing 0
                                    // for both page numbers asks Crystal for all pages.
                                    crystalReport.PrintToPrinter(item.Copies, true, 0, 0);
                                }
                                if (grp.PrintOrEmail == EnumPrintEmailTypes.Email || grp.PrintOrEmail == EnumPrintEmailTypes.EmailAndPrint)
                                {
                                    // The lists are created on first use and then kept, since the
                                    // completion handler only clears them.
                                    if (attachments == null)
                                    {
                                        attachments = new List<byte[]>();
                                        attachmentNames = new List<string>();
                                    }
                                    CrystalDecisions.Shared.ExportOptions exportOptions = new CrystalDecisions.Shared.ExportOptions();
                                    if (exportOptions != null)
                                    {
                                        String sAttachmentDirectory = App.sTempFolder;
                                        if (sAttachmentDirectory.Length > 0 && sAttachmentDirectory.Trim().Substring(sAttachmentDirectory.Length - 1, 1) != @"\")
                                            sAttachmentDirectory += @"\";
                                        MemoryStream memAttachment = null;
                                        // Each format is exported to a temp file named after the
                                        // report title, read back into memory and deleted. The
                                        // name is added inside each case, so an AttachmentType
                                        // with no case adds neither name nor bytes and the two
                                        // lists stay aligned.
                                        switch (grp.AttachmentType)
                                        {
                                            case EnumAttachmentType.PDF:
                                                exportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
                                                attachmentNames.Add(item.Title.Trim() + ".pdf");
                                                crystalReport.ExportToDisk(ExportFormatType.PortableDocFormat, sAttachmentDirectory + item.Title.Trim() + ".pdf");
                                                memAttachment = new MemoryStream(File.ReadAllBytes(sAttachmentDirectory + item.Title.Trim() + ".pdf"));
                                                File.Delete(sAttachmentDirectory + item.Title.Trim() + ".pdf");
                                                break;
                                            case EnumAttachmentType.HTML:
                                                exportOptions.ExportFormatType = ExportFormatType.HTML40;
                                                attachmentNames.Add(item.Title.Trim() + sConstantHtmlFileExtension);
                                                crystalReport.ExportToDisk(ExportFormatType.HTML40, sAttachmentDirectory + item.Title.Trim() + sConstantHtmlFileExtension);
                                                memAttachment = new MemoryStream(File.ReadAllBytes(sAttachmentDirectory + item.Title.Trim() + sConstantHtmlFileExtension));
                                                File.Delete(sAttachmentDirectory + item.Title.Trim() + sConstantHtmlFileExtension);
                                                break;
                                            case EnumAttachmentType.Excel:
                                                exportOptions.ExportFormatType = ExportFormatType.Excel;
                                                attachmentNames.Add(item.Title.Trim() + ".xls");
                                                crystalReport.ExportToDisk(ExportFormatType.Excel, sAttachmentDirectory + item.Title.Trim() + ".xls");
                                                memAttachment = new MemoryStream(File.ReadAllBytes(sAttachmentDirectory + item.Title.Trim() + ".xls"));
                                                File.Delete(sAttachmentDirectory + item.Title.Trim() + ".xls");
                                                break;
                                            case EnumAttachmentType.TabSeperatedText:
                                                exportOptions.ExportFormatType = ExportFormatType.TabSeperatedText;
                                                attachmentNames.Add(item.Title.Trim() + ".txt");
                                                crystalReport.ExportToDisk(ExportFormatType.TabSeperatedText, sAttachmentDirectory + item.Title.Trim() + ".txt");
                                                memAttachment = new MemoryStream(File.ReadAllBytes(sAttachmentDirectory + item.Title.Trim() + ".txt"));
                                                File.Delete(sAttachmentDirectory + item.Title.Trim() + ".txt");
                                                break;
                                        }
                                        if (memAttachment != null)
                                            attachments.Add(memAttachment.ToArray());
                                    }
                                    else
                                        App.LogError("Unable to create export options while printing reports.", true);
                                }
                                // Closing releases the template before its temp file is deleted
                                // and before the document is reused for the next report.
                                crystalReport.Close();

                                File.Delete(sFilename.ToString());
                            }
                            nCount++;
                        }
                    } // end using
                }
            }
            catch (System.Exception ex)
            {
                // The step holds the title of the report being built, so the log shows which
                // report failed before the exception details.
                App.LogError(sStep, true);
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread for every ReportProgress call. The UserState is always a
        /// ReportStatus in the shown calls.
        /// </summary>
        private void _worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (_worker.CancellationPending == true)
                {
                    textStatus.Text = "Cancelling...";
                    progressBar.Visibility = Visibility.Hidden;
                    App.DoEvents();
                }
                else
                {
                    ReportStatus state = (ReportStatus)e.UserState;

                    textStatus.Text = state.Title;
                    // A ReportCount of 0 marks a status-only message such as "Retrieving Data...",
                    // so the counters and bar are hidden until a per-report message arrives.
                    if(state.ReportCount == 0)
                    {
                        panelStatus.Visibility = Visibility.Hidden;
                        progressBar.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        panelStatus.Visibility = Visibility.Visible;
                        progressBar.Visibility = Visibility.Visible;
                    }
                    textNumber.Text = state.ReportNumber.ToString();
                    textCount.Text = state.ReportCount.ToString();
                    progressBar.Value = e.ProgressPercentage;
                    // The taskbar expects progress as a fraction from 0 to 1, so the 0..100 bar
                    // value is divided by 100, e.g. 66 becomes 0.66.
                    TaskbarItemInfo.ProgressValue = progressBar.Value / 100;
                    App.DoEvents();
                }
            }
            catch (System.Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns, including after an early return for cancel,
        /// a disabled group or a caught exception.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if(IsCancel == false)
                {
                    if (grp.PrintOrEmail == EnumPrintEmailTypes.Email || grp.PrintOrEmail == EnumPrintEmailTypes.EmailAndPrint)
                    {
                        panelStatus.Visibility = Visibility.Hidden;
                        progressBar.Visibility = Visibility.Hidden;
                        textStatus.Text = "Emailing Reports...";
                        App.DoEvents();
                        // The lists stay null when no report was exported, and then no email is
                        // sent for this group.
                        if(attachments != null)
                        {
                            // Sent for the facility of the main window, with the business name and
                            // the group description in the subject and the reporting date in the
                            // body.
                            App.EmailToCustomer(((MainWindow)App.Current.MainWindow).CurrentFacility, grp.EmailTo, string.Format("{0} - EOD Reports - {1}", ((MainWindow)App.Current.MainWindow).CurrentFacility.LocationInfo.BusinessName, grp.Description), string.Format("End of Day Report Group: {0}\n\nDate: {1}\nFacility: {2}",
                                 grp.Description, date.ToString(), ((MainWindow)App.Current.MainWindow).CurrentFacility.LocationInfo.BusinessName), attachments.ToArray(), attachmentNames.ToArray());
                            attachments.Clear();
                            attachmentNames.Clear();
                        }
                    }
                    if(reportGroups != null)
                    {
                        // The index is advanced before the test: with 3 groups it becomes 1 and
                        // then 2, each starting another run, and at 3 the test fails and the
                        // window is allowed to close.
                        if(reportGroups.Length > ++nReportStep)
                        {
                            textDate.Text = reportGroups[nReportStep].ReportingDate.ToShortDateString();
                            gLocationIds = new Guid[] { reportGroups[nReportStep].LocationID };
                            grp = reportGroups[nReportStep].ReportGroup;
                            date = reportGroups[nReportStep].ReportingDate;
                            // Restarting makes the worker busy again, so the Close call below is
                            // refused by Window_Closing and the window stays open for the next
                            // group.
                            _worker.RunWorkerAsync();
                        }
                    }
                }
                // Reached in every outcome; the close succeeds only if no further group was
                // started.
                this.Close();
            }
            catch (System.Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Only sets the flag; DoWork checks it between steps and stops at its next check, and the
        /// completion handler then skips emailing and further groups.
        /// </summary>
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                textStatus.Text = "Cancelling...";
                IsCancel = true;
            }
            catch (System.Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Refuses to close while the worker is running, which covers both the title-bar close
        /// button and the Close call after a new group starts. Once idle, the handlers are removed
        /// and the worker is disposed and cleared.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                if (_worker != null)
                {
                    if (_worker.IsBusy == true)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        _worker.DoWork -= _worker_DoWork;
                        _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                        _worker.ProgressChanged -= _worker_ProgressChanged;
                        _worker.Dispose();
                        _worker = null;
                    }
                }
            }
            catch (System.Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Takes the owner's icon, so an Owner must be set before the window is shown. When groups
        /// were supplied, the first entry replaces grp, the location list and the date; otherwise
        /// the caller's own values are used. The worker is then started.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Icon = this.Owner.Icon;
                nReportStep = 0;
                if (reportGroups != null)
                {
                    if (reportGroups.Length > 0)
                    {
                        textDate.Text = reportGroups[nReportStep].ReportingDate.ToShortDateString();
                        gLocationIds = new Guid[] { reportGroups[nReportStep].LocationID };
                        grp = reportGroups[nReportStep].ReportGroup;
                        date = reportGroups[nReportStep].ReportingDate;
                    }
                    else
                        textDate.Text = date.ToShortDateString();
                }
                else
                    textDate.Text = date.ToShortDateString();
                _worker.RunWorkerAsync();
            }
            catch (System.Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion Methods
    }

    /// <summary>
    /// Immutable progress message passed from the worker thread to ProgressChanged: a title, the
    /// position of the current report and the group's report count, where a count of 0 means no
    /// counters are shown.
    /// </summary>
    public class ReportStatus
    {
        public ReportStatus(String t, int n, int c)
        {
            this.Title = t;
            this.ReportNumber = n;
            this.ReportCount = c;
        }
        public int ReportCount { get; }
        public int ReportNumber { get; }
        public string Title { get; }
    }
}
