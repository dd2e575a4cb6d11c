/*
 * Lets a user maintain the list of contract sources for one MarketingType and choose which of them
 * apply to each facility. After the window loads, a BackgroundWorker fetches the facilities and
 * the full list off the UI thread, and the completion handler binds them and only then hooks up
 * the picklist buttons. Two arrays are kept side by side. sources is the full list: New, Edit and
 * Delete send the whole array to UpdateContractSources. facilitySources is the subset for the
 * facility chosen in the combo: the picklist buttons edit it locally, changing facility reloads
 * it, and Save sends it with UpdateCrossSource.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.ConfigurationManager
{

    /// <summary>
    /// Interaction logic for MarketingSources.xaml
    /// </summary>
    public partial class MarketingSources : Window
    {
        #region Fields

        /// <summary>
        /// Registered as a dependency property so the facility array can take part in WPF binding;
        /// it is only set on the UI thread, from _worker_RunWorkerCompleted.
        /// </summary>
        public static DependencyProperty FacilitiesProperty = DependencyProperty.Register("Facilities", typeof(_Location[]), typeof(MarketingSources));
        /// <summary>
        /// Must be set before the window is shown, because Window_Loaded chooses the titles from it
        /// and both service loads filter by it.
        /// </summary>
        public EnumMarketType MarketingType;
        /// <summary>
        /// Holds the worker thread's result until the completion handler, which runs on the UI
        /// thread, copies it into Facilities and clears it; a DependencyObject can only be changed
        /// from the thread that owns it.
        /// </summary>
        _Location[] _facilities;
        BackgroundWorker _worker;
        /// <summary>
        /// Selection for the facility currently in the combo; null means nothing selected, and
        /// Select and Clear treat it the same as empty.
        /// </summary>
        _DescriptionListItem[] facilitySources;
        /// <summary>
        /// Full list for MarketingType, shown in both listSources and picklist.listSource; it is
        /// replaced with a new array after each change so that resetting ItemsSource refreshes both
        /// lists.
        /// </summary>
        _DescriptionListItem[] sources;
        /// <summary>
        /// Set on the worker thread and read in the completion handler, which runs after DoWork has
        /// finished.
        /// </summary>
        bool loadFailed;

        #endregion Fields

        #region Properties

        public _Location[] Facilities
        {
            get { return (_Location[])GetValue(FacilitiesProperty); }
            set { SetValue(FacilitiesProperty, value); }
        }

        #endregion Properties

        #region Constructors

        public MarketingSources() { InitializeComponent(); }

        #endregion Constructors

        #region Methods

        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Both loads share one try, so a failure in either sets loadFailed and the
                // completion handler discards both results.
                _facilities = App.estClient.GetLocations(null, true, false, EnumLocationTypes.Facility, App.RegistrationAuthorization);
                sources = App.estClient.GetContractSourceList(MarketingType, true, false, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            { loadFailed = true; App.LogError(ex); }
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed load would let New send a list holding only the new item, so the window closes.
            if (loadFailed)
            {
                // Passing true here, on both the failure and success paths, pairs with the
                // argument-less WaitCursorChange call made in Window_Loaded.
                App.WaitCursorChange(true);
                App.MessageBoxShow("The sources could not be loaded.");
                Close();
                return;
            }
            Facilities = _facilities;
            _facilities = null;
            if ((Facilities != null) && (Facilities.Length > 0))
            {
                // Selecting the first facility gives LoadCrossProducts a facility to read when the
                // selection changes.
                this.comboFacilities.SelectedIndex = 0;
            }
            this.listSources.ItemsSource = sources;
            this.picklist.listSource.ItemsSource = sources;
            if ((sources != null) && (sources.Length > 0))
            {
                this.picklist.listSource.SelectedIndex = 0;
            }
            // The picklist handlers are attached only after a successful load, so Select and
            // Select All cannot run before sources exists; Window_Closing detaches them again, and
            // removing a handler that was never added has no effect.
            picklist.buttonSelect.Click += this.buttonSelect_Click;
            picklist.buttonClear.Click += this.buttonClear_Click;
            picklist.buttonClearAll.Click += this.buttonClearAll_Click;
            picklist.buttonSelectAll.Click += this.buttonSelectAll_Click;
            App.WaitCursorChange(true);
        }

        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            // With no current selection there is nothing to remove.
            if (this.facilitySources == null)
            { return; }
            List<_DescriptionListItem> cleared = new List<_DescriptionListItem>(this.facilitySources);
            foreach (_DescriptionListItem dl in picklist.listSelection.SelectedItems)
            {
                // List.Remove compares with the item's Equals; the highlighted items are the
                // objects bound from facilitySources itself.
                cleared.Remove(dl);
            }
            this.facilitySources = cleared.ToArray();
            this.picklist.listSelection.ItemsSource = this.facilitySources;
        }

        private void buttonClearAll_Click(object sender, RoutedEventArgs e)
        {
            // Only the local selection is cleared; the service is not told until Save.
            this.picklist.listSelection.ItemsSource = null;
            this.facilitySources = null;
        }

        /// <summary>
        /// Deletes from the full list and sends the whole list to the service. On failure the local
        /// list is put back, matching the displayed lists.
        /// </summary>
        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Delete The Selected Item?", FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                // The full list is copied, the chosen item removed, and the whole remaining list
                // sent, not just the deleted item.
                List<_DescriptionListItem> updated = new List<_DescriptionListItem>();
                if ((this.sources != null) && (this.sources.Length > 0))
                { updated.AddRange(this.sources); }
                _DescriptionListItem di = (_DescriptionListItem)this.listSources.SelectedItem;
                // Remove returns false when nothing is selected or the item is no longer in the
                // list, and then no service call is made.
                if (updated.Remove(di))
                {
                    _DescriptionListItem[] previous = this.sources;
                    this.sources = updated.ToArray();
                    Response r = App.estClient.UpdateContractSources(this.sources, this.MarketingType, App.RegistrationAuthorization);
                    if (!r.Success)
                    {
                        MessageBox.Show(r.ErrorDescription[0]);
                        this.sources = previous;
                        return;
                    }
                    // Both lists are rebound only after the service accepts the change.
                    this.listSources.ItemsSource = this.sources;
                    this.picklist.listSource.ItemsSource = this.sources;
                }
            }
        }

        private void buttonNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                NewMarketingSource newSource = new NewMarketingSource()
                { Owner = this };
                if (newSource.ShowDialog() == true)
                {
                    List<_DescriptionListItem> updated = new List<_DescriptionListItem>();
                    if ((this.sources != null) && (this.sources.Length > 0))
                    { updated.AddRange(this.sources); }
                    // The identifier is generated here, so the service receives the new item with
                    // its Guid already set.
                    _DescriptionListItem di = new _DescriptionListItem()
                    {
                        Description = newSource.NewSource,
                        Identifier = Guid.NewGuid(),
                    };
                    updated.Add(di);
                    this.sources = updated.ToArray();
                    Response r = App.estClient.UpdateContractSources(this.sources, this.MarketingType, App.RegistrationAuthorization);
                    if (!r.Success)
                    {
                        MessageBox.Show(r.ErrorDescription[0]);
                        // Taking the new item back out returns sources to the items it held before
                        // the add, and the displayed lists were never rebound.
                        updated.Remove(di);
                        this.sources = updated.ToArray();
                        return;
                    }
                    this.listSources.ItemsSource = this.sources;
                    this.picklist.listSource.ItemsSource = this.sources;
                }
            }
            catch (Exception ex)
            { App.LogError(ex); }
        }

        /// <summary>
        /// Saves the picklist selection for the facility in the combo.
        /// </summary>
        private void buttonSave_Click(object sender, RoutedEventArgs e)
        { SaveCrossSources(); }

        private void buttonSaveSources_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog; on a window opened with
            // Show it throws InvalidOperationException.
            this.DialogResult = true;
            Close();
        }

        private void buttonSelect_Click(object sender, RoutedEventArgs e)
        {
            List<_DescriptionListItem> selected = new List<_DescriptionListItem>();
            if ((this.facilitySources != null) && (this.facilitySources.Length > 0))
            { selected.AddRange(this.facilitySources); }
            foreach (_DescriptionListItem di in this.picklist.listSource.SelectedItems)
            {
                // Duplicates are detected by Identifier, not by reference: with A already
                // selected, choosing A and B adds only B.
                if (selected.Exists(new Predicate<_DescriptionListItem>(x => x.Identifier == di.Identifier)) == false)
                { selected.Add(di); }
            }
            this.facilitySources = selected.ToArray();
            this.picklist.listSelection.ItemsSource = this.facilitySources;
        }

        /// <summary>
        /// Does nothing if the sources failed to load and the list is still null.
        /// </summary>
        private void buttonSelectAll_Click(object sender, RoutedEventArgs e)
        {
            if (this.sources == null)
            { return; }
            // Replaces the selection with a copy of the full list rather than merging into it.
            List<_DescriptionListItem> selected = new List<_DescriptionListItem>(this.sources);
            this.facilitySources = selected.ToArray();
            this.picklist.listSelection.ItemsSource = this.facilitySources;
        }

        /// <summary>
        /// With no selected item EditSource receives null, and the resulting exception is caught
        /// and logged there.
        /// </summary>
        private void buttonSettings_Click(object sender, RoutedEventArgs e)
        { EditSource((_DescriptionListItem)this.listSources.SelectedItem); }

        private void comboFacilities_SelectionChanged(object sender, SelectionChangedEventArgs e)
        { LoadCrossProducts(); }

        private void EditSource(_DescriptionListItem di)
        {
            try
            {
                NewMarketingSource newSource = new NewMarketingSource()
                {
                    Owner = this,
                    NewSource = di.Description,
                };
                if (newSource.ShowDialog() == true)
                {
                    // The item object is shared with the sources array, so changing its
                    // Description puts the new text into the array sent to the service below.
                    di.Description = newSource.NewSource;
                    List<_DescriptionListItem> updated = new List<_DescriptionListItem>();
                    if ((this.sources != null) && (this.sources.Length > 0))
                    { updated.AddRange(this.sources); }
                    // Like New and Delete, this sends the whole list, not only the edited item.
                    Response r = App.estClient.UpdateContractSources(sources, this.MarketingType, App.RegistrationAuthorization);
                    if (!r.Success)
                    {
                        MessageBox.Show(r.ErrorDescription[0]);
                        this.sources = updated.ToArray();
                    }
                }
            }
            catch (Exception ex)
            { App.LogError(ex); }
        }

        private void listSources_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (this.listSources.SelectedItem != null)
            {
                UIElement original = (UIElement)e.MouseDevice.DirectlyOver;
                // Container of the selected row; it is null when that row has no generated
                // container.
                var item = listSources.ItemContainerGenerator.ContainerFromIndex(listSources.SelectedIndex) as ListBoxItem;
                if (item != null)
                {
                    // Editing starts only when the double-click landed inside the selected row, so
                    // double-clicking the scroll bar or empty space opens nothing.
                    if (original.IsDescendantOf(item))
                    { EditSource((_DescriptionListItem)this.listSources.SelectedItem); }
                }
            }
        }

        private void LoadCrossProducts()
        {
            try
            {
                // The service takes an array of facility ids, here holding just the selected
                // facility; with no selection the cast gives null, and the exception is caught and
                // logged.
                Guid[] FacilityIDs = new Guid[] { ((_Location)this.comboFacilities.SelectedItem).LocationId };
                this.facilitySources = App.estClient.GetContractSourceListFor(FacilityIDs, this.MarketingType, App.RegistrationAuthorization);
                this.picklist.listSelection.ItemsSource = this.facilitySources;
                // The picklist now matches what the service holds, so it is marked clean.
                picklist.IsDirty = false;
            }
            catch (Exception ex)
            { App.LogError(ex); }
        }

        private void SaveCrossSources()
        {
            try
            {
                // Sends the current facilitySources, which is null after Clear All, for the
                // selected facility; IsDirty is reset only if the service reports success.
                Response_CrossRef r = App.estClient.UpdateCrossSource(((_Location)this.comboFacilities.SelectedItem).LocationId, this.facilitySources, this.MarketingType, App.RegistrationAuthorization);
                if (r.Success)
                { picklist.IsDirty = false; }
                else
                { MessageBox.Show(r.ErrorDescription[0]); }
            }
            catch (Exception ex)
            { App.LogError(ex); }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this._worker != null)
            {
                // The worker's handlers are detached and the worker disposed, so a window that
                // closes early drops its reference to them.
                this._worker.DoWork -= this._worker_DoWork;
                this._worker.RunWorkerCompleted -= this._worker_RunWorkerCompleted;
                this._worker.Dispose();
                this._worker = null;
            }
            picklist.buttonSelect.Click -= this.buttonSelect_Click;
            picklist.buttonClear.Click -= this.buttonClear_Click;
            picklist.buttonClearAll.Click -= this.buttonClearAll_Click;
            picklist.buttonSelectAll.Click -= this.buttonSelectAll_Click;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must be set before the window is shown, because its icon is copied here.
            this.Icon = this.Owner.Icon;
            // Each market type sets its own tab header and title; any other value keeps whatever
            // the XAML defines.
            switch (MarketingType)
            {
                case EnumMarketType.Category:
                    this.tabSources.Header = "Categories";
                    this.Title = "Contact Categories";
                    break;
                case EnumMarketType.Reason:
                    this.tabSources.Header = "Reasons";
                    this.Title = "Contact Closure Reasons";
                    break;
                case EnumMarketType.Source:
                    this.tabSources.Header = "Sources";
                    this.Title = "Contact Sources";
                    break;
            }
            App.WaitCursorChange();
            this._worker = new BackgroundWorker();
            this._worker.DoWork += this._worker_DoWork;
            this._worker.RunWorkerCompleted += this._worker_RunWorkerCompleted;
            // DoWork runs on a thread-pool thread; RunWorkerCompleted is raised back on the UI
            // thread that started the worker.
            this._worker.RunWorkerAsync();
        }

        #endregion Methods
    }
}
