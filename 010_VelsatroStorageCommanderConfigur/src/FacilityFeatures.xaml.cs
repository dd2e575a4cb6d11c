/*
 * A WPF window for maintaining unit features and choosing which of them are assigned to a selected
 * facility. When the window loads, a BackgroundWorker fetches the facility locations and the
 * feature list through App.estClient. On completion, the UI thread binds the facility combo,
 * sorted by business name, and the picklist source list, then attaches the picklist button
 * handlers. The assigned set for the chosen facility lives in _facilityFeatures; the select and
 * clear buttons rebuild it as a new array and rebind it, and Save sends it back for that facility.
 * Closing is refused while the worker is still running.
 */
namespace Velsatro.StorageCommander.ConfigurationManager
{
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ESTServices;

    /// <summary>
    /// Interaction logic for FacilityFeatures.xaml
    /// </summary>
    public partial class FacilityFeatures : Window
    {
        #region Dependency Properties
        /// <summary>
        /// Features is a dependency property, so XAML can bind to it. Every method here replaces
        /// the whole array instead of changing it in place, so bindings see a new value.
        /// </summary>
        public static DependencyProperty FeaturesProperty = DependencyProperty.Register("Features", typeof(_UnitFeature[]), typeof(FacilityFeatures));
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(FacilityFeatures));
        #endregion

        #region Public Properties
        public _UnitFeature[] Features
        {
            get { return (_UnitFeature[])GetValue(FeaturesProperty); }
            set { SetValue(FeaturesProperty, value); }
        }
        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        #endregion

        #region Private Fields
        /// <summary>
        /// Facility locations written by the worker thread and read in the completion handler on
        /// the UI thread.
        /// </summary>
        private _Location[] _facilities;
        /// <summary>
        /// Features assigned to the selected facility. Null means nothing loaded or everything
        /// cleared. Each change builds a new array and rebinds picklist.listSelection to it.
        /// </summary>
        private _UnitFeature[] _facilityFeatures;
        /// <summary>
        /// Hand-off buffer from the worker thread to the completion handler. It is cleared once
        /// copied into Features.
        /// </summary>
        private _UnitFeature[] _features;
        /// <summary>
        /// Created in Window_Loaded and disposed in Window_Closing.
        /// </summary>
        private BackgroundWorker _worker;
        #endregion

        #region Constructor
        public FacilityFeatures()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Runs on a thread-pool thread, so it only writes fields and touches no controls. A
        /// failure is logged and swallowed, which leaves the fields null; the completion handler
        /// checks for null before it selects anything.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _facilities = App.estClient.GetLocations(null, true, false, EnumLocationTypes.Facility, App.RegistrationAuthorization);
                _features = App.estClient.GetUnitFeaturesFor(Guid.Empty, true, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs back on the UI thread after DoWork ends, so controls can be touched here.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            comboFacilities.DataContext = _facilities;
            if (_facilities != null)
            {
                // A null or empty result leaves the combo with nothing selected.
                if (_facilities.Length > 0)
                {
                    comboFacilities.SelectedIndex = 0;
                }
            }
            // Sorting the default view orders what the combo displays by LocationInfo.BusinessName
            // without reordering the _facilities array. A null ItemsSource gives no view, and the
            // sort is skipped.
            ListCollectionView cv = CollectionViewSource.GetDefaultView(comboFacilities.ItemsSource) as ListCollectionView;
            if (cv != null)
            {
                cv.SortDescriptions.Clear();
                cv.SortDescriptions.Add(new SortDescription("LocationInfo.BusinessName", ListSortDirection.Ascending));
                cv.Refresh();
            }

            Features = _features;
            // Only the dependency property keeps the array from here on.
            _features = null;
            picklist.listSource.ItemsSource = Features;
            if (Features != null)
            {
                if (Features.Length > 0)
                {
                    picklist.listSource.SelectedIndex = 0;
                }
            }

            // Handlers are attached only after the lists are bound, so the picklist buttons cannot
            // act on unloaded data. Window_Closing detaches them again.
            picklist.buttonSelect.Click += new RoutedEventHandler(buttonSelect_Click);
            picklist.buttonClear.Click += new RoutedEventHandler(buttonClear_Click);
            picklist.buttonClearAll.Click += new RoutedEventHandler(buttonClearAll_Click);
            picklist.buttonSelectAll.Click += new RoutedEventHandler(buttonSelectAll_Click);

            // Pairs with the WaitCursorChange call made in Window_Loaded before the worker
            // started.
            App.WaitCursorChange(true);
        }

