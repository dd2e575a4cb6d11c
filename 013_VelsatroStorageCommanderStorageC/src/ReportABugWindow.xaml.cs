/*
 * Sends a bug report's text and priority flag to the service on a BackgroundWorker so the UI
 * thread is not blocked. OK copies both dependency-property values into plain fields before
 * starting the worker, which reads only those copies. When the worker finishes, the wait cursor is
 * reset and the window closes. Closing is refused while the worker is busy; otherwise the worker
 * is detached and disposed.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for ReportABugWindow.xaml
    /// </summary>
    public partial class ReportABugWindow : Window
    {
        /// <summary>
        /// Null until OK is pressed. Window_Closing treats null as nothing to wait for.
        /// </summary>
        System.ComponentModel.BackgroundWorker _worker = null;
        /// <summary>
        /// Snapshots read by _worker_DoWork, so the worker thread never touches the window's
        /// dependency properties.
        /// </summary>
        bool priorityTemp;
        String textTemp;

        #region Constructor

        public ReportABugWindow()
        {
            InitializeComponent();
        }

        #endregion

        #region Dependency Properties

        public static DependencyProperty bugTextProperty = DependencyProperty.Register("bugText", typeof(string), typeof(ReportABugWindow));
        public static DependencyProperty IsPriorityProperty = DependencyProperty.Register("IsPriority", typeof(bool), typeof(ReportABugWindow));

        public string bugText
        {
            get{ return (string)GetValue(bugTextProperty); }
            set{ SetValue(bugTextProperty, value); }
        }

        public bool IsPriority
        {
            get { return (bool)GetValue(IsPriorityProperty); }
            set { SetValue(IsPriorityProperty, value); }
        }

        #endregion

        #region Worker Thread Code

        /// <summary>
        /// Failures are only logged. The worker still completes normally, so the window closes and
        /// the user sees no error.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                App.estClient.ReportBugs(textTemp, priorityTemp, App.RegistrationAuthorization);
            }
            catch(Exception exc)
            {
                App.LogError(exc);
            }
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Pairs with the argumentless WaitCursorChange call in buttonOK_Click.
            App.WaitCursorChange(true);
            // IsBusy is already false when this runs, so Window_Closing lets this close go
            // through.
            this.Close();
        }

        #endregion

        #region Event Handling/Processing

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            App.WaitCursorChange();

            _worker = new System.ComponentModel.BackgroundWorker();
            _worker.DoWork += new System.ComponentModel.DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);

            textTemp = bugText;
            priorityTemp = this.IsPriority;

            _worker.RunWorkerAsync();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Don't allow the window to go away if its still working
            if (_worker != null)
            {
                // Blocks any close attempt, such as Cancel, while the report is still sending.
                if (_worker.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    if (_worker != null)
                    {
                        _worker.DoWork -= new System.ComponentModel.DoWorkEventHandler(_worker_DoWork);
                        _worker.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                        _worker.Dispose();
                        _worker = null;
                    }
                }
            }

            // Focus returns to the main window on every close that isn't cancelled.
            System.Windows.Application.Current.MainWindow.Focus();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must be set before showing, since its icon is copied.
            this.Icon = this.Owner.Icon;
        }

        #endregion
    }
}
