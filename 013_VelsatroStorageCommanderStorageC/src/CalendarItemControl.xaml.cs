/*
 * Shows one calendar day's items as a WPF user control. Date, Day, Items and Location are
 * dependency properties, and DataContext is set to the control itself so its own XAML binds to
 * them. A FilterEventArgs handler keeps only items on the same day as Date. A routed template
 * request, hooked on Loaded, picks a DataTemplate by the runtime type of each item's Tag. A
 * double-click edits a reminder through the estClient service, or loads a contract from it and
 * opens it in ContractDetailWindow. ReminderConverter turns a reminder item into its message text.
 */
namespace Velsatro.StorageCommander.StorageCommanderV5 {
    using System;
    using System.Collections.Generic;
    using System.Windows.Data;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
    using System.Windows.Documents;

    public partial class CalendarItemControl : UserControl {
        /// <summary>
        /// Date is the day the filter matches against; only its year, month and day are compared,
        /// so any time part is ignored.
        /// </summary>
        public static DependencyProperty DateProperty = DependencyProperty.Register("Date", typeof(DateTime), typeof(CalendarItemControl));
        /// <summary>
        /// Defaults to an empty string, and the callback hides the control when Day becomes empty.
        /// Because the callback only fires on a change, a control whose Day is never set keeps its
        /// default visibility.
        /// </summary>
        public static DependencyProperty DayProperty = DependencyProperty.Register("Day", typeof(string), typeof(CalendarItemControl), new FrameworkPropertyMetadata("", new PropertyChangedCallback(Day_PropertyChanged)));
        /// <summary>
        /// No default list: Items stays null until a caller assigns it.
        /// </summary>
        public static DependencyProperty ItemsProperty = DependencyProperty.Register("Items", typeof(List<CalendarItem>), typeof(CalendarItemControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None));
        /// <summary>
        /// Location is only passed on to the reminder dialog when a reminder is double-clicked.
        /// </summary>
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(CalendarItemControl));