        /// <summary>
        /// Opens the details dialog on a blank feature. After OK, the whole feature list is fetched
        /// again rather than appended to, so the picklist source and listFeatures show the stored
        /// descriptions. Any exception is logged.
        /// </summary>
        private void buttonAddFeature_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var win = new FacilityFeatureDetails()
                {
                    Feature = new _UnitFeature(), // for a new one prior to display
                    Owner = this,
                };
                if (win.ShowDialog().GetValueOrDefault())
                {
                    Features = App.estClient.GetUnitFeaturesFor(Guid.Empty, true, App.RegistrationAuthorization);
                    picklist.listSource.ItemsSource = Features; // rebind as items may have changed (descriptions)
                    ListCollectionView cv = CollectionViewSource.GetDefaultView(listFeatures.ItemsSource) as ListCollectionView;
                    if (cv != null)
                    {
                        cv.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Copies the assigned array and removes each item highlighted in the selection list. Those
        /// items come from _facilityFeatures itself, so List.Remove finds them. A null assignment
        /// becomes an empty array.
        /// </summary>
        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            List<_UnitFeature> selected = _facilityFeatures != null ? new List<_UnitFeature>(_facilityFeatures) : new List<_UnitFeature>();
            foreach (_UnitFeature item in picklist.listSelection.SelectedItems)
            {
                selected.Remove(item);
            }
            _facilityFeatures = selected.ToArray();
            picklist.listSelection.ItemsSource = _facilityFeatures;
        }

        /// <summary>
        /// Leaves _facilityFeatures null rather than empty, and Save sends that null as it is.
        /// </summary>
        private void buttonClearAll_Click(object sender, RoutedEventArgs e)
        {
            picklist.listSelection.ItemsSource = null;
            _facilityFeatures = null;
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// Deletes the highlighted feature on the service after a Yes answer. The default button is
        /// No.
        /// </summary>
        private void buttonRemoveFeature_Click(object sender, RoutedEventArgs e)
        {
            if (listFeatures.SelectedItem == null)
            {
                return;
            }
            if (MessageBox.Show(string.Format("Delete the feature item \"{0}\"?", 
                ((_UnitFeature)listFeatures.SelectedItem).Description), "Delete Feature", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                try
                {
                    Response response = App.estClient.DeleteUnitFeatures(((_UnitFeature)listFeatures.SelectedItem).UnitFeatureId, App.RegistrationAuthorization);
                    if (response.Success)
                    {
                        var deletedId = ((_UnitFeature)listFeatures.SelectedItem).UnitFeatureId;
                        List<_UnitFeature> resFeat = new List<_UnitFeature>(Features);
                        // Removed by instance here, since Features holds the same objects that
                        // listFeatures shows.
                        resFeat.Remove((_UnitFeature)listFeatures.SelectedItem);
                        Features = resFeat.ToArray();
                        listFeatures.ItemsSource = Features;
                        picklist.listSource.ItemsSource = Features;
                        if (_facilityFeatures != null)
                        {
                            List<_UnitFeature> remaining = new List<_UnitFeature>(_facilityFeatures);
                            // The assigned list is matched by id, not by instance, because it was
                            // fetched separately per facility and may hold different objects.
                            remaining.RemoveAll(x => x.UnitFeatureId == deletedId);
                            _facilityFeatures = remaining.ToArray();
                            picklist.listSelection.ItemsSource = _facilityFeatures;
                        }
                    }
                    else
                    {
                        // Only the first error description is shown.
                        App.MessageBoxShow("Error removing feature: " + response.ErrorDescription[0]);
                    }
                }
                catch (Exception ex)
                {
                    App.LogError(ex);
                }
            }
        }

        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            SaveCrossFeatures();
        }

        /// <summary>
        /// Merges the items highlighted in the source list into the assigned set and skips ids
        /// already present. For example, assigned {A,B} plus highlighted {B,C} gives {A,B,C}.
        /// Matching is by UnitFeatureId because the two lists hold separately fetched objects.
        /// </summary>
        private void buttonSelect_Click(object sender, RoutedEventArgs e)
        {
            List<_UnitFeature> selected = new List<_UnitFeature>();
            if (_facilityFeatures != null)
            {
                if (_facilityFeatures.Length > 0)
                {
                    selected.AddRange(_facilityFeatures);
                }
            }
            foreach (_UnitFeature item in picklist.listSource.SelectedItems)
            {
                if (!selected.Exists(x=>x.UnitFeatureId == item.UnitFeatureId))
                {
                    selected.Add(item);
                }
            }
            _facilityFeatures = selected.ToArray();
            picklist.listSelection.ItemsSource = _facilityFeatures;
        }

        private void buttonSelectAll_Click(object sender, RoutedEventArgs e)
        {
            // Replaces any earlier assignment with a copy of every feature. A null Features gives
            // an empty array.
            List<_UnitFeature> selected = Features != null ? new List<_UnitFeature>(Features) : new List<_UnitFeature>();
            _facilityFeatures = selected.ToArray();
            picklist.listSelection.ItemsSource = _facilityFeatures;
        }

        private void buttonSettings_Click(object sender, RoutedEventArgs e)
        {
            if (listFeatures.SelectedItem != null)
                EditCurrentItem();
        }

        private void comboFacilities_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            LoadCrossFeatures();
        }
        
        /// <summary>
        /// Both callers check that SelectedItem is non-null before calling. On OK, the view is
        /// refreshed so the edited description appears.
        /// </summary>
        private void EditCurrentItem()
        {
            var feature = listFeatures.SelectedItem as _UnitFeature;
            // The dialog edits the listed feature itself, so a cancel puts back what was stored.
            string description = feature.Description;
            byte[] icon = feature.Icon;
            Guid imageId = feature.ImageId;
            var win = new FacilityFeatureDetails()
            {
                Owner = this,
                Feature = feature,
            };
            if (win.ShowDialog().GetValueOrDefault())
            {
                ListCollectionView cv = CollectionViewSource.GetDefaultView(listFeatures.ItemsSource) as ListCollectionView;
                if (cv != null)
                {
                    cv.Refresh();
                }
            }
            else
            {
                feature.Description = description;
                feature.Icon = icon;
                feature.ImageId = imageId;
            }
        }

        private void listFeatures_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (listFeatures.SelectedItem != null)
            {
                EditCurrentItem();
            }
        }

