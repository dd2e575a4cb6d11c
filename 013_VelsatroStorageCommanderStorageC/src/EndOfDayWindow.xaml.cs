/*
 * Collects an end-of-day date, a location and a printer, asks the server to run end of day, then
 * hands off to a status window. The constructor sets the date to today. Window_Loaded picks up the
 * default print queue and restores the two auto-processing checkboxes from saved settings, and
 * Window_Closing writes them back. The OK handler disables the buttons, lets the UI repaint, calls
 * the server, opens EndOfDayStatusWindow with this window's values and checkbox states, and then
 * closes this window. The caller must set Location before OK, because the server call reads its
 * LocationId.
 */
using System;
using System.ComponentModel;
using System.Printing;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class EndOfDayWindow : Window
    {
        /// <summary>
        /// Copy of EODDate taken when OK is pressed.
        /// </summary>
        DateTime _eodDate;
        /// <summary>
        /// Driver and port names of the chosen queue; both the default-printer path in
        /// Window_Loaded and the dialog path fill them.
        /// </summary>
        string _printDriver;
        string _printPort;
        /// <summary>
        /// Telemetry tracker created in Window_Loaded; it is null until then, so Window_Closing
        /// checks it.
        /// </summary>
        ApplicationInsightWindow aiw;
        public bool IsPendingAuto;

        /// <summary>
        /// Dependency properties let the XAML bind to the date, location and printer name.
        /// </summary>
        public static DependencyProperty EODDateProperty = DependencyProperty.Register("EODDate", typeof(DateTime), typeof(EndOfDayWindow));
        public DateTime EODDate
        {
            get => (DateTime)GetValue(EODDateProperty);
            set => SetValue(EODDateProperty, value);
        }

        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(EndOfDayWindow));
        public _Location Location
        {
            get => (_Location)GetValue(LocationProperty);
            set => SetValue(LocationProperty, value);
        }

        public static DependencyProperty PrinterNameProperty = DependencyProperty.Register("PrinterName", typeof(string), typeof(EndOfDayWindow));
        public string PrinterName
        {
            get => (string)GetValue(PrinterNameProperty);
            set => SetValue(PrinterNameProperty, value);
        }

        public EndOfDayWindow()
        {
            InitializeComponent();
            IsPendingAuto = false;
            // Marked Local so the date handed to the server carries local kind instead of
            // Unspecified.
            EODDate = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Local);
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            this.textMainText.Text = "Processing End Of Day...";
            _eodDate = EODDate;
            this.buttonOK.IsEnabled = false;
            this.buttonCancel.IsEnabled = false;
            // The buttons are disabled first so a second click cannot start another run, and
            // DoEvents lets the new text and disabled buttons render before the blocking server
            // call runs on the UI thread.
            App.DoEvents();

            ProcessEodOnServer();
            Close();
        }

        private void buttonSelectPrinter_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new PrintDialog {UserPageRangeEnabled = false};
            var result = dialog.ShowDialog();
            // ShowDialog returns bool?, and "is true" treats a dismissed dialog (false or null)
            // the same way, which keeps the previous printer.
            if (result is true)
            {
                PrinterName = dialog.PrintQueue.FullName;
                _printDriver = dialog.PrintQueue.QueueDriver.Name;
                _printPort = dialog.PrintQueue.QueuePort.Name;

                // PrintQueueStatus.None means no status flags are set and is shown as "Ready"; any
                // other flag combination is passed through App.GetReadableEnumString.
                switch (dialog.PrintQueue.QueueStatus)
                {
                    case PrintQueueStatus.None:
                        this.textStatus.Text = "Ready";
                        break;
                    default:
                        this.textStatus.Text = App.GetReadableEnumString(dialog.PrintQueue.QueueStatus.ToString());
                        break;
                }
            }
        }

        private void ProcessEodOnServer()
        {
            // The server call runs synchronously on the UI thread and receives a one-element array
            // holding this window's location.
            App.estClient.EndOfDay(new[] { Location.LocationId }, EODDate, App.RegistrationAuthorization);
            // Blocks the UI thread for two seconds before the status window is created.
            Thread.Sleep(2000);

            // The status window gets this window's Owner rather than this window, so it stays
            // attached after this window closes. GetValueOrDefault turns an indeterminate checkbox
            // into false.
            var statusWindow = new EndOfDayStatusWindow
            {
                Location = this.Location,
                PrinterName = this.PrinterName,
                EODDate = this.EODDate,
                Owner = this.Owner,
                bRunAutoCharges = checkAutoProcess.IsChecked.GetValueOrDefault(),
                bPrintNotices = checkAutoNotices.IsChecked.GetValueOrDefault(),
                bEmailNotices = checkEmailNotices.IsChecked.GetValueOrDefault(),
                bEmailNoticesRpost = checkEmailNoticesRPost.IsChecked.GetValueOrDefault()
            };
            statusWindow.Show();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Only the charges and notices checkboxes are persisted; the two email checkboxes
            // start from their XAML defaults each time.
            Settings.Default.ProcessAutoChargesEOD = checkAutoProcess.IsChecked.GetValueOrDefault();
            Settings.Default.ProcessAutoNoticesEOD = checkAutoNotices.IsChecked.GetValueOrDefault();
            Settings.Default.Save();
            if (aiw != null)
            {
                aiw.PostPageView();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must be set before the window is shown, or this line throws.
            Icon = Owner.Icon;

            aiw = new ApplicationInsightWindow("End Of Day");

            var defaultDialog = new PrintDialog();
            PrintQueue defaultQueue = null;
            // On a new PrintDialog, reading PrintQueue resolves the default queue.
            // PrintSystemException means the print system could not supply one, and the window
            // then shows no printer.
            try
            {
                defaultQueue = defaultDialog.PrintQueue;
            }
            catch (PrintSystemException)
            {
                defaultQueue = null;
            }

            if (defaultQueue != null)
            {
                PrinterName = defaultQueue.FullName;
                _printDriver = defaultQueue.QueueDriver.Name;
                _printPort = defaultQueue.QueuePort.Name;

                switch (defaultQueue.QueueStatus)
                {
                    case PrintQueueStatus.None:
                        this.textStatus.Text = "Ready";
                        break;
                    default:
                        this.textStatus.Text = App.GetReadableEnumString(defaultQueue.QueueStatus.ToString());
                        break;
                }
            }

            // Restores the values Window_Closing saved last time.
            checkAutoProcess.IsChecked = Settings.Default.ProcessAutoChargesEOD;
            checkAutoNotices.IsChecked = Settings.Default.ProcessAutoNoticesEOD;
        }
    }
}