        public CalendarItemControl() {
            try {
                this.InitializeComponent();
                // Pointing DataContext at the control makes XAML bindings resolve against its own
                // dependency properties. A failure in InitializeComponent is logged and not
                // rethrown, so construction still returns.
                DataContext = this;
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        public DateTime Date {
            get { return (DateTime)GetValue(DateProperty); }
            set { SetValue(DateProperty, value); }
        }

        public string Day {
            get { return (string)GetValue(DayProperty); }
            set { SetValue(DayProperty, value); }
        }

        public List<CalendarItem> Items {
            get { return (List<CalendarItem>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        public _Location Location {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        /// <summary>
        /// Hidden, unlike Collapsed, keeps the control's layout slot, so the surrounding grid keeps
        /// its shape while an empty day shows nothing.
        /// </summary>
        private static void Day_PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            try {
                CalendarItemControl ctrl = d as CalendarItemControl;
                if (ctrl.Day == "") {
                    ctrl.Visibility = Visibility.Hidden;
                } else {
                    ctrl.Visibility = Visibility.Visible;
                }
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Accepts an entry only when its year, month and day all equal Date's. For example, an
        /// entry at 14:30 and a Date at midnight on the same day pass, and one on the day after
        /// fails. A non-CalendarItem leaves entry null, so the exception is logged and e.Accepted
        /// is not set.
        /// </summary>
        private void CollectionViewSource_DateFilter(object sender, FilterEventArgs e) {
            try {
                CalendarItem entry = e.Item as CalendarItem;
                e.Accepted = entry.Date.Year == Date.Year && entry.Date.Month == Date.Month && entry.Date.Day == Date.Day;
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Acts on the list's selected item, not the element under the pointer. It dispatches on
        /// the exact runtime type of Tag, so subclasses do not match. A null Tag throws and is
        /// logged.
        /// </summary>
        private void Grid_MouseDown(object sender, MouseButtonEventArgs e) {
            try {
                if (e.ClickCount >= 2 && e.LeftButton == MouseButtonState.Pressed) {
                    CalendarItem item = listDetailItems.SelectedItem as CalendarItem;
                    if (item != null) {
                        if (item.Tag.GetType() == typeof(_CalendarEvent)) {
                            ReminderDetails details = new ReminderDetails();
                            details.CalenderEvent = (_CalendarEvent)item.Tag;
                            details.Location = Location;
                            details.Owner = App.GetTopParent(this);
                            // The update is sent to the server only when the dialog returns true.
                            // Cancelling leaves the event unsent.
                            if (details.ShowDialog() == true) {
                                App.estClient.UpdateCalendarEvent(details.CalenderEvent, App.RegistrationAuthorization);
                            }
                        } else if (item.Tag.GetType() == typeof(_ContractListItem)) {
                            _Contract[] readContracts;
                            // The contract is fetched fresh from the service by id instead of
                            // using the list item directly. Only the first returned contract is
                            // shown, and the window opens modeless.
                            readContracts = App.estClient.GetContracts(((_ContractListItem)item.Tag).ContractId, true, false, App.RegistrationAuthorization);
                            if (readContracts != null) {
                                ContractDetailWindow window = new ContractDetailWindow();
                                window.Owner = App.GetTopParent(this);
                                window.Contract = readContracts[0];
                                // Billing plans and the current facility come from the
                                // application's MainWindow, so this path assumes the main window
                                // is a MainWindow.
                                window.contractDetailControl.BillingPlans = (Application.Current.MainWindow as MainWindow).billingPlansList;
                                window.Location = (Application.Current.MainWindow as MainWindow).CurrentFacility;
                                window.Show();
                            }
                        } else if (item.Tag.GetType() == typeof(_TransactionParent)) {

                            _Contract[] readContracts;
                            // Transaction parents open the contract of their Parent's ContractId,
                            // in the same way as the contract branch above.
                            readContracts = App.estClient.GetContracts(((_TransactionParent)item.Tag).Parent.ContractId, true, false, App.RegistrationAuthorization);
                            if (readContracts != null) {
                                ContractDetailWindow window = new ContractDetailWindow();
                                window.Owner = App.GetTopParent(this);
                                window.Contract = readContracts[0];
                                window.contractDetailControl.BillingPlans = (Application.Current.MainWindow as MainWindow).billingPlansList;
                                window.Location = (Application.Current.MainWindow as MainWindow).CurrentFacility;
                                window.Show();
                            }
                        } else if (item.Tag.GetType() == typeof(_ProjectedItems)) {
                            _Contract[] readContracts;
                            // Projected items open the contract named by their ContractID.
                            readContracts = App.estClient.GetContracts(((_ProjectedItems)item.Tag).ContractID, true, false, App.RegistrationAuthorization);
                            if (readContracts != null) {
                                ContractDetailWindow window = new ContractDetailWindow();
                                window.Owner = App.GetTopParent(this);
                                window.Contract = readContracts[0];
                                window.contractDetailControl.BillingPlans = (Application.Current.MainWindow as MainWindow).billingPlansList;
                                window.Location = (Application.Current.MainWindow as MainWindow).CurrentFacility;
                                window.Show();
                            }
                        }

                    }
                }
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Opens a modal ExpandedCalendarItemWindow whose inner control gets this control's Date,
        /// Day and the same Items list reference. Its gridWithPath is hidden in that copy only.
        /// </summary>
        private void pathFullView_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            try {
                ExpandedCalendarItemWindow window = new ExpandedCalendarItemWindow();
                window.calendarItemControl.Date = Date;
                window.calendarItemControl.Day = Day;
                window.calendarItemControl.Items = Items;
                window.calendarItemControl.gridWithPath.Visibility = Visibility.Hidden;
                window.Owner = App.GetTopParent(this);
                window.ShowDialog();
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Picks a template from resources by the Tag's runtime type. A null Tag, an unmatched type
        /// or an unlisted projected item type leaves TemplateToUse unset. Both custom charge kinds
        /// share templateProjectedCharge.
        /// </summary>
        private void TemplateRequestedOnItemList(object sender, TemplateRequestedEventArgs e) {
            try {
                CalendarItem item = e.DataObject as CalendarItem;
                if (item.Tag != null) {
                    if (item.Tag.GetType() == typeof(_CalendarEvent)) {
                        e.TemplateToUse = this.FindResource("templateReminder") as DataTemplate;
                    } else if (item.Tag.GetType() == typeof(_TransactionParent)) {
                        e.TemplateToUse = this.FindResource("templateTransParent") as DataTemplate;
                    } else if (item.Tag.GetType() == typeof(_ContractListItem)) {
                        e.TemplateToUse = this.FindResource("templateContract") as DataTemplate;
                    } else if (item.Tag.GetType() == typeof(_ProjectedItems)) {
                        _ProjectedItems projectedItem = item.Tag as _ProjectedItems;
                        switch (projectedItem.ItemType) {
                            case EnumProjectedItemTypes.PastDueCustomCharge:
                            case EnumProjectedItemTypes.ProjectedCustomCharge:
                                e.TemplateToUse = this.FindResource("templateProjectedCharge") as DataTemplate;
                                break;
                            case EnumProjectedItemTypes.ProjectedLateCharge:
                                e.TemplateToUse = this.FindResource("templateProjectedLate") as DataTemplate;
                                break;
                        }
                    }
                }
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// The routed TemplateRequestedEvent handler is attached on Loaded rather than in the
        /// constructor, so templates are only chosen once the control is in the visual tree.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            try {
                this.listDetailItems.AddHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(TemplateRequestedOnItemList));
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

    }

    /// <summary>
    /// Returns the Message of a reminder item's _CalendarEvent Tag. A null value or null Tag gives
    /// null. Any other Tag type makes the as-cast null, throws, is logged, and also gives null.
    /// </summary>
    public class ReminderConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            try {
                if (value == null) {
                    return null;
                } else {
                    CalendarItem item = value as CalendarItem;
                    if (item.Tag != null) {
                        return (item.Tag as _CalendarEvent).Message;
                    } else {
                        return null;
                    }
                }
            } catch (Exception ex) {
                App.LogError(ex);
                return null;
            }
        }

        /// <summary>
        /// One-way only: ConvertBack always returns null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return null;
        }
    }
}
