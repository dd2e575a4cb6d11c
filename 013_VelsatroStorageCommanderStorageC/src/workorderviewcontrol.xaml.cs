/*
 * Shows a location's work orders in a filterable list and prints or emails the selected ones as a
 * report. The print, email and menu handlers set the mode fields and call PrintWorkOrders.
 * PrintWorkOrders finds the report titled "Work Order", snapshots the grid selection and starts a
 * BackgroundWorker. Its DoWork fetches the report template into a field. RunWorkerCompleted writes
 * that template to a temp .rpt file, then for each selected work order requests data, fills a
 * Crystal Reports document and either prints it or emails it as a PDF. A non-null _workerTemplate
 * blocks new runs until the completion handler releases it, and the filter handler selects rows by
 * status radio buttons and filter text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Printing;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for WorkOrderViewControl.xaml
    /// </summary>
    public partial class WorkOrderViewControl : UserControl
    {
        /// <summary>
        /// Holds only the template's report id for each data request and is rebuilt on every pass
        /// of the work order loop.
        /// </summary>
        private Guid[] _reportIdList;
        /// <summary>
        /// Non-null while a print or email run is in progress. Every entry point returns early
        /// while it is set, and the completion handler's finally clears it.
        /// </summary>
        private BackgroundWorker _workerTemplate;
        /// <summary>
        /// The report titled "Work Order" picked by PrintWorkOrders. DoWork reads its ReportId, and
        /// the completion handler uses its Title for the temp file name.
        /// </summary>
        private _ReportDescriptionListItem currentReport;
        /// <summary>
        /// When true, email goes to the work order's merchandise vendor, falling back to the
        /// customer when no vendor entity is returned.
        /// </summary>
        private bool IsEmailToVendor = false;
        /// <summary>
        /// Chooses printing or PDF export, and is read by the completion handler after the
        /// background fetch.
        /// </summary>
        private EnumPrintEmailTypes PrintOrEmail = EnumPrintEmailTypes.Email;
        /// <summary>
        /// Request and data for the work order being processed, both rebuilt on each loop pass.
        /// </summary>
        private _ReportDataRequest req;
        private _ReportData rptData;
        /// <summary>
        /// Template fetched by DoWork and consumed by the completion handler. Handing it over
        /// through a field works because RunWorkerCompleted only runs after DoWork returns.
        /// </summary>
        private _Report tempReport;
        /// <summary>
        /// Snapshot of the grid selection taken when the run starts, so selection changes during
        /// the run do not affect it.
        /// </summary>
        private _WorkOrder[] tempWorkOrders;

        public WorkOrderViewControl()
        {
            this.InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Registered without metadata, so it has no default value and no change callback.
        /// </summary>
        public static DependencyProperty LocationProperty =
            DependencyProperty.Register(@"Location", typeof(_Location), typeof(WorkOrderViewControl));

        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public static DependencyProperty WorkOrdersProperty =
            DependencyProperty.Register(@"WorkOrders", typeof(_WorkOrder[]), typeof(WorkOrderViewControl));

        public _WorkOrder[] WorkOrders
        {
            get { return (_WorkOrder[])GetValue(WorkOrdersProperty); }
            set { SetValue(WorkOrdersProperty, value); }
        }

        #endregion

        #region Worker Template

        /// <summary>
        /// Runs on a worker thread and only fetches the template. Exceptions are logged and
        /// swallowed, so the completion handler sees no error and reads tempReport as it stands.
        /// </summary>
        private void _workerTemplate_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                tempReport = App.estClient.GetReportTemplate(currentReport.ReportId, App.RegistrationAuthorization);

                // RunWorkerAsync is called without an argument, so this passes null along. The
                // template travels through tempReport instead.
                e.Result = e.Argument;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs back on the UI thread, so it can show dialogs and message boxes. Everything after
        /// the template download happens here synchronously: one data request, one report build and
        /// one print or email per work order, all on the UI thread.
        /// </summary>
        private void _workerTemplate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // With no template bytes nothing is written, printed or emailed, and the finally
                // still releases the worker.
                if (tempReport.ReportTemplate != null)
                {
                    var sTempFile = App.sTempFolder;
                    // Ensures a trailing backslash before the name is appended. For a folder
                    // "temp" and a title "Work Order " the path becomes "temp\Work Order.rpt", and
                    // an empty folder gives a bare file name.
                    if (sTempFile.Length > 0)
                    {
                        if (sTempFile.Trim().Substring(sTempFile.Length - 1, 1) != @"\")
                        {
                            sTempFile = sTempFile + @"\";
                        }
                    }
                    sTempFile = sTempFile + currentReport.Title.Trim() + ".rpt";

                    // FileMode.Create overwrites any earlier copy, so each run loads the template
                    // it just downloaded.
                    using (var fs = new FileStream(sTempFile, FileMode.Create, FileAccess.ReadWrite))
                    {
                        fs.Write(tempReport.ReportTemplate, 0, Convert.ToInt32(tempReport.ReportTemplate.Length));
                        fs.Close();
                    }

                    // The dialog is only shown in print mode. In email mode its untouched settings
                    // are still read below for PrinterName.
                    var dialog = new PrintDialog();

                    if (PrintOrEmail == EnumPrintEmailTypes.Print)
                    {
                        if (dialog != null)
                        {
                            dialog.UserPageRangeEnabled = true;
                            dialog.PageRangeSelection = PageRangeSelection.AllPages;
                            dialog.PrintTicket.CopyCount = 1;
                            // Cancelling the dialog ends the run before any work order is
                            // processed.
                            if (dialog.ShowDialog() != true)
                            {
                                return;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }

                    // An empty selection runs this loop zero times, after the template has been
                    // written and, in print mode, after the dialog has been shown.
                    foreach (var wo in tempWorkOrders)
                    {
                        // The report window runs from the work order's ActiveStart to now, and
                        // ContractId carries the work order id.
                        req = new _ReportDataRequest
                        {
                            QueryIdentifier = tempReport.QueryId,
                            ReportFrom = DateTime.SpecifyKind(wo.ActiveStart, DateTimeKind.Local),
                            ReportTo = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local),
                            SummarizeByAccount = tempReport.SummarizeByAccount,
                            IncludeBeginningBalance = tempReport.IncludeBeginningBalance,
                            IncludeComments = tempReport.IncludeComments,
                            ContractId = wo.WorkOrderId
                        };

                        // A DateStartDate template whose QueryId includes the TransactionDetails,
                        // AgingData or PrepaidData flag is switched to DateActual. For example, a
                        // QueryId with AgingData set gets DateActual, while any other
                        // DateStartDate template, or any other date option, passes through
                        // unchanged.
                        if (tempReport.QueryDateOption == EnumQueryDateOptions.DateStartDate)
                        {
                            if (((tempReport.QueryId & EnumQueryIdentifier.TransactionDetails) == EnumQueryIdentifier.TransactionDetails)
                                || (((tempReport.QueryId & EnumQueryIdentifier.AgingData) == EnumQueryIdentifier.AgingData)
                                    || ((tempReport.QueryId & EnumQueryIdentifier.PrepaidData) == EnumQueryIdentifier.PrepaidData)
                                ))
                            {
                                req.QueryDateOptions = EnumQueryDateOptions.DateActual;
                            }
                            else
                            {
                                req.QueryDateOptions = tempReport.QueryDateOption;
                            }
                        }
                        else
                        {
                            req.QueryDateOptions = tempReport.QueryDateOption;
                        }
                        _reportIdList = new[] { tempReport.ReportId };
                        req.LocationIds = new[] { wo.LocationId };

                        // Each work order gets its own data request, scoped to its own location.
                        rptData = App.estClient.GetReportDataWithCustom(req, _reportIdList, App.RegistrationAuthorization); 

                        if (rptData != null)
                        {
                            if (rptData.Data != null)
                            {

                                // The template file is loaded again for each work order, so one
                                // order's data does not carry into the next.
                                using (var crystalReport = new CrystalDecisions.CrystalReports.Engine.ReportDocument())
                                {
                                    crystalReport.Load(sTempFile);
                                    crystalReport.SetDataSource(rptData.Data);

                                    // Parameters are set by position, so the template's parameter
                                    // order must match: a true flag, the start date, the end date,
                                    // then the template's Summary setting.
                                    crystalReport.SetParameterValue(0, true);
                                    crystalReport.SetParameterValue(1,
                                        DateTime.SpecifyKind(wo.ActiveStart, DateTimeKind.Local));
                                    crystalReport.SetParameterValue(2,
                                        DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local));
                                    crystalReport.SetParameterValue(3, tempReport.Summary);

                                    crystalReport.PrintOptions.PrinterName = dialog.PrintQueue.FullName;
                                    if (PrintOrEmail == EnumPrintEmailTypes.Print)
                                    {
                                        // Uses the copies, collation and page range chosen in the
                                        // dialog, and each work order goes out as a separate print
                                        // job.
                                        crystalReport.PrintToPrinter((int) dialog.PrintTicket.CopyCount,
                                            dialog.PrintTicket.Collation == Collation.Collated, dialog.PageRange.PageFrom,
                                            dialog.PageRange.PageTo);
                                    }
                                    else
                                    {
                                        var o = new CrystalDecisions.Shared.ExportOptions();
                                        o.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
                                        // Exports to PDF in memory, and the options object only
                                        // supplies the format type.
                                        var st = crystalReport.ExportToStream(o.ExportFormatType);
                                        if (st != null)
                                        {
                                            _Entity[] cust;

                                            // A vendor email falls back to the customer's primary
                                            // entity when the vendor lookup returns nothing.
                                            if (IsEmailToVendor)
                                            {
                                                cust = App.estClient.GetEntities(wo.VendorId, true, true,
                                                    EnumEntityTypes.MerchandiseVendor, App.RegistrationAuthorization);
                                                if (cust == null || cust.Length == 0)
                                                {
                                                    cust = App.estClient.GetEntities(wo.CustomerId, true, true,
                                                        EnumEntityTypes.Primary, App.RegistrationAuthorization);
                                                }
                                            }
                                            else
                                            {
                                                cust = App.estClient.GetEntities(wo.CustomerId, true, true,
                                                    EnumEntityTypes.Primary, App.RegistrationAuthorization);
                                            }
                                            // Only the first returned entity's address is used. A
                                            // missing or empty address shows a message for that
                                            // work order, and the loop moves on to the next one.
                                            if (cust != null && cust.Length != 0 && !string.IsNullOrEmpty(cust[0].Email))
                                            {
                                                using (var memstream = new MemoryStream())
                                                {
                                                    // Copies the export stream so the PDF can be passed
                                                    // as a byte array attachment.
                                                    st.CopyTo(memstream);
                                                    // The subject and body share the business name, work
                                                    // order number and description, and the PDF is
                                                    // attached under the template title. A send that
                                                    // returns false shows no message here.
                                                    if (
                                                        App.EmailToCustomer(
                                                            ((MainWindow) Application.Current.MainWindow).CurrentFacility,
                                                            cust[0].Email,
                                                            $"{(((MainWindow) Application.Current.MainWindow).CurrentFacility.LocationInfo).BusinessName} - Work Order #{(wo.WorkOrderNumber)} {(wo.Description)}",
                                                            "Please find the attached Work Order\n\r" +
                                                            $"{(((MainWindow) Application.Current.MainWindow).CurrentFacility.LocationInfo).BusinessName} - Work Order #{(wo.WorkOrderNumber)} {(wo.Description)}",
                                                            new[] {memstream.ToArray()},
                                                            new[] {$"{(tempReport.Title.Trim())}.pdf"}))
                                                    {
                                                        App.MessageBoxShow("Emailed Successfully.");
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                App.MessageBoxShow("No email address available for this selection.");
                                            }
                                        }
                                    }

                                    crystalReport.Close();
                                }
                                // Cleared so the next pass starts without this order's data.
                                rptData = null;
                            }
                            else
                            {
                                // Shown once for each work order that returns no data, and the
                                // loop continues.
                                App.MessageBoxShow("No data available for this report");
                            }
                        }
                        else
                        {
                            // Shown once for each work order whose data request returns null, and
                            // the loop continues.
                            App.MessageBoxShow("Unable to pull data for this report, please contact tech support.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the remaining work orders and is logged without being shown.
                App.LogError(ex);
            }
            finally
            {
                // IsBusy is already false by the time this handler runs, so the worker is unhooked
                // and cleared, which lets the next print or email start.
                if (_workerTemplate != null)
                {
                    if (_workerTemplate.IsBusy == false)
                    {
                        _workerTemplate.DoWork -= _workerTemplate_DoWork;
                        _workerTemplate.RunWorkerCompleted -= _workerTemplate_RunWorkerCompleted;
                        _workerTemplate = null;
                    }
                }
            }
        }

        #endregion

        #region Event Handlers

        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            textboxFilter.Text = string.Empty;
        }

        /// <summary>
        /// From a MenuItem, only the header "Email Vendor" starts a run, and any other menu header
        /// does nothing. From any other sender it emails the customer.
        /// </summary>
        private void buttonEmailWorkOrder_Click(object sender, RoutedEventArgs e)
        {
            if (_workerTemplate != null) { return; }
            try
            {
                if (sender.GetType() == typeof (MenuItem))
                {
                    if (((MenuItem) sender).Header.ToString() == "Email Vendor")
                    {
                        PrintOrEmail = EnumPrintEmailTypes.Email;
                        IsEmailToVendor = true;
                        PrintWorkOrders();
                    }
                }
                else
                {
                    PrintOrEmail = EnumPrintEmailTypes.Email;
                    IsEmailToVendor = false;
                    PrintWorkOrders();
                }

            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Fills a new work order with the next number from the service for the current facility,
        /// and sets its target, warranty and completion dates all to now.
        /// </summary>
        private void buttonNewWorkOrder_Click(object sender, RoutedEventArgs e)
        {
            var wz = new WorkOrderDetailsWindow
            {
                Owner = App.GetTopParent(this),
                Location = ((MainWindow)System.Windows.Application.Current.MainWindow).CurrentFacility
            };
            wz.WorkOrder = new _WorkOrder
            {
                WorkOrderNumber = App.estClient.GetNextWorkOrderNumber(wz.Location.LocationId, App.RegistrationAuthorization)
            };
            wz.Contracts = ((MainWindow)System.Windows.Application.Current.MainWindow).Contracts;
            wz.WorkOrder.TargetDate = wz.WorkOrder.WarrantyExpiration = wz.WorkOrder.DateCompleted = DateTime.SpecifyKind(DateTime.Now,DateTimeKind.Local);
            wz.Show();
        }

        private void buttonPrintWorkOrder_Click(object sender, RoutedEventArgs e)
        {
            if (_workerTemplate != null) { return; }
            PrintOrEmail = EnumPrintEmailTypes.Print;
            PrintWorkOrders();
        }

        /// <summary>
        /// A row is first accepted by status: all rows, open only, or not open. If no radio button
        /// is checked, nothing is accepted.
        /// </summary>
        private void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            e.Accepted = false;
            var wz = e.Item as _WorkOrder;
            if (wz == null) { return; }

            if ((radioAll.IsChecked ?? false))
            {
                e.Accepted = true;
            }
            else if ((radioActive.IsChecked ?? false) && (wz.OrderStatus == EnumOrderStatus.Open))
            {
                e.Accepted = true;
            }
            else if ((radioInactive.IsChecked ?? false) && (wz.OrderStatus != EnumOrderStatus.Open) )
            {
                e.Accepted = true;
            }

            if (e.Accepted == false) { return; }



            // The match is case-insensitive through ToUpper, and the fields are tried in order
            // until one matches. The status check is left in place only because a matching field
            // sets Accepted back to true. Whitespace-only text counts as no filter, but non-blank
            // text is matched untrimmed, so surrounding spaces must match literally. A null text
            // field is treated as empty.
            if (textboxFilter.Text.Trim().Length > 0)
            {
                e.Accepted = (wz.CustomerName ?? string.Empty).ToUpper().Contains(textboxFilter.Text.ToUpper());

                if (e.Accepted == false)
                {
                    if ((wz.CustomerPhoneNumber ?? string.Empty).ToUpper().Contains(textboxFilter.Text.ToUpper()))
                    {
                        e.Accepted = true;
                    }
                }

                if (e.Accepted == false)
                {
                    if ((wz.WorkOrderType ?? string.Empty).ToUpper().Contains(textboxFilter.Text.ToUpper()))
                    {
                        e.Accepted = true;
                    }
                }

                if (e.Accepted == false)
                {
                    if ((wz.UnitName ?? string.Empty).ToUpper().Contains(textboxFilter.Text.ToUpper()))
                    {
                        e.Accepted = true;
                    }
                }

                if (e.Accepted == false)
                {
                    if ((wz.VendorBillNumber ?? string.Empty).ToUpper().Contains(textboxFilter.Text.ToUpper()))
                    {
                        e.Accepted = true;
                    }
                }

                if (e.Accepted == false)
                {
                    if ((wz.VendorName ?? string.Empty).ToUpper().Contains(textboxFilter.Text.ToUpper()))
                    {
                        e.Accepted = true;
                    }
                }

                if (e.Accepted == false)
                {
                    // The number is compared as text, so typing "12" matches work order 112 or
                    // 1200.
                    if (wz.WorkOrderNumber.ToString().ToUpper().Contains(textboxFilter.Text.ToUpper()))
                    {
                        e.Accepted = true;
                    }
                }

                if (e.Accepted == false)
                {
                    if ((wz.WarrantyType ?? string.Empty).ToUpper().Contains(textboxFilter.Text.ToUpper()))
                    {
                        e.Accepted = true;
                    }
                }

                if (e.Accepted == false)
                {
                    if ((wz.AssignedToName ?? string.Empty).ToUpper().Contains(textboxFilter.Text.ToUpper()))
                    {
                        e.Accepted = true;
                    }
                }

                if (e.Accepted == false)
                {
                    if ((wz.CompletedByName ?? string.Empty).ToUpper().Contains(textboxFilter.Text.ToUpper()))
                    {
                        e.Accepted = true;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the selected work order in a non-modal window. If nothing is selected, the window
        /// gets a null WorkOrder.
        /// </summary>
        private void GridControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var detailsWindow = new WorkOrderDetailsWindow();
            detailsWindow.Owner = App.GetTopParent(this);
            detailsWindow.Location = ((MainWindow)System.Windows.Application.Current.MainWindow).CurrentFacility;
            detailsWindow.WorkOrder = (_WorkOrder) ((ListView) sender).SelectedItem;
            detailsWindow.Contracts = ((MainWindow) System.Windows.Application.Current.MainWindow).Contracts;
            detailsWindow.Show();
        }

        /// <summary>
        /// Same as the print button: prints the selected work orders.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (_workerTemplate != null) { return; }
            PrintOrEmail = EnumPrintEmailTypes.Print;
            PrintWorkOrders();
        }

        /// <summary>
        /// The header text picks vendor or customer. Unlike buttonEmailWorkOrder_Click, any other
        /// menu header still emails the customer.
        /// </summary>
        private void MenuItem_Click_1(object sender, RoutedEventArgs e)
        {
            if (_workerTemplate != null) { return; }
            if (((MenuItem)sender).Header.ToString() == "Email Vendor")
            {
                IsEmailToVendor = true;
            }
            else
            {
                IsEmailToVendor = false;
            }
            PrintOrEmail = EnumPrintEmailTypes.Email;
            PrintWorkOrders();
        }

        /// <summary>
        /// This creates a new worker on every call and overwrites _workerTemplate. Mode flags, the
        /// selection and the template are all kept in fields, so a second click before completion
        /// is ignored while a worker exists.
        /// </summary>
        private void PrintWorkOrders()
        {
            if (_workerTemplate != null) { return; }

            // If several reports share the title, the last one wins. currentReport is not cleared
            // first, so a match from an earlier call stays in use when the list has none.
            foreach (var r in App.estClient.GetReportList(App.RegistrationAuthorization))
            {
                if (r.Title == @"Work Order")
                {
                    currentReport = r;
                }
            }

            var lofInvoices = new List<_WorkOrder>();
            
            foreach (var item in gridWorkOrders.SelectedItems)
            {
                lofInvoices.Add((_WorkOrder)item);
            }

            tempWorkOrders = lofInvoices.ToArray();

            // The worker is made only after the report list call, so a failed call leaves no
            // worker behind to block later runs.
            _workerTemplate = new BackgroundWorker();
            _workerTemplate.DoWork += _workerTemplate_DoWork;
            _workerTemplate.RunWorkerCompleted += _workerTemplate_RunWorkerCompleted;

            // Without a report, the new worker is unhooked and dropped again so the guard does not
            // block later runs.
            if (currentReport == null)
            {
                _workerTemplate.DoWork -= _workerTemplate_DoWork;
                _workerTemplate.RunWorkerCompleted -= _workerTemplate_RunWorkerCompleted;
                _workerTemplate = null;
                App.MessageBoxShow("Report not defined. Contact Support or use the Reports Screen for now.");
                return;
            }

            // No argument is passed, because DoWork reads currentReport from the field.
            _workerTemplate.RunWorkerAsync();
        }

        /// <summary>
        /// Refreshing the default view re-runs the filter for every row. A null ItemsSource gives
        /// no view, and nothing happens.
        /// </summary>
        private void radioActive_Click(object sender, RoutedEventArgs e)
        {
            var lcv = (System.Windows.Data.ListCollectionView)(CollectionViewSource.GetDefaultView(gridWorkOrders.ItemsSource));
            if (lcv != null)
            {
                lcv.Refresh();
            }
        }

        /// <summary>
        /// Refreshes on every keystroke, re-running the filter over all rows.
        /// </summary>
        private void textboxFilter_TextChanged(object sender, TextChangedEventArgs e)
        {
            var lcv = (System.Windows.Data.ListCollectionView)(CollectionViewSource.GetDefaultView(gridWorkOrders.ItemsSource));
            if (lcv != null)
            {
                lcv.Refresh();
            }
        }

        #endregion
    }
}
