/*
 * Edits one location's rate management schedule: the host supplies Location, Sizes and the
 * MngtItems array, and the list shows each item with a row template chosen by whether it already
 * has an id. New rows are added only in memory, while deleting a saved row calls the service at
 * once. SaveChanges checks each unsaved row, reads its weekday checkboxes from the row that is on
 * screen, sends the whole array to the service and then reloads it so new rows get their ids.
 * IsDirty is set by add and delete and cleared only after a save succeeds.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Velsatro.StorageCommander.StorageCommanderV5;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    public partial class RateManagementListControl : UserControl
    {
        /// <summary>
        /// These registrations back the CLR properties below so the XAML can bind to them; only
        /// IsDirty gets a default (false), and the others start as null.
        /// </summary>
        public static DependencyProperty ContactSourcesProperty = DependencyProperty.Register("ContactSources", typeof(_DescriptionListItem[]), typeof(RateManagementListControl));
        public static DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty", typeof(bool), typeof(RateManagementListControl), new PropertyMetadata(false));
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(RateManagementListControl));
        /// <summary>
        /// Every change replaces the whole array instead of editing it, so SetValue sees a new
        /// reference and the bound list takes the new contents.
        /// </summary>
        public static DependencyProperty MngtItemsProperty = DependencyProperty.Register("MngtItems", typeof(_RateManagementItem[]), typeof(RateManagementListControl));
        public static DependencyProperty SizesProperty = DependencyProperty.Register("Sizes", typeof(_Size[]), typeof(RateManagementListControl));
        public static DependencyProperty UnitTypesProperty = DependencyProperty.Register("UnitTypes", typeof(_DescriptionListItem[]), typeof(RateManagementListControl));

        public _DescriptionListItem[] ContactSources
        {
            get
            {
                return (_DescriptionListItem[])GetValue(ContactSourcesProperty);
            }
            set
            {
                SetValue(ContactSourcesProperty, value);
            }
        }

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

        public _Location Location
        {
            get
            {
                return (_Location)GetValue(LocationProperty);
            }
            set
            {
                SetValue(LocationProperty, value);
            }
        }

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

        public RateManagementListControl()
        {
            InitializeComponent();

            // Wire-up the event in code since the data template can be changed.
            listItems.AddHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(TemplateRequestedOnReportList));
        }

        /// <summary>
        /// Returns false as soon as one unsaved item fails a check, after a message and, for most
        /// checks, selecting the row and focusing the field at fault; returns true only after the
        /// service update and the reload both succeed. Any exception, such as a null MngtItems
        /// reaching the foreach, is logged and gives false.
        /// </summary>
        public bool SaveChanges()
        {
            try
            {
                // Update and validate the rate managment items.
                foreach (_RateManagementItem item in MngtItems)
                {
                    // Only items with an empty id, never saved before, are checked and have their
                    // weekdays read; saved items are sent on as they are.
                    if (item.RateManagementId != Guid.Empty) continue;

                    // Only an exact zero is rejected, so a negative amount passes this check.
                    if (item.Amount == decimal.Zero)
                    {
                        MessageBox.Show("Amount is zero.");

                        // Select, then focus.
                        listItems.SelectedItem = item;
                        // ContainerFromItem gives null for a row whose container has not been
                        // generated, and then the row is selected but nothing gets focus.
                        ListBoxItem lbi = (ListBoxItem)listItems.ItemContainerGenerator.ContainerFromItem(item);
                        if (lbi != null)
                        {
                            ContentPresenter contentPresenter = App.FindVisualChild<ContentPresenter>(lbi);
                            if (contentPresenter != null)
                            {
                                DataTemplate dataTemplate = contentPresenter.ContentTemplate;
                                if (dataTemplate != null)
                                {
                                    ((UIElement)dataTemplate.FindName("dAmount", contentPresenter)).Focus();
                                }
                            }
                        }

                        return false;
                    }

                    // The range is checked only when either bound is set. For example From 0.2, To
                    // 0.5 passes; From 0.5, To 0.5 fails; From 3, To 0 fails because From is
                    // larger.
                    if (item.OccupancyFrom > 0 || item.OccupancyTo > 0)
                    {
                        if (item.OccupancyFrom == item.OccupancyTo || item.OccupancyFrom > item.OccupancyTo)
                        {
                            MessageBox.Show("From and To amounts are invalid or missing. The 'To' amount must be greater than 'From'");

                            // Select, then focus.
                            listItems.SelectedItem = item;
                            ListBoxItem lbi = (ListBoxItem)listItems.ItemContainerGenerator.ContainerFromItem(item);
                            if (lbi != null)
                            {
                                ContentPresenter contentPresenter = App.FindVisualChild<ContentPresenter>(lbi);
                                if (contentPresenter != null)
                                {
                                    DataTemplate dataTemplate = contentPresenter.ContentTemplate;
                                    if (dataTemplate != null)
                                    {
                                        ((UIElement)dataTemplate.FindName("dFrom", contentPresenter)).Focus();
                                    }
                                }
                            }
                            return false;
                        }
                        else if (item.OccupancyTo > 1 && item.IsPercentage)
                        {
                            MessageBox.Show("The 'To' amount is a percentage therefor must be less that 100%.");

                            // Select, then focus.
                            listItems.SelectedItem = item;
                            ListBoxItem lbi = (ListBoxItem)listItems.ItemContainerGenerator.ContainerFromItem(item);
                            if (lbi != null)
                            {
                                ContentPresenter contentPresenter = App.FindVisualChild<ContentPresenter>(lbi);
                                if (contentPresenter != null)
                                {
                                    ((UIElement)contentPresenter.ContentTemplate.FindName("dTo", contentPresenter)).Focus();
                                }
                            }
                            return false;
                        }
                    }

                    // The weekday checkboxes are not bound to the item, so WeekDays is cleared and
                    // rebuilt from the checkboxes of a realized row on each save; unchecked boxes add no flag.
                    ListBoxItem listBoxItem = (ListBoxItem)listItems.ItemContainerGenerator.ContainerFromItem(item);
                    // If the row has no container or presenter, WeekDays keeps whatever value the
                    // item already had.
                    ContentPresenter content = listBoxItem != null ? App.FindVisualChild<ContentPresenter>(listBoxItem) : null;
                    if (content != null)
                    {
                        DataTemplate rowTemplate;
                        // When the presenter has no template of its own but uses a selector, a new
                        // RoutedDataTemplateSelector is asked for the row's template so the
                        // checkboxes can still be found by name.
                        if (content.ContentTemplate == null)
                        {
                            if (content.ContentTemplateSelector != null)
                            {
                                rowTemplate = new RoutedDataTemplateSelector().SelectTemplate(listBoxItem.Content, content);
                            }
                            else
                            {
                                rowTemplate = null;
                            }
                        }
                        else
                        {
                            rowTemplate = content.ContentTemplate;
                        }
                        if (rowTemplate != null)
                        {
                            // Cleared first so that unchecking a box takes effect; with Monday and
                            // Friday checked the result is Monday | Friday.
                            item.WeekDays = EnumDaysOfWeek.None;
                            if (((CheckBox)rowTemplate.FindName("checkSunday", content)).IsChecked.GetValueOrDefault())
                            {
                                item.WeekDays |= EnumDaysOfWeek.Sunday;
                            }
                            if (((CheckBox)rowTemplate.FindName("checkMonday", content)).IsChecked.GetValueOrDefault())
                            {
                                item.WeekDays |= EnumDaysOfWeek.Monday;
                            }
                            if (((CheckBox)rowTemplate.FindName("checkTuesday", content)).IsChecked.GetValueOrDefault())
                            {
                                item.WeekDays |= EnumDaysOfWeek.Tuesday;
                            }
                            if (((CheckBox)rowTemplate.FindName("checkWednesday", content)).IsChecked.GetValueOrDefault())
                            {
                                item.WeekDays |= EnumDaysOfWeek.Wednesday;
                            }
                            if (((CheckBox)rowTemplate.FindName("checkThursday", content)).IsChecked.GetValueOrDefault())
                            {
                                item.WeekDays |= EnumDaysOfWeek.Thursday;
                            }
                            if (((CheckBox)rowTemplate.FindName("checkFriday", content)).IsChecked.GetValueOrDefault())
                            {
                                item.WeekDays |= EnumDaysOfWeek.Friday;
                            }
                            if (((CheckBox)rowTemplate.FindName("checkSaturday", content)).IsChecked.GetValueOrDefault())
                            {
                                item.WeekDays |= EnumDaysOfWeek.Saturday;
                            }
                        }
                    }
                    // At least one trigger is required. With all six numeric fields at zero and no
                    // weekday checked, the sum is zero and the row is rejected; this message does
                    // not select the row.
                    if (item.OccupancyTo + item.OccupancyFrom + item.ManagedPeriodEndDay + item.ManagedPeriodEndMonth + item.ManagedPeriodStartDay + item.ManagedPeriodStartMonth == decimal.Zero && item.WeekDays == EnumDaysOfWeek.None)
                    {
                        MessageBox.Show("You must set an occupancy percentage, occupancy count, day-of-week, or date range in order to specify when to apply the new rate.");
                        return false;
                    }
                    // SizeId stays empty when a row was added while Sizes was null or empty.
                    if (item.SizeId == Guid.Empty)
                    {
                        MessageBox.Show("Please select a size.");

                        // Select, then focus.
                        listItems.SelectedItem = item;
                        ListBoxItem lbi = (ListBoxItem)listItems.ItemContainerGenerator.ContainerFromItem(item);
                        if (lbi != null)
                        {
                            ContentPresenter contentPresenter = App.FindVisualChild<ContentPresenter>(lbi);
                            if (contentPresenter != null)
                            {
                                // The dropdown is opened as well as focused so a size can be
                                // picked right away.
                                ComboBox comboBox = ((ComboBox)contentPresenter.ContentTemplate.FindName("comboSize", contentPresenter));
                                comboBox.Focus();
                                comboBox.IsDropDownOpen = true;
                            }
                        }
                        return false;
                    }
                }

                // Update location rate managment schedule.
                Response updateRateManagementResponse = App.estClient.UpdateRateManagementScheduleFor(Location.LocationId, MngtItems, App.RegistrationAuthorization);
                // The service gets the full array, saved and unsaved items alike; on failure only
                // the first error description is shown, and IsDirty stays set.
                if (!updateRateManagementResponse.Success)
                {
                    App.MessageBoxShow(updateRateManagementResponse.ErrorDescription[0]);
                    return false;
                }

                // Update the list with the new Id's.
                MngtItems = App.estClient.GetRateManagementScheduleFor(Location.LocationId, App.RegistrationAuthorization);

                IsDirty = false;

                return true;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// IsDirty is set before the prompt, so it stays true even if the user answers No.
        /// </summary>
        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                IsDirty = true;

                // Prompt for deletion.
                _RateManagementItem itemToDelete = ((Button)sender).Tag as _RateManagementItem;
                if (itemToDelete != null)
                {
                    if (MessageBox.Show("Are you sure you want to delete this item?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                    {
                        var names = MngtItems;

                        // A copy is edited so that MngtItems keeps its old contents if the service
                        // call fails.
                        var list = names.ToList();
                        list.Remove(itemToDelete);
                        // Items that were never saved are only dropped locally. For saved items
                        // the service call gets the list without the item.
                        if (itemToDelete.RateManagementId != Guid.Empty)
                        {
                            // Update location rate managment schedule.
                            Response updateRateManagementResponse = App.estClient.UpdateRateManagementScheduleFor(Location.LocationId, list.ToArray(), App.RegistrationAuthorization);
                            if (!updateRateManagementResponse.Success)
                            {
                                App.MessageBoxShow(updateRateManagementResponse.ErrorDescription[0]);
                                return;
                            }
                        }
                        // The list is shown only after a successful service call or for an unsaved
                        // item; a failed call returns first and keeps the item in the list.
                        MngtItems = list.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Copies any existing items into a new list, appends a default item and assigns a new
        /// array so the list shows the added row.
        /// </summary>
        private void buttonNew_Click(object sender, RoutedEventArgs e)
        {
            IsDirty = true;

            // Add a new entry.
            var list = new System.Collections.Generic.List<_RateManagementItem>();
            if (MngtItems != null && MngtItems.Length > 0)
            {
                list.AddRange(MngtItems);
            }
            var newItem = new _RateManagementItem();
            // New rows start as percentage based and, when sizes exist, use the first size.
            newItem.IsPercent = newItem.IsPercentage = true;
            if (Sizes != null && Sizes.Length > 0)
            {
                newItem.SizeId = Sizes[0].SizeId;
                newItem.AssociatedSize = Sizes[0];
            }
            // An empty _SizeStats stands until a size selection fetches real statistics in
            // comboSize_SelectionChanged.
            newItem.SizeStatistics = new _SizeStats();

            list.Add(newItem);

            MngtItems = list.ToArray();

            listItems.Focus();
        }

        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            // Save changes.
            SaveChanges();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        // Update item.
        private void comboSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The combo's Tag holds its row item; the statistics are fetched for item.SizeId,
                // and the selected _Size is stored as AssociatedSize.
                _RateManagementItem item = ((ComboBox)sender).Tag as _RateManagementItem;
                if (item != null)
                {
                    item.SizeStatistics = App.estClient.GetSizeStatistics(item.SizeId, App.RegistrationAuthorization);
                    item.AssociatedSize = ((ComboBox)sender).SelectedItem as _Size;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        // Template selector event.
        private void TemplateRequestedOnReportList(object sender, TemplateRequestedEventArgs e)
        {
            // Items with an empty id get the new-item template and all others get the existing
            // one; data that is not a _RateManagementItem leaves TemplateToUse unset.
            var dataObject = e.DataObject as _RateManagementItem;
            if (dataObject != null)
            {
                if (dataObject.RateManagementId == Guid.Empty)
                {
                    e.TemplateToUse = ((DataTemplate)this.FindResource("MngtItemTemplateNew"));
                }
                else
                {
                    e.TemplateToUse = ((DataTemplate)this.FindResource("MngtItemTemplateExisting"));
                }
            }
        }
    }
}
