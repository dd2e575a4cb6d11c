/*
 * A WPF user control that lists storage units (SpaceEx items) and narrows the list using feature
 * checkboxes, condition, status, size and type combos, and a name search. The host supplies data
 * through the dependency properties. When the control loads, SetupFiltering installs FilterUnits
 * on the default collection view of listUnits' ItemsSource. After that, each filter input's
 * handler only refreshes that view, which reruns the predicate against the current control state.
 * Selecting units writes their names into SelectedUnitList, and a left double-click on a unit
 * raises the bubbling UnitDoubleClick event. Unloading clears the view's filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Windows.Input;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for UnitSelectionControl.xaml
    /// </summary>
    public partial class UnitSelectionControl : UserControl
	{
		//	Data Source 

		public static DependencyProperty		ChangeVehicleProperty = DependencyProperty.Register("ChangeVehicle", typeof(Boolean), typeof(UnitSelectionControl));
		public Boolean							ChangeVehicle
		{
			get { return (Boolean)GetValue(ChangeVehicleProperty); }
			set { SetValue(ChangeVehicleProperty, value); }
		}

		/// <summary>
		/// Written by listUnits_SelectionChanged as a comma-separated list of the selected unit
		/// names, so bindings on it follow the selection.
		/// </summary>
		public static DependencyProperty		SelectedUnitListProperty = DependencyProperty.Register("SelectedUnitList", typeof(string), typeof(UnitSelectionControl));
		public string 							SelectedUnitList
		{
			get { return (string)GetValue(SelectedUnitListProperty); }
			set { SetValue(SelectedUnitListProperty, value); }
		}

		/// <summary>
		/// Read only on Loaded to preselect the matching unit by UnitId in single-selection mode.
		/// </summary>
		public static DependencyProperty		SelectedUnitProperty = DependencyProperty.Register("SelectedUnit", typeof(_Space), typeof(UnitSelectionControl));
		public _Space							SelectedUnit
		{
			get { return (_Space)GetValue(SelectedUnitProperty); }
			set { SetValue(SelectedUnitProperty, value); }
		}

		/// <summary>
		/// While bFilterUnitStatus is on, the unit with this id passes the status check whatever
		/// its status, and Guid.Empty turns the exemption off. Because this is a plain field,
		/// changing it does not refresh the view.
		/// </summary>
		public Guid								gOriginalReservedUnitId = Guid.Empty;

		public static DependencyProperty		SizesProperty = DependencyProperty.Register("Sizes", typeof(_Size[]), typeof(UnitSelectionControl));
		public _Size[]							Sizes
		{
			get { return (_Size[])GetValue(SizesProperty); }
			set { SetValue(SizesProperty, value); }
		}

		public static DependencyProperty		SpacesProperty = DependencyProperty.Register("Spaces", typeof(SpaceEx[]), typeof(UnitSelectionControl));
		public SpaceEx[]						Spaces
		{
			get { return (SpaceEx[])GetValue(SpacesProperty); }
			set { SetValue(SpacesProperty, value); }
		}

		/// <summary>
		/// The filters read this directly at refresh time, so a new value applies at the next
		/// refresh of the view.
		/// </summary>
		private bool			_bFilterUnitStatus = false;

		/// <summary>
		/// Compared against each unit's status only while bFilterUnitStatus is true.
		/// </summary>
		public static DependencyProperty		StatusFilterProperty = DependencyProperty.Register("StatusFilter", typeof(EnumUnitStatus), typeof(UnitSelectionControl));
		public EnumUnitStatus					StatusFilter
		{
			get { return (EnumUnitStatus)GetValue(StatusFilterProperty); }
			set { SetValue(StatusFilterProperty, value); }
		}

		public static DependencyProperty		UnitFeaturesProperty = DependencyProperty.Register("UnitFeatures", typeof(_UnitFeature[]), typeof(UnitSelectionControl));
		public _UnitFeature[]					UnitFeatures
		{
			get { return (_UnitFeature[])GetValue(UnitFeaturesProperty); }
			set { SetValue(UnitFeaturesProperty, value); }
		}

		public static DependencyProperty		UnitTypesProperty = DependencyProperty.Register("UnitTypes", typeof(_DescriptionListItem[]), typeof(UnitSelectionControl));
		public _DescriptionListItem[]			UnitTypes
		{
			get { return (_DescriptionListItem[])GetValue(UnitTypesProperty); }
			set { SetValue(UnitTypesProperty, value); }
		}

		//	Data Source END

		public UnitSelectionControl()
		{
			InitializeComponent();
		}

		//  Events 

		public static readonly RoutedEvent	UnitDoubleClickEvent = EventManager.RegisterRoutedEvent("UnitDoubleClick", RoutingStrategy.Bubble, typeof(UnitDoubleClickEventHandler), typeof(UnitSelectionControl));
		/// <summary>
		/// Uses a bubbling routed event, so any ancestor element can handle a unit double-click
		/// without subscribing to this control directly.
		/// </summary>
		public event UnitDoubleClickEventHandler UnitDoubleClick
		{
			add { AddHandler(UnitDoubleClickEvent, value); }
			remove { RemoveHandler(UnitDoubleClickEvent, value); }
		}

		//  Events END

		//  Properties

		public bool bFilterUnitStatus
		{
			get { return _bFilterUnitStatus; }
			// Setting true makes borderStatus visible, but setting false leaves its visibility as
			// it was. The view is not refreshed here.
			set
			{
				_bFilterUnitStatus = value;
				if (_bFilterUnitStatus)
				{
					borderStatus.Visibility = System.Windows.Visibility.Visible;
				}
			}
		}

		//  Properties END

		//  Methods

		public void SetupFiltering()
		{
			try
			{
				// With a null ItemsSource, lcv is null and nothing is set up. If the default view
				// is not a ListCollectionView, the cast throws, and the catch logs it and shows a
				// message.
				ListCollectionView	lcv = (ListCollectionView)CollectionViewSource.GetDefaultView(listUnits.ItemsSource);

				if (lcv != null)
				{
					lcv.Filter = FilterUnits;
					lcv.Refresh();

					// DeferRefresh batches the clear and the add into a single refresh when the
					// using block ends. The sort uses the nested property path space.SortOrder on
					// each SpaceEx.
					using (lcv.DeferRefresh())
					{
						lcv.SortDescriptions.Clear();
						lcv.SortDescriptions.Add(new SortDescription("space.SortOrder", ListSortDirection.Ascending));
					}
				}
			}
			catch (Exception eX)
			{
				App.LogError(eX);
				App.MessageBoxShow("Error in unit filtering");
			}
		}

		//  Events

		private void buttonClear_Click(object sender, RoutedEventArgs e)
		{
			textboxSearch.Text = "";
		}

		private void buttonReleaseHold_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// The clicked button's Tag carries the unit it belongs to, and any other Tag is
				// ignored.
				SpaceEx		space = ((Button)sender).Tag as SpaceEx;

				if (space != null)
				{
					Mouse.OverrideCursor = Cursors.AppStarting;

					// Calls the service with Guid.Empty as the first argument and the unit's id.
					// It then has the main window reload the facility units so the list reflects
					// the change.
					App.estClient.HoldAndReleaseUnits(Guid.Empty, space.space.UnitId, App.RegistrationAuthorization);
					((MainWindow)(Application.Current.MainWindow)).LoadFacilityUnits(false);

					Mouse.OverrideCursor = null;
				}
			}
			catch (Exception eX)
			{
				App.LogError(eX);
			}
		}

		private void checkFeature_Checked(object sender, RoutedEventArgs e)
		{

		}

		/// <summary>
		/// Applies the same tests as FilterUnits in the FilterEventArgs form. Unlike FilterUnits, a
		/// failed feature, condition, status, size, type or search test only clears e.Accepted and
		/// later tests still run. Any exception, including one from an item that is not a SpaceEx,
		/// leaves the item accepted.
		/// </summary>
		private void CollectionViewSource_StatusFilter(object sender, FilterEventArgs e)
		{
			try
			{
				e.Accepted = true;

				SpaceEx		space = e.Item as SpaceEx;

				if (_bFilterUnitStatus)
				{
					if (gOriginalReservedUnitId != Guid.Empty && space.space.UnitId == gOriginalReservedUnitId)
					{
						e.Accepted = true;
						return;
					}
					else
					{
						if (space.space.Status != StatusFilter)
						{
							e.Accepted = false;
							return;
						}
					}
				}

				// Reads each feature checkbox through its generated container. A feature item with
				// no realized container is skipped, so its checkbox does not filter.
				for (int i = 0; i < listFeatures.Items.Count; i++)
				{
					//	Handle most recent WPF update on Listbox handling
					ListBoxItem lbi = (ListBoxItem)listFeatures.ItemContainerGenerator.ContainerFromIndex(i);

					if (lbi != null)
					{
						ContentPresenter cp = App.FindVisualChild<ContentPresenter>(lbi);
						if (cp != null)
						{
							CheckBox		checkFeature = (CheckBox)cp.ContentTemplate.FindName("checkFeature", cp);

							if (checkFeature.IsChecked.GetValueOrDefault())
							{
								if (space.space.Features == null)
								{
									e.Accepted = false;
									return;
								}

								Boolean checkExists = false;
								foreach (_UnitFeature feature in space.space.Features)
								{
									if (feature.UnitFeatureId == (Guid)checkFeature.Tag)
									{
										checkExists = true;
									}
								}

								if (!checkExists)
									e.Accepted = false;
							}
						}
					} // END if (lbi != null)
				}



				if (checkCondition.IsChecked.GetValueOrDefault() && comboCondition.SelectedItem != null)
				{
					if (space.space.Condition != (EnumUnitConditions)comboCondition.SelectedItem)
						e.Accepted = false;
				}

				if (checkStatus.IsChecked.GetValueOrDefault() && comboStatus.SelectedItem != null)
				{
					if (space.space.Status != (EnumUnitStatus)comboStatus.SelectedItem)
						e.Accepted = false;
				}

				if (checkSize.IsChecked.GetValueOrDefault() && comboSizes.SelectedItem != null)
				{
					if (space.space.Size != (_Size)comboSizes.SelectedItem)
						e.Accepted = false;
				}

				if (checkType.IsChecked.GetValueOrDefault() && comboType.SelectedItem != null)
				{
					if (space.space.UnitTypeId != ((_DescriptionListItem)comboType.SelectedItem).Identifier)
						e.Accepted = false;
				}

				// The search text is trimmed and matched case-insensitively by upper-casing both
				// sides. For example, "  b1 " matches the name "Bay B12".
				if (textboxSearch.Text.Trim().Length > 0)
				{
					if (!space.space.Name.ToUpper().Contains(textboxSearch.Text.ToUpper().Trim()))
						e.Accepted = false;
				}
			}
			catch
			{
				e.Accepted = true;
			}
		} // END - private void CollectionViewSource_StatusFilter(object sender, FilterEventArgs e)

		/// <summary>
		/// The condition, status, size and type inputs need no filter logic of their own.
		/// Refreshing reruns FilterUnits with the new control values.
		/// </summary>
		private void FilterConditionChanged(object sender, RoutedEventArgs e)
		{
			ListCollectionView	lcv = (ListCollectionView)CollectionViewSource.GetDefaultView(listUnits.ItemsSource);

			if (lcv != null)
			{
				lcv.Refresh();
			}
		}

		/// <summary>
		/// Returns false at the first failed test, checked in this order: status restriction, then
		/// checked features, condition, status combo, type, size and name search. A non-SpaceEx
		/// item is always rejected.
		/// </summary>
		private bool FilterUnits(object item)
		{
			SpaceEx		space = item as SpaceEx;
			if (space == null)
				return false;

			// An exempt unit returns true here and skips every later test, including the features
			// and the search box.
			if (_bFilterUnitStatus)
			{
				if (gOriginalReservedUnitId != Guid.Empty && space.space.UnitId == gOriginalReservedUnitId)
				{
					return true;
				}
				else
				{
					if (space.space.Status != StatusFilter)
					{
						return false;
					}
				}
			}

			// Every checked feature must be present. For example, with features A and B checked, a
			// unit with only [A] is rejected, and a unit whose Features is null is rejected
			// whenever any feature is checked.
			for (int i = 0; i < listFeatures.Items.Count; i++)
			{
				//	Handle most recent WPF update on Listbox handling
				ListBoxItem lbi = (ListBoxItem)listFeatures.ItemContainerGenerator.ContainerFromIndex(i);

				if (lbi != null)
				{
					ContentPresenter cp = App.FindVisualChild<ContentPresenter>(lbi);
					if (cp != null)
					{
						CheckBox		checkFeature = (CheckBox)cp.ContentTemplate.FindName("checkFeature", cp);

						// The checkbox Tag is cast to Guid and compared with each UnitFeatureId of
						// the unit.
						if (checkFeature.IsChecked.GetValueOrDefault())
						{
							if (space.space.Features == null)
								return false;

							Boolean checkExists = false;
							foreach (_UnitFeature feature in space.space.Features)
							{
								if (feature.UnitFeatureId == (Guid)checkFeature.Tag)
								{
									checkExists = true;
								}
							}

							if (!checkExists)
								return false;
						}
					}
				} // END if (lbi != null)
			}



			if (checkCondition.IsChecked.GetValueOrDefault() && comboCondition.SelectedItem != null)
			{
				if (space.space.Condition != (EnumUnitConditions)comboCondition.SelectedItem)
					return false;
			}

			if (checkStatus.IsChecked.GetValueOrDefault() && comboStatus.SelectedItem != null)
			{
				if (space.space.Status != (EnumUnitStatus)comboStatus.SelectedItem)
					return false;
			}

			if (checkType.IsChecked.GetValueOrDefault() && comboType.SelectedItem != null)
			{
				if (space.space.UnitTypeId != ((_DescriptionListItem)comboType.SelectedItem).Identifier)
					return false;
			}

			if (checkSize.IsChecked.GetValueOrDefault() && comboSizes.SelectedItem != null)
			{
				if (space.space.Size != (_Size)comboSizes.SelectedItem)
					return false;
			}

			if (textboxSearch.Text.Trim().Length > 0)
			{
				if (!space.space.Name.ToUpper().Contains(textboxSearch.Text.ToUpper().Trim()))
					return false;
			}

			return true;
		} // END - private bool FilterUnits(object item)

		private void listUnits_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			try
			{
				// Only the left button on an existing selection counts.
				if (e.ChangedButton == MouseButton.Left && listUnits.SelectedItem != null)
				{
					UIElement		UIe = (UIElement)(e.MouseDevice.DirectlyOver);

					// The element under the mouse must lie inside the selected item's container,
					// so double-clicks on empty space or a scrollbar raise nothing. If the
					// container is not realized, no event is raised either.
					if (listUnits.ItemContainerGenerator.ContainerFromIndex(listUnits.SelectedIndex) != null && UIe.IsDescendantOf((ListBoxItem)listUnits.ItemContainerGenerator.ContainerFromIndex(listUnits.SelectedIndex)))
					{
						// The event carries the inner space of the selected SpaceEx, not the
						// wrapper.
						UnitDoubleClickEventArgs		newEventArgs = new UnitDoubleClickEventArgs(((SpaceEx)listUnits.SelectedItem).space);

						if (newEventArgs != null)
						{
							newEventArgs.RoutedEvent = UnitSelectionControl.UnitDoubleClickEvent;

							RaiseEvent(newEventArgs);
						}
					}
				}
			}
			catch (Exception eX)
			{
				App.LogError(eX);
			}
		}

		private void listUnits_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			string		unitList = string.Empty;
			// Names are joined in SelectedItems order. For example, selecting A then B gives "A,
			// B", and clearing the selection gives an empty string.
			if (listUnits.SelectedItems != null && listUnits.SelectedItems.Count > 0)
			{
				foreach (SpaceEx unit in listUnits.SelectedItems)
				{
					if (!string.IsNullOrEmpty(unitList))
						unitList += ", ";
					unitList += unit.space.Name;
				}
			}
			SetValue(SelectedUnitListProperty, unitList);
		}

		private void SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ListCollectionView	lcv = (ListCollectionView)CollectionViewSource.GetDefaultView(listUnits.ItemsSource);

			if (lcv != null)
			{
				lcv.Refresh();
			}
  		}

		private void textboxSearch_TextChanged(object sender, TextChangedEventArgs e)
		{
			ListCollectionView	lcv = (ListCollectionView)CollectionViewSource.GetDefaultView(listUnits.ItemsSource);

			if (lcv != null)
			{
				lcv.Refresh();
			}
		}

		/// <summary>
		/// Picks the item template by unit status: Rented, Available and OnHold each get their own
		/// resource, and every other status gets OtherUnitTemplate. FindResource throws if a named
		/// template is missing.
		/// </summary>
		private void UnitSelectionTemplateSelector(object sender, TemplateRequestedEventArgs e)
		{
			if (((SpaceEx)(e.DataObject)).space.Status == EnumUnitStatus.Rented)
			{
				e.TemplateToUse = FindResource("RentedUnitTemplate") as DataTemplate;
			}
			else if (((SpaceEx)(e.DataObject)).space.Status == EnumUnitStatus.Available)
			{
				e.TemplateToUse = FindResource("AvailableUnitTemplate") as DataTemplate;
			}
			else if (((SpaceEx)(e.DataObject)).space.Status == EnumUnitStatus.OnHold)
			{
				e.TemplateToUse = FindResource("OnHoldUnitTemplate") as DataTemplate;
			}
			else
			{
				e.TemplateToUse = FindResource("OtherUnitTemplate") as DataTemplate;
			}
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			try
			{
				SetupFiltering();

				// Registers the status-based template selector on the list after filtering is set
				// up.
				listUnits.AddHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(UnitSelectionTemplateSelector));

				// Searches listUnits.Items, which holds only units that passed the filter, so a
				// SelectedUnit that is filtered out is not preselected.
				if (listUnits.SelectionMode == SelectionMode.Single && SelectedUnit != null)
				{
					ListCollectionView lcv = (ListCollectionView)CollectionViewSource.GetDefaultView(listUnits.ItemsSource);

					if (lcv != null)
					{
						foreach (SpaceEx space in listUnits.Items)
						{
							if (space.space.UnitId == SelectedUnit.UnitId)
							{
								// Makes the match the view's current item, then refreshes the view
								// and focuses the list.
								lcv.MoveCurrentTo(space);

								lcv.Refresh();

								listUnits.Focus();

								break;
							}
						}
					}
				}
			}
			catch (Exception eX)
			{
				App.LogError(eX);
			}
		}

		/// <summary>
		/// Clearing the filter means the default view, which every binding to the same collection
		/// shares, does not keep this control's predicate after the control unloads. Loading again
		/// reinstalls the filter through SetupFiltering.
		/// </summary>
		private void UserControl_Unloaded(object sender, RoutedEventArgs e)
		{
			ListCollectionView	lcv = (ListCollectionView)CollectionViewSource.GetDefaultView(listUnits.ItemsSource);

			if (lcv != null)
			{
				lcv.Filter = null;
			}
		}

		//  Events END

    }
}
