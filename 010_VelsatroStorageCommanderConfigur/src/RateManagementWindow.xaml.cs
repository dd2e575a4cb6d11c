/*
 * Loads the facility list on one background worker when the window opens, and publishes it through
 * the Locations dependency property. It then selects the first facility if the combo has items.
 * Choosing a facility starts a second worker that fetches that facility's sizes, rate schedule,
 * unit types and contract sources, and hands them to rateControl. Each DoWork fills private
 * hand-off fields on the worker thread. The matching completion handler runs on the UI thread,
 * copies those fields into bindable properties and clears most of them. Closing is refused while
 * either worker is busy or while unsaved rate changes are neither saved nor discarded.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    public partial class RateManagementWindow : Window
    {
        #region Dependency Properties

        /// <summary>
        /// Backs Locations; in this class it is set only by _worker_RunWorkerCompleted once the
        /// facility load finishes.
        /// </summary>
        public static DependencyProperty LocationsProperty = DependencyProperty.Register("Locations", typeof(ESTServices._Location[]), typeof(RateManagementWindow));

        #endregion

        #region Private variables

        private ESTServices._DescriptionListItem[] _contactTypes;
        /// <summary>
        /// Facility id that _workerRM_DoWork loads for; the UI thread writes it before
        /// RunWorkerAsync, and completion compares it with the current selection.
        /// </summary>
        private Guid _location;
        /// <summary>
        /// Hand-off buffer written on the worker thread and moved into Locations on completion.
        /// </summary>
        private ESTServices._Location[] _locations;
        /// <summary>
        /// Like _sizes and _contactTypes, written by _workerRM_DoWork and read by
        /// _workerRM_RunWorkerCompleted.
        /// </summary>
        private ESTServices._RateManagementItem[] _rateItems;
        private ESTServices._Size[] _sizes;
        private ESTServices._DescriptionListItem[] _unitTypes;
        private BackgroundWorker _worker;
        private BackgroundWorker _workerRM;

        #endregion

        #region Public properties

        public ESTServices._Location[] Locations
        {
            get { return (ESTServices._Location[])GetValue(LocationsProperty); }
            set { SetValue(LocationsProperty, value); }
        }

        #endregion

        #region Public constructor

        public RateManagementWindow()
        {
            InitializeComponent();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// A failed call is logged and leaves _locations null, so completion then sets Locations to
        /// null.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _locations = App.estClient.GetLocations(null, true, false,
                    ESTServices.EnumLocationTypes.Facility, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns. Moving SelectedIndex from -1 to 0 raises the
        /// combo's SelectionChanged event.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Locations = _locations;
            // The array now lives in the dependency property; the buffer is cleared.
            _locations = null;
            if (this.comboFacility.Items.Count > 0) this.comboFacility.SelectedIndex = 0;
        }

        /// <summary>
        /// The four calls run in order. If one throws, the rest are skipped and their fields keep
        /// whatever they held before, which is null for each field the completion handler clears.
        /// </summary>
        private void _workerRM_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _sizes = App.estClient.GetSizes(new Guid[] { _location },
                    Guid.Empty, true, App.RegistrationAuthorization);
                _rateItems = App.estClient.GetRateManagementScheduleFor(_location, App.RegistrationAuthorization);
                _unitTypes = App.estClient.GetUnitTypesFor(new Guid[] { _location }, App.RegistrationAuthorization);
                _contactTypes = App.estClient.GetContractSourceListFor(new Guid[] { _location },
                    ESTServices.EnumMarketType.Source, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Pushes the fetched data into rateControl. WaitCursorChange(true) here pairs with the
        /// WaitCursorChange() call in comboFacility_SelectionChanged.
        /// </summary>
        private void _workerRM_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.rateControl.Sizes = this._sizes;
            this._sizes = null;

            this.rateControl.MngtItems = this._rateItems;
            this._rateItems = null;

            this.rateControl.UnitTypes = this._unitTypes;

            this.rateControl.ContactSources = this._contactTypes;
            this._contactTypes = null;

            App.WaitCursorChange(true);

            // Catches up on a selection made during the load. Example: the user picks A, then
            // picks B while A loads. B's SelectionChanged returns early because the worker is
            // busy, so here B's id differs from _location (A), and the handler reruns for B with
            // null event args.
            if (this.comboFacility.SelectedItem != null &&
                ((ESTServices._Location)this.comboFacility.SelectedItem).LocationId != this._location)
                comboFacility_SelectionChanged(this.comboFacility, null);
        }

        #endregion

        #region Events

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A facility selected while the previous load is still running is loaded when that load
        /// completes.
        /// </summary>
        private void comboFacility_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Returning before _location is written keeps the running DoWork reading a stable
                // id; the completion handler picks up the skipped selection.
                if (_workerRM.IsBusy) return;
                App.WaitCursorChange();
                // Must be set before RunWorkerAsync so DoWork sees the new id. With no selected
                // item the cast yields null and reading LocationId throws, which the catch below
                // logs.
                this._location = ((ESTServices._Location)this.comboFacility.SelectedItem).LocationId;
                _workerRM.RunWorkerAsync();
                // The list control saves the schedule for this facility.
                this.rateControl.Location = (ESTServices._Location)this.comboFacility.SelectedItem;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Every early return below sets e.Cancel, so the window stays open and Closing can run
        /// again later.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Refuses to close while the facility list is still loading.
            if (this._worker != null && this._worker.IsBusy)
            {
                e.Cancel = true;
                return;
            }

            // Yes saves and stays open if SaveChanges returns false. Cancel stays open. No falls
            // through, so the window closes and the edits are dropped.
            if (rateControl.IsDirty == true)
            {
                MessageBoxResult result = MessageBox.Show("The changes you made have not been saved.  Would you like to save your changes?",
                    "Save Changes", MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Yes);
                switch (result)
                {
                    case MessageBoxResult.Yes:
                        if (!this.rateControl.SaveChanges())
                        {
                            e.Cancel = true;
                            return;
                        }
                        break;
                    case MessageBoxResult.Cancel:
                        e.Cancel = true;
                        return;
                    default:
                        break;
                }
            }

            if (this._worker != null)
            {
                if (this._worker.IsBusy == true)
                {
                    e.Cancel = true;
                    return;
                }
                this._worker.DoWork -= new System.ComponentModel.DoWorkEventHandler(this._worker_DoWork);
                this._worker.RunWorkerCompleted -=
                    new System.ComponentModel.RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);
                this._worker.Dispose();
                this._worker = null;
            }

            // Handlers are detached and the field nulled after disposal, so the null checks above
            // skip a worker that is already gone if Closing runs again.
            if (this._workerRM != null)
            {
                if (this._workerRM.IsBusy == true)
                {
                    e.Cancel = true;
                    return;
                }
                this._workerRM.DoWork -= new System.ComponentModel.DoWorkEventHandler(this._workerRM_DoWork);
                this._workerRM.RunWorkerCompleted -=
                    new System.ComponentModel.RunWorkerCompletedEventHandler(this._workerRM_RunWorkerCompleted);
                this._workerRM.Dispose();
                this._workerRM = null;
            }
        }

        /// <summary>
        /// Workers are created here, not in the constructor. comboFacility_SelectionChanged reads
        /// _workerRM.IsBusy, so a selection before this point throws inside its try and is only
        /// logged.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this._worker = new BackgroundWorker();
            this._worker.DoWork += new DoWorkEventHandler(this._worker_DoWork);
            this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);

            this._workerRM = new BackgroundWorker();
            this._workerRM.DoWork += new DoWorkEventHandler(this._workerRM_DoWork);
            this._workerRM.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._workerRM_RunWorkerCompleted);

            _worker.RunWorkerAsync();
        }

        #endregion

    }
}