        /// <summary>
        /// Fetches the features assigned to the chosen facility and rebinds the selection list.
        /// IsDirty is cleared because the list now matches what the service returned. A failure is
        /// logged, and the previous list stays bound.
        /// </summary>
        private void LoadCrossFeatures()
        {
            try
            {
                _facilityFeatures = App.estClient.GetUnitFeaturesFor(((_Location)comboFacilities.SelectedItem).LocationId, true, App.RegistrationAuthorization);
                picklist.listSelection.ItemsSource = _facilityFeatures;
                picklist.IsDirty = false;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Sends _facilityFeatures for the one selected facility. IsDirty is cleared only on
        /// success, so after a failure the picklist still counts as changed and the first error
        /// description is shown.
        /// </summary>
        private void SaveCrossFeatures()
        {
            try
            {
                Response_CrossRef response = App.estClient.UpdateUnitFeaturesFor(
                    new Guid[] { ((_Location)comboFacilities.SelectedItem).LocationId }, _facilityFeatures, App.RegistrationAuthorization);
                if (response.Success)
                {
                    picklist.IsDirty = false;
                }
                else
                {
                    App.MessageBoxShow(response.ErrorDescription[0]);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // The close is cancelled while the worker runs, so the completion handler never binds
            // controls on a closed window.
            if (_worker != null)
            {
                if (_worker.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
                _worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
                _worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                _worker.Dispose();
                _worker = null;
            }
            // Clears the picklist bindings and detaches the button handlers that were attached in
            // the completion handler.
            if (picklist != null)
            {
                picklist.listSelection.ItemsSource = null;
                picklist.listSelection.DataContext = null;
                picklist.listSource.ItemsSource = null;
                picklist.listSource.DataContext = null;
                picklist.buttonClear.Click -= new RoutedEventHandler(buttonClear_Click);
                picklist.buttonSelect.Click -= new RoutedEventHandler(buttonSelect_Click);
                picklist.buttonSelectAll.Click -= new RoutedEventHandler(buttonSelectAll_Click);
                picklist.buttonClearAll.Click -= new RoutedEventHandler(buttonClearAll_Click);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must be set before the window is shown, because its icon is read here.
            Icon = Owner.Icon;

            App.WaitCursorChange();
            _worker = new BackgroundWorker();
            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            // The worker starts only after both handlers are attached, so the completion handler
            // cannot be missed.
            _worker.RunWorkerAsync();
        }
        
    }
}
