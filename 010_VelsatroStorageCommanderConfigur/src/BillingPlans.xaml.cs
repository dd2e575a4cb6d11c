/*
 * Lets a user maintain the master list of billing plans and choose which of them are assigned to
 * the facility picked in comboFacilities. On load, a BackgroundWorker fetches all plans, facility
 * locations, late groups and notices into private staging fields. Its completion handler moves
 * them into the dependency properties, binds, groups and sorts the picklist source, and selects
 * the first facility. That selection raises SelectionChanged, and LoadCrossPlans then fetches the
 * facility's own plans into facilityPlans. The picklist Select and Clear buttons replace
 * facilityPlans with a new array and rebind listSelection. Save sends that array to the service
 * for the selected facility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velsatro.StorageCommander.ConfigurationManager {

    public partial class BillingPlans : Window {

        /// <summary>
        /// Plans, Locations, LateGroups and Notices are filled on the UI thread by
        /// _worker_RunWorkerCompleted from the matching staging fields, and are handed on to the
        /// BillingPlanDetails dialog.
        /// </summary>
        public static DependencyProperty LateGroupsProperty =
            DependencyProperty.Register("LateGroups", typeof(ESTServices._LateGroup[]), typeof(BillingPlans));
        public ESTServices._LateGroup[] LateGroups {
            get { return (ESTServices._LateGroup[])GetValue(LateGroupsProperty); }
            set { SetValue(LateGroupsProperty, value); }
        }

        public static DependencyProperty LocationsProperty =
            DependencyProperty.Register("Locations", typeof(ESTServices._Location[]), typeof(BillingPlans));
        public ESTServices._Location[] Locations {
            get { return (ESTServices._Location[])GetValue(LocationsProperty); }
            set { SetValue(LocationsProperty, value); }
        }

        public static DependencyProperty NoticesProperty =
            DependencyProperty.Register("Notices", typeof(ESTServices._NoticeDescriptionListItem[]), typeof(BillingPlans));
        public ESTServices._NoticeDescriptionListItem[] Notices {
            get { return (ESTServices._NoticeDescriptionListItem[])GetValue(NoticesProperty); }
            set { SetValue(NoticesProperty, value); }
        }

        public static DependencyProperty PlansProperty =
            DependencyProperty.Register("Plans", typeof(ESTServices._BillingPlan[]), typeof(BillingPlans));
        public ESTServices._BillingPlan[] Plans {
            get { return (ESTServices._BillingPlan[])GetValue(PlansProperty); }
            set { SetValue(PlansProperty, value); }
        }

        /// <summary>
        /// Plans assigned to the facility selected in comboFacilities, bound to
        /// picklist.listSelection. Select and Clear never change it in place; they assign a new
        /// array. ClearAll sets it to null, and SaveCrossPlans sends whatever it holds.
        /// </summary>
        public ESTServices._BillingPlan[] facilityPlans;

        /// <summary>
        /// Staging fields written on the worker thread, because a DependencyObject may only be set
        /// on its own thread. The completion handler copies each one into its dependency property
        /// and then sets the field to null.
        /// </summary>
        private ESTServices._LateGroup[] _lateGroups;
        private ESTServices._Location[] _locations;
        private ESTServices._NoticeDescriptionListItem[] _notices;
        private ESTServices._BillingPlan[] _plans;
        private BackgroundWorker _worker;


        public BillingPlans() {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on a thread-pool thread. If one call throws, the later calls are skipped and their
        /// fields stay null. The exception is logged rather than rethrown, so e.Error in the
        /// completion handler stays null.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e) {
            try {
                _plans = App.estClient.GetBillingPlans(Guid.Empty, Guid.Empty, true, false, App.RegistrationAuthorization);
                _locations = App.estClient.GetLocations(null, true, false, ESTServices.EnumLocationTypes.Facility, App.RegistrationAuthorization);
                _lateGroups = App.estClient.GetLateGroups(Guid.Empty, true, false, App.RegistrationAuthorization);
                _notices = App.estClient.GetNoticesList(App.RegistrationAuthorization);
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread once the fetch ends. Setting comboFacilities.SelectedIndex to 0
        /// synchronously calls LoadCrossPlans, which sets listSelection.ItemsSource, so the
        /// selection view below exists. If the locations fetch failed or returned an empty array,
        /// listSelection keeps no source and is not sorted.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            try {
                this.Plans = _plans;
                _plans = null;
                picklist.listSource.ItemsSource = this.Plans;
                if (this.Plans != null && this.Plans.Length > 0) {
                    picklist.listSource.SelectedIndex = 0;
                }
                this.Locations = _locations;
                _locations = null;
                if (this.Locations != null && this.Locations.Length > 0) {
                    this.comboFacilities.SelectedIndex = 0;
                }
                this.LateGroups = _lateGroups;
                _lateGroups = null;
                this.Notices = _notices;
                _notices = null;

                // GetDefaultView returns null for a null source, hence the check. Items are
                // grouped by Category, and sorting on Category before Description makes the groups
                // appear alphabetically, with plans sorted by description inside each group.
                var pickListItems = (System.Windows.Data.ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(picklist.listSource.ItemsSource);
                if (pickListItems != null) {
                    pickListItems.GroupDescriptions.Clear();
                    pickListItems.GroupDescriptions.Add(new System.Windows.Data.PropertyGroupDescription("Category"));
                    pickListItems.SortDescriptions.Clear();
                    pickListItems.SortDescriptions.Add(new SortDescription("Category", ListSortDirection.Ascending));
                    pickListItems.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Ascending));
                }

                var pickListSelections = (System.Windows.Data.ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(picklist.listSelection.ItemsSource);
                if (pickListSelections != null) {
                    pickListSelections.SortDescriptions.Clear();
                    pickListSelections.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Ascending));
                }
            } catch (Exception ex) {
                App.LogError(ex);
            } finally {
                // Runs in finally so the wait cursor set in Window_Loaded is restored even if
                // binding throws.
                App.WaitCursorChange(true);
            }
        }

        /// <summary>
        /// The items in listSelection are the elements of facilityPlans, so each Remove finds the
        /// same object. A null facilityPlans becomes an empty array instead of staying null.
        /// </summary>
        private void buttonClear_Click(object sender, RoutedEventArgs e) {
            var newPlans = new List<ESTServices._BillingPlan>();
            if (facilityPlans != null) {
                newPlans.AddRange(facilityPlans);
            }
            foreach (ESTServices._BillingPlan plan in picklist.listSelection.SelectedItems) {
                newPlans.Remove(plan);
            }

            this.facilityPlans = newPlans.ToArray();

            picklist.listSelection.ItemsSource = facilityPlans;
        }

        /// <summary>
        /// Unlike Clear, this leaves facilityPlans null rather than empty.
        /// </summary>
        private void buttonClearAll_Click(object sender, RoutedEventArgs e) {
            picklist.listSelection.ItemsSource = null;
            this.facilityPlans = null;
        }

        /// <summary>
        /// Acts on the plan selected in listItems, and the confirmation defaults to No. On success
        /// the plan is dropped from a copy of Plans and the picklist source is rebound. On failure
        /// only the first error description is shown.
        /// </summary>
        private void buttonDelete_Click(object sender, RoutedEventArgs e) {
            try {
                ESTServices._BillingPlan plan = listItems.SelectedItem as ESTServices._BillingPlan;
                if (plan != null) {
                    if (MessageBox.Show(string.Format("Delete billing plan {0}?", plan.Description.Trim()), this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes) {
                        ESTServices.Response_BillingPlan res = App.estClient.RemoveBillPlan(Guid.Empty, plan, App.RegistrationAuthorization);
                        if (!res.Success) {
                            MessageBox.Show(res.ErrorDescription[0]);
                        } else {
                            var newPlans = new List<ESTServices._BillingPlan>(this.Plans);
                            newPlans.Remove(plan);
                            this.Plans = newPlans.ToArray();
                            picklist.listSource.ItemsSource = this.Plans;
                        }
                    }
                }
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Starts a plan with monthly billing, anniversary billing and ProrateTo set to 1. If the
        /// dialog returns true, the plan is appended to a new copy of Plans, which may be null if
        /// loading failed. This method calls no service itself.
        /// </summary>
        private void buttonNew_Click(object sender, RoutedEventArgs e) {
            try {
                var bpd = new BillingPlanDetails();
                bpd.Owner = this;
                bpd.Plan = new ESTServices._BillingPlan {ProrateTo = 1, BillingPeriod = ESTServices.EnumBillingPeriodTypes.Monthly, IsAnniversary = true};
                bpd.Groups = this.LateGroups;
                bpd.Notices = this.Notices;
                if (bpd.ShowDialog().GetValueOrDefault()) {
                    var newPlans = new List<ESTServices._BillingPlan>();
                    if (this.Plans != null) {
                        newPlans.AddRange(this.Plans);
                    }
                    newPlans.Add(bpd.Plan);
                    this.Plans = newPlans.ToArray();
                    listItems.SelectedItem = bpd.Plan;
                    picklist.listSource.ItemsSource = this.Plans;
                }
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Closes without saving facility assignments; Window_Closing still runs.
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e) {
            this.DialogResult = true;
            this.Close();
        }

        private void buttonSave_Click(object sender, RoutedEventArgs e) {
            SaveCrossPlans();
        }

        /// <summary>
        /// Matches on BillingPlanId rather than on object identity, because LoadCrossPlans returns
        /// separate instances from those in Plans. For example, if facilityPlans holds plan A and
        /// the user selects A and B in the source list, only B is added.
        /// </summary>
        private void buttonSelect_Click(object sender, RoutedEventArgs e) {
            var newPlans = new List<ESTServices._BillingPlan>();
            if (facilityPlans != null) {
                newPlans.AddRange(this.facilityPlans);
            }
            foreach (ESTServices._BillingPlan plan in picklist.listSource.SelectedItems) {
                if (!newPlans.Exists(x => x.BillingPlanId == plan.BillingPlanId)) {
                    newPlans.Add(plan);
                }
            }
            this.facilityPlans = newPlans.ToArray();
            picklist.listSelection.ItemsSource = facilityPlans;
        }

        private void buttonSelectAll_Click(object sender, RoutedEventArgs e) {
            // Copies Plans into a new array so that later Select or Clear edits do not change
            // Plans itself. Does nothing if Plans is null because loading failed.
            if (this.Plans == null) {
                return;
            }
            var newPlans = new List<ESTServices._BillingPlan>(this.Plans);

            this.facilityPlans = newPlans.ToArray();
            picklist.listSelection.ItemsSource = facilityPlans;
        }

        private void buttonSettings_Click(object sender, RoutedEventArgs e) {
            EditCurrentItem();
        }

        /// <summary>
        /// The clicked button's Tag holds the plan. Unsaved picklist edits must be saved first;
        /// answering No aborts. If no facility is selected, the cast yields null and the resulting
        /// exception is caught and logged.
        /// </summary>
        private void buttonTaxes_Click(object sender, RoutedEventArgs e) {
            try {
                if (picklist.IsDirty) {
                    if (MessageBox.Show("Save Changes?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes) {
                        SaveCrossPlans();
                    } else {
                        MessageBox.Show("Changes must be saved before applying taxes.");
                        return;
                    }
                }
                ESTServices._BillingPlan plan = (ESTServices._BillingPlan)(sender as Button).Tag;
                var taw = new TaxAssignmentWindow();
                taw.Owner = this;
                taw.AvailableTaxes = App.estClient.GetTaxes(Guid.Empty, ((ESTServices._Location)comboFacilities.SelectedItem).LocationId, true, false, App.RegistrationAuthorization);
                taw.DescriptionListItemEx = App.estClient.GetCrossReferencesTax(((ESTServices._Location)comboFacilities.SelectedItem).LocationId, plan.BillingPlanId, string.Format("Taxes Assigned To {0}", plan.Description), App.RegistrationAuthorization);
                if (taw.ShowDialog().GetValueOrDefault()) {
                    // A null item list is replaced with an empty array before it is sent, so the
                    // update carries an empty set of taxes.
                    if (taw.DescriptionListItemEx.Items == null) {
                        taw.DescriptionListItemEx.Items = new ESTServices._DescriptionListItem[0];
                    }
                    ESTServices.Response_CrossRef res = App.estClient.UpdateCrossReferencesTax(taw.DescriptionListItemEx, App.RegistrationAuthorization);
                    if (!res.Success) {
                        App.MessageBoxShow(res.ErrorDescription[0]);
                    }
                }
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Reloads the new facility's plans, replacing any unsaved selection edits without a
        /// prompt.
        /// </summary>
        private void comboFacilities_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            LoadCrossPlans();
        }

        /// <summary>
        /// Hands the selected plan object itself to the dialog. The dialog result is ignored, and
        /// neither list is rebound afterwards.
        /// </summary>
        private void EditCurrentItem() {
            var bpd = new BillingPlanDetails();
            bpd.Owner = this;
            bpd.Plan = (ESTServices._BillingPlan)listItems.SelectedItem;
            bpd.Groups = this.LateGroups;
            bpd.Notices = this.Notices;
            bpd.ShowDialog();
        }

        private void listItems_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            // Opens the editor only when the element under the mouse lies inside the selected
            // item's container. A double-click on empty space or the scrollbar therefore does
            // nothing.
            if ((listItems.SelectedItem != null) && (listItems.ItemContainerGenerator.ContainerFromIndex(listItems.SelectedIndex) != null) && ((System.Windows.UIElement)e.MouseDevice.DirectlyOver).IsDescendantOf((System.Windows.Controls.ListBoxItem)listItems.ItemContainerGenerator.ContainerFromIndex(listItems.SelectedIndex))) {
                EditCurrentItem();
            }
        }

        /// <summary>
        /// The result replaces facilityPlans outright. IsDirty is cleared because the selection now
        /// matches what the service returned.
        /// </summary>
        private void LoadCrossPlans() {
            try {
                if (comboFacilities.SelectedItem != null) {
                    facilityPlans = App.estClient.GetBillingPlans(Guid.Empty, ((ESTServices._Location)comboFacilities.SelectedItem).LocationId, true, false, App.RegistrationAuthorization);
                    picklist.listSelection.ItemsSource = facilityPlans;
                    picklist.IsDirty = false;
                }
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Sends the plans for exactly one location, wrapped in a one-element array. IsDirty is
        /// cleared only on success, so a failed save keeps the Taxes prompt active.
        /// </summary>
        private void SaveCrossPlans() {
            try {
                ESTServices.Response_BillingPlan res = App.estClient.UpdateCrossBillingPlan(new Guid[] { ((ESTServices._Location)comboFacilities.SelectedItem).LocationId }, Guid.Empty, facilityPlans, App.RegistrationAuthorization);
                if (!res.Success) {
                    App.MessageBoxShow(res.ErrorDescription[0]);
                } else {
                    picklist.IsDirty = false;
                }
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Cancels closing while the worker runs, so the completion handler never touches a closed
        /// window; the user must close again afterwards. It then detaches the picklist handlers
        /// that Window_Loaded attached.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e) {
            if (_worker != null) {
                if (_worker.IsBusy) {
                    e.Cancel = true;
                    return;
                } else {
                    _worker.DoWork -= _worker_DoWork;
                    _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                    _worker.Dispose();
                    _worker = null;
                }
            }

            picklist.buttonClear.Click -= buttonClear_Click;
            picklist.buttonSelect.Click -= buttonSelect_Click;
            picklist.buttonSelectAll.Click -= buttonSelectAll_Click;
            picklist.buttonClearAll.Click -= buttonClearAll_Click;
        }

        /// <summary>
        /// Owner must be set before showing, since its icon is copied. The wait cursor set here is
        /// restored by the completion handler's finally block.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            this.Icon = this.Owner.Icon;
            picklist.buttonSelect.Click += buttonSelect_Click;
            picklist.buttonClear.Click += buttonClear_Click;
            picklist.buttonClearAll.Click += buttonClearAll_Click;
            picklist.buttonSelectAll.Click += buttonSelectAll_Click;
            _worker = new BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
            _worker.RunWorkerAsync();
            App.WaitCursorChange();
        }

    }

}
