/*
 * Loads a location's online payment settings from the payments API on a background thread and lets
 * the user edit and save them back. Window_Loaded starts a BackgroundWorker with
 * Location.LocationId. Its DoWork handler fetches the JSON and deserializes it into the _settings
 * field, which the completion handler then copies into the FacilitySettings dependency property on
 * the UI thread. Saving serializes that property and sends it with a PUT to the same address,
 * closing the window only when the server reports success. Location must be set before the window
 * loads, since both the load and the save read its LocationId.
 */
using Velsatro.StorageCommander.ConfigurationManager.Misc;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for OnlinePaymentSettingsWindow.xaml
    /// </summary>
    public partial class OnlinePaymentSettingsWindow : Window
    {
        public static DependencyProperty FacilitySettingsProperty = DependencyProperty.Register("FacilitySettings", typeof(FacilitySettings), typeof(OnlinePaymentSettingsWindow));
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(OnlinePaymentSettingsWindow));

        public FacilitySettings FacilitySettings
        {
            get { return (FacilitySettings)GetValue(FacilitySettingsProperty); }
            set { SetValue(FacilitySettingsProperty, value); }
        }

        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        /// <summary>
        /// Written by the worker thread and read only in RunWorkerCompleted, so it stays null when
        /// the request throws or returns a non-success status.
        /// </summary>
        FacilitySettings _settings;
        BackgroundWorker _worker;

        public OnlinePaymentSettingsWindow()
        {
            InitializeComponent();
        }

        void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    // The Result call blocks the worker thread until the response arrives;
                    // e.Argument is the LocationId passed from Window_Loaded.
                    var response = httpClient.GetAsync(string.Format("https://paymentsapi.example/api/v2/location/settings?locationId={0}", e.Argument)).Result;
                    if (response.IsSuccessStatusCode)
                        _settings = JsonConvert.DeserializeObject<FacilitySettings>(response.Content.ReadAsStringAsync().Result);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Restores the default cursor, which was set to AppStarting when the load began.
            Cursor = null;
            if (_settings != null)
                FacilitySettings = _settings;
            else
                MessageBox.Show("Unable to retrieve online payments settings from server. Please contact technical support");
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            if (UpdateFacilitySettings())
                Close();
        }

        bool UpdateFacilitySettings()
        {
            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    StringContent content = new StringContent(JsonConvert.SerializeObject(FacilitySettings), Encoding.UTF8, "application/json");
                    // The Result call blocks the UI thread until the PUT completes.
                    var response = httpClient.PutAsync(string.Format("https://paymentsapi.example/api/v2/location/settings?locationId={0}", Location.LocationId), content).Result;
                    if (response.IsSuccessStatusCode)
                        return true;
                    else
                    {
                        MessageBox.Show("Unable to update online payment settings");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged but not shown to the user, and the false result keeps the
                // window open.
                App.LogError(ex);
            }
            return false;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Ensure Tls Version 1.2
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            _worker = new BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
            // The cursor is changed after the worker starts, and RunWorkerCompleted resets it
            // whether or not the load succeeded.
            _worker.RunWorkerAsync(Location.LocationId);
            Cursor = Cursors.AppStarting;
        }
    }
}
