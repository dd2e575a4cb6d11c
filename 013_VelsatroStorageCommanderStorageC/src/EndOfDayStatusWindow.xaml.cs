/*
 * Tracks an end-of-day run for one location and acts when it finishes. On load it fetches the
 * report groups, starts a DispatcherTimer and a BackgroundWorker, and polls the service for
 * status; each finished poll updates the window on the UI thread. When the service reports
 * completion, polling stops, the main window reloads facility data, follow-up windows for notices
 * and auto-pay charges open, and reports print. If the progress part of the status stays unchanged
 * for too many polls, the run is cancelled and started again. Closing before completion asks for
 * confirmation and cancels the run, so Location must be set before the window loads.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;
using Velsatro.StorageCommander.StorageCommanderV5.Cultures;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
namespace Velsatro.StorageCommander.StorageCommanderV5 {
    public partial class EndOfDayStatusWindow : Window {
        /// <summary>
        /// These flags and PrinterName are read only when the run completes and are passed on to
        /// the main window's notice and charge windows.
        /// </summary>
        public bool bEmailNotices;
        public bool bEmailNoticesRpost;
        public bool bPrintNotices;
        public bool bRunAutoCharges;
        /// <summary>
        /// Print queue name used both for notices and for the report print window.
        /// </summary>
        public string PrinterName;
        /// <summary>
        /// Copied from Location in Window_Loaded because the worker thread cannot read a dependency
        /// property; WPF throws on access from another thread.
        /// </summary>
        private Guid _locationId;
        private DispatcherTimer _timer;
        private BackgroundWorker _worker;
        /// <summary>
        /// Set once the run completes or the user confirms a cancel; after that VerfiyClose lets
        /// the window close without asking.
        /// </summary>
        private bool bUpdateComplete;
        private bool IsFirstRefresh;
        /// <summary>
        /// Counts consecutive polls whose progress part equals LastProgress; a value above 20
        /// triggers a cancel and restart.
        /// </summary>
        private int refreshCount;
        /// <summary>
        /// Stays null if EOD_2_Reports reports failure, and PrintReports then opens no print
        /// window.
        /// </summary>
        private _ReportGroupEod[] Reports;
        /// <summary>
        /// Written on the worker thread and read on the UI thread in UpdateStatus.
        /// </summary>
        private Response_EndOfDay resEOD;

        public static DependencyProperty EODDateProperty = DependencyProperty.Register("EODDate", typeof(DateTime), typeof(EndOfDayStatusWindow));
        public static DependencyProperty LastProgressProperty = DependencyProperty.Register("LastProgress", typeof(string), typeof(EndOfDayStatusWindow));
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(EndOfDayStatusWindow));
        public DateTime EODDate {
            get {
                return (DateTime)GetValue(EODDateProperty);
            }
            set {
                SetValue(EODDateProperty, value);
            }
        }
        public string LastProgress {
            get {
                return (string)GetValue(LastProgressProperty);
            }
            set {
                SetValue(LastProgressProperty, value);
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

        public EndOfDayStatusWindow() {
            InitializeComponent();
            bUpdateComplete = false;
            refreshCount = 0;
            IsFirstRefresh = true;
            // The run date defaults to today in local time; a caller may change EODDate before the
            // window loads.
            EODDate = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Local);
            bRunAutoCharges = false;
            bPrintNotices = false;
            bEmailNotices = false;
            bEmailNoticesRpost = false;
        }

        private void _timer_Tick(object sender, EventArgs e) {
            // A tick is skipped while a poll is still running, so polls never overlap.
            if (_worker != null && !_worker.IsBusy) {
                _worker.RunWorkerAsync();
            }
        }
        private void _worker_DoWork(object sender, DoWorkEventArgs e) {
            try {
                // If the call throws, resEOD keeps its previous value and UpdateStatus acts on the
                // last known status again.
                resEOD = App.estClient.GetEODStatus(_locationId, App.RegistrationAuthorization);
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // The worker was started from the UI thread, so this handler runs there and
            // UpdateStatus may touch controls.
            UpdateStatus();
        }
        private void buttonClose_Click(object sender, RoutedEventArgs e) {
            if (VerfiyClose()) {
                Close();
            }
        }
        private void buttonRefresh_Click(object sender, RoutedEventArgs e) {
            // A manual refresh clears the stall counter, so a restart needs 21 more unchanged
            // polls.
            refreshCount = 0;
            if (_worker != null && !_worker.IsBusy) {
                _worker.RunWorkerAsync();
            }
        }
        private void PrintReports() {
            textMainText.Text = Cultures.Resources.EODStatWin_PrintingReports;
            // Lets the new text render before the print window opens.
            App.DoEvents();
            if (Reports != null && Reports.Length > 0) {
                ReportPrintStatusWindow window = new ReportPrintStatusWindow();
                window.Owner = Owner;
                window.reportGroups = Reports;
                window.sPrintQueueName = PrinterName;
                window.Show();
                window.Focus();
                App.DoEvents();
            }
        }
        private void UpdateStatus() {
            if (resEOD != null) {
                // On completion the timer stops and Refresh is disabled, so this branch is
                // normally reached only once.
                if (resEOD.HasCompleted) {
                    if (_timer != null && _timer.IsEnabled) {
                        _timer.Stop();
                    }
                    bUpdateComplete = true;
                    ((MainWindow)Application.Current.MainWindow).LoadFacilityBasic(false);
                    ((MainWindow)Application.Current.MainWindow).LoadFacilityUnits(false);
                    buttonRefresh.IsEnabled = false;
                    if (resEOD.HasNotices) {
                        ((MainWindow)Application.Current.MainWindow).ShowPendingDocWindow(bPrintNotices, bEmailNotices, bEmailNoticesRpost, PrinterName);
                    }
                    if (resEOD.HasAutoPays) {
                        ((MainWindow)Application.Current.MainWindow).ShowPendingChargesWindows(bRunAutoCharges);
                    }
                    this.Focus();
                    ((MainWindow)Application.Current.MainWindow).ProcessAnyPendingGateCommands(true);
                    PrintReports();
                    WindowState = WindowState.Normal;
                    textMainText.Text = Cultures.Resources.EODStatWin_Complete;
                    this.Focus();
                } else {
                    // The text before the separator is shown and the text after it is compared
                    // with LastProgress. For "A|45", the window shows "Status: A..."; if "45"
                    // comes back 21 more times, refreshCount reaches 21 and the restart runs. That
                    // takes about 21 minutes at 60 s per poll, or about 168 s at 8 s.
                    if (!String.IsNullOrEmpty(resEOD.EodStatus) && resEOD.EodStatus.Contains("|")) {
                        string[] split = resEOD.EodStatus.Split(new char[] {
                            '|'
                        });
                        textMainText.Text = String.Format("Status: {0}...", String.IsNullOrEmpty(resEOD.EodStatus) ? Cultures.Resources.EODStatWin_Starting : split[0]);
                        if (split.Length > 1) {
                            if (LastProgress == split[1]) {
                                refreshCount++;
                            } else {
                                LastProgress = split[1];
                                refreshCount = 0;
                            }
                        }
                    } else {
                        // With no separator there is no progress to compare, so the stall counter
                        // is reset.
                        textMainText.Text = String.Format("Status: {0}...", String.IsNullOrEmpty(resEOD.EodStatus) ? Cultures.Resources.EODStatWin_Starting : resEOD.EodStatus);
                        refreshCount = 0;
                    }
                    if (refreshCount > 20) {
                        try {
                            App.estClient.CancelEndOfDay(new Guid[] {
                                _locationId
                            }, App.RegistrationAuthorization);
                            textMainText.Text = Cultures.Resources.EODStatWin_Restarting;
                            App.DoEvents();
                            // Waits up to 20 s on the UI thread for the cancel to take effect
                            // before starting again. Any failure during this step is logged and
                            // shown in the status text.
                            int i = 0;
                            while (!resEOD.HasCompleted && i < 20) {
                                System.Threading.Thread.Sleep(1000);
                                resEOD = App.estClient.GetEODStatus(_locationId, App.RegistrationAuthorization);
                                i++;
                            }
                            // Starts a new run for the same location and date.
                            App.estClient.EndOfDay(new Guid[] {
                                Location.LocationId
                            }, EODDate, App.RegistrationAuthorization);
                        } catch (Exception ex) {
                            App.LogError(ex);
                            textMainText.Text = ex.Message;
                        }
                    }
                    // Only on the first unfinished status: the UI thread pauses 3 s, then the
                    // window minimizes while polling continues.
                    if (IsFirstRefresh) {
                        IsFirstRefresh = false;
                        System.Threading.Thread.Sleep(3000);
                        WindowState = WindowState.Minimized;
                    }
                }
            }
        }
        private bool VerfiyClose() {
            if (!bUpdateComplete) {
                if (App.MessageBoxShow("Are you sure you want to cancel the end-of-day process?", "Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes) {
                    App.estClient.CancelEndOfDay(new Guid[] {
                        _locationId
                    }, App.RegistrationAuthorization);
                    textMainText.Text = "Cancelling...";
                    App.DoEvents();
                    int i = 0;
                    // Polls once a second for at most 179 s and stops early once the service
                    // reports completion; the UI thread is blocked the whole time.
                    while ((resEOD == null || !resEOD.HasCompleted) && i < 179) {
                        System.Threading.Thread.Sleep(1000);
                        resEOD = App.estClient.GetEODStatus(_locationId, App.RegistrationAuthorization);
                        i++;
                    }
                    // Set even if the wait timed out, so the second VerfiyClose call from
                    // Window_Closing returns true without asking again.
                    bUpdateComplete = true;
                    return true;
                } else {
                    return false;
                }
            } else {
                return true;
            }
        }
        /// <summary>
        /// Runs on every close, including the one from buttonClose_Click, where VerfiyClose has
        /// already confirmed and set bUpdateComplete.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e) {
            if (!VerfiyClose()) {
                e.Cancel = true;
            } else {
                if (_timer != null) {
                    if (_timer.IsEnabled) {
                        _timer.Stop();
                    }
                    _timer.Tick -= new EventHandler(_timer_Tick);
                    _timer = null;
                }
                if (_worker != null) {
                    // A poll still in flight cancels the close. The timer is already gone, so
                    // closing again after the poll ends goes straight through.
                    if (_worker.IsBusy) {
                        e.Cancel = true;
                        return;
                    }
                    _worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
                    _worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                    _worker.Dispose();
                    _worker = null;
                }
                App.ProcessPendingGateCommands();
                Application.Current.MainWindow.Focus();
            }
        }
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            _locationId = Location.LocationId;
            _worker = new BackgroundWorker();
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _timer = new DispatcherTimer();
            // Polls every 8 s in stand-alone mode and every 60 s otherwise.
            _timer.Interval = TimeSpan.FromSeconds((double)Convert.ToInt16(App.IsStandAlone ? 8 : 60));
            _timer.Tick += new EventHandler(_timer_Tick);
            _timer.Start();
            // Called synchronously on the UI thread, and an exception from it is not caught here.
            Response_EOD repeod = App.estClient.EOD_2_Reports(new Guid[] {
                Location.LocationId
            }, EODDate, App.RegistrationAuthorization);
            if (repeod.Success) {
                Reports = repeod.Reports;
            }
            // The first poll starts at once rather than waiting for the first tick.
            _worker.RunWorkerAsync();
        }
    }
}
