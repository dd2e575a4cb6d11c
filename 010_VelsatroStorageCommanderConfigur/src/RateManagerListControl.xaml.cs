/*
 * Lets the user review and add rate management rules, shown in listItems with one template for new
 * items and another for existing ones. The template is chosen when RoutedDataTemplateSelector
 * raises a template request that this control handles. buttonNew appends an item by replacing the
 * whole MngtItems array and marks the control dirty. SaveChanges checks only the new items,
 * reading their weekday checkboxes from each item's generated template, and clears IsDirty only
 * when every check passes. Choosing a location reloads Sizes from the service, and choosing a size
 * loads that item's statistics.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5;

namespace Velsatro.StorageCommander.ConfigurationManager
{
	/// <summary>
	/// Interaction logic for RateManagerListControl.xaml
	/// </summary>
	public partial class RateManagerListControl : UserControl
	{

		#region Constructor
		public RateManagerListControl()
		{
			InitializeComponent();
			// Registered after InitializeComponent because listItems exists only from that point
			// on; without it, template requests from the list would get no answer from this
			// control.
			listItems.AddHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(TemplateRequestedOnReportList));
		}


		#endregion

		#region Dependency Properties
		/// <summary>
		/// Defaults to false; buttonNew sets it to true, and SaveChanges clears it only after every
		/// new item passes validation.
		/// </summary>
		public static DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty",typeof (bool),typeof(RateManagerListControl), new PropertyMetadata(false));
		public bool IsDirty
		{
			get
			{
				return (bool)GetValue(IsDirtyProperty);
			}
			set
			{
				SetValue(IsDirtyProperty, value);
			}
		}

		/// <summary>
		/// When this holds exactly one location, ticking the specific-size checkbox selects that
		/// location automatically.
		/// </summary>
		public static DependencyProperty LocationsProperty =
        DependencyProperty.Register("Locations", typeof(_Location[]), typeof(RateManagerListControl));
		public _Location[] Locations
		{
			get
			{
				return (_Location[])GetValue(LocationsProperty);
			}
			set
			{
				SetValue(LocationsProperty, value);
			}
		}

		/// <summary>
		/// Always replaced with a new array, never edited in place, because only assigning a new
		/// value to the dependency property raises its change notification.
		/// </summary>
		public static DependencyProperty MngtItemsProperty =
		   DependencyProperty.Register("MngtItems", typeof(_RateManagementItem[]), typeof(RateManagerListControl));
		public _RateManagementItem[] MngtItems
		{
			get
			{
				return (_RateManagementItem[])GetValue(MngtItemsProperty);
			}
			set
			{
				SetValue(MngtItemsProperty, value);
			}
		}

		/// <summary>
		/// One array for the whole control: buttonNew uses its first entry as a new item's default
		/// size, and comboLocations_SelectionChanged replaces it.
		/// </summary>
		public static DependencyProperty SizesProperty =
		   DependencyProperty.Register("Sizes", typeof(_Size[]), typeof(RateManagerListControl));
		public _Size[] Sizes
		{
			get
			{
				return (_Size[])GetValue(SizesProperty);
			}
			set
			{
				SetValue(SizesProperty, value);
			}
		}

		public static DependencyProperty UnitTypesProperty =
		   DependencyProperty.Register("UnitTypes", typeof(_DescriptionListItem[]), typeof(RateManagerListControl));
		public _DescriptionListItem[] UnitTypes
		{
			get
			{
				return (_DescriptionListItem[])GetValue(UnitTypesProperty);
			}
			set
			{
				SetValue(UnitTypesProperty, value);
			}
		}
		#endregion

		#region Public Commands

		/// <summary>
		/// Checks every item whose RateManagementId is Guid.Empty and lets existing items through
		/// unchecked. For each new item the order is: amount, occupancy range, percentage cap,
		/// weekday read-back, at least one condition, size. The first failure shows a message and
		/// returns false, often after selecting the item and focusing the field at fault. An empty
		/// array returns true and clears IsDirty.
		/// </summary>
		public bool SaveChanges()
		{
			try
			{
				foreach (_RateManagementItem item in this.MngtItems)
				{
					if (item.RateManagementId == Guid.Empty) // new item
					{
						// After the message, the item is selected and its container is looked up;
						// ContainerFromItem gives null when no container has been generated, and
						// then only the selection changes.
						if (item.Amount == 0)
						{
							MessageBox.Show("Amount is zero.");
							this.listItems.SelectedItem = item;
							ListBoxItem listItem = (ListBoxItem)this.listItems.ItemContainerGenerator.ContainerFromItem(item);
							if (listItem != null)
							{
								ContentPresenter presenter = App.FindVisualChild<ContentPresenter>(listItem);
								if (presenter != null)
								{
									DataTemplate template = presenter.ContentTemplate;
									if (template != null)
									{
										QuaneniaSoftware.Windows.Controls.Editors.DoubleEditBox dAmount = (QuaneniaSoftware.Windows.Controls.Editors.DoubleEditBox)template.FindName("dAmount", presenter);
										dAmount.Focus();
									}
								}
							}
							return false;
						}

						// The range is checked only when at least one bound is set, since both at
						// zero means no occupancy condition. From 5 and To 5 fails, From 10 and To
						// 5 fails, and From 0 and To 5 passes.
						if (item.OccupancyFrom > 0 || item.OccupancyTo > 0)
						{
							if (item.OccupancyFrom == item.OccupancyTo || item.OccupancyFrom > item.OccupancyTo)
							{
								MessageBox.Show("From and To amounts are invalid or missing. The 'To' amount must be greater than 'From'");
								this.listItems.SelectedItem = item;
								ListBoxItem listItem = (ListBoxItem)this.listItems.ItemContainerGenerator.ContainerFromItem(item);
								if (listItem != null)
								{
									ContentPresenter presenter = App.FindVisualChild<ContentPresenter>(listItem);
									if (presenter != null)
									{
										DataTemplate template = presenter.ContentTemplate;
										if (template != null)
										{
											QuaneniaSoftware.Windows.Controls.Editors.DoubleEditBox dFrom = (QuaneniaSoftware.Windows.Controls.Editors.DoubleEditBox)template.FindName("dFrom", presenter);
											dFrom.Focus();
										}
									}
								}
								return false;
							}


							// Percentages are stored as fractions here: a To of 0.9 passes and 1.5
							// is rejected.
							if (item.OccupancyTo > 1 && item.IsPercentage)
							{
								MessageBox.Show("The 'To' amount is a percentage therefor must be less that 100%.");
								this.listItems.SelectedItem = item;
								ListBoxItem listItem = (ListBoxItem)this.listItems.ItemContainerGenerator.ContainerFromItem(item);
								if (listItem != null)
								{
									ContentPresenter presenter = App.FindVisualChild<ContentPresenter>(listItem);
									if (presenter != null)
									{

										QuaneniaSoftware.Windows.Controls.Editors.DoubleEditBox dTo = (QuaneniaSoftware.Windows.Controls.Editors.DoubleEditBox)presenter.ContentTemplate.FindName("dTo", presenter);
										dTo.Focus();
									}
								}
								return false;
							}
						}

						// get weedays

						ListBoxItem containerItem = (ListBoxItem)this.listItems.ItemContainerGenerator.ContainerFromItem(item);
						// Getting the ContentPresenter of myListBoxItem
						ContentPresenter myContentPresenter = containerItem != null ? App.FindVisualChild<ContentPresenter>(containerItem) : null;

						// WeekDays has no binding and is rebuilt from the checkboxes in the
						// generated template; if no container or presenter exists, the item keeps
						// its earlier WeekDays value.
						if (myContentPresenter != null)
						{

							DataTemplate myDataTemplate = myContentPresenter.ContentTemplate;

							// When the presenter has no fixed template but does have a selector, a
							// new RoutedDataTemplateSelector is asked for the template that fits
							// this item's content.
							if (myContentPresenter.ContentTemplate == null)
							{
								if (myContentPresenter.ContentTemplateSelector != null)
								{
									myDataTemplate = new RoutedDataTemplateSelector().SelectTemplate(containerItem.Content, myContentPresenter);
								}
							}
							else
							{
								myDataTemplate = myContentPresenter.ContentTemplate;
							}

							if (myDataTemplate != null)
							{
								CheckBox myComboBox;
								// Reset to None first so unticked days are cleared, then each
								// ticked box ORs in its flag; with Monday and Friday ticked, the
								// result is Monday | Friday.
								item.WeekDays = EnumDaysOfWeek.None;

								// Sunday
								myComboBox = (CheckBox)myDataTemplate.FindName("checkSunday", myContentPresenter);
								if (myComboBox.IsChecked.GetValueOrDefault())
								{
									item.WeekDays = item.WeekDays | EnumDaysOfWeek.Sunday;
								}

								// Monday
								myComboBox = (CheckBox)myDataTemplate.FindName("checkMonday", myContentPresenter);
								if (myComboBox.IsChecked.GetValueOrDefault())
								{
									item.WeekDays = item.WeekDays | EnumDaysOfWeek.Monday;
								}

								// Tueday
								myComboBox = (CheckBox)myDataTemplate.FindName("checkTuesday", myContentPresenter);
								if (myComboBox.IsChecked.GetValueOrDefault())
								{
									item.WeekDays = item.WeekDays | EnumDaysOfWeek.Tuesday;
								}

								// Wedday
								myComboBox = (CheckBox)myDataTemplate.FindName("checkWednesday", myContentPresenter);
								if (myComboBox.IsChecked.GetValueOrDefault())
								{
									item.WeekDays = item.WeekDays | EnumDaysOfWeek.Wednesday;
								}

								// Thureday
								myComboBox = (CheckBox)myDataTemplate.FindName("checkThursday", myContentPresenter);
								if (myComboBox.IsChecked.GetValueOrDefault())
								{
									item.WeekDays = item.WeekDays | EnumDaysOfWeek.Thursday;
								}

								// Fridat
								myComboBox = (CheckBox)myDataTemplate.FindName("checkFriday", myContentPresenter);
								if (myComboBox.IsChecked.GetValueOrDefault())
								{
									item.WeekDays = item.WeekDays | EnumDaysOfWeek.Friday;
								}

								// Saturday
								myComboBox = (CheckBox)myDataTemplate.FindName("checkSaturday", myContentPresenter);
								if (myComboBox.IsChecked.GetValueOrDefault())
								{
									item.WeekDays = item.WeekDays | EnumDaysOfWeek.Saturday;
								}
							}
						}


						// Rejects an item that has no trigger at all: all six numbers summing to
						// zero and no day ticked fails, while a single ticked Saturday passes this
						// step.
						if (item.OccupancyTo + item.OccupancyFrom + item.ManagedPeriodEndDay + item.ManagedPeriodEndMonth + item.ManagedPeriodStartDay + item.ManagedPeriodStartMonth == 0M && item.WeekDays == EnumDaysOfWeek.None)
						{
							MessageBox.Show("You must set an occupancy percentage, occupancy count, day-of-week, or date range in order to specify when to apply the new rate.");
							return false;
						}


						// require a size selection
						if (item.SizeId == Guid.Empty)
						{
							MessageBox.Show("Please select a size.");
							this.listItems.SelectedItem = item;
							ListBoxItem listItem = (ListBoxItem)this.listItems.ItemContainerGenerator.ContainerFromItem(item);
							if (listItem != null)
							{
								ContentPresenter presenter = App.FindVisualChild<ContentPresenter>(listItem);
								if (presenter != null)
								{
									// Opens the drop-down as well as focusing it, so the user can
									// pick a size at once.
									ComboBox cmbSize = (ComboBox)presenter.ContentTemplate.FindName("comboSize", presenter);
									cmbSize.Focus();
									cmbSize.IsDropDownOpen = true;
								}
							}
							return false;
						}
					}
				}

				// Reached only when every new item has passed all checks.
				this.IsDirty = false;
				return true;

			}
			catch (Exception ex)
			{
				// Any exception during validation is logged and reported as a failed save, leaving
				// IsDirty as it was.
				App.LogError(ex);
				return false;
			}
		}

		/// <summary>
		/// The button's Tag carries its item. The item's generated template is found the same way
		/// as in SaveChanges, and the unit type combo is set to index -1, meaning no selection.
		/// </summary>
		private void ButtonClearUnitType_Click(object sender, RoutedEventArgs e)
		{
			_RateManagementItem item = (sender as Button).Tag as _RateManagementItem;
			if (item != null)
			{
				ListBoxItem containerItem = (ListBoxItem)this.listItems.ItemContainerGenerator.ContainerFromItem(item);
				// Getting the ContentPresenter of myListBoxItem
				ContentPresenter myContentPresenter = App.FindVisualChild<ContentPresenter>(containerItem);

				if (myContentPresenter != null)
				{

					DataTemplate myDataTemplate = myContentPresenter.ContentTemplate;

					if (myContentPresenter.ContentTemplate == null)
					{
						if (myContentPresenter.ContentTemplateSelector != null)
						{
							myDataTemplate = new RoutedDataTemplateSelector().SelectTemplate(containerItem.Content, myContentPresenter);
						}
					}
					else
					{
						myDataTemplate = myContentPresenter.ContentTemplate;
					}

					if (myDataTemplate != null)
					{
						ComboBox combo;


						combo = (ComboBox)myDataTemplate.FindName("comboUnitType", myContentPresenter);
						if (combo != null)
						{
							combo.SelectedIndex = -1;
						}
					}
				}
			}
		}

		#endregion

		private void buttonDelete_Click(object sender, RoutedEventArgs e)
		{
		}

		/// <summary>
		/// Copies the current items into a list, appends one new item and assigns the array back.
		/// Because the new item's RateManagementId is Guid.Empty, it gets the new-item template and
		/// is checked by SaveChanges.
		/// </summary>
		private void buttonNew_Click(object sender, RoutedEventArgs e)
		{
			this.IsDirty = true;


			List<_RateManagementItem> items = new List<_RateManagementItem>();
			if (this.MngtItems != null && this.MngtItems.Length > 0)
			{
				items.AddRange(MngtItems);
			}

			_RateManagementItem newItem = new _RateManagementItem();
			// Both flags are set together; SaveChanges tests IsPercentage when applying the 100%
			// cap.
			newItem.IsPercent = newItem.IsPercentage = true;

			if (this.Sizes != null && this.Sizes.Length > 0)
			{
				newItem.SizeId = this.Sizes[0].SizeId;
				newItem.AssociatedSize = this.Sizes[0];
			}
			// Starts as an empty _SizeStats until comboSize_SelectionChanged loads the real
			// statistics.
			newItem.SizeStatistics = new _SizeStats();
			items.Add(newItem);
			this.MngtItems = items.ToArray();
			this.listItems.Focus();
		}

		/// <summary>
		/// The result is ignored here because SaveChanges has already shown any message the user
		/// needs.
		/// </summary>
		private void buttonSave_Click(object sender, RoutedEventArgs e)
		{
			SaveChanges();
		}

		/// <summary>
		/// Acts only when the box becomes checked and Locations is loaded. With exactly one
		/// location, it selects that location and moves the user to the size combo. With several,
		/// it opens the location drop-down instead.
		/// </summary>
		private void checkSpecificSize_Checked(object sender, RoutedEventArgs e)
		{

			if ((sender as CheckBox).IsChecked.GetValueOrDefault() && this.Locations != null)
			{
				_RateManagementItem item = (sender as CheckBox).Tag as _RateManagementItem;
				if (item != null)
				{
					ListBoxItem containerItem = (ListBoxItem)this.listItems.ItemContainerGenerator.ContainerFromItem(item);
					// Getting the ContentPresenter of myListBoxItem
					ContentPresenter myContentPresenter = App.FindVisualChild<ContentPresenter>(containerItem);

					if (myContentPresenter != null)
					{
						DataTemplate myDataTemplate = myContentPresenter.ContentTemplate;

						if (myContentPresenter.ContentTemplate == null)
						{
							if (myContentPresenter.ContentTemplateSelector != null)
							{
								myDataTemplate = new RoutedDataTemplateSelector().SelectTemplate(containerItem.Content, myContentPresenter);
							}
						}
						else
						{
							myDataTemplate = myContentPresenter.ContentTemplate;
						}

						if (myDataTemplate != null)
						{
							ComboBox cmbLocations = (ComboBox)myDataTemplate.FindName("comboLocations", myContentPresenter);
							if (cmbLocations != null)
							{
								if (this.Locations.Length == 1)
								{
									cmbLocations.SelectedIndex = 0;
									ComboBox cmbSize = (ComboBox)myDataTemplate.FindName("comboSize", myContentPresenter);
									if (cmbSize != null)
									{
										cmbSize.IsDropDownOpen = true;
										cmbSize.Focus();
									}
								}
								else
								{
									cmbLocations.IsDropDownOpen = true;
									cmbLocations.Focus();
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Loads the sizes for the location chosen in this item's combo and stores them in the
		/// control-wide Sizes property, replacing them for every item and not just this one.
		/// </summary>
		private void comboLocations_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			_RateManagementItem item = (sender as ComboBox).Tag as _RateManagementItem;
			if (item != null)
			{
				ListBoxItem containerItem = (ListBoxItem)this.listItems.ItemContainerGenerator.ContainerFromItem(item);
				// Getting the ContentPresenter of myListBoxItem
				ContentPresenter myContentPresenter = App.FindVisualChild<ContentPresenter>(containerItem);

				if (myContentPresenter != null)
				{
					DataTemplate myDataTemplate = myContentPresenter.ContentTemplate;

					if (myContentPresenter.ContentTemplate == null)
					{
						if (myContentPresenter.ContentTemplateSelector != null)
						{
							myDataTemplate = new RoutedDataTemplateSelector().SelectTemplate(containerItem.Content, myContentPresenter);
						}
					}
					else
					{
						myDataTemplate = myContentPresenter.ContentTemplate;
					}

					if (myDataTemplate != null)
					{
						ComboBox cmbLocations = (ComboBox)myDataTemplate.FindName("comboLocations", myContentPresenter);
						if (cmbLocations.SelectedItem != null)
						{
							// Sends a one-element array holding the chosen location id along with
							// the registration authorization.
							this.Sizes = App.estClient.GetSizes(new Guid[] { ((_Location)cmbLocations.SelectedItem).LocationId }, Guid.Empty, false, App.RegistrationAuthorization);
						}
					}
				}
			}
		}

		/// <summary>
		/// Loads statistics for the item's current SizeId and keeps the selected _Size as
		/// AssociatedSize; a service error is logged and leaves the item as it was.
		/// </summary>
		private void comboSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				_RateManagementItem item = (sender as ComboBox).Tag as _RateManagementItem;
				if (item != null)
				{
					item.SizeStatistics = App.estClient.GetSizeStatistics(item.SizeId, App.RegistrationAuthorization);
					item.AssociatedSize = (sender as ComboBox).SelectedItem as _Size;
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Items with an empty RateManagementId get the editable new-item template and all other
		/// items get the existing-item template. Data that is not a _RateManagementItem leaves
		/// TemplateToUse unchanged.
		/// </summary>
		private void TemplateRequestedOnReportList(object sender, TemplateRequestedEventArgs e)
		{
			_RateManagementItem newContact = e.DataObject as _RateManagementItem;
			if (newContact != null)
			{
				if (newContact.RateManagementId == Guid.Empty)
				{
					e.TemplateToUse = this.FindResource("MngtItemTemplateNew") as DataTemplate;
				}
				else
				{
					e.TemplateToUse = this.FindResource("MngtItemTemplateExisting") as DataTemplate;
				}
			}
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
		}
	}
}
