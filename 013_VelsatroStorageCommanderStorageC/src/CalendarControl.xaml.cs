/*
 * Shows one month as a grid of day cells and overlays calendar items for the selected location:
 * reminders, scheduled move-outs, auctions, projected charges, statements and late steps, posted
 * transactions, and the last end-of-day run. LoadDates fills the cells and sets the displayed
 * range dtFirst..dtLast, then raises the bubbling DatesDisplayedChanged event. The control also
 * handles that event itself and rebuilds every category whose check box is ticked. Each category
 * is added or removed by building a new CalendarItems list and assigning it. Check boxes add or
 * drop one category at a time, while the navigation buttons reload the whole month.
 */
namespace Velsatro.StorageCommander.StorageCommanderV5 {
	using ESTServices;
	using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Printing;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Animation;

	/// <summary>
	/// Interaction logic for CalendarControl.xaml
	/// </summary>
	public partial class CalendarControl : UserControl {
		#region Dependency Properties

		/// <summary>
		/// Holds the contracts whose MovedOut and AuctionDate values become "Sched MoveOut" and
		/// "Auction" items; they are read only when one of those two boxes is checked.
		/// </summary>
		public static DependencyProperty ContractsProperty = DependencyProperty.Register("Contracts", typeof(_ContractListItem[]), typeof(CalendarControl));
		public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(CalendarControl));
		/// <summary>
		/// Bubbles, so both this control's own handler and any ancestor receive the new first and
		/// last displayed dates.
		/// </summary>
		public static RoutedEvent DatesDisplayedChangedEvent = EventManager.RegisterRoutedEvent("DatesDisplayedChanged", RoutingStrategy.Bubble, typeof(DatesDisplayedChangedEventHandler), typeof(CalendarControl));

		#endregion Dependency Properties

		#region Private Fields

		/// <summary>
		/// The registered default list is one instance shared by every control, but the code here
		/// never mutates CalendarItems in place; it always assigns a freshly built list.
		/// </summary>
		private static DependencyProperty CalendarItemsProperty = DependencyProperty.Register("CalendarItems", typeof(List<CalendarItem>), typeof(CalendarControl), new PropertyMetadata(new List<CalendarItem>()));
		/// <summary>
		/// Read by MatchesTranType, which RemoveEvents passes to List.RemoveAll as a method group;
		/// it must be set right before that call.
		/// </summary>
		private EnumTransactionTypes _typeToRemove;
		private _CalendarEvent[] calEvents;
		/// <summary>
		/// Midnight on the first day of the displayed month; the navigation buttons step it by
		/// whole months.
		/// </summary>
		private DateTime dtFirst;
		/// <summary>
		/// Last displayed day at 23:59:59 once LoadDates finishes, so range queries include items
		/// timed during that final day.
		/// </summary>
		private DateTime dtLast;
		/// <summary>
		/// Overwritten by each transaction fetch in AddInEvents, so it holds only the most recently
		/// requested transaction type.
		/// </summary>
		private static DependencyProperty TranParentProperty = DependencyProperty.Register("TranParent", typeof(_TransactionParent[]), typeof(CalendarControl));
		#endregion Private Fields

		#region Public Constructors

