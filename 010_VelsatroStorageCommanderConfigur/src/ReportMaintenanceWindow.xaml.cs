/*
 * Lists report descriptions from the service and lets the user add, edit, bulk-update and delete
 * them. A BackgroundWorker created on load fetches the list into a private field off the UI
 * thread. Its completion handler publishes that array through Reports and groups the default view
 * by Category, sorted by Category then Title. Each successful add, edit, bulk update or delete
 * shows the wait cursor and restarts the same worker to reload. Closing is refused while the
 * worker is busy; otherwise the worker is unhooked and disposed.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for ReportMaintenanceWindow.xaml
    /// </summary>
    public partial class ReportMaintenanceWindow : Window
    {
        /// <summary>
        /// Replaced with a new array on every reload rather than edited in place.
        /// </summary>
        public static DependencyProperty ReportsProperty = DependencyProperty.Register("Reports", typeof(_ReportDescriptionListItem[]), typeof(ReportMaintenanceWindow));

        public _ReportDescriptionListItem[] Reports
        {
            get { return (_ReportDescriptionListItem[])GetValue(ReportsProperty); }
            set { SetValue(ReportsProperty, value); }
        }

        /// <summary>
        /// Hand-off slot: the worker writes it, and the completion handler moves it into Reports
        /// and clears it, so a failed fetch sets Reports to null.
        /// </summary>
        _ReportDescriptionListItem[] _reports;

        System.ComponentModel.BackgroundWorker _worker;
        public ReportMaintenanceWindow()
        {
            InitializeComponent();
        }

        private void _worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // Pauses one second before every fetch, so each reload takes at least that long.
                System.Threading.Thread.Sleep(1000);
                _reports = App.estClient.GetReportList(App.RegistrationAuthorization);
            }
            catch (Exception exc)
            {
                // Errors are logged and swallowed, so RunWorkerCompleted still fires with _reports
                // left null.
                App.LogError(exc);
            }
        }

        private void _worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Called with true here, while every start of the worker calls it with no argument.
            App.WaitCursorChange(true);
            Reports = _reports;
            _reports = null;

            ListCollectionView view = (ListCollectionView)CollectionViewSource.GetDefaultView(this.listReports.ItemsSource);
            if (view != null)
            {
                // Cleared before adding so repeated reloads never stack duplicate group or sort
                // descriptions.
                view.GroupDescriptions.Clear();
                view.SortDescriptions.Clear();

                view.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
                // Category is the first sort key so items follow their groups, then Title orders
                // items within a category, e.g. Titles "Z" and "B" in one category show as B, Z.
                view.SortDescriptions.Add(new System.ComponentModel.SortDescription("Category", System.ComponentModel.ListSortDirection.Ascending));
                view.SortDescriptions.Add(new System.ComponentModel.SortDescription("Title", System.ComponentModel.ListSortDirection.Ascending));
                view.Refresh();
            }
        }

        private void buttonAdd_Click(object sender, RoutedEventArgs e)
        {
            ReportDetailsWindow win = new ReportDetailsWindow();
            win.Report = new _Report();
            win.Owner = this;
            // GetValueOrDefault turns a null DialogResult into false, so only an explicit OK
            // triggers a reload.
            if (win.ShowDialog().GetValueOrDefault())
            {
                App.WaitCursorChange();
                _worker.RunWorkerAsync();
            }
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void buttonRemove_Click(object sender, RoutedEventArgs e)
        {
            _ReportDescriptionListItem report = null;

            try
            {
                // Only the single SelectedItem is deleted, though the service call takes an array
                // of ids; with no selection nothing happens.
                report = this.listReports.SelectedItem as _ReportDescriptionListItem;
                if (report != null)
                {
                    Response_Reports response;
                    response = App.estClient.DeleteReports(new Guid[] { report.ReportId }, App.RegistrationAuthorization);
                    if (response.Success)
                    {
                        App.WaitCursorChange();
                        _worker.RunWorkerAsync();
                    }
                    else
                    {
                        // Only the first error description is shown.
                        App.MessageBoxShow(response.ErrorDescription[0]);
                    }
                }
            }
            catch (Exception exc)
            {
                // Service exceptions are logged and the list is not reloaded.
                App.LogError(exc);
            }
        }

        private void buttonUpdate_Click(object sender, RoutedEventArgs e)
        {
            UpdateReportInfo();
        }

        private void buttonUpdateMultiple_Click(object sender, RoutedEventArgs e)
        {
            ReportUpdateWindow win =new ReportUpdateWindow();
            win.Owner = this;
            // Passes the current Reports array reference itself, not a copy.
            win.Reports = this.Reports;
            if (win.ShowDialog().GetValueOrDefault())
            {
                App.WaitCursorChange();
                _worker.RunWorkerAsync();
            }
        }

        private void listReports_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            UpdateReportInfo();
        }

        /// <summary>
        /// Shared by the Update button and double-click. Returns with no selection, fetches the
        /// full template for the selected id, and logs and stops if that fetch fails.
        /// </summary>
        private void UpdateReportInfo()
        {
            _Report reportSelection;
            _ReportDescriptionListItem item;
            ReportDetailsWindow win;

            // Reads SelectedValue with a direct cast, unlike buttonRemove_Click, which uses
            // SelectedItem with as.
            item = (_ReportDescriptionListItem)this.listReports.SelectedValue;
            if (item == null)
            {
                return;
            }

            try
            {
                reportSelection = App.estClient.GetReportTemplate(item.ReportId, App.RegistrationAuthorization);
            }
            catch (Exception exc)
            {
                App.LogError(exc);
                return;
            }
            win = new ReportDetailsWindow();
            win.Owner = this;
            win.Report = reportSelection;
            if (win.ShowDialog().GetValueOrDefault())
            {
                App.WaitCursorChange();
                _worker.RunWorkerAsync();
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // _worker is null if the window never loaded or this cleanup already ran.
            if (_worker != null)
            {
                if (_worker.IsBusy)
                {
                    // Cancels the close while a fetch runs, so the user has to close again after
                    // it completes.
                    e.Cancel = true;
                    return;
                }

                // Handlers are removed before Dispose so the worker keeps no references to this
                // window.
                _worker.DoWork -= _worker_DoWork;
                _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;

                _worker.Dispose();
                _worker = null;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Icon = this.Owner.Icon;

            App.WaitCursorChange();

            // Created on load, so _worker is null until then.
            _worker = new System.ComponentModel.BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

            _worker.RunWorkerAsync();
        }
    }
}
