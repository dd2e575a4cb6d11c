/*
 * Edits one report definition: its template file bytes, its data query flags and its save to the
 * service. Browse reads a chosen file into Report.ReportTemplate and takes FileType from the
 * extension. Save writes those bytes back out to a file. Grid_DataContextChanged turns
 * Report.QueryId into check box states, and OK turns the check boxes back into QueryId. OK then
 * saves the report and writes a matching feature entry under the same id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using Microsoft.Win32;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for ReportDetailsWindow.xaml
    /// </summary>
    public partial class ReportDetailsWindow : Window
    {
        public static DependencyProperty ReportProperty = DependencyProperty.Register("Report", typeof(_Report), typeof(ReportDetailsWindow));

        public _Report Report
        {
            get { return (_Report)GetValue(ReportProperty); }
            set { SetValue(ReportProperty, value); }
        }

        public ReportDetailsWindow()
        {
            InitializeComponent();
        }

        private void buttonBrowseFile_Click(object sender, RoutedEventArgs e)
        {
            // The dialog starts on the report's current file name, and CheckFileExists limits the
            // choice to existing files.
            OpenFileDialog ofd = new OpenFileDialog()
            {
                Title = "Crystal Reports Files",
                Filter = "Report Files(*.rpt)|*.rpt;|All Files(*.*)|*.*",
                FileName = this.Report.FileName,
                CheckFileExists = true
            };

            if (ofd.ShowDialog().GetValueOrDefault())
            {
                try
                {
                    using (FileStream fileStream = new FileStream(ofd.FileName, FileMode.Open, System.IO.FileAccess.Read))
                    {
                        // SafeFileName is the name without its folder, so only the bare name is
                        // stored on the report.
                        this.Report.FileName = ofd.SafeFileName;
                        this.Report.FileType = "RPT";
                        if (ofd.SafeFileName.Contains("."))
                        {
                            // Text after the last dot, in upper case: "monthly.summary.rpt" gives
                            // "RPT" and "aging.Xls" gives "XLS". A name with no dot keeps the
                            // default "RPT".
                            this.Report.FileType = ofd.SafeFileName.Substring(ofd.SafeFileName.LastIndexOf('.') + 1).ToUpper();
                        }
                        // The whole file is read into memory in one call, and the report carries
                        // those bytes as its template.
                        this.Report.ReportTemplate = new byte[fileStream.Length];
                        fileStream.Read(this.Report.ReportTemplate, 0, Convert.ToInt32(fileStream.Length));
                        fileStream.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Failures to open or read the file are logged only; the user sees no message.
                    App.LogError(ex);
                }
            }
            ofd = null;
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            if (this.Report.ReportTemplate == null)
            {
                MessageBox.Show("No report data, please load a rpt file.");
                return;
            }

            // When None is checked, every other box is ignored and QueryId becomes None.
            if (this.checkNone.IsChecked.GetValueOrDefault())
            {
                this.Report.QueryId = EnumQueryIdentifier.None;
            }
            else
            {
                // Starting from None and OR-ing in one flag per checked box gives the combined
                // value; for example, ticking Contract Details and Unit Details gives
                // ContractDetails | UnitDetails.
                this.Report.QueryId = EnumQueryIdentifier.None;
                if (this.checkContractDetails.IsChecked.GetValueOrDefault())
                {
                    this.Report.QueryId |= EnumQueryIdentifier.ContractDetails;
                }
                if (this.checkMiscDetails.IsChecked.GetValueOrDefault())
                {
                    this.Report.QueryId |= EnumQueryIdentifier.MiscDetails;
                }
                if (this.checkTransactionDetails.IsChecked.GetValueOrDefault())
                {
                    this.Report.QueryId |= EnumQueryIdentifier.TransactionDetails;
                }
                if (this.checkUnitDetails.IsChecked.GetValueOrDefault())
                {
                    this.Report.QueryId |= EnumQueryIdentifier.UnitDetails;
                }
                if (this.checkAgingDetails.IsChecked.GetValueOrDefault())
                {
                    this.Report.QueryId |= EnumQueryIdentifier.AgingData;
                }
                if (this.checkContactDetails.IsChecked.GetValueOrDefault())
                {
                    this.Report.QueryId |= EnumQueryIdentifier.ContactDetails;
                }
                if (this.checkPrepaidDetails.IsChecked.GetValueOrDefault())
                {
                    this.Report.QueryId |= EnumQueryIdentifier.PrepaidData;
                }
                if (this.checkFacilitySummary.IsChecked.GetValueOrDefault())
                {
                    this.Report.QueryId |= EnumQueryIdentifier.FacilitySummary;
                }
            }

            try
            {
                // A new report gets its id here, before the save, so the report and the feature
                // entry below share the same id.
                if (this.Report.ReportId == Guid.Empty)
                {
                    this.Report.ReportId = Guid.NewGuid();
                }
                Response_Reports response = App.estClient.UpdateReport(this.Report, App.RegistrationAuthorization);
                if (response.Success)
                {
                    // Each feature entry is filed under Reports for StorageCommander. The name
                    // keeps the first 30 characters of the title, so a 42-character title is
                    // stored as its first 30. The description keeps at most 255 characters.
                    _Feature feature = new _Feature
                    {
                        FeatureId = this.Report.ReportId,
                        FeatureName = (this.Report.Title.Length > 30 ? this.Report.Title.Substring(0, 30) : this.Report.Title),
                        ProgramType = EnumProgramTypes.StorageCommander,
                        Category = "Reports",
                        Description = (this.Report.Description.Length > 255 ? this.Report.Description.Substring(0, 255) : this.Report.Description)
                    };
                    // The result of UpdateFeature is not checked; the dialog closes with true once
                    // the report update itself has succeeded.
                    App.estClient.UpdateFeature(feature, App.RegistrationAuthorization);

                    this.DialogResult = true;
                    this.Close();
                }
                else
                {
                    // On failure only the first error text is shown and the dialog stays open.
                    MessageBox.Show(response.ErrorDescription[0]);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonSaveFile_Click(object sender, RoutedEventArgs e)
        {
            if (this.Report.ReportTemplate == null)
            {
                MessageBox.Show("No report data, please load a rpt file.");
                return;
            }

            SaveFileDialog sfd = new SaveFileDialog()
            {
                AddExtension = true,
                CheckPathExists = true,
                DefaultExt = "rpt",
                Title = "Crystal Reports Files",
                Filter = "Report Files(*.rpt)|*.rpt;|All Files(*.*)|*.*"
            };

            if (sfd.ShowDialog().GetValueOrDefault())
            {
                // FileMode.Create replaces any existing file of that name. AddExtension with
                // DefaultExt "rpt" adds ".rpt" when the user types a name without an extension.
                FileStream fileStream = new FileStream(sfd.FileName, FileMode.Create, System.IO.FileAccess.ReadWrite);
                fileStream.Write(this.Report.ReportTemplate, 0, Convert.ToInt32(this.Report.ReportTemplate.Length));
                fileStream.Close();
            }
        }

        private void Grid_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Each flag is tested as (QueryId & flag) == flag. For example, ContractDetails |
            // AgingData checks those two boxes and clears None.
            if (this.Report.QueryId == EnumQueryIdentifier.None)
            {
                this.checkNone.IsChecked = true;
                this.checkMiscDetails.IsChecked = false;
                this.checkContractDetails.IsChecked = false;
                this.checkTransactionDetails.IsChecked = false;
                this.checkUnitDetails.IsChecked = false;
                this.checkAgingDetails.IsChecked = false;
                this.checkContactDetails.IsChecked = false;
                this.checkPrepaidDetails.IsChecked = false;
                this.checkFacilitySummary.IsChecked = false;
            }
            else
            {
                this.checkNone.IsChecked = false;
                // In this branch boxes are only ever set to checked; a box whose flag is absent
                // keeps whatever state it already had.
                if ((this.Report.QueryId & EnumQueryIdentifier.ContractDetails) == EnumQueryIdentifier.ContractDetails)
                {
                    this.checkContractDetails.IsChecked = true;
                }
                if ((this.Report.QueryId & EnumQueryIdentifier.MiscDetails) == EnumQueryIdentifier.MiscDetails)
                {
                    this.checkMiscDetails.IsChecked = true;
                }
                if ((this.Report.QueryId & EnumQueryIdentifier.TransactionDetails) == EnumQueryIdentifier.TransactionDetails)
                {
                    this.checkTransactionDetails.IsChecked = true;
                }
                if ((this.Report.QueryId & EnumQueryIdentifier.UnitDetails) == EnumQueryIdentifier.UnitDetails)
                {
                    this.checkUnitDetails.IsChecked = true;
                }
                if ((this.Report.QueryId & EnumQueryIdentifier.AgingData) == EnumQueryIdentifier.AgingData)
                {
                    this.checkAgingDetails.IsChecked = true;
                }
                if ((this.Report.QueryId & EnumQueryIdentifier.ContactDetails) == EnumQueryIdentifier.ContactDetails)
                {
                    this.checkContactDetails.IsChecked = true;
                }
                if ((this.Report.QueryId & EnumQueryIdentifier.PrepaidData) == EnumQueryIdentifier.PrepaidData)
                {
                    this.checkPrepaidDetails.IsChecked = true;
                }
                if ((this.Report.QueryId & EnumQueryIdentifier.FacilitySummary) == EnumQueryIdentifier.FacilitySummary)
                {
                    this.checkFacilitySummary.IsChecked = true;
                }
            }
        }
    }
}
