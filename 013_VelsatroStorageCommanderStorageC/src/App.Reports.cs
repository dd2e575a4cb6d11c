/*
 * Prints a report whose template and data both come from the service. It fetches the template
 * first, then requests the data with the report's own date, balance and summary options. The
 * template bytes go to a fresh temporary folder so the report engine can load them from a file. It
 * binds the data and four positional parameters and prints one copy. The wait cursor is set first
 * and restored in finally on every path. Each failed step logs and shows an error and stops.
 */
using System;
using System.IO;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Printing a report straight to the default printer (the quick-view print buttons).
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// Fetches the report's template and its data for the locations and dates, fills the
        /// template (parameters: flag, start, end, summary, as ReportPrintStatusWindow sets them)
        /// and prints one copy on the default printer. queryIdentifier picks the data set
        /// (1: contract details).
        /// </summary>
        public static void PrintReport(Guid reportId, int queryIdentifier, DateTime from, DateTime to, bool includeComments, Guid[] locationIds)
        {
            string fileName = null;
            try
            {
                WaitCursorChange();
                ESTServices._Report report = estClient.GetReportTemplate(reportId, RegistrationAuthorization);
                // A missing report, or one without template bytes, stops before any data is
                // requested; the finally still restores the cursor.
                if (report == null || report.ReportTemplate == null)
                {
                    LogError("Error: The report template could not be loaded.", false);
                    return;
                }
                // The dates are marked Local without changing their clock values. The date option,
                // beginning balance and account summary come from the report's own settings; only
                // the comments flag comes from the caller.
                ESTServices._ReportDataRequest request = new ESTServices._ReportDataRequest
                {
                    LocationIds = locationIds,
                    ReportFrom = DateTime.SpecifyKind(from, DateTimeKind.Local),
                    ReportTo = DateTime.SpecifyKind(to, DateTimeKind.Local),
                    QueryIdentifier = (ESTServices.EnumQueryIdentifier)queryIdentifier,
                    QueryDateOptions = report.QueryDateOption,
                    IncludeBeginningBalance = report.IncludeBeginningBalance,
                    SummarizeByAccount = report.SummarizeByAccount,
                    IncludeComments = includeComments
                };
                ESTServices._ReportData reportData = estClient.GetReportDataWithCustom(request, new Guid[] { reportId }, RegistrationAuthorization);
                if (reportData == null)
                {
                    LogError("Error: The report data could not be loaded.", false);
                    return;
                }

                // Report templates load from a file path, so the bytes go to a new unique folder.
                // The file is named after the trimmed Title, and the folder is one that
                // ClearTempFiles can delete.
                fileName = GetTempFolderUnique() + report.Title.Trim() + ".rpt";
                File.WriteAllBytes(fileName, report.ReportTemplate);
                using (CrystalDecisions.CrystalReports.Engine.ReportDocument crystalReport = new CrystalDecisions.CrystalReports.Engine.ReportDocument())
                {
                    crystalReport.Load(fileName);
                    if (!crystalReport.IsLoaded)
                    {
                        LogError("Error: The report template could not be opened.", false);
                        return;
                    }
                    crystalReport.SetDataSource(reportData.Data);
                    // Parameters are set by position, so the template's parameters must be in the
                    // order flag, start, end, summary; the flag is always true here.
                    crystalReport.SetParameterValue(0, true);
                    crystalReport.SetParameterValue(1, from);
                    crystalReport.SetParameterValue(2, to);
                    crystalReport.SetParameterValue(3, report.Summary);
                    string printerName;
                    // When no default printer name is found, the print options are left as the
                    // template saved them.
                    if (GetPrinterDefaultName(out printerName))
                    {
                        crystalReport.PrintOptions.PrinterName = printerName;
                    }
                    // One collated copy; 0 and 0 as the start and end page ask the report engine
                    // for all pages.
                    crystalReport.PrintToPrinter(1, true, 0, 0);
                    crystalReport.Close();
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
            finally
            {
                WaitCursorChange(true);
            }
        }
    }
}
