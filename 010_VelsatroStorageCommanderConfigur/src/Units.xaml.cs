/*
 * Edits the storage units and unit sizes of one facility through the App.estClient service.
 * Window_Loaded starts a background worker that fetches the units, sizes, features and unit types
 * for _facility. Its completion handler runs on the UI thread, moves the results into the
 * dependency properties and splits units whose Condition is New into a pending list. The user
 * generates units from the number preview and assigns pending units to a size by drag and drop or
 * a button, which queues them in unitsToUpdate. Save runs a second worker that sends every size
 * and queued unit. Removing units or sizes and changing features call the service at once instead
 * of waiting for Save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using QuaneniaSoftware.Windows;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for Units.xaml
    /// </summary>
    public partial class Units : Window
    {

        public Units()
        {
            InitializeComponent();

            // SaveData sets this flag to true on every call, so after any save attempt the window
            // closes on success or when there is nothing to save.
            this.bCloseAfterSave = false;
        }

        #region Common Data Methods - Load - Save - Checks

        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            SaveData();
        }
        /// <summary>
        /// Refuses to start while either worker is busy. Otherwise it copies the bound arrays into
        /// fields and hands them to the save worker, whose completion handler reports the outcome
        /// and closes the window.
        /// </summary>
        private void SaveData()
        {
            try
            {
                // Set before the dirty check, so both the "no changes" branch and a later
                // successful save close the window.
                bCloseAfterSave = true;

                // With nothing dirty the window closes with DialogResult true, and the service is
                // not called.
                if (this.IsDirty == false)
                {
                    App.MessageBoxShow("No changes to save.");
                    if (this.bCloseAfterSave == true)
                    {
                        this.DialogResult = true;
                        this.Close();
                    }
                    return;
                }

                // Saving during a load or a running save is refused with a message. No state is
                // changed, so the user can simply click Save again.
                if (this._worker != null && this._worker.IsBusy == true)
                {
                    App.MessageBoxShow("Space list is current loading data.  Please try again.");
                    return;
                }

                if (this._workerSave != null && this._workerSave.IsBusy == true)
                {
                    App.MessageBoxShow("Space list is current saving data.  Please try again.");
                    return;
                }

                App.WaitCursorChange();

                // The save worker is created once and reused on later saves, so its handlers are
                // attached only once. Window_Closing detaches them.
                if (this._workerSave == null)
                {
                    this._workerSave = new BackgroundWorker();
                    this._workerSave.DoWork += new DoWorkEventHandler(this._worker_DoWorkSave);
                    this._workerSave.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._worker_RunWorkerCompletedSave);
                }
                // The worker's DoWork runs on a thread-pool thread and cannot read dependency
                // properties, because a DependencyObject throws when it is accessed off its own
                // thread. The arrays are therefore copied into plain fields here on the UI thread.
                _spaces = this.Spaces;
                _sizes = this.Sizes;

                this._workerSave.RunWorkerAsync();
            }
            catch (Exception exception)
            {
                // Restores the normal cursor that WaitCursorChange() set above, because the
                // completion handler will not run if RunWorkerAsync failed.
                App.WaitCursorChange(true);
                App.LogError(exception);
            }
        }

        #region Dependency Properties

        /// <summary>
        /// All five arrays are dependency properties so that XAML bindings follow them. The code
        /// always assigns a new array instead of editing one in place, because only a new value
        /// raises a property change that bound lists see.
        /// </summary>
        public static readonly DependencyProperty FeaturesProperty = DependencyProperty.Register("Features", typeof(_UnitFeature[]), typeof(Units));
        public _UnitFeature[] Features
        {
            get
            {
                return (_UnitFeature[])this.GetValue(FeaturesProperty);
            }

            set
            {
                this.SetValue(FeaturesProperty, value);
            }
        }


        /// <summary>
        /// Defaults to false. Local edits set it to true, and only a fully successful save clears
        /// it. SaveData and the Cancel button read it.
        /// </summary>
        public static readonly DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty", typeof(bool), typeof(Units), new PropertyMetadata(false));
        public bool IsDirty
        {
            get
            {
                return (bool)this.GetValue(IsDirtyProperty);
            }

            set
            {
                this.SetValue(IsDirtyProperty, value);
            }
        }


        /// <summary>
        /// Can hold sizes added in this window whose SizeId is still Guid.Empty. The save worker
        /// gives them an id.
        /// </summary>
        public static readonly DependencyProperty SizesProperty = DependencyProperty.Register("Sizes", typeof(_Size[]), typeof(Units));
        public _Size[] Sizes
        {
            get
            {
                return (_Size[])this.GetValue(SizesProperty);
            }

            set
            {
                this.SetValue(SizesProperty, value);
            }
        }


        /// <summary>
        /// After loading, this holds the facility's units except those in Condition New, plus any
        /// units assigned to a size in this window.
        /// </summary>
        public static readonly DependencyProperty SpacesProperty = DependencyProperty.Register("Spaces", typeof(_Space[]), typeof(Units));
        public _Space[] Spaces
        {
            get
            {
                return (_Space[])this.GetValue(SpacesProperty);
            }

            set
            {
                this.SetValue(SpacesProperty, value);
            }
        }



        public static readonly DependencyProperty UnitTypesProperty = DependencyProperty.Register("UnitTypes", typeof(_DescriptionListItem[]), typeof(Units));
        public _DescriptionListItem[] UnitTypes
        {
            get
            {
                return (_DescriptionListItem[])this.GetValue(UnitTypesProperty);
            }

            set
            {
                this.SetValue(UnitTypesProperty, value);
            }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Must be set by the caller before the window loads. The load worker, Add Size, Create
        /// Units and the unit-type reload all read its LocationId.
        /// </summary>
        public _Location _facility;

        /// <summary>
        /// This field and the _sizes, _spaces and _unitTypes fields below pass data between the
        /// background workers and the UI thread. The load worker fills them, and the completion
        /// handler copies them into the dependency properties and sets them back to null.
        /// </summary>
        private _UnitFeature[] _features;

        private _Size[] _sizes;

        private _Space[] _spaces;

        #region Private (Background Workers - bCloseAfterSave - UnitNumberPreview - draggedItems - pendingSpaces - unitsToUpdate - UnitTypes)

        /// <summary>
        /// Created in Window_Loaded and set as the DataContext of gridCreateUnits. GetUnits turns
        /// what the user entered there into new unit objects.
        /// </summary>
        private UnitNumberPreview _unitNumberPreview;

        private _DescriptionListItem[] _unitTypes;

        /// <summary>
        /// _worker loads data once per window. _workerSave is created on the first save.
        /// Window_Closing cancels the close while either one is busy.
        /// </summary>
        private BackgroundWorker _worker;
        private BackgroundWorker _workerSave;

        private bool bCloseAfterSave;

        /// <summary>
        /// Units about to be assigned to a size. They are set on mouse-down or by the Assign
        /// button, consumed by DropSelectedUnits, and then set back to null.
        /// </summary>
        private _Space[] draggedItems;

        /// <summary>
        /// Units not yet assigned to a size, shown in listPendingUnits. It stays null when the
        /// facility has no units, until units are created or moved here.
        /// </summary>
        private _Space[] pendingSpaces;

        /// <summary>
        /// Units assigned to a size in this window. The save worker sends each of them. It is
        /// created in Window_Loaded, so assignments made before loading are not queued.
        /// </summary>
        private List<_Space> unitsToUpdate;

        #endregion

        #endregion

        /// <summary>
        /// Runs off the UI thread and only fills fields; the completion handler publishes them.
        /// Units are requested by facility id, while features are requested with Guid.Empty and so
        /// are not limited to this facility.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Guid[] guids = new Guid[] { _facility.LocationId };
                this._spaces = App.estClient.GetUnits(guids, true, false, App.RegistrationAuthorization);
                this._sizes = App.estClient.GetSizes(guids, System.Guid.Empty, false, App.RegistrationAuthorization);

                this._features = App.estClient.GetUnitFeaturesFor(System.Guid.Empty, true, App.RegistrationAuthorization);
                this._unitTypes = App.estClient.GetUnitTypesFor(new Guid[] { _facility.LocationId }, App.RegistrationAuthorization);

                if (_spaces != null && _sizes != null)
                {
                    // The join keeps only units whose SizeId matches a loaded size, and points
                    // each matched unit's Size at that size object. A unit with no matching size
                    // keeps the Size value it came with.
                    List<UnitSize> items = ((from g in _spaces join s in _sizes on g.SizeId equals s.SizeId select new { u = g, s = s }).OrderBy(a => a.s.Description.ToUpper()).Select(a => new UnitSize(a.s, a.u))).ToList();
                    foreach (UnitSize unitSize in items)
                    {
                        unitSize.Space.Size = unitSize.Size;
                    }

                    // Each feature on a unit takes the Icon of the first feature in the full list
                    // with the same ImageId. A feature with no match keeps its own Icon.
                    foreach (var space in this._spaces)
                    {
                        if (space.Features != null)
                            foreach (var feature in space.Features)
                            {
                                foreach (var litem in this._features)
                                {
                                    if (feature.ImageId == litem.ImageId)
                                    {
                                        feature.Icon = litem.Icon;
                                        break;
                                    }
                                }
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                // DoWork catches its own exceptions, so the completion handler still runs and
                // publishes whatever fields were filled before the failure.
                App.WaitCursorChange(true);
                App.LogError("Error loading unit or unit size data from the database.", false);
                App.LogError(ex);
            }
        }
        /// <summary>
        /// Sends every loaded and added size, not only changed ones, and then every queued unit. A
        /// failed item shows its first error text and sets Result to false, but the loops go on
        /// with the remaining items.
        /// </summary>
        private void _worker_DoWorkSave(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Starts as success. Any failed response or a caught exception turns it to false,
                // and the completion handler reads it.
                e.Result = true;
                foreach (var item in _sizes)
                {
                    if (item != null)
                    {
                        // Response_Size carries no id, so a new size is given its id here and the
                        // units assigned to it take it from their Size below.
                        if (item.SizeId == Guid.Empty)
                            item.SizeId = Guid.NewGuid();
                        Response_Size sresp = App.estClient.UpdateSize(item, App.RegistrationAuthorization);
                        if (sresp.Success == false)
                        {
                            e.Result = false;
                            if (sresp.ErrorDescription != null && sresp.ErrorDescription.Length > 0)
                                App.MessageBoxShow(sresp.ErrorDescription[0]);
                            else
                                App.MessageBoxShow("Error saving size " + item.Description);
                        }
                    }
                }

                // Units come after sizes, so a unit assigned to a new size can copy the id that
                // the size loop just generated.
                if (this.unitsToUpdate != null && this.unitsToUpdate.Count > 0)
                {
                    foreach (var space in this.unitsToUpdate)
                    {
                        if (space.Size != null)
                            space.SizeId = space.Size.SizeId;
                        Response resp = App.estClient.UpdateUnit(space, App.RegistrationAuthorization);
                        if (resp.Success == false)
                        {
                            e.Result = false;
                            if (resp.ErrorDescription != null && resp.ErrorDescription.Length > 0)
                                App.MessageBoxShow(resp.ErrorDescription[0]);
                            else
                                App.MessageBoxShow("Error saving unit " + space.Name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Setting Result to false here makes the completion handler report that not all
                // changes were saved.
                App.WaitCursorChange(true);
                App.LogError("Error saving unit or unit size data.", false);
                App.LogError(ex);
                e.Result = false;
            }
        }
        /// <summary>
        /// Runs on the UI thread, because the worker was started from it. This is where the fields
        /// filled by DoWork become bound properties.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (this._facility != null)
                {
                    this.textFacility.Text = _facility.LocationInfo.BusinessName;
                }
                this.Features = this._features;
                this._features = null;

                this.UnitTypes = this._unitTypes;
                this._unitTypes = null;

                // Units whose Condition is New go to the pending list and the rest stay in Spaces.
                // For example, three loaded units with one of them New give two in Spaces and one
                // pending.
                if (this._spaces != null && this._spaces.Length > 0)
                {
                    List<_Space> pending = new List<_Space>();
                    List<_Space> spaces = new List<_Space>(this._spaces);

                    foreach (_Space space in this._spaces)
                    {
                        if (space.Condition == EnumUnitConditions.New)
                        {
                            pending.Add(space);
                            spaces.Remove(space);
                        }
                    }
                    this.pendingSpaces = pending.ToArray();
                    this._spaces = spaces.ToArray();
                }
                this.Spaces = this._spaces;
                this._spaces = null;

                this.Sizes = this._sizes;
                this._sizes = null;

                // Set directly rather than through binding, because pendingSpaces is a plain field
                // and raises no change notification.
                this.listPendingUnits.ItemsSource = pendingSpaces;

                App.WaitCursorChange(true);
            }
            catch (Exception ex)
            {
                App.WaitCursorChange(true);
                App.LogError("Error loading unit or unit size data into the form.", false);
                App.LogError(ex);
            }
        }
        /// <summary>
        /// The success message and IsDirty = false run only when DoWorkSave caught no error and
        /// reported no failed items.
        /// </summary>
        private void _worker_RunWorkerCompletedSave(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                App.WaitCursorChange(true);
                // Error is checked first because reading Result throws when Error is set. The
                // is-bool test covers a Result that DoWork never assigned.
                if (e.Error != null || !(e.Result is bool) || (bool)e.Result == false)
                {
                    App.MessageBoxShow("Not all changes to this facility were saved.");
                    return;
                }
                this.IsDirty = false;

                App.MessageBoxShow("Successfully saved the changes to this facility.");

                // Always true after SaveData, so a successful save closes the window with
                // DialogResult true.
                if (bCloseAfterSave == true)
                {
                    try
                    {
                        // Closing is skipped if the window is no longer loaded or visible, for
                        // example when the user closed it while the save was running.
                        if (this.IsLoaded == true && this.IsVisible == true)
                        {
                            this.DialogResult = true;
                            this.Close();
                        }
                    }
                    catch (Exception exception)
                    {
                        App.LogError("Error closing the unit window after save.", false);
                        App.LogError(exception);
                    }
                }
            }
            catch (Exception ex)
            {
                App.WaitCursorChange(true);
                App.LogError("Error saving unit or unit size data.", false);
                App.LogError(ex);
            }
        }
        #endregion

        #region Grid Management
        /// <summary>
        /// The new size starts in feet with the facility's LocationId and no SizeId. Only a
        /// confirmed dialog adds it, and only locally; the service gets it on Save.
        /// </summary>
        private void buttonAddSize_Click(object sender, RoutedEventArgs e)
        {
            SizeDetails newsizewindow = new SizeDetails
            {
                Owner = this,
                size = new _Size { UnitOfMeasure = EnumDimensionUnit.Feet, LocationId = _facility.LocationId }
            };

            if (newsizewindow.ShowDialog() == true)
            {
                List<_Size> temp = new List<_Size>();
                if (this.Sizes != null)
                    temp.AddRange(this.Sizes);
                temp.Add(newsizewindow.size);
                this.Sizes = temp.ToArray();
                IsDirty = true;
            }
        }
        /// <summary>
        /// Does nothing unless both a size and a pending unit are selected. The target size is the
        /// one in the clicked button's Tag, and the selected size only acts as a guard.
        /// </summary>
        private void buttonAssignToSize_Click(object sender, RoutedEventArgs e)
        {
            if (this.listSizesCreating.SelectedItem == null ||
                this.listPendingUnits.SelectedItem == null)
                return;

            LoadSelectedItemInDragList((_Space)this.listPendingUnits.SelectedItem);
            DropSelectedUnits((_Size)((Button)sender).Tag);
        }
        /// <summary>
        /// draggedItems was already filled by the mouse-down on the pending list, so only the
        /// target size comes from the button.
        /// </summary>
        private void buttonAssignToSize_Drop(object sender, DragEventArgs e)
        {
            DropSelectedUnits((_Size)((Button)sender).Tag);
        }
        /// <summary>
        /// Closes without setting DialogResult, so ShowDialog returns false. Window_Closing can
        /// still keep the window open while a worker is busy.
        /// </summary>
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            if (IsDirty == true)
            {
                App.MessageBoxShow("Changes were not saved.");
            }
            this.Close();
        }
        /// <summary>
        /// The confirmation defaults to No. Only the local pending list is cleared, and no service
        /// call is made.
        /// </summary>
        private void buttonClearAllPending_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Clear all units from the pending unit list?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                ClearPending();
            }
        }
        private void buttonClearSelectedPending_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Clear the selected units from the pending unit list?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                ClearPendingSelected();
            }
        }
        /// <summary>
        /// Gets the new units from the preview and checks each name against the pending list and
        /// the facility units. A single clash aborts the whole batch, so either all new units are
        /// added or none are.
        /// </summary>
        private void buttonCreateUnits_Click(object sender, RoutedEventArgs e)
        {
            List<_Space> list = new List<_Space>();

            if (this.pendingSpaces != null)
                list.AddRange(this.pendingSpaces);

            List<_Space> listFrom = new List<_Space>(_unitNumberPreview.GetUnits(_facility.LocationId));
            foreach (_Space pending in listFrom)
            {
                // Check that there isn't already a pending created unit with the same name.
                if (this.pendingSpaces != null)
                {
                    foreach (_Space existingSpace in this.pendingSpaces)
                    {
                        // Names are compared trimmed and upper-cased, so " a12" clashes with "A12
                        // ".
                        if (pending.Name.Trim().ToUpper() == existingSpace.Name.Trim().ToUpper())
                        {
                            MessageBox.Show($"Unit {pending.Name.Trim()} already exists in the pending list. Please try to create the unit(s) again.");
                            return;
                        }
                    }
                }

                // Check that there isn't already an existing unit with the same name.
                if (this.Spaces != null)
                {
                    foreach (_Space existingSpace in this.Spaces)
                    {
                        if (pending.Name.Trim().ToUpper() == existingSpace.Name.Trim().ToUpper())
                        {
                            MessageBox.Show($"Unit {pending.Name.Trim()} already exists in the facility unit list. Please try to create the unit(s) again.");
                            return;
                        }
                    }
                }
            }

            // The new units are only added to the pending list; they reach the service once they
            // are assigned to a size and saved.
            this.IsDirty = true;

            list.AddRange(listFrom);

            this.pendingSpaces = list.ToArray();
            this.listPendingUnits.ItemsSource = pendingSpaces;
            // Scrolls to the end, where the new units were appended.
            if (this.listPendingUnits.Items.Count > 0)
                this.listPendingUnits.ScrollIntoView(this.listPendingUnits.Items[this.listPendingUnits.Items.Count - 1]);
        }
        /// <summary>
        /// When the features dialog returns true, the whole feature list is fetched again. Icons
        /// already copied onto units are not changed.
        /// </summary>
        private void buttonFeatures_Click(object sender, RoutedEventArgs e)
        {
            FacilityFeatures ff = new FacilityFeatures
            {
                Owner = this
            };
            if (ff.ShowDialog() == true)
            {
                this.Features = App.estClient.GetUnitFeaturesFor(Guid.Empty, true, App.RegistrationAuthorization);
            }
        }
        /// <summary>
        /// Removes the selected units through the service at once, skipping units that are Reserved
        /// or Rented. It works on a copy of Spaces and reassigns it only when the loop finishes, so
        /// a service failure returns before any removal is shown.
        /// </summary>
        private void buttonRemove_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (listUnits.SelectedItems.Count <= 0)
                    return;

                if (MessageBox.Show("Remove this unit(s)?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) != MessageBoxResult.Yes)
                    return;

                List<_Space> spaces = new List<_Space>(this.Spaces);

                foreach (_Space space in listUnits.SelectedItems)
                {
                    // Reserved and Rented units get a message and stay in place, and the loop goes
                    // on with the next selected unit.
                    if (space.Status == EnumUnitStatus.Reserved || space.Status == EnumUnitStatus.Rented)
                    {
                        MessageBox.Show($"Unit {space.Name.Trim()} is {space.Status.ToString()}. Unassign this unit before removing.");
                        continue;
                    }

                    Response resp = App.estClient.RemoveUnit(space, App.RegistrationAuthorization);
                    if (resp.Success == false)
                    {
                        App.MessageBoxShow("Error removing unit.");
                        return;
                    }
                    spaces.Remove(space);
                }
                // IsDirty is not set, because the service has already applied the removal.
                this.Spaces = spaces.ToArray();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        /// <summary>
        /// Asks for confirmation, defaulting to No, then removes the selected size. Units pointing
        /// at the size are not changed.
        /// </summary>
        private void buttonRemoveSize_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show($"Delete the size item \"{((_Size)listSizes.SelectedItem).Description}\"?".Trim(), "Delete Size", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                Response_Size resp;

                try
                {
                    // A size that has never been sent to the service has an empty SizeId, so it is
                    // removed only from the local list.
                    if (((_Size)this.listSizes.SelectedItem).SizeId == System.Guid.Empty)
                        resp = new Response_Size { Success = true };
                    else
                        resp = App.estClient.RemoveSize((_Size)this.listSizes.SelectedItem, App.RegistrationAuthorization);
                    // Both service removals and local-only removals mark the window dirty and
                    // rebuild Sizes from a copy without the selected item.
                    if (resp.Success == true)
                    {
                        List<_Size> sizes = new List<_Size>(this.Sizes);
                        sizes.Remove((_Size)this.listSizes.SelectedItem);
                        this.IsDirty = true;
                        this.Sizes = sizes.ToArray();
                    }
                    else
                    {
                        MessageBox.Show("Error removing size. " + resp.ErrorDescription[0]);
                    }
                }
                catch (Exception ex)
                {
                    App.LogError(ex);
                }
            }
        }
        private void buttonSizeSettings_Click(object sender, RoutedEventArgs e)
        {
            this.EditSizeDetails((_Size)this.listSizes.SelectedItem);
        }
        /// <summary>
        /// Lists the units whose SizeId equals that of the size in the button's Tag.
        /// </summary>
        private void buttonSizeUnits_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                UnitsInSizeWindow unitSizeDial = new UnitsInSizeWindow();
                unitSizeDial.Owner = this;

                List<_Space> spaces = new List<_Space>();
                foreach (var item in this.Spaces)
                {
                    // Unsaved sizes all have SizeId Guid.Empty, so for any unsaved size this shows
                    // every unit assigned to any unsaved size.
                    if (item.SizeId == ((_Size)((Button)sender).Tag).SizeId)
                    {
                        spaces.Add(item);
                    }
                }

                unitSizeDial.spaces = spaces.ToArray();
                unitSizeDial.ShowDialog();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        private void buttonUnitSettings_Click(object sender, RoutedEventArgs e)
        {
            this.UnitSettings();
        }
        /// <summary>
        /// When the dialog returns true, the facility's unit types are fetched again so that the
        /// combos show the change.
        /// </summary>
        private void buttonUnitTypes_Click(object sender, RoutedEventArgs e)
        {
            UnitTypesWindow typesWindow = new UnitTypesWindow();
            typesWindow.Owner = this;
            if (typesWindow.ShowDialog() == true)
            {
                this.UnitTypes = App.estClient.GetUnitTypesFor(new Guid[] { _facility.LocationId }, App.RegistrationAuthorization);
            }
        }
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            IsDirty = true;
        }
        /// <summary>
        /// This handler and the other check and combo handlers below refresh the unit view so that
        /// FilterUnits runs again with the new settings.
        /// </summary>
        private void checkCondition_Click(object sender, RoutedEventArgs e)
        {
            ListCollectionView view = CollectionViewSource.GetDefaultView(this.listUnits.ItemsSource) as ListCollectionView;
            view?.Refresh();
        }
        /// <summary>
        /// Collects every checked feature box and sends that set as the complete feature list of
        /// each selected unit, at once and without Save. If two boxes are checked, every selected
        /// unit ends up with exactly those two features, whatever it had before.
        /// </summary>
        private void checkFeature_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.listUnits.SelectedItems.Count == 0)
                    return;

                if (this.listFeatures.SelectedItems != null)
                {
                    List<_UnitFeature> features = new List<_UnitFeature>();
                    List<Guid> guids = new List<Guid>();

                    // Only generated item containers are read. For an index without a container,
                    // ContainerFromIndex returns null and that item is skipped.
                    for (int i = 0; i < this.listFeatures.Items.Count; i++)
                    {
                        ListBoxItem item = this.listFeatures.ItemContainerGenerator.ContainerFromIndex(i) as ListBoxItem;
                        if (item != null)
                        {
                            ContentPresenter myContentPresenter = App.FindVisualChild<ContentPresenter>(item);
                            if (myContentPresenter != null)
                            {
                                DataTemplate myDataTemplate = myContentPresenter.ContentTemplate;
                                CheckBox box = (CheckBox)myDataTemplate.FindName("checkFeature", myContentPresenter);
                                if (box.IsChecked == true)
                                {
                                    features.Add((_UnitFeature)box.Tag);
                                }
                            }
                        }
                    }

                    // Each unit gets its own array of the same features. The local units change
                    // before the service is called, so they keep the new list even if the call
                    // reports failure.
                    foreach (_Space space in this.listUnits.SelectedItems)
                    {
                        guids.Add(space.UnitId);
                        space.Features = features.ToArray();
                    }

                    Response_CrossRef resp = App.estClient.UpdateUnitFeaturesFor(guids.ToArray(), features.ToArray(), App.RegistrationAuthorization);
                    if (resp.Success == false)
                    {
                        App.MessageBoxShow(resp.ErrorDescription[0]);
                        return;
                    }

                    ListCollectionView view = CollectionViewSource.GetDefaultView(this.listUnits.ItemsSource) as ListCollectionView;
                    view?.Refresh();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        private void checkStatus_Click(object sender, RoutedEventArgs e)
        {
            ListCollectionView view = CollectionViewSource.GetDefaultView(this.listUnits.ItemsSource) as ListCollectionView;
            view?.Refresh();
        }
        private void checkType_Click(object sender, RoutedEventArgs e)
        {
            ListCollectionView view = CollectionViewSource.GetDefaultView(this.listUnits.ItemsSource) as ListCollectionView;
            view?.Refresh();
        }
        /// <summary>
        /// The null check covers calls made while the text boxes do not exist yet. Checking
        /// upper-cases the existing text and makes later typing upper case. Unchecking only allows
        /// mixed case again and leaves the text as it is.
        /// </summary>
        private void checkUpper_Checked(object sender, RoutedEventArgs e)
        {
            if (this.textboxSuffix != null && this.textboxPrefix != null)
            {
                if (this.checkUpper.IsChecked == true)
                {
                    this.textboxPrefix.Text = this.textboxPrefix.Text.ToUpper();
                    this.textboxSuffix.Text = this.textboxSuffix.Text.ToUpper();
                    this.textboxPrefix.CharacterCasing = CharacterCasing.Upper;
                    this.textboxSuffix.CharacterCasing = CharacterCasing.Upper;
                }
                else
                {
                    this.textboxPrefix.CharacterCasing = CharacterCasing.Normal;
                    this.textboxSuffix.CharacterCasing = CharacterCasing.Normal;
                }
            }
        }
        /// <summary>
        /// Only the local list is emptied. Pending units that already exist on the service are not
        /// removed there.
        /// </summary>
        private void ClearPending()
        {
            this.pendingSpaces = new _Space[0];
            this.listPendingUnits.ItemsSource = this.pendingSpaces;
            this.IsDirty = true;
        }
        /// <summary>
        /// Removes the selected pending units from a copy and reassigns the array, because the list
        /// shows the array itself.
        /// </summary>
        private void ClearPendingSelected()
        {
            List<_Space> list = new List<_Space>(this.pendingSpaces);
            foreach (_Space space in this.listPendingUnits.SelectedItems)
            {
                list.Remove(space);
            }
            this.pendingSpaces = list.ToArray();
            this.listPendingUnits.ItemsSource = this.pendingSpaces;
            this.IsDirty = true;
        }
        /// <summary>
        /// Items that are not _Space leave Accepted unchanged, which means they are shown.
        /// </summary>
        private void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            _Space space = e.Item as _Space;
            if (space == null)
                return;

            e.Accepted = FilterUnits(space);
        }
        /// <summary>
        /// A cleared combo does not refresh here, unlike the status combo below.
        /// </summary>
        private void comboCondition_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comboCondition.SelectedItem != null)
            {
                ListCollectionView view = CollectionViewSource.GetDefaultView(this.listUnits.ItemsSource) as ListCollectionView;
                view?.Refresh();
            }
        }
        private void comboStatus_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListCollectionView view = CollectionViewSource.GetDefaultView(this.listUnits.ItemsSource) as ListCollectionView;
            view?.Refresh();
        }
        private void comboType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comboType.SelectedItem != null)
            {
                ListCollectionView view = CollectionViewSource.GetDefaultView(this.listUnits.ItemsSource) as ListCollectionView;
                view?.Refresh();
            }
        }
        /// <summary>
        /// Requires a unit type. It marks each dragged unit Ready and Available, copies the floor,
        /// building, type and size onto it, moves it from pending into Spaces and the save queue,
        /// and then clears draggedItems.
        /// </summary>
        private void DropSelectedUnits(_Size size)
        {
            try
            {
                // Returns before touching any unit and opens the combo. draggedItems is kept, so a
                // second drop or click applies the same units.
                if (comboUnitType.SelectedItem == null)
                {
                    MessageBox.Show("Unit Type is required, please select a unit type.");
                    comboUnitType.IsDropDownOpen = true;
                    comboUnitType.Focus();
                    return;
                }

                // LocationId is taken from the size, not from _facility. SizeId is copied too, and
                // for an unsaved size it is still Guid.Empty until the save worker gives the size
                // an id.
                foreach (var item in this.draggedItems)
                {
                    item.Condition = EnumUnitConditions.Ready;
                    item.Status = EnumUnitStatus.Available;
                    item.Floor = this.textboxFloor.Text;
                    item.Building = this.textboxBuilding.Text;
                    item.LocationId = size.LocationId;
                    item.UnitTypeId = ((_DescriptionListItem)this.comboUnitType.SelectedItem).Identifier;
                    item.Size = size;
                    item.SizeId = size.SizeId;
                }

                List<_Space> pendsp = new List<_Space>(this.pendingSpaces);
                foreach (var item in this.draggedItems)
                {
                    pendsp.Remove(item);
                }

                this.pendingSpaces = pendsp.ToArray();

                unitsToUpdate?.AddRange(draggedItems);

                // Spaces is rebuilt keyed by name, ignoring case. A dragged unit named "B12"
                // replaces an existing unit "b12" instead of being added next to it. Units with a
                // blank Name are left out of the rebuilt array.
                var map = new Dictionary<string, _Space>(StringComparer.OrdinalIgnoreCase);
                if (this.Spaces != null)
                {
                    foreach (var s in this.Spaces)
                    {
                        if (!string.IsNullOrWhiteSpace(s.Name))
                            map[s.Name] = s;
                    }
                }

                foreach (var item in this.draggedItems)
                {
                    if (!string.IsNullOrWhiteSpace(item.Name))
                        map[item.Name] = item;  // insert/replace
                }

                this.Spaces = map.Values.ToArray();
                this.draggedItems = null;

                this.listPendingUnits.ItemsSource = this.pendingSpaces;

                IsDirty = true;

                ListCollectionView view = CollectionViewSource.GetDefaultView(this.listUnits.ItemsSource) as ListCollectionView;
                view?.Refresh();
            }
            catch (Exception ex)
            {
                App.LogError("Error assigning size to selected units.", false);
                App.LogError(ex);
            }
        }
        /// <summary>
        /// The Cancel button is hidden and disabled, so the dialog can only be left through its
        /// other controls. IsDirty is set whatever the dialog returns.
        /// </summary>
        private void EditSizeDetails(_Size size)
        {
            SizeDetails unitWindow = new SizeDetails
            {
                Owner = this,
                size = size,
            };
            unitWindow.buttonCancel.IsEnabled = false;
            unitWindow.buttonCancel.Visibility = Visibility.Hidden;
            unitWindow.ShowDialog();

            IsDirty = true;
        }
        /// <summary>
        /// Keeps the end number equal to the start each time the start changes. For example, start
        /// 5 sets end to 5, and the user then raises the end for a range.
        /// </summary>
        private void intStart_ValueChanged(object sender, PropertyChangedRoutedEventArgs<int?> e)
        {
            if (this.intEnd != null)
                this.intEnd.Value = e.NewValue;
        }
        /// <summary>
        /// Preview fires before the ListBox updates its selection, so a clicked item outside the
        /// current selection is captured alone; with an extended selection this keeps the whole
        /// set for dragging.
        /// </summary>
        private void listPendingUnits_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _Space clicked = (_Space)((ListBoxItem)sender).Content;
            if (this.listPendingUnits.SelectedItems.Contains(clicked))
                LoadSelectedItemInDragList(clicked);
            else
                this.draggedItems = new _Space[] { clicked };
        }
        /// <summary>
        /// Starts the drag on any move with the button held down. Drop handlers read
        /// this.draggedItems instead of the data passed here, and DoDragDrop does not return until
        /// the drop ends.
        /// </summary>
        private void listPendingUnits_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed && draggedItems != null)
                DragDrop.DoDragDrop(listPendingUnits, this.draggedItems, DragDropEffects.Move);
        }
        /// <summary>
        /// Opens the size editor only when the double-click landed inside the selected item's
        /// container, not on the scrollbar or on empty space.
        /// </summary>
        private void listSizes_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (listSizes.SelectedItem != null)
            {
                UIElement element = (UIElement)e.MouseDevice.DirectlyOver;
                if (listSizes.ItemContainerGenerator.ContainerFromIndex(listSizes.SelectedIndex) != null
                    && element.IsDescendantOf((ListBoxItem)listSizes.ItemContainerGenerator.ContainerFromIndex(listSizes.SelectedIndex)))
                {
                    this.EditSizeDetails((_Size)this.listSizes.SelectedItem);
                }
            }
        }
        /// <summary>
        /// The sender is an item container. Selecting and focusing the size under the cursor shows
        /// which size the drop will use.
        /// </summary>
        private void listSizesCreating_DragOver(object sender, DragEventArgs e)
        {
            ListBoxItem itemcontainer = sender as ListBoxItem;
            this.listSizesCreating.SelectedItem = itemcontainer.Content;
            this.listSizesCreating.Focus();
        }
        private void listSizesCreating_Drop(object sender, DragEventArgs e)
        {
            DropSelectedUnits((_Size)((ListBoxItem)sender).Content);
        }
        /// <summary>
        /// Uses the same check as the size list, so only a double-click on the selected unit opens
        /// its details.
        /// </summary>
        private void listUnits_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this.listUnits.SelectedIndex >= 0)
            {
                UIElement element = (UIElement)e.MouseDevice.DirectlyOver;
                if (this.listUnits.ItemContainerGenerator.ContainerFromIndex(listUnits.SelectedIndex) != null
                    && element.IsDescendantOf((ListBoxItem)this.listUnits.ItemContainerGenerator.ContainerFromIndex(listUnits.SelectedIndex)))
                {
                    this.UnitSettings();
                }
            }
        }
        /// <summary>
        /// With any pending units selected, all of them are taken in selection order and the
        /// argument is ignored. With none selected, only the argument is taken.
        /// </summary>
        private void LoadSelectedItemInDragList(_Space space)
        {
            if (this.listPendingUnits.SelectedItems.Count > 0)
            {
                this.draggedItems = new _Space[this.listPendingUnits.SelectedItems.Count];
                this.listPendingUnits.SelectedItems.CopyTo(this.draggedItems, 0);
            }
            else
            {
                this.draggedItems = new _Space[1];
                this.draggedItems[0] = space;
            }
        }
        #region UnitFilter
        /// <summary>
        /// Each filter applies only when its box is checked and its combo has a selection. The
        /// else-if chain accepts a unit only if it passes every active filter.
        /// </summary>
        public bool FilterUnits(object item)
        {
            _Space space = item as _Space;
            if (space == null)
                return false;

            // For example, with Condition set to Ready and Status set to Available, a Ready but
            // Rented unit passes this test and is rejected by the status test.
            if (this.checkCondition.IsChecked == true && this.comboCondition.SelectedItem != null && space.Condition != (EnumUnitConditions)this.comboCondition.SelectedItem)
            {
                return false;
            }
            else if (this.checkStatus.IsChecked == true && this.comboStatus.SelectedItem != null && space.Status != (EnumUnitStatus)this.comboStatus.SelectedItem)
            {
                return false;
            }
            else if (this.checkType.IsChecked == true && this.comboType.SelectedItem != null && space.UnitTypeId != ((_DescriptionListItem)this.comboType.SelectedItem).Identifier)
            {
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Opens the details dialog with a copy of the selected unit fetched again from the
        /// service. A unit that comes back in Condition New, whatever the dialog returned, is moved
        /// from Spaces to the end of the pending list.
        /// </summary>
        private void UnitSettings()
        {
            try
            {
                UnitDetails unitWindow = new UnitDetails
                {
                    Owner = this,
                    Sizes = this.Sizes,
                    UnitTypes = this.UnitTypes,
                    Space = App.estClient.GetUnit(((_Space)listUnits.SelectedItem).UnitId, App.RegistrationAuthorization)
                };

                // On OK the unit view is refreshed only when the selected unit is still in Spaces,
                // so the filters see any change.
                if (unitWindow.ShowDialog() == true)
                {
                    _Space space = this.Spaces.FirstOrDefault(s => s.UnitId == ((_Space)this.listUnits.SelectedItem).UnitId);
                    if (space != null)
                    {
                        ListCollectionView view = CollectionViewSource.GetDefaultView(this.listUnits.ItemsSource) as ListCollectionView;
                        view?.Refresh();
                    }
                }

                if (unitWindow.Space != null && unitWindow.Space.Condition == EnumUnitConditions.New)
                {
                    List<_Space> spaces = new List<_Space>();
                    if (this.Spaces != null)
                        spaces.AddRange(this.Spaces);

                    spaces.Remove(unitWindow.Space);
                    this.Spaces = spaces.ToArray();

                    spaces.Clear();
                    if (this.pendingSpaces != null && this.pendingSpaces.Length > 0)
                        spaces.AddRange(this.pendingSpaces);
                    spaces.Add(unitWindow.Space);
                    this.pendingSpaces = spaces.ToArray();
                    this.listPendingUnits.ItemsSource = this.pendingSpaces;
                }
            }
            catch (Exception ex)
            {
                App.LogError("Error opening unit details.", false);
                App.LogError(ex);
            }
        }
        /// <summary>
        /// Cancels the close while a worker is busy, so the user has to close again later.
        /// Otherwise it detaches the handlers, disposes each worker and releases the preview's
        /// DataContext.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (this._worker != null)
            {
                // The return here also skips the check of the save worker, which is fine because
                // the close is already cancelled.
                if (this._worker.IsBusy == true)
                {
                    e.Cancel = true;
                    return;
                }

                // Close and dispose the worker.
                this._worker.DoWork -= new DoWorkEventHandler(this._worker_DoWork);
                this._worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);
                this._worker.Dispose();
                this._worker = null;
            }

            if (this._workerSave != null)
            {
                if (this._workerSave.IsBusy == true)
                {
                    e.Cancel = true;
                    return;
                }

                // Close and dispose the worker.
                this._workerSave.DoWork -= new DoWorkEventHandler(this._worker_DoWorkSave);
                this._workerSave.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this._worker_RunWorkerCompletedSave);
                this._workerSave.Dispose();
                this._workerSave = null;
            }

            this.gridCreateUnits.DataContext = null;
        }
        /// <summary>
        /// Needs an Owner, because the icon is copied from it. The load worker is started before
        /// the preview and the queue are created, but these are in place before its completion
        /// handler can run on this same thread.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Icon = this.Owner.Icon;

            App.WaitCursorChange();

            this._worker = new BackgroundWorker();
            this._worker.DoWork += new DoWorkEventHandler(this._worker_DoWork);
            this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);
            this._worker.RunWorkerAsync();

            this._unitNumberPreview = new UnitNumberPreview();
            this.gridCreateUnits.DataContext = this._unitNumberPreview;

            this.unitsToUpdate = new List<_Space>();
        }
        #endregion
    }
}
