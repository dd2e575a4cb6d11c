/*
 * Shows a set of alerts for one location and lets the user dismiss them one at a time. Callers set
 * Alerts and Location, and each dismiss button needs its Alert in Tag. A dismiss click disables
 * the button, then blocks on a POST that carries the location, alert and current employee ids. If
 * the request fails, the button is re-enabled and the user is told. If it succeeds, the button
 * stays disabled.
 */
using System;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;

namespace Velsatro.StorageCommander.StorageCommanderV5.Misc.Alerts
{
    /// <summary>
    /// Interaction logic for GeneralAlertsWindow.xaml
    /// Buttons need the Alert stored in Tag
    /// </summary>
    public partial class GeneralAlertsWindow : Window
    {
        #region "Constructors"

        public GeneralAlertsWindow()
        {
            InitializeComponent();
        }

        #endregion // Constructors

        #region "Dependency Properties"

        /// <summary>
        /// These registered properties let the XAML bind to the alert list and the location.
        /// </summary>
        public static DependencyProperty AlertsProperty = DependencyProperty.Register("Alerts", typeof(Alert[]), typeof(GeneralAlertsWindow));
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(ESTServices._Location), typeof(GeneralAlertsWindow));

        #endregion // Dependency Properties

        #region "Public Properties"

        public Alert[] Alerts
        {
            get { return (Alert[])GetValue(AlertsProperty); }
            set { SetValue(AlertsProperty, value); }
        }

        public ESTServices._Location Location
        {
            get { return (ESTServices._Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        #endregion // Public Properties

        #region "Methods"

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void buttonDismiss_Click(object sender, RoutedEventArgs e)
        {
            // Disable Sender
            ((Button)sender).IsEnabled = false;
            // Runs before the request below, which holds the UI thread until the post returns.
            App.DoEvents();

            // Get Alert from Tag
            var alert = ((Button)sender).Tag as Alert;

            // Cleared on the failure path and at the end.
            Mouse.OverrideCursor = Cursors.AppStarting;

            // Create and post to api server
            using (var httpClient = new HttpClient())
            {
                // Location must be set and the Tag must hold an Alert, or building this URL
                // throws. All values go in the query string, and the POST body is null.
                string url = string.Format("https://api.example/api/Alerts/Dismiss?loc={0}&AlertID={1}&UserID={2}", Location.LocationId.ToString(), alert.AlertID, App.CurrentEmployee.EmployeeId.ToString());

                // Handle result
                HttpResponseMessage response;
                try
                {
                    // Result blocks until the call completes. A transport failure arrives wrapped
                    // in AggregateException, and it is treated below like a failed status code.
                    response = httpClient.PostAsync(url, null).Result;
                }
                catch (AggregateException)
                {
                    response = null;
                }
                // On any failure, the cursor is reset and the button is re-enabled so the
                // dismissal can be retried.
                if (response == null || !response.IsSuccessStatusCode)
                {
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow("Unable to dismiss alert. Please contact Technical Support");
                    ((Button)sender).IsEnabled = true;
                    return;
                }
            }

            Mouse.OverrideCursor = null;
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Hands the link's URI to the shell, which opens it with its default handler.
            System.Diagnostics.Process.Start(e.Uri.ToString());
        }
        #endregion
    }
}
