/*
 * Shows storage units (_Space items) in listUnits and narrows them by a fixed status, feature
 * checkboxes, optional condition, status, type and size combos, and a case-insensitive name
 * search. Filtering works on the default ListCollectionView of listUnits.ItemsSource:
 * SetupFiltering installs FilterUnits as its predicate and sorts by SortOrder, and the change
 * handlers only call Refresh so the predicate rereads the current control state.
 * CollectionViewSource_StatusFilter applies the same rules through FilterEventArgs. Selection
 * publishes the chosen names through SelectedUnitList, and a left double-click on the selected row
 * raises the bubbling UnitDoubleClick event. Unloaded removes the predicate and Loaded puts it
 * back.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for UnitSelectionAvailableControl.xaml
    /// </summary>
    public partial class UnitSelectionAvailableControl : UserControl
    {
        /// <summary>
        /// When bFilterUnitStatus is true, the unit with this id passes the status check whatever
        /// its status; Guid.Empty, set by the constructor, turns that exemption off.
        /// </summary>
        public Guid gOriginalReservedUnitId;
        bool _bFilterUnitStatus;

        /// <summary>
        /// Registered without metadata, so it reads false until set and has no change callback.
        /// </summary>
        public static DependencyProperty ChangeVehicleProperty = DependencyProperty.Register("ChangeVehicle", typeof(Boolean), typeof(UnitSelectionAvailableControl));
        public bool ChangeVehicle
        {
            get { return (bool)GetValue(ChangeVehicleProperty); }
            set { SetValue(ChangeVehicleProperty, value); }
        }

        /// <summary>
        /// Written by listUnits_SelectionChanged with the selected unit names joined by ", ".
        /// </summary>
        public static DependencyProperty SelectedUnitListProperty = DependencyProperty.Register("SelectedUnitList", typeof(string), typeof(UnitSelectionAvailableControl));
        public string SelectedUnitList
        {
            get { return (string)GetValue(SelectedUnitListProperty); }
            set { SetValue(SelectedUnitListProperty, value); }
        }

        /// <summary>
        /// Read once on Loaded: in single selection mode the unit with the same UnitId becomes the
        /// view's current item.
        /// </summary>
        public static DependencyProperty SelectedUnitProperty = DependencyProperty.Register("SelectedUnit", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space), typeof(UnitSelectionAvailableControl));
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space SelectedUnit
        {
            get { return (Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space)GetValue(SelectedUnitProperty); }
            set { SetValue(SelectedUnitProperty, value); }
        }

        public static DependencyProperty SizesProperty = DependencyProperty.Register("Sizes", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size[]), typeof(UnitSelectionAvailableControl));
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size[] Sizes
        {
            get { return (Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size[])GetValue(SizesProperty); }
            set { SetValue(SizesProperty, value); }
        }

        public static DependencyProperty SpacesProperty = DependencyProperty.Register("Spaces", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space[]), typeof(UnitSelectionAvailableControl));
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space[] Spaces
        {
            get { return (Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space[])GetValue(SpacesProperty); }
            set { SetValue(SpacesProperty, value); }
        }

        /// <summary>
        /// The one status the filters accept while bFilterUnitStatus is true, apart from the unit
        /// in gOriginalReservedUnitId. With no metadata it defaults to the enum's zero value.
        /// </summary>
        public static DependencyProperty StatusFilterProperty = DependencyProperty.Register("StatusFilter", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumUnitStatus), typeof(UnitSelectionAvailableControl));
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumUnitStatus StatusFilter
        {
            get { return (Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumUnitStatus)GetValue(StatusFilterProperty); }
            set { SetValue(StatusFilterProperty, value); }
        }

        public static DependencyProperty UnitFeaturesProperty = DependencyProperty.Register("UnitFeatures", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._UnitFeature[]), typeof(UnitSelectionAvailableControl));
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._UnitFeature[] UnitFeatures
        {
            get { return (Velsatro.StorageCommander.ConfigurationManager.ESTServices._UnitFeature[])GetValue(UnitFeaturesProperty); }
            set { SetValue(UnitFeaturesProperty, value); }
        }

        public static DependencyProperty UnitTypesProperty = DependencyProperty.Register("UnitTypes", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[]), typeof(UnitSelectionAvailableControl));
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[] UnitTypes
        {
            get { return (Velsatro.StorageCommander.ConfigurationManager.ESTServices._DescriptionListItem[])GetValue(UnitTypesProperty); }
            set { SetValue(UnitTypesProperty, value); }
        }

        /// <summary>
        /// Bubble routing lets any ancestor handle it; listUnits_MouseDoubleClick raises it with
        /// the selected _Space.
        /// </summary>
        public static RoutedEvent UnitDoubleClickEvent = EventManager.RegisterRoutedEvent("UnitDoubleClick", RoutingStrategy.Bubble, typeof(UnitDoubleClickEventHandler), typeof(UnitSelectionAvailableControl));
        public event UnitDoubleClickEventHandler UnitDoubleClick
        {
            add { AddHandler(UnitDoubleClickEvent, value); }
            remove { RemoveHandler(UnitDoubleClickEvent, value); }
        }

        /// <summary>
        /// Setting true collapses borderStatus; setting false leaves its visibility unchanged.
        /// Neither value refreshes the view, so the change only shows after the next Refresh.
        /// </summary>
        public bool bFilterUnitStatus
        {
			get { return _bFilterUnitStatus; }
			set
			{
				_bFilterUnitStatus = value;
				if (_bFilterUnitStatus)
				{
					borderStatus.Visibility = System.Windows.Visibility.Collapsed;
				}
			}
        }
        public UnitSelectionAvailableControl()
        {
            this.InitializeComponent();

            gOriginalReservedUnitId = Guid.Empty;
			_bFilterUnitStatus = false;
        }
        public void SetupFiltering()
        {
            // If ItemsSource is null or its default view is not a ListCollectionView, lView is
            // null and no filter or sort is installed.
            ListCollectionView lView = CollectionViewSource.GetDefaultView(listUnits.ItemsSource) as ListCollectionView;
            if (lView != null)
            {
                lView.Filter = FilterUnits;
                lView.Refresh();
                // DeferRefresh batches the sort change, so the view refreshes once when the using
                // block ends, not once for Clear and again for Add.
                using (lView.DeferRefresh())
                {
                    lView.SortDescriptions.Clear();
                    lView.SortDescriptions.Add(new SortDescription("SortOrder", ListSortDirection.Ascending));
                }
            }
        }

        /// <summary>
        /// Accepts an item only if every active criterion passes, and rejects anything that is not
        /// a _Space. The reserved-unit exemption skips only the status check; that unit still has
        /// to pass the feature, combo and search tests below.
        /// </summary>
        private bool FilterUnits(object item)
        {
            ESTServices._Space space = item as ESTServices._Space;
            if (space == null)
                return false;

            if (this.bFilterUnitStatus == true)  // if only show units with specific status
            {
                if (gOriginalReservedUnitId != Guid.Empty && space.UnitId == gOriginalReservedUnitId)
                    return true;
                if (space.Status != StatusFilter) // space does not have this status
                    return false;
            }

            // Features are ANDed: every checked box must appear in space.Features. Example: with A
            // and B checked, a unit with only A is rejected. A row whose container has not been
            // generated returns null and its checkbox is not consulted.
            for (int i = 0; i < this.listFeatures.Items.Count; i++)
            {
                ListBoxItem lbi = (ListBoxItem)this.listFeatures.ItemContainerGenerator.ContainerFromIndex(i);
                if (lbi == null)
                    continue;

                ContentPresenter cp = App.FindVisualChild<ContentPresenter>(lbi);
                if (cp == null)
                    continue;

                CheckBox cbFeature = (CheckBox)cp.ContentTemplate.FindName("checkFeature", cp);
                if (cbFeature.IsChecked == true)
                {
                    if (space.Features == null)
                        return false;
                    bool bFound = false;
                    foreach (ESTServices._UnitFeature feature in space.Features)
                    {
                        if (feature.UnitFeatureId == (Guid)cbFeature.Tag)
                            bFound = true;
                    }
                    if (bFound == false)
                        return false;
                }
            }

            // Each combo criterion applies only when its checkbox is checked and the combo has a
            // selection. An empty selection ignores that criterion.
            if (checkCondition.IsChecked == true && comboCondition.SelectedItem != null && space.Condition != (ESTServices.EnumUnitConditions)comboCondition.SelectedItem)
                return false;
            if (checkStatus.IsChecked == true && comboStatus.SelectedItem != null && space.Status != (ESTServices.EnumUnitStatus)comboStatus.SelectedItem)
                return false;
            if (checkType.IsChecked == true && comboType.SelectedItem != null && space.UnitTypeId != ((ESTServices._DescriptionListItem)comboType.SelectedItem).Identifier)
                return false;
            if (checkSize.IsChecked == true && comboSizes.SelectedItem != null && space.Size != (ESTServices._Size)comboSizes.SelectedItem)
                return false;
            // The search text is trimmed and both sides are upper-cased, so " a1 " matches "Unit
            // A12". Text that is empty or only whitespace disables the search.
            if (textboxSearch.Text.Trim().Length > 0 && !space.Name.ToUpper().Contains(textboxSearch.Text.ToUpper().Trim()))
                return false;

            return true;
        }

        /// <summary>
        /// Only empties the search box; this method does not refresh the view itself.
        /// </summary>
        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            textboxSearch.Text = "";
        }

        /// <summary>
        /// Joins names in SelectedItems order, e.g. units A1 and B2 give "A1, B2"; no selection
        /// stores an empty string.
        /// </summary>
        private void listUnits_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string strList = string.Empty;
            if (listUnits.SelectedItems != null && listUnits.SelectedItems.Count  > 0)
            {
                foreach (Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space space in listUnits.SelectedItems)
                {
                    if (!string.IsNullOrEmpty(strList))
                        strList += ", ";
                    strList += space.Name;
                }
            }
            SetValue(SelectedUnitListProperty, strList);
        }
        /// <summary>
        /// Fires only for the left button and only when the element under the mouse lies inside the
        /// selected item's container. Double-clicks on empty space or outside that row raise
        /// nothing. Any exception, including one from a null element under the mouse, is logged.
        /// </summary>
        private void listUnits_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.ChangedButton == MouseButton.Left)
                {
                    if (listUnits.SelectedItem != null)
                    {
                        UIElement s = e.MouseDevice.DirectlyOver as UIElement;
                        if (listUnits.ItemContainerGenerator.ContainerFromIndex(listUnits.SelectedIndex) != null)
                        {
                            if (s.IsDescendantOf((ListBoxItem)listUnits.ItemContainerGenerator.ContainerFromIndex(listUnits.SelectedIndex)))
                            {
                                UnitDoubleClickEventArgs args = new UnitDoubleClickEventArgs((Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space)this.listUnits.SelectedItem);
                                if (args != null)
                                {
                                    args.RoutedEvent = UnitSelectionAvailableControl.UnitDoubleClickEvent;
                                    RaiseEvent(args);
                                }
                            }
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
        /// Picks a row template by status: Rented, Available and OnHold each have their own
        /// resource, and every other status uses OtherUnitTemplate. The casts assume each
        /// DataObject is a _Space. FindResource throws if a key is missing.
        /// </summary>
        private void UnitSelectionTemplateSelector(object sender, TemplateRequestedEventArgs e)
        {
            if (((Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space)e.DataObject).Status == Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumUnitStatus.Rented)
                e.TemplateToUse = this.FindResource("RentedUnitTemplate") as DataTemplate;
            else if (((Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space)e.DataObject).Status == Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumUnitStatus.Available)
                e.TemplateToUse = this.FindResource("AvailableUnitTemplate") as DataTemplate;
            else if (((Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space)e.DataObject).Status == Velsatro.StorageCommander.ConfigurationManager.ESTServices.EnumUnitStatus.OnHold)
                e.TemplateToUse = this.FindResource("OnHoldUnitTemplate") as DataTemplate;
            else e.TemplateToUse = this.FindResource("OtherUnitTemplate") as DataTemplate;

        }

        /// <summary>
        /// Repeats FilterUnits' rules in FilterEventArgs form. Accepted starts true and the later
        /// checks can only clear it. A non-_Space item leaves space null, and the resulting
        /// exception falls to the catch block, which accepts the item. Any other exception also
        /// shows the item instead of hiding it.
        /// </summary>
        private void CollectionViewSource_StatusFilter(object sender, FilterEventArgs e)
        {
            try
            {
                e.Accepted = true;

                ESTServices._Space space = e.Item as ESTServices._Space;

                if (this.bFilterUnitStatus == true)  // if only show units with specific status
                {
                    if (gOriginalReservedUnitId != Guid.Empty && space.UnitId == gOriginalReservedUnitId)
                    {
                        e.Accepted = true;
                        return;
                    }
                    if (space.Status != StatusFilter) // space does not have this status
                    {
                        e.Accepted = false;
                        return;
                    }
                }

                for (int i = 0; i < this.listFeatures.Items.Count; i++)
                {
                    ListBoxItem lbi = (ListBoxItem)this.listFeatures.ItemContainerGenerator.ContainerFromIndex(i);

                    if (lbi != null)
                    {
                        ContentPresenter cp = App.FindVisualChild<ContentPresenter>(lbi);
                        if (cp != null)
                        {
                            CheckBox cbFeature = (CheckBox)cp.ContentTemplate.FindName("checkFeature", cp);
                            if (cbFeature.IsChecked == true)
                            {
                                if (space.Features == null)
                                {
                                    e.Accepted = false;
                                    return;
                                }
                                bool bFound = false;
                                foreach (ESTServices._UnitFeature feature in space.Features)
                                {
                                    if (feature.UnitFeatureId == (Guid)cbFeature.Tag)
                                        bFound = true;
                                }
                                // Unlike FilterUnits the loop keeps going after a miss, but
                                // Accepted stays false, so the outcome is the same.
                                if (bFound == false)
                                    e.Accepted = false;
                            }
                        }
                    }
                }

                if (checkCondition.IsChecked == true && comboCondition.SelectedItem != null && space.Condition != (ESTServices.EnumUnitConditions)comboCondition.SelectedItem)
                    e.Accepted = false;

				if (checkStatus.IsChecked == true && comboStatus.SelectedItem != null && space.Status != (ESTServices.EnumUnitStatus)comboStatus.SelectedItem)
				{
					e.Accepted = false;
				}

                if (checkSize.IsChecked == true && comboSizes.SelectedItem != null && space.Size != (ESTServices._Size)comboSizes.SelectedItem)
                    e.Accepted = false;
                if (checkType.IsChecked == true && comboType.SelectedItem != null && space.UnitTypeId != ((ESTServices._DescriptionListItem)comboType.SelectedItem).Identifier)
                    e.Accepted = false;

                if (textboxSearch.Text.Trim().Length > 0 && !space.Name.ToUpper().Contains(textboxSearch.Text.ToUpper().Trim()))
                    e.Accepted = false;
            }
            catch
            {
                e.Accepted = true;
            }
        }

        /// <summary>
        /// Refreshing reruns the installed predicate against the current checkbox, combo and text
        /// state. SelectionChanged and textboxSearch_TextChanged below do the same for combos and
        /// typing.
        /// </summary>
        private void FilterConditionChanged(object sender, RoutedEventArgs e)
        {
            ListCollectionView lView = CollectionViewSource.GetDefaultView(listUnits.ItemsSource) as ListCollectionView;
            if (lView != null)
                lView.Refresh();
        }
        private void SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListCollectionView lView = CollectionViewSource.GetDefaultView(listUnits.ItemsSource) as ListCollectionView;
            if (lView != null)
                lView.Refresh();
        }

        private void checkFeature_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void textboxSearch_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            ListCollectionView lView = CollectionViewSource.GetDefaultView(listUnits.ItemsSource) as ListCollectionView;
            if (lView != null)
                lView.Refresh();
        }

        /// <summary>
        /// The button's Tag carries the unit it acts on; a button without a _Space there does
        /// nothing. The cursor shows AppStarting while HoldAndReleaseUnits runs and MainWindow
        /// reloads the facility units, and the override is cleared after the reload.
        /// </summary>
        private void buttonReleaseHold_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ESTServices._Space unit = ((Button)sender).Tag as ESTServices._Space;
                if (unit != null)
                {
                    System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.AppStarting;

                    App.estClient.HoldAndReleaseUnits(Guid.Empty, unit.UnitId, App.RegistrationAuthorization);
                    MainWindow mw = (MainWindow)System.Windows.Application.Current.MainWindow;
                    mw.LoadFacilityUnits(false);
                    System.Windows.Input.Mouse.OverrideCursor = null;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #region UserControl Events
        /// <summary>
        /// The filter is installed before the current item is restored. Iterating listUnits.Items
        /// therefore walks the filtered, sorted view, and a SelectedUnit hidden by the filters is
        /// not found. Units are matched by UnitId, not by reference.
        /// </summary>
        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                SetupFiltering();

                this.listUnits.AddHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(UnitSelectionTemplateSelector));

                if (this.listUnits.SelectionMode == System.Windows.Controls.SelectionMode.Single && this.SelectedUnit != null)
                {
                    ListCollectionView lView = CollectionViewSource.GetDefaultView(listUnits.ItemsSource) as ListCollectionView;
                    if (lView != null)
                    {
                        foreach (Velsatro.StorageCommander.ConfigurationManager.ESTServices._Space space in this.listUnits.Items)
                        {
                            if (space.UnitId == this.SelectedUnit.UnitId)
                            {
                                // Moving the view's current item selects the row in listUnits.
                                // Focusing the list then directs keyboard input to it.
                                lView.MoveCurrentTo(space);
                                lView.Refresh();
                                this.listUnits.Focus();
                                break;
                            }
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
        /// Clears the predicate from the default view so the collection stops being filtered by
        /// this control's state once it leaves the tree. UserControl_Loaded reinstalls it through
        /// SetupFiltering.
        /// </summary>
        private void UserControl_Unloaded(object sender, System.Windows.RoutedEventArgs e)
        {
            ListCollectionView lView = CollectionViewSource.GetDefaultView(this.listUnits.ItemsSource) as ListCollectionView;
            if (lView != null)
                lView.Filter = null;

        }
        #endregion
    }
}
