/*
 * Hosts a Crystal Reports viewer inside a WPF control and builds the report the first time the
 * control loads. Callers set the public fields (data set, date range, summary flag and report
 * path) before loading. UserControl_Loaded then creates a ReportDocument, loads the file, binds
 * the data, passes four positional parameters and sets up the viewer with most of its toolbar
 * hidden. The owner must call Close to release the forms host, the report and the viewer, because
 * the Unloaded handler does nothing.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for CrystalReportControl.xaml
    /// 
    /// </summary>
    public partial class CrystalReportControl : UserControl
    {
        /// <summary>
        /// Passed to SetDataSource only when it is non-null; when it is null the binding step is
        /// skipped.
        /// </summary>
        public DataSet dsData; 
        public DateTime fromDate;
        public DateTime toDate;
        public Boolean IsSummary;
        public String sReportName;

        private CrystalDecisions.CrystalReports.Engine.ReportDocument report;

        /// <summary>
        /// Stores the report file path before InitializeComponent, so the path is in place before
        /// any Loaded event can fire.
        /// </summary>
        public CrystalReportControl(String sReport)
        {
            sReportName = sReport;

            InitializeComponent();
        }

        public CrystalReportControl()
        {
            InitializeComponent();
        }

        #region Cleanup
        /// <summary>
        /// Releases the forms host, then the report, then the viewer, setting each field to null,
        /// so a second call skips what is already released.
        /// </summary>
        public void Close()
        {
            if (formsHost != null)
            {
                formsHost.Child = null;
                formsHost.Dispose();
                formsHost = null;
            }

            if (report != null)
            {
                report.Close();
                report.Dispose();
                report = null;
            }

            if (crReportViewer != null)
            {
                crReportViewer.Dispose();
                crReportViewer = null;
            }
        }
        #endregion
        #region Events
      
        /// <summary>
        /// Ignores the drilled item in e and always drills into one fixed group: level 1, group
        /// name BC, path [13].
        /// </summary>
        private void crReportViewer_Drill(object source, DrillEventArgs e)
        {
            // Expand the corresponding group
            TotallerNodeID nodeID = new TotallerNodeID();
            int[] path = new int[1];
            nodeID.GroupLevel = 1;
            nodeID.GroupName = "BC";
            path[0] = 13;
            nodeID.GroupPath = path;
            this.crReportViewer.DrillDownOnGroup(nodeID);
        }
        #endregion

        #region GUI
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Any failure while loading or setting up the report is logged; because report is
            // assigned before Load, a later Loaded event will not retry the setup.
            try
            {
                // The null check makes the setup run only once, so a later Loaded event keeps the
                // existing report and its parameter values.
                if (report == null)
                {
                    report = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                    // set up crystal report
                    if (sReportName != "")
                    {
                        report.Load(sReportName);
                    }
                    if (dsData != null)
                    {
                        report.SetDataSource(dsData);
                    }

                    // Parameters are set by position: index 0 gets true, indexes 1 and 2 get the
                    // date range and index 3 gets the summary flag, so the report file must
                    // declare them in this order with matching types.
                    report.SetParameterValue(0, true);
                    report.SetParameterValue(1, fromDate);
                    report.SetParameterValue(2, toDate);
                    report.SetParameterValue(3, IsSummary);
                   
                    // The viewer is given the report only after the data and all parameters are
                    // set.
                    crReportViewer.ReportSource = report;
                    crReportViewer.DisplayStatusBar = false;
                    crReportViewer.DisplayBackgroundEdge = false;
                    crReportViewer.ShowGroupTreeButton = false;
                    crReportViewer.ToolPanelWidth = 0;
                    crReportViewer.ToolPanelView = ToolPanelViewType.None;
                    crReportViewer.EnableDrillDown = false;
                    crReportViewer.ShowParameterPanelButton = false;
                    crReportViewer.ShowCloseButton = false;
                    crReportViewer.ShowRefreshButton = false;
                    crReportViewer.Zoom(1);
                }
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }
      
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
        }
        #endregion
    }
}
