/*
 * Edits the master list of unit types and the set of those types assigned to each facility. On
 * load, a worker fetches the facilities and all unit types. Its completion handler binds them,
 * sorted, to the facility combo, the source list and the picklist, then wires the picklist
 * buttons. New, edit and delete each send the whole types array to UpdateUnitTypes. The
 * per-facility selection is kept in facilityTypes, changed through the picklist buttons and
 * written by SaveCrossSources. Changing the facility reloads facilityTypes and billingPlans
 * synchronously on the UI thread; billingPlans is passed to a per-unit-type billing plan dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for UnitTypesWindow.xaml
    /// </summary>
    public partial class UnitTypesWindow : Window
    {
        #region Private variables
        /// <summary>
        /// Used only for the initial load started in Window_Loaded.
        /// </summary>
        private BackgroundWorker _worker;

        /// <summary>
        /// Billing plans of the selected facility, refreshed by LoadCrossProducts; null until a
        /// facility has been loaded.
        /// </summary>
        private ESTServices._BillingPlan[] billingPlans;
        private ESTServices._Location[] facilities;
        /// <summary>
        /// Working copy of the unit types assigned to the selected facility. The picklist handlers
        /// replace it with a new array or null rather than changing it in place, and
        /// SaveCrossSources sends it.
        /// </summary>
        private ESTServices._DescriptionListItem[] facilityTypes;
        /// <summary>
        /// Full unit-type list, shown by both listSources and picklist.listSource; replaced after
        /// each accepted add or delete.
        /// </summary>
        private ESTServices._DescriptionListItem[] types;
        #endregion

        #region Public constructor
        
        public UnitTypesWindow()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Methods

        /// <summary>
        /// If GetLocations succeeds but GetUnitTypes throws, facilities is bound and types stays
        /// null; the later null checks cover that case.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                facilities = App.estClient.GetLocations(null, true, false,
                    ESTServices.EnumLocationTypes.Facility, App.RegistrationAuthorization);
                types = App.estClient.GetUnitTypes(true, false, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.comboFacilities.DataContext = facilities;
            // The selection is made before the sort below, so the facility first in service order
            // is selected, not the alphabetically first one.
            if (facilities != null && facilities.Length > 0) this.comboFacilities.SelectedIndex = 0;
            // For an array the default view is a ListCollectionView. GetDefaultView returns null
            // for a null source, so the check skips sorting after a failed load.
            System.Windows.Data.ListCollectionView view =
                    (System.Windows.Data.ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(
                        this.comboFacilities.ItemsSource);
            if (view != null)
            {
                view.SortDescriptions.Clear();
                // Sorts by the nested property path LocationInfo.BusinessName.
                view.SortDescriptions.Add(new System.ComponentModel.SortDescription
                ("LocationInfo.BusinessName", System.ComponentModel.ListSortDirection.Ascending));
                view.Refresh();
            }

            this.listSources.ItemsSource = types;
            view =
                    (System.Windows.Data.ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(
                        this.listSources.ItemsSource);
            if (view != null)
            {
                view.SortDescriptions.Clear();
                view.SortDescriptions.Add(new System.ComponentModel.SortDescription
                ("Description", System.ComponentModel.ListSortDirection.Ascending));
                view.Refresh();
            }

            this.picklist.listSource.ItemsSource = types;
            view =
                    (System.Windows.Data.ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(
                        this.picklist.listSource.ItemsSource);
            if (view != null)
            {
                view.SortDescriptions.Clear();
                view.SortDescriptions.Add(new System.ComponentModel.SortDescription
                ("Description", System.ComponentModel.ListSortDirection.Ascending));
                view.Refresh();
            }

            if (types != null && types.Length > 0) this.picklist.listSource.SelectedIndex = 0;

            // The picklist button handlers are attached here, once per load, and detached in
            // Window_Closing; before the load completes those buttons do nothing.
            this.picklist.buttonSelect.Click += new RoutedEventHandler(buttonSelect_Click);
            this.picklist.buttonClear.Click += new RoutedEventHandler(buttonClear_Click);
            this.picklist.buttonClearAll.Click += new RoutedEventHandler(buttonClearAll_Click);
            this.picklist.buttonSelectAll.Click += new RoutedEventHandler(buttonSelectAll_Click);

            // Restores the cursor changed by WaitCursorChange() in Window_Loaded.
            App.WaitCursorChange(true);
        }
        #endregion

        #region Events
        
        private void buttonBillingPlan_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag must hold a _DescriptionListItem, or the cast throws. billingPlans
            // belongs to the selected facility and may be null.
            UnitTypeBillingPlanWindow window = new UnitTypeBillingPlanWindow
            {
                BillingPlans = this.billingPlans,
                UnitType = (ESTServices._DescriptionListItem)((Button)sender).Tag,
                Location = (ESTServices._Location)this.comboFacilities.SelectedItem
            };
            window.ShowDialog();
        }

        /// <summary>
        /// Removal is by object reference, which works because the items in listSelection are the
        /// elements of facilityTypes.
        /// </summary>
        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            if (this.facilityTypes == null) return;
            // Arrays have fixed size, so removal goes through a list. ItemsSource is swapped only
            // after the loop, leaving SelectedItems unchanged while it is enumerated.
            List<ESTServices._DescriptionListItem> l = new List<ESTServices._DescriptionListItem>(this.facilityTypes);
            foreach (ESTServices._DescriptionListItem di in this.picklist.listSelection.SelectedItems)
            {
                l.Remove(di);
            }

            this.facilityTypes = l.ToArray();
            this.picklist.listSelection.ItemsSource = this.facilityTypes;
        }

        /// <summary>
        /// Sets null rather than an empty array, so a following save sends null to
        /// UpdateUnitTypesFor.
        /// </summary>
        private void buttonClearAll_Click(object sender, RoutedEventArgs e)
        {
            this.picklist.listSelection.ItemsSource = null;
            this.facilityTypes = null;
        }

        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            if (System.Windows.MessageBox.Show("Delete The Selected Item?",
                this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question,
                MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                // A copy is edited so types stays intact until the service accepts the shorter
                // list.
                List<ESTServices._DescriptionListItem> l = new List<ESTServices._DescriptionListItem>();
                if (this.types != null && this.types.Length > 0)
                {
                    l.AddRange(this.types);
                }

                // With nothing selected the cast yields null, Remove finds nothing and returns
                // false, and no service call is made.
                if (l.Remove(this.listSources.SelectedItem as ESTServices._DescriptionListItem))
                {
                    // types is replaced only after the service accepts the update; on failure it
                    // still holds the item.
                    ESTServices.Response r = App.estClient.UpdateUnitTypes(l.ToArray(),
                        App.RegistrationAuthorization);
                    if (!r.Success)
                    {
                        // Only the first error description is shown.
                        MessageBox.Show(r.ErrorDescription[0]);
                        return;
                    }
                    this.types = l.ToArray();
                    this.listSources.ItemsSource = this.types;
                    this.picklist.listSource.ItemsSource = this.types;
                }
            }
        }

        /// <summary>
        /// Each new type gets a fresh Guid as its Identifier.
        /// </summary>
        private void buttonNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                NewMarketingSource ms = new NewMarketingSource()
                {
                    Owner = this,
                    Title = "New Unit Type",
                    SourceLength = 20
                };

                if (ms.ShowDialog().GetValueOrDefault())
                {
                    List<ESTServices._DescriptionListItem> l = new List<ESTServices._DescriptionListItem>();
                    if (this.types != null && this.types.Length > 0)
                    {
                        l.AddRange(this.types);
                    }

                    ESTServices._DescriptionListItem di = new ESTServices._DescriptionListItem()
                    {
                        Description = ms.NewSource,
                        Identifier = Guid.NewGuid()
                    };

                    l.Add(di);

                    // types holds the new item before the call so the full list is sent. On
                    // failure it is rebuilt without the item, and the lists are rebound only on
                    // success.
                    this.types = l.ToArray();
                    ESTServices.Response r = App.estClient.UpdateUnitTypes(this.types,
                        App.RegistrationAuthorization);
                    if (!r.Success)
                    {
                        System.Windows.MessageBox.Show(r.ErrorDescription[0]);
                        l.Remove(di);
                        this.types = l.ToArray();
                        return;
                    }

                    this.listSources.ItemsSource = this.types;
                    this.picklist.listSource.ItemsSource = this.types;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            SaveCrossSources();
        }

        /// <summary>
        /// Saves nothing itself; it only reports true to the ShowDialog caller and closes.
        /// </summary>
        private void buttonSaveSources_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Merges the picked types into facilityTypes, skipping any whose Identifier is already
        /// present. Matching is by Identifier because facilityTypes and types come from separate
        /// service calls. Example: facility holds [A]; picking A and B yields [A, B].
        /// </summary>
        private void buttonSelect_Click(object sender, RoutedEventArgs e)
        {
            List<ESTServices._DescriptionListItem> l = new List<ESTServices._DescriptionListItem>();
            if (this.facilityTypes != null && this.facilityTypes.Length > 0)
            {
                l.AddRange(this.facilityTypes);
            }

            foreach (ESTServices._DescriptionListItem di in this.picklist.listSource.SelectedItems)
            {
                if (!l.Exists(x => x.Identifier == di.Identifier)) l.Add(di);
            }
            this.facilityTypes = l.ToArray();
            this.picklist.listSelection.ItemsSource = this.facilityTypes;
        }

        /// <summary>
        /// Replaces the facility selection with a full copy of types.
        /// </summary>
        private void buttonSelectAll_Click(object sender, RoutedEventArgs e)
        {
            // Nothing to select when types is null, for example after a failed load.
            if (this.types == null) return;
            List<ESTServices._DescriptionListItem> l = new List<ESTServices._DescriptionListItem>(this.types);
            this.facilityTypes = l.ToArray();
            this.picklist.listSelection.ItemsSource = this.facilityTypes;
        }

        private void buttonSettings_Click(object sender, RoutedEventArgs e)
        {
            EditSource(this.listSources.SelectedItem as ESTServices._DescriptionListItem);
        }

        /// <summary>
        /// Reloads synchronously. LoadCrossProducts resets picklist.IsDirty, so unsaved picklist
        /// edits for the previous facility are dropped without a prompt.
        /// </summary>
        private void comboFacilities_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            LoadCrossProducts();
        }

        /// <summary>
        /// di null, as when nothing is selected, throws inside the try and is only logged.
        /// </summary>
        private void EditSource(ESTServices._DescriptionListItem di)
        {
            try
            {
                NewMarketingSource ms = new NewMarketingSource()
                {
                    Owner = this,
                    NewSource = di.Description
                };
                if (ms.ShowDialog().GetValueOrDefault())
                {
                    // The description changes on the object already held in types, so the array
                    // sent below carries the edit.
                    di.Description = ms.NewSource;
                    List<ESTServices._DescriptionListItem> l = new List<ESTServices._DescriptionListItem>();
                    if (this.types != null && this.types.Length > 0)
                    {
                        l.AddRange(this.types);
                    }
                    ESTServices.Response r = App.estClient.UpdateUnitTypes(this.types,
                        App.RegistrationAuthorization);
                    if (!r.Success)
                    {
                        MessageBox.Show(r.ErrorDescription[0]);
                        this.types = l.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Opens the editor only when the element under the mouse lies inside the selected item's
        /// container. Double-clicks on empty list space are ignored. ContainerFromIndex returns
        /// null for an item without a generated container.
        /// </summary>
        private void listSources_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (this.listSources.SelectedItem != null)
            {
                var hit = e.MouseDevice.DirectlyOver as UIElement;
                if (this.listSources.ItemContainerGenerator.ContainerFromIndex(this.listSources.SelectedIndex) != null &&
                    hit.IsDescendantOf(this.listSources.ItemContainerGenerator.ContainerFromIndex(this.listSources.SelectedIndex) as ListBoxItem))
                {
                    EditSource(this.listSources.SelectedItem as ESTServices._DescriptionListItem);
                }
            }
        }

        /// <summary>
        /// Both service calls run on the UI thread and need a selected facility. IsDirty is cleared
        /// to mark the freshly loaded state as saved.
        /// </summary>
        private void LoadCrossProducts()
        {
            Guid[] l = new Guid[] { ((ESTServices._Location)this.comboFacilities.SelectedItem).LocationId };
            this.facilityTypes = App.estClient.GetUnitTypesFor(l, App.RegistrationAuthorization);
            this.picklist.listSelection.ItemsSource = this.facilityTypes;
            this.picklist.IsDirty = false;
            this.billingPlans = App.estClient.GetBillingPlansFor(((ESTServices._Location)this.comboFacilities.SelectedItem).LocationId, true, false, App.RegistrationAuthorization);
        }

        /// <summary>
        /// Sends facilityTypes for the selected facility. IsDirty is cleared only when the service
        /// reports success; any exception is logged.
        /// </summary>
        private void SaveCrossSources()
        {
            try
            {
                ESTServices.Response_CrossRef r = App.estClient.UpdateUnitTypesFor(
                    ((ESTServices._Location)this.comboFacilities.SelectedItem).LocationId,
                    this.facilityTypes, App.RegistrationAuthorization);
                if (r.Success)
                {
                    this.picklist.IsDirty = false;
                }
                else
                {
                    System.Windows.MessageBox.Show(r.ErrorDescription[0]);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Releases the worker and detaches the picklist handlers added in
        /// _worker_RunWorkerCompleted. Unlike the rate window, it does not check whether the worker
        /// is busy.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this._worker != null)
            {
                this._worker.DoWork -= new System.ComponentModel.DoWorkEventHandler(this._worker_DoWork);
                this._worker.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);
                this._worker.Dispose();
                this._worker = null;
            }
            this.picklist.buttonSelect.Click -= new RoutedEventHandler(buttonSelect_Click);
            this.picklist.buttonClear.Click -= new RoutedEventHandler(buttonClear_Click);
            this.picklist.buttonClearAll.Click -= new RoutedEventHandler(buttonClearAll_Click);
            this.picklist.buttonSelectAll.Click -= new RoutedEventHandler(buttonSelectAll_Click);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Needs Owner set before the window is shown, since Owner.Icon is read here.
            this.Icon = this.Owner.Icon;
            App.WaitCursorChange();
            _worker = new BackgroundWorker();
            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            _worker.RunWorkerAsync();
        }
        #endregion
    }
}
