/*
 * Warns that end of day processing is behind for a location; OK sets EODDate to yesterday and
 * closes with a true result. Location must be set before the window loads, because the warning
 * text reads its LastEOD.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Velsatro.StorageCommander.StorageCommanderV5.Cultures;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for EndOfDayWarning.xaml
    /// </summary>
    public partial class EndOfDayWarning : Window
    {
        ApplicationInsightWindow aiw;
        /// <summary>
        /// Defaults to today; only OK changes it.
        /// </summary>
        public static DependencyProperty EODDateProperty = DependencyProperty.Register(nameof(EODDate), typeof(DateTime), typeof(EndOfDayWarning), new PropertyMetadata(DateTime.Today));
        public DateTime EODDate
        {
            get { return (DateTime)GetValue(EODDateProperty); }
            set { SetValue(EODDateProperty, value); }
        }

        public static DependencyProperty LocationProperty = DependencyProperty.Register(nameof(Location), typeof(ESTServices._Location), typeof(EndOfDayWarning));
        public ESTServices._Location Location
        {
            get { return (ESTServices._Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public EndOfDayWarning()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // Always yesterday, because the include-today option is hidden and disabled on load.
            EODDate = DateTime.Today.AddDays(-1);
            DialogResult = true;
            Close();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            aiw.PostPageView();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Counts the days from the last end of day to yesterday. For example, if the last run
            // was three days before today, the count is 2.
            textWarning.Text = string.Format(Cultures.Resources.EODWarning_NumberOfDays, (DateTime.Today.AddDays(-1) - Location.LastEOD.Date).Days);
            Icon = Owner.Icon;
            aiw = new ApplicationInsightWindow("End Of Day Warning");
            // The include-today option is disabled and hidden, so the user cannot choose it.
            if (radioIncludeToday.IsEnabled)
                radioIncludeToday.IsEnabled = false;
            if (radioIncludeToday.Visibility != Visibility.Hidden)
                radioIncludeToday.Visibility = Visibility.Hidden;
        }
    }
}
