/*
 * Fetches the warranty types from the service on a background worker, lets the user add and delete
 * entries locally, and sends the whole list back on OK. Window_Loaded shows a wait cursor and
 * starts the worker. DoWork stores the result in _Warrantytypes, and the completed handler copies
 * it into WarrantyTypes on the UI thread. Adding and deleting each build a new array, so the
 * property always receives a new value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for WarrantyTypesWindow.xaml
    /// </summary>
    public partial class WarrantyTypesWindow : Window
    {
        BackgroundWorker _worker;
        /// <summary>
        /// Passes the fetched array from the worker thread to the completed handler and is cleared
        /// once copied.
        /// </summary>
        string[] _Warrantytypes;

        public static DependencyProperty WarrantyTypesProperty = DependencyProperty.Register("WarrantyTypes", typeof(string[]), typeof(WarrantyTypesWindow));
        public string[] WarrantyTypes
        {
            get { return (string[])GetValue(WarrantyTypesProperty); }
            set { SetValue(WarrantyTypesProperty, value); }
        }


        public WarrantyTypesWindow()
        {
            InitializeComponent();
        }


        /// <summary>
        /// On failure the error is logged and passed on, so the completed handler closes the window.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _Warrantytypes = App.estClient.GetWarrantyTypes(App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
                throw;
            }
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            App.WaitCursorChange(true);

            // On a fetch error the message is shown and the window closes, so nothing is edited
            // without a loaded list.
            if (e.Error != null)
            {
                App.MessageBoxShow(e.Error.Message);
                this.Close();
                return;
            }

            this.WarrantyTypes = _Warrantytypes;
            _Warrantytypes = null;
        }

        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            // No is the default result, so pressing Enter at the prompt does not delete.
            if (MessageBox.Show("Delete this Warranty Type?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                List<string> types = new List<string>();
                if (this.WarrantyTypes != null)
                {
                    types.AddRange(this.WarrantyTypes);
                }
                // List.Remove drops only the first match, so when names are duplicated one copy
                // remains. With no selection the cast yields null, and nothing is removed unless
                // the list holds a null.
                types.Remove((string)listWarrantyTypes.SelectedItem);

                this.WarrantyTypes = types.ToArray();
            }
        }

        private void buttonNew_Click(object sender, RoutedEventArgs e)
        {
            WarrantyTypesDetailWindow window = new WarrantyTypesDetailWindow()
            {
                WarrantyType = string.Empty,
                Owner = this,
                bNew = true
            };

            // Only an explicit true, which the detail window sets after its non-empty check,
            // appends the name. Duplicate names are not checked.
            if (window.ShowDialog() ?? false)
            {
                List<string> types = new List<string>();
                if (WarrantyTypes != null)
                {
                    types.AddRange(this.WarrantyTypes);
                }
                types.Add(window.WarrantyType);

                this.WarrantyTypes = types.ToArray();
            }
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ESTServices.Response response = App.estClient.UpdateWarrantyTypes(this.WarrantyTypes, App.RegistrationAuthorization);
                if (!response.Success)
                {
                    // Only the first error description is shown, and the window stays open.
                    App.MessageBoxShow(response.ErrorDescription[0]);
                    return;
                }

                this.DialogResult = true;
                this.Close();
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; no message is shown and the window stays open.
                App.LogError(ex);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Requires Owner to be set, or this line throws.
            this.Icon = this.Owner.Icon;

            App.WaitCursorChange();

            // A new worker is created each time the window loads. DoWork runs off the UI thread,
            // and the completed handler runs back on the UI thread.
            _worker = new BackgroundWorker();
            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            _worker.RunWorkerAsync();
        }
    }
}
