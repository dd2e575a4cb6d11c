using System;
using System.Windows;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Edits a calendar reminder in place; the calendar saves it (UpdateCalendarEvent) when the
    /// dialog result is true.
    /// </summary>
    public partial class ReminderDetails : Window
    {
        public static DependencyProperty CalenderEventProperty = DependencyProperty.Register("CalenderEvent", typeof(_CalendarEvent), typeof(ReminderDetails));
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(ReminderDetails));

        public _CalendarEvent CalenderEvent
        {
            get { return (_CalendarEvent)GetValue(CalenderEventProperty); }
            set { SetValue(CalenderEventProperty, value); }
        }

        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public ReminderDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new reminder has no date of its own yet; it is shown from the first date of its range.
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            if (CalenderEvent.DisplayOn == DateTime.MinValue)
                CalenderEvent.DisplayOn = CalenderEvent.RangeStart;
            DialogResult = true;
        }
    }
}
