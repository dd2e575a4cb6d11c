/*
 * Lets the user pick a folder of .rpt report files, pairs those files with the report descriptions
 * held in Reports, and uploads chosen files as report templates through App.estClient. Choosing a
 * folder, or the path saved in settings when the window loads, runs LoadReportData, which rebuilds
 * ReportFiles from the folder listing and Reports. The list box holds ReportFilePair items, and
 * TemplateRequestedOnReportList picks a template for each. Every upload fetches the report by
 * ReportId, replaces its template bytes with the file read by ReadRptFile, and sends it back with
 * UpdateReport. Reports and Owner must both be set before the window loads.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Velsatro.StorageCommander.StorageCommanderV5;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for ReportUpdateWindow.xaml
    /// </summary>
    public partial class ReportUpdateWindow : System.Windows.Window
    {
        /// <summary>
        /// Registered without metadata. Bindings see a change only when a new array is assigned,
        /// which is why code that adds or removes pairs builds a fresh array instead of editing the
        /// old one.
        /// </summary>
        public static DependencyProperty ReportFilesProperty = System.Windows.DependencyProperty.Register("ReportFiles", typeof(ReportFilePair[]), typeof(ReportUpdateWindow));
        /// <summary>
        /// Must be set before Window_Loaded runs, because LoadReportData enumerates it with no null
        /// check.
        /// </summary>
        public static DependencyProperty ReportsProperty = System.Windows.DependencyProperty.Register("Reports", typeof(ESTServices._ReportDescriptionListItem[]), typeof(ReportUpdateWindow));

        public ReportFilePair[] ReportFiles
        {
            get { return (ReportFilePair[])this.GetValue(ReportFilesProperty); }
            set { this.SetValue(ReportFilesProperty, value); }
        }

        public ESTServices._ReportDescriptionListItem[] Reports
        {
            get { return (ESTServices._ReportDescriptionListItem[])this.GetValue(ReportsProperty); }
            set { this.SetValue(ReportsProperty, value); }
        }

        public ReportUpdateWindow()
        {
            //  Initialize XAML components.
            InitializeComponent();
            //  Wire up template selector.
            listboxReportFiles.AddHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(TemplateRequestedOnReportList));
        }

        #region Private Routines

        private void buttonClearAll_Click(object sender, RoutedEventArgs e)
        {
            // ReportFiles is null until LoadReportData has run, so this loop needs a folder to be
            // loaded first.
            foreach(ReportFilePair _F in this.ReportFiles)
            {
                _F.Update = false;
            }
        }

        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button's Tag carries the pair for the row that was clicked.
                ReportFilePair _R = (sender as Button).Tag as ReportFilePair;
                if (_R != null)
                {
                    if (MessageBox.Show(String.Format("Are you sure you want to delete the file \"{0}\"", _R.FileName), "Configuration Manager", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                    {
                        // The file is deleted from the folder in the path box before the pair
                        // leaves the list, so a failed delete skips straight to the catch and the
                        // list is left unchanged.
                        File.Delete(this.textFilePath.Text + "\\" + _R.FileName);

                        System.Collections.Generic.List<ReportFilePair> _ListUpdate = new System.Collections.Generic.List<ReportFilePair>(ReportFiles);
                        _ListUpdate.Remove(_R);
                        // A new array is assigned so the dependency property changes and bindings
                        // pick up the removal.
                        this.ReportFiles = _ListUpdate.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonFindFiles_Click(object sender, RoutedEventArgs e)
        {
            using(System.Windows.Forms.FolderBrowserDialog _FBD = new System.Windows.Forms.FolderBrowserDialog())
            {
                _FBD.SelectedPath = this.textFilePath.Text;
                _FBD.Description = "Select a location containing report files.";
                _FBD.ShowNewFolderButton = true;

                if (_FBD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.textFilePath.Text = _FBD.SelectedPath;

                    // Saved so that Window_Loaded can reload this folder the next time the window
                    // opens.
                    Properties.Settings.Default.LastRptPath = _FBD.SelectedPath;
                    Properties.Settings.Default.Save();

                    LoadReportData(_FBD.SelectedPath);
                }
            }
        }

        private void buttonLoadRpt_Click(object sender, RoutedEventArgs e)
        {
            ReportFilePair _R = (sender as Button).Tag as ReportFilePair;
            if (_R != null)
            {
                ESTServices._Report _Report = new ESTServices._Report();
                try
                {
                    // The current report is fetched first so that only its template bytes change.
                    // If the fetch fails, the error is logged and no file dialog is shown.
                    _Report = App.estClient.GetReportTemplate(_R.ReportId, App.RegistrationAuthorization);
                }
                catch (Exception ex)
                {
                    App.LogError(ex);
                    return;
                }
                Microsoft.Win32.OpenFileDialog _OFD = new Microsoft.Win32.OpenFileDialog
                {
                    Title = "Crystal Reports Files",
                    Filter = "Report Files(*.rpt)|*.rpt;|All Files(*.*)|*.*",
                    CheckFileExists = true
                };
                if (_OFD.ShowDialog().GetValueOrDefault())
                {
                    try
                    {
                        _Report.ReportTemplate = ReadRptFile(_OFD.FileName);
                        ESTServices.Response_Reports _Response = App.estClient.UpdateReport(_Report, App.RegistrationAuthorization);
                        if (_Response.Success == false)
                        {
                            // Only the first error description is shown.
                            MessageBox.Show(_Response.ErrorDescription[0]);
                            return;
                        }
                        else
                        {
                            // Copy has no overwrite flag, so a file with the same name already in
                            // the folder raises an exception. That exception is logged by the
                            // catch below after the server update has already been made.
                            File.Copy(_OFD.FileName, Velsatro.StorageCommander.ConfigurationManager.Properties.Settings.Default.LastRptPath + "\\" + Path.GetFileName(_OFD.FileName));

                            // The pair is edited in place, which the dependency property does not
                            // see, so the default view is refreshed by hand on the next line.
                            _R.ReportFile = Path.GetFileName(_OFD.FileName);
                            _R.FileName = Path.GetFileName(_OFD.FileName);
                            ((ListCollectionView)CollectionViewSource.GetDefaultView(this.listboxReportFiles.ItemsSource)).Refresh();
                        }
                    }
                    catch (Exception ex)
                    {
                        App.LogError(ex);
                    }
                }
                _OFD = null;
            }
        }

        private void buttonReloadAll_Click(object sender, RoutedEventArgs e)
        {
            ReportUpdateStatusWindow _Win = new ReportUpdateStatusWindow();
            // Progress counts every list item, including ones not marked for update. For example,
            // with 4 items, index 2 shows a value of 2 and a taskbar value of 0.5.
            _Win.progressStatus.Maximum = this.listboxReportFiles.Items.Count;
            _Win.progressStatus.Value = 0;
            _Win.TaskbarItemInfo.ProgressValue = 0d;
            _Win.Show();

            for (Int32 _I=0; _I < (this.listboxReportFiles.Items.Count); _I++)
            {
                _Win.progressStatus.Value = _I;
                _Win.TaskbarItemInfo.ProgressValue = _Win.progressStatus.Value / _Win.progressStatus.Maximum;
                _Win.textStatus.Text = ((ReportFilePair)this.listboxReportFiles.Items[_I]).ReportName.Trim() + "...";
                // Runs once for each item after the status text is set and before the blocking
                // service calls.
                App.DoEvents();
                ReportFilePair _R = this.listboxReportFiles.Items[_I] as ReportFilePair;
                if (_R != null)
                {
                    // Only pairs whose Update flag is set are uploaded. Buttons that select all or
                    // clear all set this flag.
                    if (_R.Update)
                    {
                        try
                        {
                            ESTServices._Report _Report =  App.estClient.GetReportTemplate(_R.ReportId, App.RegistrationAuthorization);
                            _Report.ReportTemplate = ReadRptFile(this.textFilePath.Text + "\\" + _R.FileName);
                            ESTServices.Response_Reports _Response = App.estClient.UpdateReport(_Report, App.RegistrationAuthorization);
                            if (_Response.Success == false)
                            {
                                // An error response shows a message and the loop goes on to the
                                // next pair. Exceptions are logged and do not stop the loop
                                // either.
                                MessageBox.Show(_Response.ErrorDescription[0]);
                            }
                        }
                        catch (Exception ex)
                        {
                            App.LogError(ex);
                        }
                    }
                }
            }
            _Win.Close();
        }

        private void buttonSelectAll_Click(object sender, RoutedEventArgs e)
        {
            // Update is set to IsMatch, so only matched pairs end up selected and every other pair
            // is cleared.
            foreach (ReportFilePair _F in this.ReportFiles)
            {
                if (_F.IsMatch)
                    _F.Update = true;
                else
                    _F.Update = false;
            }
        }
        #endregion

        #region Private Methods

        private void LoadReportData(String path)
        {
            //  Find files that match this filter
            DirectoryInfo _DirInfo = new DirectoryInfo(path);
            // The .NET three-character extension rule also lets names with a longer extension that
            // starts with .rpt match this pattern.
            System.IO.FileInfo[] _Files = _DirInfo.GetFiles("*.rpt");
            System.Collections.Generic.List<ReportFilePair> _ListRpt = new System.Collections.Generic.List<ReportFilePair>();
            Boolean _Found = false;

            //  First see which files are known and which are unknown (new).
            foreach (System.IO.FileInfo _F in _Files)
            {
                _Found = false;
                // Names are compared with ==, which is ordinal and case-sensitive. The first
                // description with an equal FileName wins.
                foreach (ESTServices._ReportDescriptionListItem _R in this.Reports)
                {
                    if (_R.FileName == _F.Name)
                    {
                        // Example: the folder holds a.rpt and b.rpt, and Reports lists a.rpt and
                        // c.rpt. Then a.rpt is paired here, b.rpt gets "<not found>" with
                        // Guid.Empty below, and the second pass adds c.rpt with "<not found>" in
                        // the file-name position.
                        _ListRpt.Add(new ReportFilePair(_R.Title, _F.Name, _R.ReportId, _R.FileName));
                        _Found = true;
                        break;
                    }
                }
                if (!_Found)
                {
                    // A file with no description gets Guid.Empty as its id.
                    _ListRpt.Add(new ReportFilePair("<not found>", _F.Name, Guid.Empty, String.Empty));
                }
            }
            //  Now add any known cases where the file isn't found.
            foreach (ESTServices._ReportDescriptionListItem _R in this.Reports)
            {
                _Found = false;
                foreach (System.IO.FileInfo _F in _Files)
                {
                    if (_F.Name == _R.FileName)
                    {
                        _Found = true;
                        break;
                    }
                }
                if (!_Found)
                {
                    _ListRpt.Add(new ReportFilePair(_R.Title, "<not found>", _R.ReportId, _R.FileName));
                }
            }
            // Assigning a new array replaces the whole list shown, including any Update choices
            // made before.
            this.ReportFiles = _ListRpt.ToArray();
        }

        private Byte[] ReadRptFile(String sFileName)
        {
            using (FileStream _F = new FileStream(sFileName, FileMode.Open, FileAccess.Read))
            {
                Byte[] _Bytes = new Byte[_F.Length];
                // The whole file is read into an array sized from the stream length. That length
                // is converted to Int32, so files larger than Int32.MaxValue make Convert throw an
                // OverflowException.
                _F.Read(_Bytes, 0, Convert.ToInt32(_F.Length));
                _F.Close();
                return _Bytes;
            }
        }

        private void TemplateRequestedOnReportList(Object sender, TemplateRequestedEventArgs e)
        {
            ReportFilePair _FilePair = e.DataObject as ReportFilePair;
            if (_FilePair != null)
            {
                if (_FilePair.IsMatch)
                {
                    // If the resource key is missing, FindResource throws an exception rather than
                    // returning null.
                    e.TemplateToUse = FindResource("MatchTemplate") as DataTemplate;
                }
                else
                {
                    // Trim is called on FileName directly, so this line needs FileName to be
                    // non-null.
                    if (String.IsNullOrEmpty(_FilePair.FileName.Trim()))
                    {
                        e.TemplateToUse = FindResource("NoRptMatchTemplate") as DataTemplate;
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(_FilePair.ReportFile) && !String.IsNullOrEmpty(_FilePair.ReportName))
                        {
                            // Both this branch and the empty-name branch use NoRptMatchTemplate.
                            // NoReportMatchTemplate is used only when ReportFile or ReportName is
                            // empty.
                            e.TemplateToUse = FindResource("NoRptMatchTemplate") as DataTemplate;
                        }
                        else
                        {
                            e.TemplateToUse = FindResource("NoReportMatchTemplate") as DataTemplate;
                        }
                    }
                }
            }
        }
        #endregion

        #region Form Events

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must be assigned before the window is shown, or reading its Icon throws.
            this.Icon = this.Owner.Icon;
            if (String.IsNullOrEmpty(Velsatro.StorageCommander.ConfigurationManager.Properties.Settings.Default.LastRptPath) == false)
            {
                LoadReportData(Velsatro.StorageCommander.ConfigurationManager.Properties.Settings.Default.LastRptPath);
            }
        }
        #endregion
    }
}
