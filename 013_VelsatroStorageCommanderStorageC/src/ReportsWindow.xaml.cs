/*
 * Runs a WPF window where the user picks facilities, a date range and a report, then shows the
 * report in a tab, sends it to a printer, or prints or emails a whole report group. Two
 * BackgroundWorkers share the slow service calls. On load, _worker fetches the facility list,
 * report list and report groups. A view or print click starts _workerTemplate, which downloads the
 * report template, writes it to the temp folder as a .rpt file and builds the data request. It
 * then restarts _worker with isPullingReportData set, and _worker's completion handler opens a
 * CrystalReportControl tab or prints through a Crystal ReportDocument, as bPrint decides. Fields
 * such as currentReport, req, tempReport, dtFrom and dtTo carry state between these steps, so the
 * buttons start a new request only when neither worker is busy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Printing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using CrystalDecisions.CrystalReports.Engine;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;

#pragma warning disable 1591

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for ReportsWindow.xaml
    /// </summary>
    public partial class ReportsWindow : Window
    {
        /// <summary>
        /// Facility to preselect once the list loads; Guid.Empty, or an id not in the loaded list,
        /// falls back to the first facility.
        /// </summary>
        public Guid guidCurrentFacility;
        /// <summary>
        /// Filled by _worker on a background thread and copied to the bound dependency properties
        /// only in the completion handler, which runs on the UI thread.
        /// </summary>
        ESTServices._Location[] _facilities;
        ESTServices._ReportGroup[] _reportGroups;
        ESTServices._ReportDescriptionListItem[] reports;
        /// <summary>
        /// Report ids sent along with req to the data call; replaced by a one-element array holding
        /// the template's id before each data pull.
        /// </summary>
        Guid[] _reportIdList;
        /// <summary>
        /// Loads the lists when the window opens, and pulls report data when isPullingReportData is
        /// true.
        /// </summary>
        System.ComponentModel.BackgroundWorker _worker;
        /// <summary>
        /// Downloads the chosen report's template, then builds req and starts _worker for the data.
        /// </summary>
        System.ComponentModel.BackgroundWorker _workerTemplate;
        /// <summary>
        /// Created in Window_Loaded; Window_Closing posts the page view through it.
        /// </summary>
        ApplicationInsightWindow aiw;

        #region Chargeback Parsing Variables

        public static string fullsteamChargebacksUrl = "https://api.fullsteampay.net/api/reporting/chargebacks";
        public static string fullsteamDepositsUrl = "https://api.fullsteampay.net/api/reporting/deposits";
        public static string fullsteamFeesUrl = "https://api.fullsteampay.net/api/reporting/fees";
        public static string fullSteamProdUrl = "https://api.fullsteampay.net/api/reporting/transactions";
        public static string fullSteamTestUrl = "https://api-ext.fullsteampay.net/api/reporting/transactions";
        public static string scpayPassword = "YOUR_API_PASSWORD";
        public static string scpayUser = "YOUR_API_USER";

        #endregion

        /// <summary>
        /// Set by the print button and read in _worker_RunWorkerCompleted to pick PrintReport over
        /// AddReport; reset to false after each report so the next view is not printed.
        /// </summary>
        bool bPrint;
        /// <summary>
        /// Report whose view or print button was clicked last; the template worker reads its
        /// ReportId, and the completion handler reads its Title and Copies.
        /// </summary>
        ESTServices._ReportDescriptionListItem currentReport;
        List<DepositSummaryReportLineItem> depositList;
        /// <summary>
        /// Copied from the date pickers when req is built, then reused as the report's date
        /// parameters in AddReport and PrintReport.
        /// </summary>
        DateTime dtFrom;
        DateTime dtTo;
        List<FeeReportLineItem> feesList;
        /// <summary>
        /// Chooses which of its two jobs _worker does: false for the first, list-loading run; set
        /// to true before every later run and not reset, so after loading every _worker run pulls
        /// report data.
        /// </summary>
        bool isPullingReportData;
        DateTime minDate, maxDate;
        ESTServices._ReportDataRequest req;
        ESTServices._ReportData rptData;
        ESTServices._Report tempReport;
        List<TransactionReportDetails> transactionList;


        /// <summary>
        /// Registered as dependency properties, so assigning the CLR wrappers below raises WPF
        /// change notifications for any bindings on them.
        /// </summary>
        public static DependencyProperty ContractsProperty =
            DependencyProperty.Register("Contracts", typeof(ESTServices._ContractListItem[]),
                typeof(ReportsWindow));

        public static DependencyProperty EnableMaintenanceProperty =
            DependencyProperty.Register("EnableMaintenance", typeof(bool), typeof(ReportsWindow));

        public static DependencyProperty LocationsProperty =
            DependencyProperty.Register("Locations", typeof(ESTServices._Location[]), typeof(ReportsWindow));

        public static DependencyProperty ReportGroupsProperty =
            DependencyProperty.Register("ReportGroups", typeof(ESTServices._ReportGroup[]), typeof(ReportsWindow));

        public static DependencyProperty ReportsProperty =
            DependencyProperty.Register("Reports", typeof(ESTServices._ReportDescriptionListItem[]), typeof(ReportsWindow));

        public ESTServices._ContractListItem[] Contracts
        {
            get { return (ESTServices._ContractListItem[])GetValue(ContractsProperty); }
            set { SetValue(ContractsProperty, value); }
        }

        public bool EnableMaintenance
        {
            get { return (bool)GetValue(EnableMaintenanceProperty); }
            set { SetValue(EnableMaintenanceProperty, value); }
        }

        public ESTServices._Location[] Locations
        {
            get { return (ESTServices._Location[])GetValue(LocationsProperty); }
            set { SetValue(LocationsProperty, value); }
        }

        public ESTServices._ReportGroup[] ReportGroups
        {
            get { return (ESTServices._ReportGroup[])GetValue(ReportGroupsProperty); }
            set { SetValue(ReportGroupsProperty, value); }
        }

        public ESTServices._ReportDescriptionListItem[] Reports
        {
            get { return (ESTServices._ReportDescriptionListItem[])GetValue(ReportsProperty); }
            set { SetValue(ReportsProperty, value); }
        }

        /// <summary>
        /// Both date pickers start at today's date. Exceptions are logged rather than thrown, so
        /// the window is still constructed.
        /// </summary>
        public ReportsWindow()
        {
            try
            {
                InitializeComponent();

                dateStart.Value = DateTime.Today;
                dateEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

                isPullingReportData = false;
                bPrint = false;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #region Static Methods.

        /// <summary>
        /// Serializes each list to XML and reads it back into rptData.Data with typed schema
        /// inference, so the rows of each list merge into tables named after their serialized
        /// elements. The lists are read in the order transactions, fees, deposits. None of the ref
        /// parameters is reassigned. On an exception the error is logged, and tables read before
        /// the failure stay in the DataSet.
        /// </summary>
        public static void AddReportTables(ref ESTServices._ReportData rptData,
            ref List<TransactionReportDetails> transactionList, ref List<FeeReportLineItem> feeList,
            ref List<DepositSummaryReportLineItem> depositList)
        {
            try
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<TransactionReportDetails>));
                var sw = new StringWriter();
                serializer.Serialize(sw, transactionList);
                var sr = new StringReader(sw.ToString());
                rptData.Data.ReadXml(sr, XmlReadMode.InferTypedSchema);

                var serializer2 = new System.Xml.Serialization.XmlSerializer(typeof(List<FeeReportLineItem>));
                sw = new StringWriter();
                serializer2.Serialize(sw, feeList);
                sr = new StringReader(sw.ToString());
                rptData.Data.ReadXml(sr, XmlReadMode.InferTypedSchema);

                var serializer3 = new System.Xml.Serialization.XmlSerializer(typeof(List<DepositSummaryReportLineItem>));
                sw = new StringWriter();
                serializer3.Serialize(sw, depositList);
                sr = new StringReader(sw.ToString());
                rptData.Data.ReadXml(sr, XmlReadMode.InferTypedSchema);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Makes sure each table a report template expects exists, even when the service returned
        /// no such rows. For each missing name, it serializes a new placeholder object and reads it
        /// in with schema inference. ReadXml loads data as well as schema, so each created table
        /// also gets one row of the placeholder's default values. Each block is skipped once its
        /// table name is present, so a repeated call adds nothing.
        /// </summary>
        public static void SetupReportTables(ref ESTServices._ReportData rptData)
        {
            try
            {
                if (!rptData.Data.Tables.Contains("TransactionReportDetails"))
                {
                    var dummyTran = new TransactionsReportResponse();
                    dummyTran.totalCount = 0;
                    // One transaction with every nested object set, so the XML contains an element
                    // for each nested type and the inferred schema gets a related table for each
                    // of them.
                    dummyTran.transactions = new TransactionReportDetails[] { new TransactionReportDetails() };
                    dummyTran.transactions[0].accountDetails = new TransactionReportAccountDetails();
                    dummyTran.transactions[0].accountHolderInforamtion = new AccountHolderInformation();
                    dummyTran.transactions[0].fundingDetails = new TransactionReportFundingDetails();
                    dummyTran.transactions[0].reconciliationData = new ReconciliationDataWithLevel3();
                    dummyTran.transactions[0].shippingInformation = new ContactInformation();
                    dummyTran.transactions[0].signatureDetails = new TransactionResponseSignatureDetails();

                    var serializer = new System.Xml.Serialization.XmlSerializer(dummyTran.GetType());
                    using (var sw = new StringWriter())
                    {
                        serializer.Serialize(sw, dummyTran);
                        var sr = new StringReader(sw.ToString());
                        rptData.Data.ReadXml(sr, XmlReadMode.InferTypedSchema);
                    }
                }
                if (!rptData.Data.Tables.Contains("fundingDetails"))
                {
                    var dummyFunding = new TransactionReportFundingDetails();
                    var serializer = new System.Xml.Serialization.XmlSerializer(dummyFunding.GetType());
                    using (var sw = new StringWriter())
                    {
                        serializer.Serialize(sw, dummyFunding);
                        var sr = new StringReader(sw.ToString());
                        rptData.Data.ReadXml(sr, XmlReadMode.InferSchema);
                        // The inferred table takes the class name; renaming it to fundingDetails
                        // makes the Contains check above match on a later call.
                        rptData.Data.Tables["TransactionReportFundingDetails"].TableName = "fundingDetails";
                    }
                }

                if (!rptData.Data.Tables.Contains("TransactionDeposit"))
                {
                    TransactionDeposit dummyDepo = new TransactionDeposit();

                    var serializer = new System.Xml.Serialization.XmlSerializer(dummyDepo.GetType());
                    using (var sw = new StringWriter())
                    {
                        serializer.Serialize(sw, dummyDepo);
                        using (var sr = new StringReader(sw.ToString()))
                        {
                            rptData.Data.ReadXml(sr, XmlReadMode.InferTypedSchema);
                            rptData.Data.Tables["TransactionDeposit"].TableName = "TransactionDeposit";
                        }
                    }
                }
                if (!rptData.Data.Tables.Contains("FeeReportLineItem"))
                {
                    var dummyFees = new FeeReportLineItem();
                    var serializer = new System.Xml.Serialization.XmlSerializer(dummyFees.GetType());
                    using (var sw = new StringWriter())
                    {
                        serializer.Serialize(sw, dummyFees);
                        using (var sr = new StringReader(sw.ToString()))
                        {
                            rptData.Data.ReadXml(sr, XmlReadMode.InferTypedSchema);
                            rptData.Data.Tables["FeeReportLineItem"].TableName = "FeeReportLineItem";
                        }
                    }
                }

                // Same placeholder route as the blocks above, but the table inferred as
                // TransactionDeposit is then renamed to deposits.
                if (!rptData.Data.Tables.Contains("deposits"))
                {
                    var dummyDepo = new TransactionDeposit();

                    var serializer = new System.Xml.Serialization.XmlSerializer(dummyDepo.GetType());
                    using (var sw = new StringWriter())
                    {
                        serializer.Serialize(sw, dummyDepo);
                        var sr = new StringReader(sw.ToString());
                        rptData.Data.ReadXml(sr, XmlReadMode.InferTypedSchema);
                        rptData.Data.Tables["TransactionDeposit"].TableName = "deposits";
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion

        #region _worker lines.

        /// <summary>
        /// Runs on a thread-pool thread. Exceptions are logged and swallowed, so the completion
        /// handler sees whatever the fields held before the failed call. Both branches fetch report
        /// data with req and _reportIdList; the loading branch also fetches facilities, the report
        /// list and report groups.
        /// </summary>
        void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                //Pull Report Data.
                if (isPullingReportData)
                    rptData = App.estClient.GetReportDataWithCustom(req, _reportIdList, App.RegistrationAuthorization);
                else
                {
                    //Get facilities, report list and report groups.
                    rptData = App.estClient.GetReportDataWithCustom(req, _reportIdList, App.RegistrationAuthorization);

                    // Facilities and report groups are requested only for the locations of the
                    // current employee.
                    var locationIDs = new List<Guid>();
                    foreach (var l in App.CurrentEmployee.Locations)
                        locationIDs.Add(l.Identifier);

                    _facilities = App.estClient.GetLocations(locationIDs.ToArray(), true, false,
                        EnumLocationTypes.Facility, App.RegistrationAuthorization);
                    reports = App.estClient.GetReportList(App.RegistrationAuthorization);

                    _reportGroups = App.estClient.GetReportGroups(locationIDs.ToArray(), Guid.Empty,
                        App.RegistrationAuthorization);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread after either _worker job, so it can touch controls and dependency
        /// properties.
        /// </summary>
        void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (isPullingReportData)
                {
                    // A null result shows the support message; a result with no DataSet shows the
                    // no-data message.
                    if (rptData != null)
                    {
                        if (rptData.Data != null)
                        {
                            if (App.IsDebug)
                            {
                                // In debug runs the DataSet and its schema are dumped to the temp
                                // folder for inspection.
                                rptData.Data.WriteXml(App.sTempFolder + global::Velsatro.StorageCommander.StorageCommanderV5.Properties.Settings.Default.ReportDatasetName + ".xml");
                                rptData.Data.WriteXmlSchema(App.sTempFolder + global::Velsatro.StorageCommander.StorageCommanderV5.Properties.Settings.Default.ReportDatasetName + ".xsd");
                            }

                            var sName = App.sTempFolder;
                            // Appends a backslash when the temp folder lacks one; for example
                            // "C:\Temp" plus title "Rent Roll" becomes "C:\Temp\Rent Roll.rpt",
                            // the same path the template worker wrote the template to.
                            if (sName.Length > 0 && sName.Trim().Substring(sName.Length - 1, 1) != @"\") sName += @"\";
                            sName = sName + currentReport.Title.Trim() + ".rpt";

                            if (bPrint) PrintReport(currentReport.Title, sName, rptData.Data, currentReport.Copies);
                            else AddReport(currentReport.Title, sName, rptData.Data);
                            bPrint = false;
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
                }
                else
                {
                    // Assigning the dependency properties publishes the fetched lists to the UI.
                    Reports = reports;
                    ReportGroups = _reportGroups;
                    Locations = _facilities;
                    if (Locations != null && Locations.Length > 0)
                    {
                        //Select first available or last facility
                        if (guidCurrentFacility != System.Guid.Empty)
                        {
                            foreach (ESTServices._Location f in Locations)
                            {
                                if (f.LocationId == guidCurrentFacility)
                                {
                                    listFacilities.SelectedItem = f;
                                    break;
                                }
                            }

                            // No loaded facility matched guidCurrentFacility, so the first one is
                            // selected.
                            if (listFacilities.SelectedItem == null)
                                listFacilities.SelectedIndex = 0;
                        }
                        else
                            listFacilities.SelectedIndex = 0;
                    }
                }

                // Pairs with the argument-less App.WaitCursorChange call made before each worker
                // starts; the catch block makes the same call, so the pairing also holds when this
                // handler throws.
                App.WaitCursorChange(true);
            }
            catch (Exception ex)
            {
                App.WaitCursorChange(true);
                App.LogError(ex);
            }
        }

        #endregion

        #region _workerTemplate lines.

        /// <summary>
        /// currentReport is set by the clicked button before this worker starts; the fetched
        /// template lands in tempReport for the completion handler.
        /// </summary>
        void _workerTemplate_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                tempReport = App.estClient.GetReportTemplate(currentReport.ReportId, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Turns the downloaded template into a file on disk and a data request, then starts
        /// _worker to pull the data. Without a template nothing further runs.
        /// </summary>
        void _workerTemplate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (tempReport != null && tempReport.ReportTemplate != null)
                {
                    // Build a path to the report
                    var sName = App.sTempFolder;
                    if (sName.Length > 0 && sName.Trim().Substring(sName.Length - 1, 1) != @"\") sName += @"\";
                    sName = sName + currentReport.Title.Trim() + ".rpt";

                    // FileMode.Create overwrites any earlier file with the same report title.
                    // AddReport and PrintReport later load the report from this path.
                    using (var fs = new FileStream(sName, FileMode.Create, FileAccess.ReadWrite))
                    {
                        fs.Write(tempReport.ReportTemplate, 0, Convert.ToInt32(tempReport.ReportTemplate.Length));
                        fs.Close();
                    }

                    // dtFrom and dtTo are assigned inside the initializer, so the report
                    // parameters use exactly the range sent to the service. SpecifyKind marks the
                    // values Local without shifting their time.
                    req = new ESTServices._ReportDataRequest
                    {
                        QueryIdentifier = tempReport.QueryId,
                        ReportFrom = dtFrom = DateTime.SpecifyKind((DateTime) dateStart.Value, DateTimeKind.Local),
                        ReportTo = dtTo = DateTime.SpecifyKind(dateEnd.Value.Value, DateTimeKind.Local),
                        SummarizeByAccount = tempReport.SummarizeByAccount,
                        IncludeBeginningBalance = tempReport.IncludeBeginningBalance,
                        IncludeComments = tempReport.IncludeComments
                    };
                    //custom Contract
                    if (checkContracts.IsChecked.GetValueOrDefault() && listContracts.SelectedItem != null)
                        req.ContractId = ((ESTServices._ContractListItem)listContracts.SelectedItem).ContractId;
                    // QueryId is tested as bit flags. When the template leaves QueryDateOption at
                    // its default and any of the TransactionDetails, AgingData or PrepaidData bits
                    // is set, the request uses DateActual; for example, a QueryId with only the
                    // AgingData bit gives (QueryId & AgingData) == AgingData, so DateActual is
                    // chosen. Otherwise the template's own option is used.
                    if (tempReport.QueryDateOption == default(EnumQueryDateOptions) &&
                        ((tempReport.QueryId & EnumQueryIdentifier.TransactionDetails) ==
                        EnumQueryIdentifier.TransactionDetails ||
                        (tempReport.QueryId & EnumQueryIdentifier.AgingData) == EnumQueryIdentifier.AgingData ||
                        (tempReport.QueryId & EnumQueryIdentifier.PrepaidData) == EnumQueryIdentifier.PrepaidData))
                        req.QueryDateOptions = EnumQueryDateOptions.DateActual;
                    else
                        req.QueryDateOptions = tempReport.QueryDateOption;

                    // Each request carries exactly one report id, the template's.
                    _reportIdList = new Guid[] {tempReport.ReportId};

                    //Custom work to account for the new additions for Parse Data Queries
                    if (tempReport.FileName.Contains("SCPay"))
                    {
                        //Set to the new custom SCPay Transaction Details
                        req.QueryIdentifier = EnumQueryIdentifier.SCPay;

                        //Check for Funding
                        if (tempReport.FileName.Contains("Funding"))
                            req.QueryIdentifier = EnumQueryIdentifier.SCPayFunding;
                    }

                    // Each selected facility's id goes into the request; the else branch falls
                    // back to the main window's current facility.
                    var locationIDs = new List<Guid>();
                    if (listFacilities.SelectedItems != null)
                    {
                        foreach (ESTServices._Location l in listFacilities.SelectedItems)
                            locationIDs.Add(l.LocationId);
                    }
                    else
                    {
                        locationIDs.Add(
                            ((MainWindow)Application.Current.MainWindow).CurrentFacility.LocationId);
                    }
                    req.LocationIds = locationIDs.ToArray();

                    // The flag must be set before _worker starts so its DoWork takes the data-pull
                    // branch.
                    isPullingReportData = true;
                    App.WaitCursorChange();
                    _worker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                App.WaitCursorChange(true);
                App.LogError(ex);
            }
        }

        #endregion

        #region Add/Delete Report lines.

        /// <summary>
        /// sName is the tab header and sReport the .rpt path. A new tab is added with a
        /// CrystalReportControl loaded from that file, given the pulled DataSet, the request's date
        /// range and the template's Summary flag.
        /// </summary>
        void AddReport(string sName, string sReport, DataSet ds)
        {
            try
            {
                var ti = new TabItem();
                ti.Header = sName;
                ti.HeaderTemplate = (DataTemplate)FindResource("headerTemplate");
                var crv = new CrystalReportControl(sReport);
                crv.dsData = ds;
                crv.fromDate = DateTime.SpecifyKind(dtFrom, DateTimeKind.Local);
                crv.toDate = DateTime.SpecifyKind(dtTo, DateTimeKind.Local);
                crv.IsSummary = tempReport.Summary;
                ti.Content = crv;
                tabReportViewer.Items.Add(ti);
                ti.Focus();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion

        #region Event Handler.........

        /// <summary>
        /// The button's Tag is cast to its TabItem. The tab is removed first, then its report
        /// control is closed; a Tag that is not a TabItem gives a null reference, which is caught
        /// and logged.
        /// </summary>
        private void buttonCloseReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var ti = ((global::System.Windows.Controls.Button)sender).Tag as global::System.Windows.Controls.TabItem;
                var crv = ti.Content as CrystalReportControl;

                tabReportViewer.Items.Remove(ti);
                crv.Close();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Needs at least one selected facility and report-group access. The group comes from the
        /// button's Tag, and its current EmailTo prefills the address dialog. On OK the group
        /// object itself is updated with the new address and Email mode, then handed to the status
        /// window with the end date and the selected location ids.
        /// </summary>
        private void buttonEmailGroup_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (listFacilities.SelectedItems.Count == 0)
                {
                    App.MessageBoxShow("Please select at least one facility.");
                    return;
                }

                if (!UserHasReportGroupAccess())
                {
                    App.MessageBoxShow("You do not have access to print or email report groups");
                    return;
                }

                var grp = ((global::System.Windows.Controls.Button)sender).Tag as ESTServices._ReportGroup;
                if (grp != null)
                {
                    var win = new GetEmailAddressWindow();
                    win.EmailAddress = grp.EmailTo;
                    win.Owner = this;
                    if (win.ShowDialog().GetValueOrDefault())
                    {
                        var locationIds = new List<Guid>();
                        foreach (ESTServices._Location l in listFacilities.SelectedItems)
                            locationIds.Add(l.LocationId);
                        grp.EmailTo = win.EmailAddress;
                        grp.PrintOrEmail = EnumPrintEmailTypes.Email;
                        var w = new ReportPrintStatusWindow();
                        w.Owner = this;
                        w.date = dateEnd.Value.Value;
                        w.grp = grp;
                        // An empty print queue name goes with email mode, since nothing is sent to
                        // a printer.
                        w.sPrintQueueName = "";
                        w.gLocationIds = locationIds.ToArray();
                        w.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Close raises Window_Closing, which may cancel it while a worker is still running.
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Ignored while either worker is busy. It sets bPrint and follows the same
        /// template-then-data path as viewing, ending in PrintReport instead of a new tab.
        /// </summary>
        private void buttonPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!_worker.IsBusy && !_workerTemplate.IsBusy)
                {
                    bPrint = true;
                    App.WaitCursorChange();
                    var rReport = ((global::System.Windows.Controls.Button)sender).Tag as ESTServices._ReportDescriptionListItem;
                    currentReport = rReport;

                    _workerTemplate.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Same checks as emailing a group. The printer is chosen here with page ranges disabled,
        /// and its queue name, the selected locations and an optional contract go to the status
        /// window.
        /// </summary>
        private void buttonPrintGroup_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (listFacilities.SelectedItems.Count == 0)
                {
                    App.MessageBoxShow("Please select at least one facility.");
                    return;
                }

                //Verify user is allowed to print
                if (!UserHasReportGroupAccess())
                {
                    App.MessageBoxShow("You do not have access to print or email report groups");
                    return;
                }

                var d = new PrintDialog();
                d.UserPageRangeEnabled = false;
                if (d.ShowDialog().GetValueOrDefault())
                {
                    var grp = ((global::System.Windows.Controls.Button)sender).Tag as ESTServices._ReportGroup;
                    if (grp != null)
                    {
                        var locationIds = new List<Guid>();
                        foreach (ESTServices._Location l in listFacilities.SelectedItems) locationIds.Add(l.LocationId);
                        grp.PrintOrEmail = EnumPrintEmailTypes.Print;
                        var w = new ReportPrintStatusWindow();
                        w.Owner = this;
                        w.date = dateEnd.Value.Value;
                        w.grp = grp;
                        // As in the single-report request, the contract applies only when the
                        // checkbox is ticked and a contract is selected.
                        if (checkContracts.IsChecked.GetValueOrDefault() && listContracts.SelectedItem != null)
                            w.contractId = ((ESTServices._ContractListItem)listContracts.SelectedItem).ContractId;
                        w.sPrintQueueName = d.PrintQueue.FullName;
                        w.gLocationIds = locationIds.ToArray();
                        List<ESTServices._Location> sList = new List<ESTServices._Location>();
                        foreach (ESTServices._Location l in listFacilities.SelectedItems) sList.Add(l);
                        w.Locations = sList.ToArray();
                        w.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// The null checks cover clicks before Window_Loaded creates the workers or after
        /// Window_Closing disposes them.
        /// </summary>
        private void buttonView_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (listFacilities.SelectedItems.Count == 0)
                {
                    App.MessageBoxShow("Please select at least one facility.");
                    return;
                }

                if (_worker == null)
                    return;

                if (_workerTemplate == null)
                    return;

                if (!_worker.IsBusy && !_workerTemplate.IsBusy)
                {
                    bPrint = false;
                    var rReport = ((global::System.Windows.Controls.Button)sender).Tag as ESTServices._ReportDescriptionListItem;
                    currentReport = rReport;
                    App.WaitCursorChange();
                    _workerTemplate.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Every contract is accepted, so the filtered view shows the whole list.
        /// </summary>
        private void cvsActiveContracts_Filter(object sender, FilterEventArgs e)
        {
            e.Accepted = true;
        }

        /// <summary>
        /// Shows a print dialog preset to the report's copy count, then loads the .rpt file, binds
        /// the DataSet, sets four parameters by position and prints to the chosen queue. Parameter
        /// indexes must match the template's parameter order. Cancelling the dialog prints nothing.
        /// Close and Dispose release the loaded report after printing.
        /// </summary>
        void PrintReport(string sName, string sReport, DataSet ds, int nCopies)
        {
            try
            {
                var d = new PrintDialog();
                d.UserPageRangeEnabled = true;
                d.PageRangeSelection = PageRangeSelection.AllPages;
                // A copy count of 0 becomes 1; for example nCopies 0 prints one copy and nCopies 3
                // prints three.
                d.PrintTicket.CopyCount = (nCopies == 0) ? 1 : nCopies;
                if (d.ShowDialog().GetValueOrDefault())
                {
                    var rpt = new ReportDocument();
                    rpt.Load(sReport);
                    rpt.SetDataSource(ds);
                    rpt.SetParameterValue(0, true);
                    rpt.SetParameterValue(1, dtFrom);
                    rpt.SetParameterValue(2, dtTo);
                    rpt.SetParameterValue(3, tempReport.Summary);
                    rpt.PrintOptions.PrinterName = d.PrintQueue.FullName;
                    rpt.PrintToPrinter(d.PrintTicket.CopyCount.Value,
                        d.PrintTicket.Collation.GetValueOrDefault() == Collation.Collated, d.PageRange.PageFrom,
                        d.PageRange.PageTo);

                    rpt.Close();
                    rpt.Dispose();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Sets the whole previous calendar month. Run in March of a leap year, the start is the
        /// 1st of February and the end the 29th, from DaysInMonth. In January, AddMonths(-1) rolls
        /// back into December of the previous year.
        /// </summary>
        private void radioLastMonth_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                dateStart.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, 1);
                dateEnd.Value = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month,
                    DateTime.DaysInMonth(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month));
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Sets the range from the first day of the current month to today.
        /// </summary>
        private void radioMonth_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                dateStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                dateEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Sets both ends to today.
        /// </summary>
        private void radioToday_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                dateStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                dateEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Sets the range from 1 January of the current year to today.
        /// </summary>
        private void radioYear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                dateStart.Value = new DateTime(DateTime.Now.Year, 1, 1);
                dateEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Checks a fixed permission id through App.IsUserAllowedAccess. Any exception counts as no
        /// access, so the group print and email buttons refuse.
        /// </summary>
        private bool UserHasReportGroupAccess()
        {
            try
            {
                var canAccessReportGroups =
                    App.IsUserAllowedAccess(
                        new Guid(
                            "751592A6-FEC1-4A7C-BE61-47685C43764F"));
                return canAccessReportGroups;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Cancels the close while either worker is running, so no completion handler runs against
        /// a closed window. Otherwise it unhooks the handlers, disposes both workers and nulls
        /// them, closes the report control in each open tab, posts the page view and returns focus
        /// to the main window.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (_workerTemplate != null)
                {
                    if (_workerTemplate.IsBusy || (_worker != null && _worker.IsBusy))
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        _workerTemplate.DoWork -= _workerTemplate_DoWork;
                        _workerTemplate.RunWorkerCompleted -= _workerTemplate_RunWorkerCompleted;
                        _workerTemplate.Dispose();
                        _workerTemplate = null;
                    }
                }

                if (_worker != null)
                {
                    if (_worker.IsBusy)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        _worker.DoWork -= _worker_DoWork;
                        _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                        _worker.Dispose();
                        _worker = null;
                    }
                }

                // Each tab's content is treated as a CrystalReportControl and closed here.
                foreach (TabItem ti in tabReportViewer.Items)
                {
                    var crv = ti.Content as CrystalReportControl;
                    crv.Close();
                }

                aiw.PostPageView();
                Application.Current.MainWindow.Focus();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Owner must be set before the window is shown: a null Owner throws on the icon line, and
        /// the logged exception leaves the workers uncreated, so the view button then returns
        /// early.
        /// </summary>
        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Icon = this.Owner.Icon;
                aiw = new ApplicationInsightWindow("Reports");
                // Screens 1024 pixels wide or narrower open the window maximized.
                if (SystemParameters.PrimaryScreenWidth <= 1024d)
                    this.WindowState = System.Windows.WindowState.Maximized;
                App.WaitCursorChange();
                _workerTemplate = new System.ComponentModel.BackgroundWorker();
                _workerTemplate.DoWork += _workerTemplate_DoWork;
                _workerTemplate.RunWorkerCompleted += _workerTemplate_RunWorkerCompleted;

                _worker = new System.ComponentModel.BackgroundWorker();
                _worker.DoWork += _worker_DoWork;
                _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

                // The first run has isPullingReportData false, so it loads facilities, reports and
                // report groups.
                _worker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion
    }
}