		/// <summary>
		/// Any failure during setup is logged rather than thrown, so the control can still be
		/// created.
		/// </summary>
		public CalendarControl() {
			try {
				InitializeComponent();

				// Subscribes before the first LoadDates so that the event raised at the end of
				// that call already triggers a refresh.
				DatesDisplayedChanged += new DatesDisplayedChangedEventHandler(CalendarControl_DatesDisplayedChanged);

				// Location has no default value, so here it is still null: no-print icons are
				// skipped, and the refresh clears items and returns early. UserControl_Loaded
				// repeats this call once properties are set.
				LoadDates(DateTime.Now);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		#endregion Public Constructors

		#region Public Properties

		public List<CalendarItem> CalendarItems {
			get {
				return (List<CalendarItem>)GetValue(CalendarItemsProperty);
			}
			set {
				SetValue(CalendarItemsProperty, value);
			}
		}

		public _ContractListItem[] Contracts {
			get {
				return (_ContractListItem[])GetValue(ContractsProperty);
			}
			set {
				SetValue(ContractsProperty, value);
			}
		}

		public _Location Location {
			get {
				return (_Location)GetValue(LocationProperty);
			}
			set {
				SetValue(LocationProperty, value);
			}
		}

		public _TransactionParent[] TranParent {
			get {
				return (_TransactionParent[])GetValue(TranParentProperty);
			}
			set {
				SetValue(TranParentProperty, value);
			}
		}

		#endregion Public Properties

		#region Public Events

		/// <summary>
		/// Wraps the routed event so plain += and -= subscriptions go through AddHandler and
		/// RemoveHandler.
		/// </summary>
		public event DatesDisplayedChangedEventHandler DatesDisplayedChanged {
			add {
				AddHandler(DatesDisplayedChangedEvent, value);
			}
			remove {
				RemoveHandler(DatesDisplayedChangedEvent, value);
			}
		}

		#endregion Public Events

		#region Public Methods

		/// <summary>
		/// Full refresh for the current range: it first rebuilds reminders and contract items, then
		/// re-adds each checked transaction or projection category and the last EOD marker.
		/// </summary>
		public void GetCalendarEvents() {
			try {
				// Runs first because it strips and re-adds calendar events and contract items,
				// while the AddInEvents calls below leave those untouched.
				GetCalendarEvents(dtFirst, dtLast);

				// Each AddInEvents call removes that type's existing items before appending, so
				// repeated refreshes do not duplicate entries.
				if( checkInvoices.IsChecked.GetValueOrDefault() ) {
					AddInEvents(EnumTransactionTypes.Statement);
				}
				if( checkLateStep.IsChecked.GetValueOrDefault() ) {
					AddInEvents(EnumTransactionTypes.LateStep);
				}
				if( checkMoveIn.IsChecked.GetValueOrDefault() ) {
					AddInEvents(EnumTransactionTypes.MoveIn);
				}
				if( checkMoveOut.IsChecked.GetValueOrDefault() ) {
					AddInEvents(EnumTransactionTypes.MoveOut);
				}
				if( checkRateChange.IsChecked.GetValueOrDefault() ) {
					AddInEvents(EnumTransactionTypes.RateChange);
				}
				if( checkReturnedCheck.IsChecked.GetValueOrDefault() ) {
					AddInEvents(EnumTransactionTypes.BouncedCheck);
				}
				if( checkRentDue.IsChecked.GetValueOrDefault() ) {
					AddInEvents(EnumTransactionTypes.Charge);
				}
				if( checkEOD.IsChecked.GetValueOrDefault() ) {
					AddLastEod();
				}
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Rebuilds the day grid for the month containing d, stores the month's range in dtFirst
		/// and dtLast, and ends by raising DatesDisplayedChanged.
		/// </summary>
		public void LoadDates(DateTime d) {
			try {
				// Normalises to the first of the month; buttonBack and buttonNext rely on this so
				// that AddMonths always lands on a valid first day.
				dtFirst = DateTime.SpecifyKind(new DateTime(d.Year, d.Month, 1), DateTimeKind.Local);

				// The cell of day 1 is its weekday offset with Sunday as 0. For example, a month
				// starting on Wednesday begins at cell 3, and with 31 days it fills cells 3
				// through 33.
				int index = 0;

				switch( dtFirst.DayOfWeek ) {
					case DayOfWeek.Sunday:
						index = 0;
						break;

					case DayOfWeek.Monday:
						index = 1;
						break;

					case DayOfWeek.Tuesday:
						index = 2;
						break;

					case DayOfWeek.Wednesday:
						index = 3;
						break;

					case DayOfWeek.Thursday:
						index = 4;
						break;

					case DayOfWeek.Friday:
						index = 5;
						break;

					case DayOfWeek.Saturday:
						index = 6;
						break;
				}

				// clear the calendar before loading the dates

				foreach( CalendarItemControl child in ugridDays.Children ) {
					// Every cell is reset, including any left over from a longer month, and each
					// one is given the current Location.
					child.Location = Location;
					child.Day = "";
					child.Visibility = Visibility.Hidden;
				}

				// set the month/year label

				textMonth.Text = d.ToString("MMMM yyyy");

				// Provisional value only; the loop overwrites it with each day's date, leaving the
				// month's last day.
				dtLast = DateTime.SpecifyKind(d, DateTimeKind.Local);

				// Index can reach 6 + 30 = 36, so ugridDays must hold at least 37
				// CalendarItemControl children; otherwise the indexer throws and the exception is
				// logged.
				for( int i = 0; i < DateTime.DaysInMonth(d.Year, d.Month); ++i, ++index ) {
					((CalendarItemControl)ugridDays.Children[index]).Day = (i + 1).ToString();

					// Equality with DateTime.Today compares ticks only, so the Local kind set here
					// does not affect the match.
					DateTime date = DateTime.SpecifyKind(new DateTime(d.Year, d.Month, (i + 1)), DateTimeKind.Local);
					((CalendarItemControl)ugridDays.Children[index]).Date = date;
					dtLast = date;

					// Today gets an ivory number; other days take the themed foreground resource
					// when it exists and otherwise keep their current brush.
					if( date == DateTime.Today ) {
						((CalendarItemControl)ugridDays.Children[index]).textDay.Foreground = Brushes.Ivory;
					}
					else if( TryFindResource("defaultForegroundBrush") != null ) {
						((CalendarItemControl)ugridDays.Children[index]).textDay.Foreground = TryFindResource("defaultForegroundBrush") as Brush;
					}

					if( TryFindResource("defaultBackBrush") != null ) {
						((CalendarItemControl)ugridDays.Children[index]).Background = TryFindResource("defaultBackBrush") as Brush;
					}

					// Runs after the default background is applied, so today's orange highlight
					// wins.
					if( date.Year == DateTime.Now.Year ) {
						if( date.Month == DateTime.Now.Month ) {
							if( date.Day == DateTime.Now.Day ) {
								((CalendarItemControl)ugridDays.Children[index]).Background = Brushes.DarkOrange;
							}
						}
					}

					// Shows the no-print image on each day whose weekday the location marks as
					// non-printing; with no Location the images keep their previous state.
					if( Location != null ) {
						switch( date.DayOfWeek ) {
							case DayOfWeek.Sunday:
								if( Location.NoPrintSunday ) {
									((CalendarItemControl)ugridDays.Children[index]).imageNoPrint.Visibility = Visibility.Visible;
								}
								else {
									((CalendarItemControl)ugridDays.Children[index]).imageNoPrint.Visibility = Visibility.Hidden;
								}
								break;

							case DayOfWeek.Monday:
								if( Location.NoPrintMonday ) {
									((CalendarItemControl)ugridDays.Children[index]).imageNoPrint.Visibility = Visibility.Visible;
								}
								else {
									((CalendarItemControl)ugridDays.Children[index]).imageNoPrint.Visibility = Visibility.Hidden;
								}
								break;

							case DayOfWeek.Tuesday:
								if( Location.NoPrintTuesday ) {
									((CalendarItemControl)ugridDays.Children[index]).imageNoPrint.Visibility = Visibility.Visible;
								}
								else {
									((CalendarItemControl)ugridDays.Children[index]).imageNoPrint.Visibility = Visibility.Hidden;
								}
								break;

							case DayOfWeek.Wednesday:
								if( Location.NoPrintWednesday ) {
									((CalendarItemControl)ugridDays.Children[index]).imageNoPrint.Visibility = Visibility.Visible;
								}
								else {
									((CalendarItemControl)ugridDays.Children[index]).imageNoPrint.Visibility = Visibility.Hidden;
								}
								break;

							case DayOfWeek.Thursday:
								if( Location.NoPrintThursday ) {
									((CalendarItemControl)ugridDays.Children[index]).imageNoPrint.Visibility = Visibility.Visible;
								}
								else {
									((CalendarItemControl)ugridDays.Children[index]).imageNoPrint.Visibility = Visibility.Hidden;
								}
								break;

							case DayOfWeek.Friday:
								if( Location.NoPrintFriday ) {
									((CalendarItemControl)ugridDays.Children[index]).imageNoPrint.Visibility = Visibility.Visible;
								}
								else {
									((CalendarItemControl)ugridDays.Children[index]).imageNoPrint.Visibility = Visibility.Hidden;
								}
								break;

							case DayOfWeek.Saturday:
								if( Location.NoPrintSaturday ) {
									((CalendarItemControl)ugridDays.Children[index]).imageNoPrint.Visibility = Visibility.Visible;
								}
								else {
									((CalendarItemControl)ugridDays.Children[index]).imageNoPrint.Visibility = Visibility.Hidden;
								}
								break;
						}
					}
				}

				// Extends the last day to 23:59:59 so the inclusive range checks elsewhere cover
				// the whole final day.
				dtLast = dtLast.AddHours(23);
				dtLast = dtLast.AddMinutes(59);
				dtLast = dtLast.AddSeconds(59);

				// Raising the event here reaches CalendarControl_DatesDisplayedChanged, which is
				// how a month change reloads all checked items.
				DatesChanged();
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// Replaces one category's items for the displayed range. Charges come from projected rent;
		/// statements from projected statements plus statement transactions; late steps from
		/// projected past-due items plus transactions; other types from transactions only.
		/// </summary>
		private void AddInEvents(EnumTransactionTypes tType) {
			// Never assigned, so restoring sets Cursor to null, which clears the local value so
			// the control shows its inherited cursor again.
			Cursor lastCursor = null;

			Cursor = Cursors.AppStarting;

			try {
				// Removing first makes this method idempotent, so calling it again for a type does
				// not duplicate that type's items.
				RemoveEvents(tType);

				if( tType == EnumTransactionTypes.Charge ) {
					// Needs Location set; a null Location throws here, and the exception is logged
					// with the busy cursor cleared.
					_ProjectedItems[] proj = App.estClient.GetProjectedRentCharges(new Guid[] { Location.LocationId }, dtFirst, dtLast, App.RegistrationAuthorization);

					if( proj != null ) {
						List<CalendarItem> cis = new List<CalendarItem>();

						if( CalendarItems != null ) {
							cis.AddRange(CalendarItems);
						}

						foreach( _ProjectedItems p in proj ) {
							CalendarItem ci = new CalendarItem() {
								Title = App.GetReadableEnumString(p.ItemType.ToString()),
								Date = p.ProjectedDate,
								Tag = p
							};

							cis.Add(ci);
						}

						// Assigning a new list instance changes the dependency property's value
						// and so notifies bindings; adding to the existing list would not.
						CalendarItems = cis;
					}
				}
				else {
					// Statement and LateStep first add their projected items, then fall through to
					// the transaction query below like every other non-charge type.
					if( tType == EnumTransactionTypes.Statement ) {
						GetStatements();
					}

					if( tType == EnumTransactionTypes.LateStep ) {
						// This projection takes no date range, so it can return items dated
						// outside the displayed month.
						_ProjectedItems[] proj = App.estClient.GetProjectedPastDue(new Guid[] { Location.LocationId }, App.RegistrationAuthorization);

						if( proj != null ) {
							List<CalendarItem> cis = new List<CalendarItem>();

							if( CalendarItems != null ) {
								cis.AddRange(CalendarItems);
							}

							foreach( _ProjectedItems p in proj ) {
								CalendarItem ci = new CalendarItem() {
									Title = App.GetReadableEnumString(p.ItemType.ToString()),
									Date = p.ProjectedDate,
									Tag = p
								};

								cis.Add(ci);
							}

							CalendarItems = cis;
						}
					}

					// The transaction query is keyed by the CurrentFacility setting, not by
					// Location.LocationId as the projection calls are.
					TranParent = App.estClient.GetTransactionsForLocationByDatesAndType(
						new Guid[] { Properties.Settings.Default.CurrentFacility }, tType, dtFirst, dtLast, App.RegistrationAuthorization);

					// Each transaction becomes an item dated by its parent's EnteredOnDate and
					// tagged with the transaction, which is how MatchesTranType later finds it by
					// Parent.Type.
					if (TranParent != null) {
						List<CalendarItem> cis = new List<CalendarItem>();

						if( CalendarItems != null ) {
							cis.AddRange(CalendarItems);
						}

						foreach( _TransactionParent tp in TranParent ) {
							CalendarItem ci = new CalendarItem() {
								Title = App.GetReadableEnumString(tType.ToString()),
								Date = tp.Parent.EnteredOnDate,
								Tag = tp
							};

							cis.Add(ci);
						}

						CalendarItems = cis;
					}
				}

				Cursor = lastCursor;
			}
			catch( Exception ex ) {
				Cursor = lastCursor;
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Adds a single "Last EOD" item only when the location's LastEOD falls within
		/// dtFirst..dtLast; a run outside the displayed month adds nothing.
		/// </summary>
		private void AddLastEod() {
			try {
				RemoveLastEod();

				if( Location != null && Location.LastEOD >= dtFirst && Location.LastEOD <= dtLast ) {
					List<CalendarItem> cis = new List<CalendarItem>();

					if( CalendarItems != null && CalendarItems.Count > 0 ) {
						cis.AddRange(CalendarItems);
					}

					// It has no Tag, so RemoveCalendarEvents and RemoveContractListItems keep it;
					// only RemoveLastEod removes it, matching on this exact title.
					CalendarItem ci = new CalendarItem() {
						Title = "Last EOD",
						Date = Location.LastEOD
					};

					if( cis != null ) {
						cis.Add(ci);

						CalendarItems = cis;
					}
				}
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Creates a reminder for the current location through the details dialog and, if the
		/// dialog is accepted, saves it and reloads reminders.
		/// </summary>
		private void ButtonAddEvent_Click(object sender, RoutedEventArgs e) {
			try {
				ReminderDetails wdMessage = new ReminderDetails() {
					CalenderEvent = new _CalendarEvent() {
						DisplayAt = this.Location.LocationId,
						RangeStart = DateTime.Now,
						RangeEnd = DateTime.Now
					},
					Location = this.Location
				};
				wdMessage.Owner = App.GetTopParent(this);

				if( wdMessage.ShowDialog().GetValueOrDefault() ) {
					// Start is normalised to midnight and end to 23:59:59, so the saved range
					// covers whole days.
					wdMessage.CalenderEvent.RangeStart = new DateTime(wdMessage.CalenderEvent.RangeStart.Year, wdMessage.CalenderEvent.RangeStart.Month, wdMessage.CalenderEvent.RangeStart.Day, 0, 0, 0);
					wdMessage.CalenderEvent.RangeEnd = new DateTime(wdMessage.CalenderEvent.RangeEnd.Year, wdMessage.CalenderEvent.RangeEnd.Month, wdMessage.CalenderEvent.RangeEnd.Day, 23, 59, 59);
					// An end date in year 9998 is moved forward one year, to 9999.
					if( wdMessage.CalenderEvent.RangeEnd.Year == 9998 ) {
						wdMessage.CalenderEvent.RangeEnd = wdMessage.CalenderEvent.RangeEnd.AddYears(1);
					}

					Response_CalendarEvent response = App.estClient.UpdateCalendarEvent(wdMessage.CalenderEvent, App.RegistrationAuthorization);

					// On failure only the first error description is shown, and the reload below
					// still runs.
					if( response.Success != true ) {
						App.MessageBoxShow(response.ErrorDescription[0]);
					}
					// Reloads only reminders and contract items; transaction and projection items
					// already shown stay in place.
					GetCalendarEvents(dtFirst, dtLast);
				}
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void buttonBack_Click(object sender, RoutedEventArgs e) {
			try {
				// dtFirst is always the first of a month, so stepping back one month cannot clamp
				// the day.
				dtFirst = dtFirst.AddMonths(-1);

				LoadDates(dtFirst);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void buttonDetailsEvent_Click(object sender, RoutedEventArgs e) {
			try {
				EditCurrentEventItem();
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void buttonNext_Click(object sender, RoutedEventArgs e) {
			try {
				dtFirst = dtFirst.AddMonths(1);

				LoadDates(dtFirst);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void buttonRemoveEvent_Click(object sender, RoutedEventArgs e) {
			try {
				// Defaults to No, so only an explicit Yes deactivates the reminder.
				if( MessageBox.Show("Are you certain that you want to delete this calendar event?", "Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes ) {
					// Deactivates by saving the event with Inactive status rather than deleting
					// it. With nothing selected, ce is null and the resulting exception is logged.
					_CalendarEvent ce = listReminders.SelectedItem as _CalendarEvent;
					ce.Status = EnumItemStatusTypes.Inactive;
					App.estClient.UpdateCalendarEvent(ce, App.RegistrationAuthorization);

					GetCalendarEvents(dtFirst, dtLast);
				}
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Runs for this control's own bubbling event and performs the full refresh for the new
		/// range.
		/// </summary>
		private void CalendarControl_DatesDisplayedChanged(object sender, DatesDisplayedChangedEventArgs e) {
			try {
				GetCalendarEvents();
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void checkAuctions_Checked(object sender, RoutedEventArgs e) {
		}

		/// <summary>
		/// Auction items are built inside GetCalendarEvents from Contracts, so this box reloads
		/// that pass instead of adding a category.
		/// </summary>
		private void checkAuctions_Click(object sender, RoutedEventArgs e) {
			try {
				GetCalendarEvents(dtFirst, dtLast);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void checkAuctions_Unchecked(object sender, RoutedEventArgs e) {
		}

		/// <summary>
		/// The Checked and Unchecked pairs below add or drop one category without refetching the
		/// others.
		/// </summary>
		private void checkEOD_Checked(object sender, RoutedEventArgs e) {
			try {
				AddLastEod();
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void checkEOD_Unchecked(object sender, RoutedEventArgs e) {
			try {
				RemoveLastEod();
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void checkInvoices_Checked(object sender, RoutedEventArgs e) {
			try {
				AddInEvents(EnumTransactionTypes.Statement);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void checkInvoices_Unchecked(object sender, RoutedEventArgs e) {
			try {
				RemoveEvents(EnumTransactionTypes.Statement);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void checkLateStep_Checked(object sender, RoutedEventArgs e) {
			try {
				AddInEvents(EnumTransactionTypes.LateStep);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void checkLateStep_Unchecked(object sender, RoutedEventArgs e) {
			try {
				RemoveEvents(EnumTransactionTypes.LateStep);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void checkMoveIn_Checked(object sender, RoutedEventArgs e) {
			try {
				AddInEvents(EnumTransactionTypes.MoveIn);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void checkMoveIn_Unchecked(object sender, RoutedEventArgs e) {
			try {
				RemoveEvents(EnumTransactionTypes.MoveIn);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void checkMoveOut_Checked(object sender, RoutedEventArgs e) {
			try {
				AddInEvents(EnumTransactionTypes.MoveOut);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void checkMoveOut_Unchecked(object sender, RoutedEventArgs e) {
			try {
				RemoveEvents(EnumTransactionTypes.MoveOut);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void checkRateChange_Checked(object sender, RoutedEventArgs e) {
			try {
				AddInEvents(EnumTransactionTypes.RateChange);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void checkRateChange_Unchecked(object sender, RoutedEventArgs e) {
			try {
				RemoveEvents(EnumTransactionTypes.RateChange);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void checkRentDue_Checked(object sender, RoutedEventArgs e) {
			try {
				AddInEvents(EnumTransactionTypes.Charge);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Rent-due has both handlers: Checked adds the projected charges, while Click reloads
		/// reminders and contract items, which leaves charges as they are.
		/// </summary>
		private void checkRentDue_Click(object sender, RoutedEventArgs e) {
			try {
				GetCalendarEvents(dtFirst, dtLast);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void checkRentDue_Unchecked(object sender, RoutedEventArgs e) {
			try {
				RemoveEvents(EnumTransactionTypes.Charge);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void checkReturnedCheck_Checked(object sender, RoutedEventArgs e) {
			try {
				AddInEvents(EnumTransactionTypes.BouncedCheck);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		private void checkReturnedCheck_Unchecked(object sender, RoutedEventArgs e) {
			try {
				RemoveEvents(EnumTransactionTypes.BouncedCheck);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Sched MoveOut items come from Contracts inside GetCalendarEvents, so toggling this box
		/// reloads that pass.
		/// </summary>
		private void checkSchedMoveOut_Click(object sender, RoutedEventArgs e) {
			try {
				GetCalendarEvents(dtFirst, dtLast);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Skipped in the designer so that design-time rendering does not start service calls
		/// through the refresh handler.
		/// </summary>
		private void DatesChanged() {
			try {
				if( DesignerProperties.GetIsInDesignMode(this) ) {
					return;
				}

				DatesDisplayedChangedEventArgs args = new DatesDisplayedChangedEventArgs(dtFirst, dtLast) {
					RoutedEvent = DatesDisplayedChangedEvent
				};

				RaiseEvent(args);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Opens the selected reminder in the details dialog and saves it if the dialog is
		/// accepted; the calendar is not reloaded here.
		/// </summary>
		private void EditCurrentEventItem() {
			try {
				if( listReminders.SelectedItem != null ) {
					_CalendarEvent ce = listReminders.SelectedItem as _CalendarEvent;
					CalendarItem ci = new CalendarItem() {
						Title = ce.Title,
						Date = ce.DisplayOn,
						Tag = ce,
						IsUrgent = ce.IsUrgent
					};

					// The dialog receives the same _CalendarEvent object that is selected in the
					// list, taken back out of the wrapper item's Tag.
					ReminderDetails wdMessage = new ReminderDetails() {
						Location = this.Location,
						CalenderEvent = (_CalendarEvent)ci.Tag,
						Owner = App.GetTopParent(this)
					};

					if( wdMessage.ShowDialog().GetValueOrDefault() ) {
						App.estClient.UpdateCalendarEvent(wdMessage.CalenderEvent, App.RegistrationAuthorization);
					}
				}
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Rebuilds the reminder list and the reminder, scheduled move-out and auction items for
		/// the given range, keeping every other category already in CalendarItems.
		/// </summary>
		private void GetCalendarEvents(DateTime startDate, DateTime endDate) {
			try {
				if( DesignerProperties.GetIsInDesignMode(this) ) {
					return;
				}

				// Both clears happen before the Location check, so with no Location the old
				// reminders and contract items are simply dropped.
				RemoveContractListItems();
				RemoveCalendarEvents();

				if( Location == null ) {
					return;
				}

				// A null result is treated as empty, so the list and the loops below always get an
				// array.
				_CalendarEvent[] results = App.estClient.GetCalendarEvents(new Guid[] { Location.LocationId }, Guid.Empty, startDate, endDate, false, App.RegistrationAuthorization);
				if( results == null ) {
					results = new _CalendarEvent[0];
				}

				// The side list always shows the reminders; checkReminders only controls whether
				// they also appear on the calendar grid.
				listReminders.ItemsSource = results;
				// Each call assigns a new array with its own default view, so the DisplayOn sort
				// is added once per view rather than piling up.
				CollectionView cv = CollectionViewSource.GetDefaultView(listReminders.ItemsSource) as ListCollectionView;
				if( cv != null ) {
					cv.SortDescriptions.Add(new SortDescription("DisplayOn", ListSortDirection.Ascending));
				}

				// Starts from the current items so projections, transactions and the EOD marker
				// survive this partial rebuild.
				List<CalendarItem> cis = new List<CalendarItem>(CalendarItems ?? Enumerable.Empty<CalendarItem>());

				if( checkReminders.IsChecked.GetValueOrDefault() ) {
					foreach( _CalendarEvent ce in results ) {
						cis.Add(new CalendarItem() {
							Title = ce.Title,
							Date = ce.DisplayOn,
							Tag = ce,
							IsUrgent = ce.IsUrgent
						});
					}
				}

				// A contract can yield both a move-out and an auction item. Each must fall within
				// the inclusive range and the contract must be Active.
				if( checkSchedMoveOut.IsChecked.GetValueOrDefault() || checkAuctions.IsChecked.GetValueOrDefault() ) {
					if( Contracts != null ) {
						foreach( _ContractListItem contract in Contracts ) {
							if( checkSchedMoveOut.IsChecked.GetValueOrDefault() ) {
								if( contract.MovedOut >= startDate && contract.MovedOut <= endDate && contract.Active ) {
									cis.Add(new CalendarItem() {
										Title = "Sched MoveOut",
										Date = contract.MovedOut,
										Tag = contract,
										IsUrgent = false
									});
								}
							}

							if( checkAuctions.IsChecked.GetValueOrDefault() ) {
								if( contract.AuctionDate >= startDate && contract.AuctionDate <= endDate && contract.Active ) {
									cis.Add(new CalendarItem() {
										Title = "Auction",
										Date = contract.AuctionDate,
										Tag = contract,
										IsUrgent = false
									});
								}
							}
						}
					}
				}

				// One assignment at the end publishes all the changes together as a single new
				// list.
				CalendarItems = cis;
			}
			catch( OutOfMemoryException ex ) {
				App.LogError(ex);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Appends projected statements for dtFirst..dtLast; it needs Location, and otherwise the
		/// error is logged and nothing is added.
		/// </summary>
		private void GetStatements() {
			try {
				_ProjectedItems[] proj = App.estClient.GetProjectedStatements(new Guid[] { Location.LocationId }, dtFirst, dtLast, App.RegistrationAuthorization);

				if( proj != null ) {
					List<CalendarItem> cis = new List<CalendarItem>();

					if( CalendarItems != null ) {
						cis.AddRange(CalendarItems);
					}

					foreach( _ProjectedItems p in proj ) {
						CalendarItem ci = new CalendarItem() {
							Title = App.GetReadableEnumString(p.ItemType.ToString()),
							Date = p.ProjectedDate,
							Tag = p
						};
						cis.Add(ci);
					}

					CalendarItems = cis;
				}
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Uses "is", so subclasses of _ContractListItem also match; a null item throws inside the
		/// try and yields false.
		/// </summary>
		private bool IsContractListItem(CalendarItem item) {
			try {
				return item.Tag is _ContractListItem;
			}
			catch( Exception ex ) {
				App.LogError(ex);
				return false;
			}
		}

		/// <summary>
		/// Opens the editor only when the double-click landed inside the selected item's container,
		/// so double-clicks on empty space or the scrollbar are ignored.
		/// </summary>
		private void listReminders_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
			try {
				if( listReminders.SelectedItem != null ) {
					UIElement clickedElement = (UIElement)e.MouseDevice.DirectlyOver;
					// The container can be null for an item that is not realised, which the first
					// test guards before the cast.
					if( (this.listReminders.ItemContainerGenerator.ContainerFromIndex(this.listReminders.SelectedIndex) != null) && (clickedElement.IsDescendantOf((ListBoxItem)this.listReminders.ItemContainerGenerator.ContainerFromIndex(this.listReminders.SelectedIndex))) ) {
						EditCurrentEventItem();
					}
				}
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Predicate for RemoveEvents against _typeToRemove. Transactions match on their parent's
		/// Type, and projections match through a fixed mapping; any other Tag, or none, is kept.
		/// </summary>
		private bool MatchesTranType(CalendarItem ci) {
			try {
				if( ci.Tag != null ) {
					// Exact type comparison, so objects of derived types do not match either
					// branch.
					if( ci.Tag.GetType() == typeof(_TransactionParent) ) {
						if( ((_TransactionParent)ci.Tag).Parent.Type == this._typeToRemove ) {
							return true;
						}
					}
					else if( ci.Tag.GetType() == typeof(_ProjectedItems) ) {
						// Charge pairs with ProjectedRentCharges, Statement with
						// ProjectedStatements and LateStep with LateCharges; no other projected
						// item type is ever removed here.
						if( this._typeToRemove == EnumTransactionTypes.Charge && ((_ProjectedItems)ci.Tag).ItemType == EnumProjectedItemTypes.ProjectedRentCharges ) {
							return true;
						}
						else if( this._typeToRemove == EnumTransactionTypes.Statement && ((_ProjectedItems)ci.Tag).ItemType == EnumProjectedItemTypes.ProjectedStatements ) {
							return true;
						}
						else if( this._typeToRemove == EnumTransactionTypes.LateStep && ((_ProjectedItems)ci.Tag).ItemType == EnumProjectedItemTypes.LateCharges ) {
							return true;
						}
					}
				}

				return false;
			}
			catch( Exception ex ) {
				App.LogError(ex);
				return false;
			}
		}

		/// <summary>
		/// Drops only items tagged with a _CalendarEvent; untagged items such as "Last EOD" and all
		/// other tags are kept.
		/// </summary>
		private void RemoveCalendarEvents() {
			try {
				if( CalendarItems == null || CalendarItems.Count == 0 ) {
					return;
				}

				CalendarItems = CalendarItems
					.Where(item => item.Tag == null || item.Tag.GetType() != typeof(_CalendarEvent)).ToList();
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Removes both "Sched MoveOut" and "Auction" items, since both are tagged with contracts.
		/// </summary>
		private void RemoveContractListItems() {
			try {
				if( CalendarItems == null || CalendarItems.Count == 0 )
					return;

				CalendarItems = CalendarItems.Where(item => !IsContractListItem(item)).ToList();
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Works on a copy and assigns it back so bindings see a new list; when CalendarItems is
		/// null there is nothing to remove.
		/// </summary>
		private void RemoveEvents(EnumTransactionTypes tType) {
			try {
				if( CalendarItems != null ) {
					List<CalendarItem> cis = new List<CalendarItem>();
					cis.AddRange(CalendarItems);

					// Must be set before RemoveAll because MatchesTranType reads this field for
					// every item.
					this._typeToRemove = tType;
					cis.RemoveAll(this.MatchesTranType);

					CalendarItems = cis;
				}
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Matches on the title string that AddLastEod uses, so the two must stay identical.
		/// </summary>
		private void RemoveLastEod() {
			try {
				if( CalendarItems != null && CalendarItems.Count > 0 ) {
					List<CalendarItem> cis = new List<CalendarItem>();
					cis.AddRange(CalendarItems);
					cis.RemoveAll(item => item.Title == "Last EOD");

					CalendarItems = cis;
				}
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Reloads the current month after properties have been set, so cells receive the real
		/// Location and the refresh can query its events.
		/// </summary>
		private void UserControl_Loaded(object sender, RoutedEventArgs e) {
			try {
				LoadDates(DateTime.Now);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Reloads reminders and contract items for the displayed range when a view box is checked.
		/// </summary>
		private void ViewCheckBox_Checked(object sender, RoutedEventArgs e) {
			try {
				GetCalendarEvents(dtFirst, dtLast);
			}
			catch( Exception ex ) {
				App.LogError(ex);
			}
		}

		#endregion Private Methods
	}
}
