/*
 * Runs a database backup to a folder the user picks, on a background thread, and reports how it
 * went. Window_Loaded creates the BackgroundWorker. The Backup button copies the path text into
 * sPath and starts the worker. DoWork asks App.estClient whether that path can be used and then
 * creates the backup, recording each result in a flag, and RunWorkerCompleted reads the flags on
 * the UI thread to pick a message. A close is refused while the worker runs; otherwise the worker
 * is unhooked and disposed, a page view is posted, and settings are saved if a backup succeeded.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class BackupDatatbaseWindow : Window
    {
        // Private Members
        private BackgroundWorker _worker;
        /// <summary>
        /// Created in Window_Loaded and used in Window_Closing to post a page view; Window_Closing
        /// does not check it for null, so it depends on Window_Loaded having run.
        /// </summary>
        private ApplicationInsightWindow aiw;
        /// <summary>
        /// Set only by DoWork once CreateBackup returns true; read by the completion handler for
        /// the message and at close to decide whether settings are saved.
        /// </summary>
        private bool bBackupSuccess;
        private bool bPathValid;
        /// <summary>
        /// Copy of the textbox text taken on the UI thread before the worker starts, so DoWork
        /// never reads the control from its own thread.
        /// </summary>
        private string sPath;

        // Construct/deconstruct
        #region Constructor
        public BackupDatatbaseWindow()
        {
            InitializeComponent();

            bBackupSuccess = false;
            bPathValid = false;
        }
        #endregion

        // Events
        #region EventHandlers
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The backup is tried only when CanBackupTo accepts the path; a rejected path
                // leaves bPathValid false, which the completion handler reports as an invalid
                // location.
                if (App.estClient.CanBackupTo(sPath))
                {
                    bPathValid = true;
                    if (App.estClient.CreateBackup(sPath, App.RegistrationAuthorization))
                    {
                        bBackupSuccess = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and dropped, and the flags keep whatever they had
                // reached, so an exception after the path check shows "Backup Failed.".
                App.LogError(ex);
            }
        }
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Pairs with the WaitCursorChange call made in buttonBackup_Click when the backup
            // started.
            App.WaitCursorChange(true);

            // The path is tested first because a rejected path leaves bBackupSuccess false as
            // well; both failure messages leave the window open for another try.
            if (!bPathValid)
            {
                App.MessageBoxShow("The location is not valid.", this.FindResource("ApplicationTitle").ToString(), 
                    MessageBoxButton.OK, MessageBoxImage.Stop);
                return;
            }

            if (!bBackupSuccess)
            {
                App.MessageBoxShow("Backup Failed.", this.FindResource("ApplicationTitle").ToString(), 
                    MessageBoxButton.OK, MessageBoxImage.Stop);
                return;
            }

            App.MessageBoxShow("Backup Successful.");
            // Raising Click runs buttonClose_Click, so the window closes the same way as a user
            // click; the worker is no longer busy here, so Window_Closing lets the close go on.
            buttonClose.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, buttonClose));
        }
        #endregion

        // Setup & Cleanup
        #region Setup
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            aiw = new ApplicationInsightWindow("Backup DB");

            _worker = new BackgroundWorker();
            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
        }
        #endregion
        #region Cleanup
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stops the close while a backup runs, so the worker is not disposed mid-run.
            if (_worker != null && _worker.IsBusy)
            {
                e.Cancel = true;
                return;
            }

            if (_worker != null)
            {
                _worker.DoWork               -= new DoWorkEventHandler(_worker_DoWork);
                _worker.RunWorkerCompleted   -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);

                _worker.Dispose();
                _worker = null;
            }

            aiw.PostPageView();

            if (bBackupSuccess)
            {
                Velsatro.StorageCommander.StorageCommanderV5.Properties.Settings.Default.Save();
            }
        }
        #endregion

        // Events
        #region EventHandlers
        private void buttonBrowse_Click(object sender, RoutedEventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                // The dialog opens at the current text, and the text is replaced only when the
                // user presses OK.
                dlg.SelectedPath = textboxPath.Text;
                dlg.Description = "Select a location to create the backup file in.";
                dlg.ShowNewFolderButton = true;
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    textboxPath.Text = dlg.SelectedPath;
                }
            }
        }
        private void buttonBackup_Click(object sender, RoutedEventArgs e)
        {
            // Extra clicks are ignored while a backup runs, because RunWorkerAsync throws when the
            // worker is busy.
            if (_worker.IsBusy)
            {
                return;
            }

            App.WaitCursorChange();

            sPath = string.Copy(textboxPath.Text);

            _worker.RunWorkerAsync();
        }
        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
