/*
 * Manages the tax list and which taxes apply to each facility. Window_Loaded starts a
 * BackgroundWorker that fetches all taxes and the facility locations. Its completion handler then
 * fills listTaxes, the facility combo and the picklist's source list on the UI thread. Selecting a
 * facility loads that facility's taxes into the picklist's selection list. The picklist buttons
 * change facilityTaxes in memory only, and SaveCrossTax sends it to the service. New, edit and
 * delete work on the taxes array and then refresh the lists from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;

namespace Velsatro.StorageCommander.ConfigurationManager {
	/// <summary>
	/// Interaction logic for Taxes.xaml
	/// </summary>
	public partial class Taxes : Window {

        /// <summary>
        /// Registered as a dependency property so the facility list can take part in WPF binding;
        /// it is set only on the UI thread.
        /// </summary>
        public static DependencyProperty FacilitiesProperty = DependencyProperty.Register("Facilities",typeof(ESTServices._Location[]), typeof(Taxes));

        public ESTServices._Location[] Facilities {
            get { return (ESTServices._Location[])GetValue(FacilitiesProperty); }
            set { SetValue(FacilitiesProperty, value); }
        }

        /// <summary>
        /// Holds the locations fetched on the worker thread, because a dependency property can only
        /// be set from the window's own thread. The completion handler moves the value into
        /// Facilities.
        /// </summary>
        private ESTServices._Location[] _facilities;

        private BackgroundWorker _worker;
        /// <summary>
        /// Taxes assigned to the currently selected facility. This array backs the picklist's
        /// selection list and is what SaveCrossTax sends.
        /// </summary>
        private ESTServices._Tax[] facilityTaxes;
        /// <summary>
        /// Every tax returned by the service. listTaxes and the picklist source list both show it,
        /// so replacing it means reassigning both ItemsSource values.
        /// </summary>
        private ESTServices._Tax[] taxes;

        #region form

        public Taxes() {
			this.InitializeComponent();
		}

        /// <summary>
        /// Runs on a thread-pool thread, so it only fills fields and touches no controls. An
        /// exception in either call is logged and swallowed, leaving that field null or at its
        /// previous value.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e) {
            try
            {
                this.LoadTaxes();
                _facilities = App.estClient.GetLocations(null, true, false, ESTServices.EnumLocationTypes.Facility, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs back on the UI thread after DoWork. taxes is null here if loading failed, and
            // the lists then show nothing.
            listTaxes.ItemsSource = taxes;
            if (listTaxes.Items.Count > 0) { listTaxes.SelectedIndex = 0; }
            this.Facilities = _facilities;
            _facilities = null;
            // Selecting the first facility raises SelectionChanged, which loads that facility's
            // taxes through LoadCrossTax.
            if (this.Facilities != null && this.Facilities.Length != 0)
            { comboFacilities.SelectedIndex = 0; }

            picklist.listSource.ItemsSource = taxes;
            if (taxes != null && taxes.Length != 0) { picklist.listSource.SelectedIndex = 0; }
            // Counterpart of the WaitCursorChange call made in Window_Loaded when the load
            // started.
            App.WaitCursorChange(true);
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void buttonClear_Click(object sender, RoutedEventArgs e) {
            if (this.facilityTaxes == null) { return; }
            List<ESTServices._Tax> selected = new List<ESTServices._Tax>(this.facilityTaxes);
            foreach (ESTServices._Tax t in this.picklist.listSelection.SelectedItems) {
                // List.Remove uses the type's Equals and removes only the first match for each
                // selected item.
                selected.Remove(t);
            }
            // The change stays local until SaveCrossTax runs.
            this.facilityTaxes = selected.ToArray();
            this.picklist.listSelection.ItemsSource = this.facilityTaxes;
        }

        private void buttonClearAll_Click(object sender, RoutedEventArgs e) {
            // Clears the list in memory only; a save after this sends a null facilityTaxes.
            this.picklist.listSelection.ItemsSource = null;
            this.facilityTaxes = null;
        }

        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            if (listTaxes.SelectedItem == null) { return; }
            // No is the default button, so pressing Enter keeps the tax. A blank description is
            // shown as a placeholder name.
            if(MessageBox.Show(string.Format("Delte the tax item \"{0}\"?",(string.IsNullOrEmpty(((ESTServices._Tax)listTaxes.SelectedItem).Description) ? "Unnamed Tax" : ((ESTServices._Tax)listTaxes.SelectedItem).Description.Trim())), "Delete Tax",MessageBoxButton.YesNo,MessageBoxImage.Question,MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                try
                {
                    ESTServices.Response_Tax resp = App.estClient.RemoveTax((ESTServices._Tax)listTaxes.SelectedItem, App.RegistrationAuthorization);
                    // The local array is rebuilt only after the service confirms the removal; on
                    // failure only the first error description is shown.
                    if (resp.Success)
                    {
                        List<ESTServices._Tax> taxesL = new List<ESTServices._Tax>(taxes);
                        taxesL.Remove((ESTServices._Tax)listTaxes.SelectedItem);
                        this.taxes = taxesL.ToArray();
                        listTaxes.ItemsSource = this.taxes;
                        picklist.listSource.ItemsSource = this.taxes;
                    }
                    else
                    {
                        MessageBox.Show("Error removing tax. " + resp.ErrorDescription[0]);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error removing tax.");
                    App.LogError(ex);
                }
            }
        }

        private void buttonNew_Click(object sender, RoutedEventArgs e)
        {
            TaxDetails td = new TaxDetails();
            td.Owner = this;
            if(td.ShowDialog().GetValueOrDefault())
            {
                try
                {
                    List<ESTServices._Tax> taxesL = new List<ESTServices._Tax>();
                    // Starts from an empty list when the initial load failed and left taxes null.
                    if (this.taxes != null) { taxesL.AddRange(this.taxes); }
                    taxesL.Add(td.taxItem);
                    this.taxes = taxesL.ToArray();

                    listTaxes.ItemsSource = this.taxes;
                    picklist.listSource.ItemsSource = this.taxes;
                    listTaxes.SelectedItem = td.taxItem;
                }
                catch(Exception ex)
                {
                    App.LogError(ex);
                }
            }
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // SaveCrossTax clears IsDirty only when the service call does not throw, so a flag
            // that is still set afterwards means the save failed and the window stays open.
            if(picklist.IsDirty)
            {
                this.SaveCrossTax();
                if (picklist.IsDirty)
                {
                    MessageBox.Show("Error saving the facility's taxes.");
                    return;
                }
            }

            this.DialogResult = true;
            this.Close();
        }

        private void buttonSave_Click(object sender, RoutedEventArgs e) {
            this.SaveCrossTax();
        }

        private void buttonSelect_Click(object sender, RoutedEventArgs e) {
            List<ESTServices._Tax> selected = new List<ESTServices._Tax>();
            if (this.facilityTaxes != null && this.facilityTaxes.Length != 0) {
                selected.AddRange(this.facilityTaxes);
            }
            foreach (object o in this.picklist.listSource.SelectedItems) {
                ESTServices._Tax t = (ESTServices._Tax)o;
                // Duplicates are found by TaxId, not by reference. If the facility has taxes 1 and
                // 2 and the user adds 2 and 3, the result is 1, 2, 3.
                if (!selected.Exists(x => x.TaxId == t.TaxId)) {
                    selected.Add(t);
                }
            }
            this.facilityTaxes = selected.ToArray();
            this.picklist.listSelection.ItemsSource = this.facilityTaxes;
        }

        private void buttonSelectAll_Click(object sender, RoutedEventArgs e) {
            // Nothing can be selected if the tax list failed to load.
            if (this.taxes == null) { return; }
            List<ESTServices._Tax> selected = new List<ESTServices._Tax>(this.taxes);
            // Replaces whatever the facility had with every available tax, rather than merging the
            // two.
            this.facilityTaxes = selected.ToArray();
            this.picklist.listSelection.ItemsSource = this.facilityTaxes;
        }

        private void buttonSettings_Click(object sender, RoutedEventArgs e) {
            EditCurrentItem();
        }

        private void comboFacilities_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            LoadCrossTax();
        }

        private void EditCurrentItem()
        {
            TaxDetails td = new TaxDetails();
            td.Owner = this;
            td.taxItem = (ESTServices._Tax)listTaxes.SelectedItem;
            if (td.ShowDialog().GetValueOrDefault())
            {
                // Reloads the tax list from the service instead of patching the local array, then
                // reselects the edited item.
                LoadTaxes();
                listTaxes.ItemsSource = this.taxes;
                listTaxes.SelectedItem = td.taxItem;
            }
        }

        private void listTaxes_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            if (listTaxes.SelectedItem != null) {
                // Edits only when the double-click lands inside the selected item's container, so
                // double-clicks on empty space do nothing. ContainerFromIndex returns null when
                // the item has no generated container.
                UIElement r = (UIElement)e.MouseDevice.DirectlyOver;
                if (listTaxes.ItemContainerGenerator.ContainerFromIndex(listTaxes.SelectedIndex) != null &&
                    r.IsDescendantOf((ListBoxItem)listTaxes.ItemContainerGenerator.ContainerFromIndex(listTaxes.SelectedIndex))) {
                    this.EditCurrentItem();
                }
            }
        }

        private void LoadCrossTax() {
            try {
                // Needs a selected facility; without one the property access throws, and the error
                // is only logged.
                facilityTaxes = App.estClient.GetTaxes(Guid.Empty, ((ESTServices._Location)comboFacilities.SelectedItem).LocationId, true, false, App.RegistrationAuthorization);
                picklist.listSelection.ItemsSource = facilityTaxes;

                // Switching facilities reloads from the service and resets IsDirty, so unsaved
                // picklist changes for the previous facility are dropped without a prompt.
                picklist.IsDirty = false;

            } catch (Exception e) {
                App.LogError(e);
            }
        }

        private void LoadTaxes() {
            try {
                // On failure taxes keeps its previous value, which is null on the first load.
                taxes = App.estClient.GetTaxes(Guid.Empty, Guid.Empty, true, false, App.RegistrationAuthorization);
            } catch (Exception e) {
                App.LogError(e);
            }
        }


        private void SaveCrossTax() {
            try {
                // Sends the whole facilityTaxes array for the selected facility; IsDirty is reset
                // only if this call returns without throwing.
                App.estClient.UpdateCrossTax(((ESTServices._Location)comboFacilities.SelectedItem).LocationId, ((ESTServices._Location)comboFacilities.SelectedItem).LocationId, facilityTaxes, App.RegistrationAuthorization);
                picklist.IsDirty = false;

            } catch (Exception e) {
                App.LogError(e);
            }
        }

        private void TabItem_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) {

        }

        private void Window_Closing(object sender, CancelEventArgs e) {
            if (_worker != null) {
                if (_worker.IsBusy) {
                    // Closing is refused while the worker is still loading, so its completion
                    // handler never runs against a closed window.
                    e.Cancel = true;
                    return;
                }
                else {
                    // Unhooking and disposing the worker drops its references to this window.
                    _worker.DoWork -= new DoWorkEventHandler(this._worker_DoWork);
                    _worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);
                    _worker.Dispose();
                    _worker = null;
                }
            }

            // Clearing the list sources and unhooking the picklist buttons releases the picklist
            // control's references to this window's data and handlers.
            this.listTaxes.ItemsSource = null;
            this.listTaxes.DataContext = null;
            this.picklist.listSelection.ItemsSource = null;
            this.picklist.listSelection.DataContext = null;
            this.picklist.listSource.ItemsSource = null;
            this.picklist.listSource.DataContext = null;

            this.picklist.buttonClear.Click -= this.buttonClear_Click;
            this.picklist.buttonSelect.Click -= this.buttonSelect_Click;
            this.picklist.buttonSelectAll.Click -= this.buttonSelectAll_Click;
            this.picklist.buttonClearAll.Click -= this.buttonClearAll_Click;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            picklist.SourceTitle = "Available Taxes";
            picklist.SelectionTitle = "Taxes for this facility";

            // Owner must be set by the caller, because its icon is reused here.
            this.Icon = this.Owner.Icon;

			try {
                App.WaitCursorChange();

                _worker = new BackgroundWorker();
                _worker.DoWork += new DoWorkEventHandler(this._worker_DoWork);
                _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);
                // The completion handler is marshalled to this UI thread, so it cannot run until
                // Window_Loaded returns, even though the worker starts before the picklist
                // handlers are attached.
                _worker.RunWorkerAsync();

                this.picklist.buttonSelect.Click += this.buttonSelect_Click;
                this.picklist.buttonClear.Click += this.buttonClear_Click;
                this.picklist.buttonClearAll.Click += this.buttonClearAll_Click;
                this.picklist.buttonSelectAll.Click += this.buttonSelectAll_Click;

                // GetDefaultView returns null while an ItemsSource is still null, so each sort is
                // applied only to a list that already has a source.
                System.ComponentModel.ICollectionView view = (ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(listTaxes.ItemsSource);
                if (view != null)
                {
                    view.SortDescriptions.Clear();
                    view.SortDescriptions.Add(new System.ComponentModel.SortDescription("Description", System.ComponentModel.ListSortDirection.Ascending));
                }

                view = (ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(this.picklist.listSource.ItemsSource);
                if (view != null)
                {
                    view.SortDescriptions.Clear();
                    view.SortDescriptions.Add(new System.ComponentModel.SortDescription("Description", System.ComponentModel.ListSortDirection.Ascending));
                }

                view = (ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(this.picklist.listSelection.ItemsSource);
                if (view != null)
                {
                    view.SortDescriptions.Clear();
                    view.SortDescriptions.Add(new System.ComponentModel.SortDescription("Description", System.ComponentModel.ListSortDirection.Ascending));
                }
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        #endregion

    }
}
