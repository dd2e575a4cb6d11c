/*
 * Lets the user maintain report groups and assign them to facilities. On load a BackgroundWorker
 * fetches facilities, the report list and all report groups, and its completion handler, on the UI
 * thread, publishes them to the dependency properties, fills the picklist source list and selects
 * the first facility. Changing the facility loads that facility's assigned groups into the
 * picklist selection list. The picklist buttons edit the _facilityGroups array, which
 * SaveCrossGroups sends as the facility's full assignment. Creating, editing and deleting a group
 * call the service directly and then refresh the lists, either in place or by rerunning the
 * worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for ReportGroupsWindow.xaml
    /// </summary>
    public partial class ReportGroupsWindow
    {
        #region Fields

        /// <summary>
        /// Staging field: written on the worker thread, copied into Facilities on the UI thread,
        /// then set back to null.
        /// </summary>
        private ESTServices._Location[] _facilities;
        /// <summary>
        /// Groups currently shown in the selection list for the chosen facility; null means none,
        /// and SaveCrossGroups then sends an empty id list.
        /// </summary>
        private ESTServices._ReportGroup[] _facilityGroups;
        private ESTServices._ReportGroup[] _groups;
        /// <summary>
        /// Kept for the lifetime of the window and handed to every group detail dialog; it is
        /// refreshed only when the worker reruns.
        /// </summary>
        private ESTServices._ReportDescriptionListItem[] _reports;
        /// <summary>
        /// Created in Window_Loaded, rerun after a delete or a cancelled edit, and disposed in
        /// Window_Closing.
        /// </summary>
        private BackgroundWorker _worker;

        #endregion

        #region Members

        /// <summary>
        /// Registered as dependency properties so the XAML can bind to the arrays assigned from the
        /// completion handler.
        /// </summary>
        public static DependencyProperty FacilitiesProperty = DependencyProperty.Register("Facilities", typeof(ESTServices._Location[]), typeof(ReportGroupsWindow));
        public static DependencyProperty ReportGroupsProperty = DependencyProperty.Register("ReportGroups", typeof(ESTServices._ReportGroup[]), typeof(ReportGroupsWindow));

        #endregion

        #region Properties

        public ESTServices._Location[] Facilities
        {
            get { return GetValue(FacilitiesProperty) as ESTServices._Location[]; }
            set { SetValue(FacilitiesProperty, value); }
        }

        public ESTServices._ReportGroup[] ReportGroups
        {
            get { return GetValue(ReportGroupsProperty) as ESTServices._ReportGroup[]; }
            set { SetValue(ReportGroupsProperty, value); }
        }

        #endregion

        #region Constructor

        public ReportGroupsWindow()
        {
            InitializeComponent();
        }	

        #endregion

        /// <summary>
        /// Runs off the UI thread, so it only writes fields. If a call throws, the remaining calls
        /// are skipped, the error is logged, and the affected fields keep their earlier values.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                this._facilities = App.estClient.GetLocations(null, true, false, ESTServices.EnumLocationTypes.Facility, App.RegistrationAuthorization);
                this._reports = App.estClient.GetReportList(App.RegistrationAuthorization);
                // Guid.Empty as the only location id is the same request used after creating a
                // group, and it fills the full group list.
                this._groups = App.estClient.GetReportGroups(new Guid[] { Guid.Empty }, Guid.Empty, App.RegistrationAuthorization);
            }
            catch(Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The call with true pairs with the argument-less WaitCursorChange made before each
            // RunWorkerAsync.
            App.WaitCursorChange(true);

            try
            {
                this.ReportGroups = this._groups;
                this.picklist.listSource.ItemsSource = this.ReportGroups;
                // Cleared so the next run starts from null; if that run's fetch fails,
                // ReportGroups becomes null rather than keeping stale data.
                this._groups = null;
                this.UpdateSourceListSort();

                this.Facilities = this._facilities;
                this._facilities = null;

                // Selecting index 0 raises comboFacilities_SelectionChanged when the selection
                // changes, which loads that facility's groups. With no facilities, the selection
                // list is left as it was.
                if (this.Facilities.Length != 0)
                    this.comboFacilities.SelectedIndex = 0;
            }
            catch(Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            if (this._facilityGroups == null)
                return;

            // Works on a copy, so removing items never modifies the collection being enumerated.
            // Remove matches by Equals on the same objects that fill the selection list. For
            // example, with three assigned and two selected, one remains.
            List<ESTServices._ReportGroup> groups = new List<ESTServices._ReportGroup>(this._facilityGroups);

            foreach (ESTServices._ReportGroup g in this.picklist.listSelection.SelectedItems)
            {
                groups.Remove(g);
            }

            // A new array gives the list a new default view, so the sort must be applied again.
            this._facilityGroups = groups.ToArray();
            this.picklist.listSelection.ItemsSource = this._facilityGroups;
            this.UpdateSelectionListSort();
        }

        private void buttonClearAll_Click(object sender, RoutedEventArgs e)
        {
            this.picklist.listSelection.ItemsSource = null;
            // Null means no groups; a later save assigns an empty id list to the facility.
            this._facilityGroups = null;
        }

        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ESTServices._ReportGroup group = this.listGroups.SelectedItem as ESTServices._ReportGroup;

                if ((group != null)
                    && (MessageBox.Show(string.Format("Delete report group \"{0}\"?", group.Description), "Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes))
                {
                    // On success the whole window reloads through the worker; on failure only the
                    // first error text is shown.
                    ESTServices.Response_Reports response = App.estClient.RemoveReportGroupFrom(new Guid[] { Guid.Empty }, group.ReportGroupId, App.RegistrationAuthorization);

                    if (response.Success == false)
                    {
                        App.MessageBoxShow(response.ErrorDescription[0]);
                        return;
                    }

                    App.WaitCursorChange();
                    // RunWorkerAsync throws if the worker is still busy; the exception is caught
                    // and logged below.
                    this._worker.RunWorkerAsync();
                }
            }
            catch(Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new group starts with these defaults before the detail dialog lets the user
                // change them.
                ReportGroupDetailWindow group = new ReportGroupDetailWindow()
                    {
                        Owner = this,
                        Reports = this._reports,
                        ReportGroup = new ESTServices._ReportGroup()
                        {
                            AutoPrint = ESTServices.EnumAutoPrint.EndOfDay,
                            PrintOrEmail = ESTServices.EnumPrintEmailTypes.Print,
                            RollupType = ESTServices.EnumRollupType.None,
                            AttachmentType = ESTServices.EnumAttachmentType.PDF
                        }
                    };

                if (group.ShowDialog().GetValueOrDefault())
                {
                    ESTServices.Response_Reports response = App.estClient.UpdateReportGroup(group.ReportGroup, App.RegistrationAuthorization);

                    if (response.Success)
                    {
                        // Re-fetched synchronously on the UI thread rather than through the
                        // worker, so the new group appears in the source list at once.
                        this.ReportGroups = App.estClient.GetReportGroups(new Guid[] { Guid.Empty }, Guid.Empty, App.RegistrationAuthorization);
                        this.picklist.listSource.ItemsSource = this.ReportGroups;
                        this.UpdateSourceListSort();
                        // Marks the assignment as changed, so OK will save it.
                        this.picklist.IsDirty = true;
                    }
                    else
                    {
                        App.MessageBoxShow(response.ErrorDescription[0]);
                    }
                }
            }
            catch(Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            // The window closes even if saving fails, because SaveCrossGroups catches and logs its
            // own errors.
            if (this.picklist.IsDirty == true)
                this.SaveCrossGroups();

            this.Close();
        }

        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            this.SaveCrossGroups();
        }

        private void buttonSelect_Click(object sender, RoutedEventArgs e)
        {
            List<ESTServices._ReportGroup> groups = new List<ESTServices._ReportGroup>();

            if (this._facilityGroups != null)
                groups.AddRange(this._facilityGroups);

            foreach (ESTServices._ReportGroup g in this.picklist.listSource.SelectedItems)
            {
                // Duplicates are found by ReportGroupId rather than by reference, because source
                // items and facility items come from separate service calls. For example, assigned
                // {A} plus selected {A, B} gives {A, B}.
                if (groups.Exists(x => x.ReportGroupId == g.ReportGroupId) == false)
                    groups.Add(g);
            }

            this._facilityGroups = groups.ToArray();
            this.picklist.listSelection.ItemsSource = this._facilityGroups;
            this.UpdateSelectionListSort();
        }

        private void buttonSelectAll_Click(object sender, RoutedEventArgs e)
        {
            if (this.ReportGroups == null)
                return;

            // Copying through a List yields a new array, so the selection list never shares the
            // ReportGroups array with the source list.
            List<ESTServices._ReportGroup> groups = new List<ESTServices._ReportGroup>(this.ReportGroups);

            this._facilityGroups = groups.ToArray();
            this.picklist.listSelection.ItemsSource = this._facilityGroups;
            this.UpdateSelectionListSort();
        }

        private void buttonSettings_Click(object sender, RoutedEventArgs e)
        {
            this.EditReportGroup();
        }

        private void comboFacilities_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.LoadCrossReportGroups();
        }

        private void EditReportGroup()
        {
            try
            {
                // The selected group object itself is passed to the dialog; with nothing selected,
                // ReportGroup is null.
                ReportGroupDetailWindow group = new ReportGroupDetailWindow()
                {
                    Owner = this,
                    Reports = this._reports,
                    ReportGroup = this.listGroups.SelectedItem as ESTServices._ReportGroup
                };

                if (group.ShowDialog().GetValueOrDefault())
                {
                    ESTServices.Response_Reports response = App.estClient.UpdateReportGroup(group.ReportGroup, App.RegistrationAuthorization);

                    if (response.Success == false)
                    {
                        App.MessageBoxShow(response.ErrorDescription[0]);
                        return;
                    }
                }
                else
                {
                    App.WaitCursorChange();
                    this._worker.RunWorkerAsync();
                }
            }
            catch(Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void listGroups_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this.listGroups.SelectedItem != null)
            {
                UIElement clickedElement = e.MouseDevice.DirectlyOver as UIElement;

                // Opens the editor only when the clicked element lies inside the selected item's
                // container, so double-clicks elsewhere in the list are ignored.
                if ((this.listGroups.ItemContainerGenerator.ContainerFromIndex(this.listGroups.SelectedIndex) != null)
                    && clickedElement.IsDescendantOf(this.listGroups.ItemContainerGenerator.ContainerFromIndex(this.listGroups.SelectedIndex) as ListBoxItem))
                {
                    this.EditReportGroup();
                }
            }
        }

        private void LoadCrossReportGroups()
        {
            try
            {
                if (this.comboFacilities.SelectedItem != null)
                {
                    // Asks for the groups of the single chosen location, unlike the Guid.Empty
                    // request that lists all groups.
                    this._facilityGroups = App.estClient.GetReportGroups(new Guid[] { (this.comboFacilities.SelectedItem as ESTServices._Location).LocationId }, Guid.Empty, App.RegistrationAuthorization);
                    this.picklist.listSelection.ItemsSource = this._facilityGroups;
                    this.UpdateSelectionListSort();
                    // The selection list now matches the server, so there is nothing to save.
                    this.picklist.IsDirty = false;
                }
            }
            catch(Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void SaveCrossGroups()
        {
            try
            {
                List<Guid> groupIds = new List<Guid>();

                if (this._facilityGroups != null)
                {
                    foreach (ESTServices._ReportGroup g in this._facilityGroups)
                        groupIds.Add(g.ReportGroupId);
                }

                // Sends the complete id list, replacing the facility's assignment. With no
                // facility selected, the cast yields null and the resulting exception is logged.
                ESTServices.Response_Reports response = App.estClient.AssignReportGroupTo(new Guid[] { (this.comboFacilities.SelectedItem as ESTServices._Location).LocationId }, groupIds.ToArray(), App.RegistrationAuthorization);

                // A null response is treated like success, and IsDirty is cleared.
                if ((response != null)
                    && (response.Success == false))
                {
                    App.MessageBoxShow(response.ErrorDescription[0]);
                    return;
                }

                this.picklist.IsDirty = false;
            }
            catch(Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void UpdateSelectionListSort()
        {
            // Sorts the default view by Description. Because each new ItemsSource array gets its
            // own view, this is called after every assignment.
            ListCollectionView l = CollectionViewSource.GetDefaultView(this.picklist.listSelection.ItemsSource) as ListCollectionView;

            if (l != null)
            {
                l.SortDescriptions.Clear();
                l.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Ascending));
            }
        }

        private void UpdateSourceListSort()
        {
            ListCollectionView l = CollectionViewSource.GetDefaultView(this.picklist.listSource.ItemsSource) as ListCollectionView;

            if (l != null)
            {
                l.SortDescriptions.Clear();
                l.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Ascending));
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Closing is refused while the worker runs, so its completion handler never runs
            // against a closed window.
            if (this._worker != null)
            {
                if (this._worker.IsBusy == true)
                {
                    e.Cancel = true;
                    return;
                }

                this._worker.DoWork -= new DoWorkEventHandler(this._worker_DoWork);
                this._worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);
                this._worker.Dispose();
                this._worker = null;
            }

            // Detaches the handlers that Window_Loaded attached to the picklist buttons.
            this.picklist.buttonClear.Click -= new RoutedEventHandler(this.buttonClear_Click);
            this.picklist.buttonSelect.Click -= new RoutedEventHandler(this.buttonSelect_Click);
            this.picklist.buttonSelectAll.Click -= new RoutedEventHandler(this.buttonSelectAll_Click);
            this.picklist.buttonClearAll.Click -= new RoutedEventHandler(this.buttonClearAll_Click);
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Ctrl+Shift+R, using the left-hand Shift and Ctrl keys, opens the report
                // maintenance window modally.
                if ((e.Key == Key.R)
                    && ((Keyboard.IsKeyDown(Key.LeftShift) == true)
                    && (Keyboard.IsKeyDown(Key.LeftCtrl) == true)))
                {
                    new ReportMaintenanceWindow() { Owner = this }.ShowDialog();
                }
            }
            catch(Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Requires Owner to be set before the window is shown; a null Owner throws here.
            this.Icon = this.Owner.Icon;
            this.picklist.buttonSelect.Click += new RoutedEventHandler(this.buttonSelect_Click);
            this.picklist.buttonClear.Click += new RoutedEventHandler(this.buttonClear_Click);
            this.picklist.buttonClearAll.Click += new RoutedEventHandler(this.buttonClearAll_Click);
            this.picklist.buttonSelectAll.Click += new RoutedEventHandler(this.buttonSelectAll_Click);

            App.WaitCursorChange();
            this._worker = new BackgroundWorker();
            this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            this._worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            // Started last, after the handlers are attached, so the completion handler always
            // runs.
            this._worker.RunWorkerAsync();
        }
    }
}
