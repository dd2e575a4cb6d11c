/*
 * Fetches lease-document preparation data from App.estClient on a background thread and keeps the
 * user's document selection between sessions. Callers pass settings in through the
 * BlueMoonSettings dependency property. Window_Loaded checks that the user id, serial number and
 * password are filled in and calls GetDocumentPrep when there is no active session id or no lease
 * id. GetDocumentPrep copies the settings into _bmSettings; the worker replaces that copy with the
 * service result, and the completion handler publishes it back and lets App reapply a saved
 * selection. On close, the ids of the selected documents are stored as one comma-separated
 * setting.
 */
using System;
using System.Text;
using System.Windows;
using System.ComponentModel;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class BlueMoonWindow : Window
    {
        // Static members
        public static DependencyProperty BlueMoonSettingsProperty = DependencyProperty.Register("BlueMoonSettings", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices.BlueMoonSettings), typeof(BlueMoonWindow));
        public static DependencyProperty CartProperty = DependencyProperty.Register("Cart", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._TransactionCart), typeof(BlueMoonWindow));

        // Public Members
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices.BlueMoonSettings BlueMoonSettings
        {
            get { return (Velsatro.StorageCommander.ConfigurationManager.ESTServices.BlueMoonSettings)GetValue(BlueMoonSettingsProperty); }
            set { SetValue(BlueMoonSettingsProperty, value); }
        }
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._TransactionCart Cart
        {
            get { return (Velsatro.StorageCommander.ConfigurationManager.ESTServices._TransactionCart)GetValue(CartProperty); }
            set { SetValue(CartProperty, value); }
        }

        // Private Members
        private Velsatro.StorageCommander.ConfigurationManager.ESTServices.BlueMoonSettings _bmSettings;
        /// <summary>
        /// Created in the constructor rather than on load, so GetDocumentPrep works as soon as the
        /// window exists; disposed and set to null at close.
        /// </summary>
        private BackgroundWorker _worker;
        private ApplicationInsightWindow aiw;

        // Construct/deconstruct
        #region Constructor
        public BlueMoonWindow()
        {
            InitializeComponent();

            _worker = new BackgroundWorker();
            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
        }
        #endregion

        // Methods
        #region GetDocumentPrep
        public void GetDocumentPrep()
        {
            // The cursor is restored in the completion handler.
            App.WaitCursorChange();

            // Dependency properties can only be read on the window's own thread, so the value is
            // copied here and DoWork works on the field instead.
            _bmSettings = BlueMoonSettings;
            _worker.RunWorkerAsync();
        }
        #endregion

        // Events
        #region EventHandlers

        #region WorkerEvents
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The service result replaces the copy. On an exception the copy keeps the
                // settings passed in, and the completion handler publishes them unchanged.
                _bmSettings = App.estClient.GetLeaseDocumentsPrep(_bmSettings, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            App.WaitCursorChange(true);

            // An error message is shown only for a non-null result marked unsuccessful; a null
            // result is published without a message.
            if (_bmSettings != null && _bmSettings.Success == false) App.MessageBoxShow(_bmSettings.ErrorMessage);
            BlueMoonSettings = _bmSettings;
            // The field is cleared once the property holds the result; RestoreLastSelection fills
            // it again from the property.
            _bmSettings = null;

            // Runs after every fetch, whether it failed or not, so a saved selection is reapplied
            // to the new document list.
            RestoreLastSelection();
        }
        #endregion

        #region ControlEvents
        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            // Closing through this button gives a ShowDialog caller a true result.
            DialogResult = true;
            this.Close();
        }
        #endregion

        #endregion

        // Setup & Cleanup
        #region Setup
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            aiw = new ApplicationInsightWindow("Bluemoon");

            #region Parameter checks
            // In the designer, the checks and the service call below are skipped.
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            if (BlueMoonSettings == null)
            {
                // A missing value is replaced with a new object, so the checks below can read its
                // members.
                BlueMoonSettings = new ESTServices.BlueMoonSettings();
            }

            // Check Bluemoon settings for required data.
            if (string.IsNullOrEmpty(BlueMoonSettings.UserId) ||
                string.IsNullOrEmpty(BlueMoonSettings.SerialNumber) ||
                string.IsNullOrEmpty(BlueMoonSettings.Password))
            {
                // Returns without fetching; the window stays open with the settings as they are.
                App.MessageBoxShow("The Bluemoon contract is selected but some information is missing. If you don't use Bluemoon for your contracts disable the feature in the facility settings of the Configuration Manager.  Otherwise check the user setup for the User Id and Password.");
                return;
            }
            #endregion

            // Data is fetched only when no session is active or no lease is set; otherwise the
            // settings passed in are shown as given.
            if (BlueMoonSettings != null && (string.IsNullOrEmpty(BlueMoonSettings.ActiveSessionId) || BlueMoonSettings.LeaseId == 0))
            {
                // Get the data.
                GetDocumentPrep();
            }
        }
        #endregion
        #region Cleanup
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A close is refused while the fetch runs, so the worker is not disposed mid-run.
            if (_worker != null && _worker.IsBusy)
            {
                e.Cancel = true;
                return;
            }

            if (_worker != null)
            {
                _worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
                _worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);

                _worker.Dispose();
                _worker = null;
            }

            aiw.PostPageView();

            // The selection is saved on every close that gets past the busy check, whatever the
            // dialog result.
            SaveSelection();
        }
        #endregion
        #region SaveSettings / RestoreLastTransactionsSelection
        private void RestoreLastSelection()
        {
            // Restore from last set of documents selected.
            _bmSettings = BlueMoonSettings;
            // App gets the local copy by ref and may change or replace it; the result is written
            // back to the property so bindings see it.
            App.RestoreBlueMoonSelection(ref _bmSettings);
            BlueMoonSettings = _bmSettings;
        }
        private void SaveSelection()
        {
            StringBuilder documentList = new StringBuilder();

            // With no settings or no document list, the stored setting is left untouched; a list
            // with nothing selected stores an empty string.
            if (BlueMoonSettings != null && BlueMoonSettings.DocumentList != null)
            {
                foreach (ESTServices.BlueMoonFormListItem doc in BlueMoonSettings.DocumentList)
                {
                    if (doc.IsSelected)
                    {
                        // A comma goes before every id but the first, so selected ids 3 and 7 are
                        // stored as "3,7".
                        if (documentList.Length > 0)
                        {
                            documentList.Append(",");
                        }
                        documentList.Append(doc.Id);
                    }
                }

                Velsatro.StorageCommander.StorageCommanderV5.Properties.Settings.Default.SelectedBlueMoonDocs = documentList.ToString();
                Velsatro.StorageCommander.StorageCommanderV5.Properties.Settings.Default.Save();
            }
        }
        #endregion
    }
}
