/*
 * A window for picking rate-management items. One BackgroundWorker fetches facility locations and
 * unit types. A second fetches the sizes and rate schedule for the location in _location. Both run
 * concurrently from Window_Loaded, and their completion handlers pass the staged results to
 * rateControl and the picklist. Picklist buttons move items from RMItems into PickedRMItems.
 * Closing can be blocked by a busy worker, by unsaved rateControl changes that the user chooses to
 * keep or that fail to save, and it then detaches workers and handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;


namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for RateManagerWindow.xaml
    /// </summary>
    public partial class RateManagerWindow : Window
    {
        public static DependencyProperty LocationsProperty = DependencyProperty.Register("Locations", typeof(ESTServices._Location[]), typeof(RateManagerWindow));
        public static DependencyProperty PickedRMItemsProperty = DependencyProperty.Register("PickedRMItems", typeof(ESTServices._RateManagementItem[]), typeof(RateManagerWindow));
        public static DependencyProperty RMItemsProperty = DependencyProperty.Register("RMItems", typeof(ESTServices._RateManagementItem[]), typeof(RateManagerWindow));

        /// <summary>
        /// Location whose sizes and schedule _workerRM requests.
        /// </summary>
        private Guid _location;
        /// <summary>
        /// These staging fields are written on worker threads and read and then cleared in the
        /// completion handlers. Dependency properties and controls may only be set on the UI
        /// thread.
        /// </summary>
        private ESTServices._Location[] _locations;
        private ESTServices._RateManagementItem[] _rateItems;
        private ESTServices._Size[] _sizes;
        private ESTServices._DescriptionListItem[] _unitTypes;
        private BackgroundWorker _worker;
        private BackgroundWorker _workerRM;

        #region Constructors
        public RateManagerWindow()
        {
            InitializeComponent();
        }
        #endregion Constructors



        #region Properties
        public ESTServices._Location[] Locations
        {
            get { return (ESTServices._Location[])GetValue(LocationsProperty); }
            set { SetValue(LocationsProperty, value); }
        }
        public ESTServices._RateManagementItem[] PickedRMItems
        {
            get { return (ESTServices._RateManagementItem[])GetValue(PickedRMItemsProperty); }
            set { SetValue(PickedRMItemsProperty, value); }
        }
        public ESTServices._RateManagementItem[] RMItems
        {
            get { return (ESTServices._RateManagementItem[])GetValue(RMItemsProperty); }
            set { SetValue(RMItemsProperty, value); }
        }
        #endregion Properties
        #region Methods
        /// <summary>
        /// Hides schedule items whose SizeId is Guid.Empty. Objects of any other type pass.
        /// </summary>
        public bool SourceFilter(object e)
        {
            ESTServices._RateManagementItem item = e as ESTServices._RateManagementItem;
            if (item != null)
            {
                if (item.SizeId == Guid.Empty)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// On failure the exception is logged, and the fields keep their earlier values, null on
        /// the first run. The completion handler then passes those values on.
        /// </summary>
        private void _worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                _locations = App.estClient.GetLocations(null, true, false, ESTServices.EnumLocationTypes.Facility, App.RegistrationAuthorization);
                _unitTypes = App.estClient.GetUnitTypes(true, false, App.RegistrationAuthorization);
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }
        /// <summary>
        /// Runs on the UI thread, so it can set the dependency property and the control's
        /// properties.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.Locations = _locations;
            _locations = null;
            this.rateControl.Locations = this.Locations;
            this.rateControl.UnitTypes = _unitTypes;
        }
        private void _workerRM_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                _sizes = App.estClient.GetSizes(new Guid[] { _location }, Guid.Empty, true, App.RegistrationAuthorization);
                _rateItems = App.estClient.GetRateManagementScheduleFor(_location, App.RegistrationAuthorization);
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }
        /// <summary>
        /// The chained assignment gives rateControl and RMItems the same array, which also becomes
        /// the picklist's source.
        /// </summary>
        private void _workerRM_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.rateControl.Sizes = _sizes;
            _sizes = null;
            this.RMItems = this.rateControl.MngtItems = _rateItems;
            this.picklist.listSource.ItemsSource = RMItems;
            _rateItems = null;
        }
        /// <summary>
        /// Removes the highlighted picks by equality. For example, picks [X, Y, Z] with Y
        /// highlighted become [X, Z].
        /// </summary>
        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            List<ESTServices._RateManagementItem> src = new List<ESTServices._RateManagementItem>(PickedRMItems ?? new ESTServices._RateManagementItem[0]);
            foreach (ESTServices._RateManagementItem item in picklist.listSelection.SelectedItems)
            {
                src.Remove(item);
            }
            this.PickedRMItems = src.ToArray();
            picklist.listSelection.ItemsSource = PickedRMItems;
        }
        /// <summary>
        /// Leaves PickedRMItems null rather than empty. The other handlers treat null as an empty
        /// list.
        /// </summary>
        private void buttonClearAll_Click(object sender, RoutedEventArgs e)
        {
            picklist.listSelection.ItemsSource = null;
            PickedRMItems = null;
        }
        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Appends every highlighted source item that is not already picked under the ==
        /// comparison. Existing picks keep their order ahead of the new ones.
        /// </summary>
        private void buttonSelect_Click(object sender, RoutedEventArgs e)
        {
            List<ESTServices._RateManagementItem> list = new List<ESTServices._RateManagementItem>();
            if (PickedRMItems != null)
            {
                list.AddRange(PickedRMItems);
            }
            foreach (ESTServices._RateManagementItem item in picklist.listSource.SelectedItems)
            {
                if (!list.Exists(x => x == item))
                {
                    list.Add(item);
                }
            }
            PickedRMItems = list.ToArray();
            picklist.listSelection.ItemsSource = PickedRMItems;
        }
        private void buttonSelectAll_Click(object sender, RoutedEventArgs e)
        {
            // A schedule that has not loaded is treated as empty.
            List<ESTServices._RateManagementItem> list = new List<ESTServices._RateManagementItem>(RMItems ?? new ESTServices._RateManagementItem[0]);
            // Takes the whole loaded schedule, including items whose SizeId is Guid.Empty, which
            // SourceFilter hides from the source list.
            this.PickedRMItems = list.ToArray();
            this.picklist.listSelection.ItemsSource = this.PickedRMItems;
        }
        private void comboFacilities_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This first check covers only _worker. A busy _workerRM is caught only after the save
            // prompt below.
            if (_worker != null && _worker.IsBusy)
            {
                e.Cancel = true;
            }
            else
            {
                if (rateControl.IsDirty)
                {
                    // Yes saves and keeps the window open if SaveChanges returns false. No closes
                    // and discards the changes. Cancel keeps the window open.
                    MessageBoxResult result = MessageBox.Show("The changes you made have not been saved.  Would you like to save your changes?", "Save Changes", MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Yes);
                    if (result == MessageBoxResult.Yes)
                    {
                        if (!rateControl.SaveChanges())
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (result == MessageBoxResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                if (this._worker != null)
                {
                    if (_worker.IsBusy)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Handlers are detached and the workers disposed only once neither one is
                    // busy.
                    this._worker.DoWork -= _worker_DoWork;
                    this._worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                    this._worker.Dispose();
                    this._worker = null;
                }
                if (this._workerRM != null)
                {
                    if (_workerRM.IsBusy)
                    {
                        e.Cancel = true;
                        return;
                    }
                    this._workerRM.DoWork -= _workerRM_DoWork;
                    this._workerRM.RunWorkerCompleted -= _workerRM_RunWorkerCompleted;
                    this._workerRM.Dispose();
                    this._workerRM = null;
                }
                // Removing a fresh delegate still works, because delegates compare equal when
                // their target and method match.
                picklist.buttonClear.Click -= new RoutedEventHandler(buttonClear_Click);
                picklist.buttonSelect.Click -= new RoutedEventHandler(buttonSelect_Click);
                picklist.buttonSelectAll.Click -= new RoutedEventHandler(buttonSelectAll_Click);
                picklist.buttonClearAll.Click -= new RoutedEventHandler(buttonClearAll_Click);
            }
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            picklist.buttonSelect.Click += new RoutedEventHandler(this.buttonSelect_Click);
            picklist.buttonClear.Click += new RoutedEventHandler(this.buttonClear_Click);
            picklist.buttonClearAll.Click += new RoutedEventHandler(this.buttonClearAll_Click);
            picklist.buttonSelectAll.Click += new RoutedEventHandler(this.buttonSelectAll_Click);
            // Applies SourceFilter to the source list's items.
            picklist.listSource.Items.Filter = new Predicate<object>(SourceFilter);
            this._worker = new BackgroundWorker();
            this._worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            this._workerRM = new BackgroundWorker();
            this._workerRM.DoWork += new DoWorkEventHandler(_workerRM_DoWork);
            this._workerRM.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_workerRM_RunWorkerCompleted);
            // The two workers run concurrently, and either may finish first. Each completion
            // handler touches only its own results.
            this._worker.RunWorkerAsync();
            this._workerRM.RunWorkerAsync();
        }
        #endregion Methods
    }
}
