/*
 * A window for editing late groups and their late steps. When loaded, it starts a BackgroundWorker
 * that fetches the groups and the notice list from App.estClient. The worker parks the results in
 * private fields, and its completion handler moves them into two dependency properties on the UI
 * thread. Button handlers then add or remove groups and steps, calling the service for each change
 * and rebuilding the arrays locally. OK sends every group back to the service before closing, and
 * closing is refused while the load is still running.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for LateGroups.xaml
    /// </summary>
    public partial class LateGroups : Window
    {
        #region members
        /// <summary>
        /// Registered without metadata, so the value is null until the background load completes;
        /// setters replace the whole array rather than changing it in place.
        /// </summary>
        public static DependencyProperty LateGroupsListProperty = DependencyProperty.Register("LateGroupsList", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._LateGroup[]), typeof(LateGroups));
        public static DependencyProperty NoticesProperty = DependencyProperty.Register("Notices", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._NoticeDescriptionListItem[]), typeof(LateGroups));

        /// <summary>
        /// Hand-off fields written by the worker thread and read once by the completion handler,
        /// which clears them afterwards.
        /// </summary>
        private ESTServices._LateGroup[] _lateGroups;
        private ESTServices._NoticeDescriptionListItem[] _notices;
        private BackgroundWorker _worker; 
        #endregion

        #region properties

        public ESTServices._LateGroup[] LateGroupsList
        {
            get { return (ESTServices._LateGroup[])GetValue(LateGroupsListProperty); }
            set { SetValue(LateGroupsListProperty, value); }
        }

        public ESTServices._NoticeDescriptionListItem[] Notices
        {
            get { return (ESTServices._NoticeDescriptionListItem[])GetValue(NoticesProperty); }
            set { SetValue(NoticesProperty, value); }
        } 
        #endregion

        public LateGroups()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on a background thread, so it only fills fields; dependency properties can only be
        /// set on the thread that owns the window. If a call throws, the error is logged and the
        /// fields not yet filled stay null. For example, a failure in GetNoticesList leaves the
        /// groups loaded but the notices null.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _lateGroups = App.estClient.GetLateGroups(Guid.Empty, true, false, App.RegistrationAuthorization);
                _notices = App.estClient.GetNoticesList(App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs after DoWork, on the UI thread, and publishes whatever the worker fetched, null
        /// included.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Notices = _notices;
            _notices = null;
            LateGroupsList = _lateGroups;
            _lateGroups = null;
            // Called with true here, after the no-argument call made in Window_Loaded before the
            // worker started.
            App.WaitCursorChange(true);
            // GetDefaultView returns null when ItemsSource is null, and casting null is allowed,
            // so the null check covers an empty load.
            ListCollectionView d = (ListCollectionView)CollectionViewSource.GetDefaultView(listGroups.ItemsSource);
            if (d != null)
            {
                d.Refresh();
            }
        }

        /// <summary>
        /// The clicked button's Tag carries the group. If the group's LateSteps array is null, the
        /// list constructor throws and the catch only logs it.
        /// </summary>
        private void buttonAddStep_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _LateGroup lateGroup = ((Button)sender).Tag as _LateGroup;
                List<_LateStep> lateSteps = new List<_LateStep>(lateGroup.LateSteps);
                _LateStep newLateStep = new _LateStep() { LateGroupId = lateGroup.LateGroupId, LateStepId = Guid.NewGuid() };
                // The new step goes one day past the latest existing step, with a floor of 1. For
                // example, steps at 10 and 20 days give max(1, 11, 21) = 21, and a group with no
                // steps gives 1.
                int days = 1;
                foreach (var step in lateGroup.LateSteps)
                {
                    days = Math.Max(days, step.DaysLate + 1);
                }
                newLateStep.DaysLate = days;
                newLateStep.DaysBetween = 1;
                lateSteps.Add(newLateStep);
                lateGroup.LateSteps = lateSteps.ToArray();
                // Set after the new array is built, so the number counts the new step; three steps
                // after adding gives "Step 3 - ". The object is already in the array, so the
                // description is still sent to the service.
                newLateStep.Description = string.Format("Step {0} - ", lateGroup.LateSteps.Length);

                ESTServices.Response_LateGroup response = App.estClient.UpdateLateGroup(lateGroup, App.RegistrationAuthorization);
                if (!response.Success)
                {
                    App.MessageBoxShow(response.ErrorDescription[0]);
                }

                // This runs whether or not the update succeeded. The new step is always found in
                // the array built above, so its editor opens.
                if (lateGroup != null && lateGroup.LateSteps != null)
                {
                    foreach (var step in lateGroup.LateSteps)
                    {
                        if (step.LateStepId == newLateStep.LateStepId)
                        {
                            EditStep(newLateStep);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Only the selected group is affected. The prompt defaults to No.
        /// </summary>
        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            bool deleted = false;
            if (this.listGroups.SelectedItem == null)
            {
                return;
            }
            if (MessageBox.Show(string.Format("Delte the group item \"{0}\"? Warning, this deletion cannot be un-done.",((_LateGroup)this.listGroups.SelectedItem).Description),
                                "Delete Group", 
                                MessageBoxButton.YesNo, 
                                MessageBoxImage.Question, 
                                MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                try
                {
                    // A group with an empty id is treated as never stored by the service, so it is
                    // dropped locally without a remote call.
                    if (((ESTServices._LateGroup)this.listGroups.SelectedItem).LateGroupId == Guid.Empty)
                    {
                        deleted = true;
                    }
                    else
                    {
                        ESTServices.Response_LateGroup response = App.estClient.RemoveLateGroup((ESTServices._LateGroup)this.listGroups.SelectedItem, App.RegistrationAuthorization);
                        deleted = response.Success;
                        if (!deleted)
                        {
                            MessageBox.Show("Error removing group. " + response.ErrorDescription[0]);
                        }
                    }
                    if (deleted)
                    {
                        // A new array is assigned rather than the old one modified, so the
                        // dependency property receives a different value.
                        var groups = new List<_LateGroup>(LateGroupsList);
                        groups.Remove((ESTServices._LateGroup)this.listGroups.SelectedItem);
                        LateGroupsList = groups.ToArray();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error removing group.");
                    App.LogError(ex);
                }
            }
        }

        /// <summary>
        /// The step comes from the clicked button's Tag. Every group is scanned for an entry that
        /// tests == to it.
        /// </summary>
        private void buttonDeleteStep_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _LateStep step = ((Button)sender).Tag as _LateStep;
                if (MessageBox.Show(string.Format("Delete this step? ({0})", step.Description.Trim()),
                                     this.FindResource("ApplicationTitle").ToString(), 
                                     MessageBoxButton.YesNo,
                                     MessageBoxImage.Question,
                                     MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    bool deleted = false;
                    foreach (ESTServices._LateGroup group in LateGroupsList)
                    {
                        if (group.LateSteps != null)
                        {
                            // foreach evaluates group.LateSteps once at the start, so replacing
                            // that array below does not disturb the loop in progress.
                            foreach (var _step in group.LateSteps)
                            {
                                if (_step == step)
                                {
                                    // delete the step
                                    var stepList = new List<_LateStep>(group.LateSteps);
                                    ESTServices.Response_LateStep response = App.estClient.RemoveLateStep(step, App.RegistrationAuthorization);
                                    // On a service failure, the message is shown and the handler
                                    // returns, leaving the local arrays unchanged.
                                    if (!response.Success)
                                    {
                                        App.MessageBoxShow(response.ErrorDescription[0]);
                                        return;
                                    }
                                    else
                                    {
                                        stepList.Remove(step);
                                        group.LateSteps = stepList.ToArray();
                                    }

                                }
                            }
                        }
                        if (deleted)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// The cursor is saved first so every exit path, including the catch, can put it back.
        /// </summary>
        private void buttonNew_Click(object sender, RoutedEventArgs e)
        {
            Cursor c = this.Cursor;
            try
            {
                this.Cursor = Cursors.AppStarting;
                // A new group starts with one step at 10 days late and gets a fresh id here,
                // before the service call, so it can be found again after the reload.
                ESTServices._LateGroup newItem = new _LateGroup() { Description = "Late Group", LateSteps = new _LateStep[1] };
                newItem.LateSteps[0] = new _LateStep() { Description = "Step 1 - Late", DaysLate = 10, LateStepId = Guid.NewGuid() };
                newItem.LateGroupId = Guid.NewGuid();
                ESTServices.Response_LateGroup response = App.estClient.UpdateLateGroup(newItem, App.RegistrationAuthorization);

                if (response.Success)
                {
                    // Blocks the UI thread for one second before the full list is fetched again.
                    System.Threading.Thread.Sleep(1000);
                    LateGroupsList = App.estClient.GetLateGroups(Guid.Empty, true, false, App.RegistrationAuthorization);
                    if (!response.Success)
                    {
                        this.Cursor = c;
                        App.MessageBoxShow(response.ErrorDescription[0]);
                        return;
                    }
                    else
                    {
                        // select the new item
                        if (LateGroupsList != null)
                        {
                            // The reloaded list holds new objects, so the new group is matched by
                            // id instead of by reference to newItem.
                            foreach (var lateGroup in LateGroupsList)
                            {
                                if (lateGroup.LateGroupId == newItem.LateGroupId)
                                {
                                    this.listGroups.SelectedItem = lateGroup;
                                    this.listGroups.ScrollIntoView(lateGroup);
                                    break;
                                }
                            }
                        }
                    }
                    this.Cursor = c;
                }
                else
                {
                    this.Cursor = c;
                    App.MessageBoxShow(response.ErrorDescription[0]);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = c;
                App.LogError(ex);
            }
        }

        /// <summary>
        /// when the the OK button is clicked, we save all groups
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                foreach (ESTServices._LateGroup group in LateGroupsList)
                {
                    ESTServices.Response_LateGroup response = App.estClient.UpdateLateGroup(group, App.RegistrationAuthorization);
                    if (!response.Success)
                    {
                        MessageBox.Show(response.ErrorDescription[0]);
                    }
                }
                this.DialogResult = true;
                this.Close();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// The step button's Tag carries the step to edit.
        /// </summary>
        private void buttonStep_Click(object sender, RoutedEventArgs e)
        {
            EditStep((ESTServices._LateStep)((Button)sender).Tag);
        }

        /// <summary>
        /// Opens a modal LateStepDetails owned by this window, passing in the loaded notices and
        /// the step object itself. The group name is looked up by matching the step's LateGroupId.
        /// If no group matches, GroupName is left unset.
        /// </summary>
        private void EditStep(ESTServices._LateStep step)
        {
            try
            {
                LateStepDetails detail = new LateStepDetails() 
                { 
                    Owner = this, 
                    Notices = this.Notices, 
                    lateStep = step 
                };
                
                if (LateGroupsList != null && LateGroupsList.Length > 0)
                {
                    foreach (var lateGroup in LateGroupsList)
                    {
                        if (lateGroup.LateGroupId == step.LateGroupId)
                        {
                            detail.GroupName = lateGroup.Description;
                            break;
                        }
                    }
                }
                detail.ShowDialog();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void listGroups_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// While the worker is busy the close is cancelled, and the user has to close again once
        /// loading ends. Otherwise the handlers are detached before the worker is disposed.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (this._worker != null)
            {
                if (this._worker.IsBusy)
                {
                    e.Cancel = true; // don't close the window until the background worker is finished doing its thing
                }
                else
                {
                    this._worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
                    this._worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                    this._worker.Dispose();
                    this._worker = null;
                }
            }
        }

        /// <summary>
        /// Needs Owner to be set before the window is shown, because its icon is copied here; a
        /// null Owner throws. The worker is created on every load and released in Window_Closing.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Icon = Owner.Icon;
            App.WaitCursorChange();
            _worker = new BackgroundWorker();
            _worker.DoWork += new DoWorkEventHandler(this._worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);
            _worker.RunWorkerAsync();
        }
    }
}
