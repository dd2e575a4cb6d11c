/*
 * Restores the database from a chosen backup file without freezing the window. Window_Loaded
 * creates the telemetry object and a BackgroundWorker. buttonRestore_Click asks for confirmation,
 * copies the path and starts the worker. The worker calls RestoreBackup off the UI thread. The
 * completion handler then reports the outcome, reloads the owner's units and closes the window.
 * Window_Closing refuses to close while the worker is busy, and otherwise unhooks and disposes it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using TextBox = System.Windows.Controls.TextBox;
using Button = System.Windows.Controls.Button;
using Application = System.Windows.Application;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for RestoreDatatbaseWindow.xaml
    /// </summary>
    public partial class RestoreDatatbaseWindow : Window
    {
        #region Declarations

        private System.ComponentModel.BackgroundWorker _worker;
        private ApplicationInsightWindow aiw;
        /// <summary>
        /// Becomes true only when the service reports success. It stays false if the call throws,
        /// so the completion handler shows a failure.
        /// </summary>
        private bool bRestoreSuccess;
        /// <summary>
        /// Stays null when RestoreBackup throws, which is why the failure message checks it before
        /// reading ErrorDescription.
        /// </summary>
        private Response res;
        /// <summary>
        /// Captured on the UI thread before the worker starts, because DoWork runs on a background
        /// thread and must not read the text box.
        /// </summary>
        private string sPath;

        #endregion


        #region Constructors

        public RestoreDatatbaseWindow()
        {
            InitializeComponent();

            bRestoreSuccess = false;
        }

        #endregion


        #region Automatic Event Handlers

        private void _worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // Runs on a thread-pool thread. Any exception is logged here instead of surfacing
                // through e.Error.
                res = App.estClient.RestoreBackup(sPath, App.RegistrationAuthorization);

                if (res.Success) bRestoreSuccess = true;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void _worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            App.WaitCursorChange(true);


            if (!bRestoreSuccess)
            {
                // Only the first error description is shown. Returning leaves the window open so
                // the user can try another file.
                App.MessageBoxShow("Restore Failed:" + (res != null ? res.ErrorDescription[0] : string.Empty), FindResource("ApplicationTitle").ToString(), MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            else
            {
                // Success also casts Owner to MainWindow to reload units, so the window must be
                // opened with a MainWindow owner.
                App.MessageBoxShow("Restore Successful.", Application.Current.FindResource("ApplicationTitle").ToString());

                ((MainWindow) Owner).LoadFacilityUnits(false);

                // close this window and return
                buttonClose.RaiseEvent(new RoutedEventArgs(Button.ClickEvent, buttonClose));
                Application.Current.MainWindow.Focus();
            }
        }


        private void buttonBrowse_Click(object sender, RoutedEventArgs e)
        {
            var ofd = new OpenFileDialog
            {
                CheckFileExists = true,
                DefaultExt = ".bak",
                Filter = "Backup Files(*.bak)|*.bak;|All Files(*.*)|*.*",
                InitialDirectory = Properties.Settings.Default.LastBackupLocation,
                Multiselect = false,
                Title = "Select a backup file to restore from."
            };


            // Uses the Windows Forms dialog, hence the DialogResult check from that namespace.
            // Cancel leaves the path unchanged.
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textboxPath.Text = ofd.FileName;
            }
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void buttonRestore_Click(object sender, RoutedEventArgs e)
        {
            // Proceeds only on an explicit Yes. No, Cancel or dismissing the box returns, and No
            // is the default button.
            if (App.MessageBoxShow("Restoring data will overwrite current data.  Are you sure you want to continue?", "Restore Database", MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                return;
            }
            App.WaitCursorChange();

            sPath = textboxPath.Text;

            // BackgroundWorker raises RunWorkerCompleted back on the UI thread, where the
            // completion handler can touch controls.
            _worker.RunWorkerAsync();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_worker != null)
            {
                if (_worker.IsBusy) // don't allow us to close while we are waiting for a worker to finish.
                {
                    e.Cancel = true;
                    return;
                }

                // Handlers are detached before disposal so the worker no longer references this
                // window.
                _worker.DoWork -= _worker_DoWork;
                _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;

                _worker.Dispose();
                _worker = null;
            }
            // Posted on every close that is allowed, whether or not a restore ran.
            aiw.PostPageView();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            aiw = new ApplicationInsightWindow("Restore Database");

            _worker = new System.ComponentModel.BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
        }

        #endregion
    }
}
