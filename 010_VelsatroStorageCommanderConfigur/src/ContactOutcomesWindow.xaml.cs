/*
 * Lets the user view, add, edit and delete contact outcomes, then save the whole list back to the
 * service. Window_Loaded starts a BackgroundWorker whose DoWork fetches the outcomes into the
 * _outcomes field; RunWorkerCompleted then copies them into the ContactOutcomes dependency
 * property on the UI thread. New and Delete build a fresh array from ContactOutcomes, while Edit
 * changes the selected object in place through OutcomeDetailWindow. OK sends the current array
 * with UpdateContactOutcomes and closes the window only when the response reports success.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for ContactOutcomesWindow.xaml
    /// </summary>
    public partial class ContactOutcomesWindow : Window
    {
        /// <summary>
        /// Backing store for the outcome array the window shows; callers and bindings see changes
        /// only when a new array reference is assigned.
        /// </summary>
        public static DependencyProperty ContactOutcomesProperty = DependencyProperty.Register("ContactOutcomes", typeof(_ContactOutcome[]), typeof(ContactOutcomesWindow));

        public _ContactOutcome[] ContactOutcomes
        {
            get { return (_ContactOutcome[])GetValue(ContactOutcomesProperty); }
            set { SetValue(ContactOutcomesProperty, value); }
        }

        /// <summary>
        /// Handoff slot between the worker thread and the completion handler; it is cleared once
        /// its contents reach ContactOutcomes.
        /// </summary>
        private _ContactOutcome[] _outcomes;

        /// <summary>
        /// Set only by DoWork when the fetch throws; the completion handler reads it to decide
        /// whether to close.
        /// </summary>
        private bool _loadFailed;

        private BackgroundWorker _worker;

        public ContactOutcomesWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs off the UI thread, so it only fills a field and never touches the dependency
        /// property. A failed call is logged and flagged, and the window is closed once the work
        /// completes.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _outcomes = App.estClient.GetContactOutcomes(true, false, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                _loadFailed = true;
                App.LogError(ex);
            }
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Paired with the WaitCursorChange() call made in Window_Loaded before the worker
            // starts.
            App.WaitCursorChange(true);
            if (_loadFailed)
            {
                App.MessageBoxShow("The contact outcomes could not be loaded.");
                this.Close();
                return;
            }
            // The dependency property is assigned here rather than in DoWork because this handler
            // runs on the thread that owns the window.
            this.ContactOutcomes = _outcomes;
            _outcomes = null;
        }

        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Delete this outcome?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                // A copy is edited and a new array assigned, so the property sees a new reference
                // and raises its change notification; editing the existing array in place would
                // not do that.
                List<_ContactOutcome> oldList = new List<_ContactOutcome>();
                if (this.ContactOutcomes != null)
                {
                    oldList.AddRange(this.ContactOutcomes);
                }
                // With nothing selected this removes nothing and the array is rebuilt unchanged;
                // otherwise only the first matching element is removed.
                oldList.Remove((_ContactOutcome)this.listOutcomes.SelectedItem);

                this.ContactOutcomes = oldList.ToArray();
            }
        }

        private void buttonEdit_Click(object sender, RoutedEventArgs e)
        {
            EditItem();
        }

        private void buttonNew_Click(object sender, RoutedEventArgs e)
        {
            // Days starts at 0, and bNew = true keeps the detail window's Cancel button visible,
            // so the user can back out without adding anything.
            OutcomeDetailWindow childWindow = new OutcomeDetailWindow() { ContactOutcome = new _ContactOutcome() { Days = 0 }, Owner = this, bNew = true };

            if (childWindow.ShowDialog().GetValueOrDefault())
            {
                List<_ContactOutcome> oldList = new List<_ContactOutcome>();
                if (this.ContactOutcomes != null)
                {
                    oldList.AddRange(this.ContactOutcomes);
                }
                // The outcome is appended only when the detail window returned true, which it does
                // only after its own checks pass.
                oldList.Add(childWindow.ContactOutcome);

                this.ContactOutcomes = oldList.ToArray();
            }
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Response response = App.estClient.UpdateContactOutcomes(this.ContactOutcomes, App.RegistrationAuthorization);
                if (!response.Success)
                {
                    // On a failed response only the first error text is shown and the window stays
                    // open, so the user can correct the list and try again.
                    App.MessageBoxShow(response.ErrorDescription[0]);
                    return;
                }
                this.DialogResult = true;
                this.Close();
            }
            catch (Exception ex)
            {
                // An exception is logged and the window stays open without a DialogResult.
                App.LogError(ex);
            }
        }

        private void EditItem()
        {
            // The selected object itself is handed over, so whatever the detail window changes on
            // it already sits inside ContactOutcomes; the dialog result is not checked.
            OutcomeDetailWindow childWindow = new OutcomeDetailWindow() { Owner = this, ContactOutcome = this.listOutcomes.SelectedItem as _ContactOutcome };
            childWindow.ShowDialog();
        }

        private void listOutcomes_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this.listOutcomes.SelectedItem != null)
            {
                // The editor opens only when the element under the mouse is inside the selected
                // item's container. A double-click on empty space or on the scroll bar does
                // nothing.
                UIElement uiElement = e.MouseDevice.DirectlyOver as UIElement;
                // ContainerFromIndex returns null while the selected item's container has not been
                // generated, and the check stops there in that case.
                if (this.listOutcomes.ItemContainerGenerator.ContainerFromIndex(this.listOutcomes.SelectedIndex) != null)
                {
                    if (uiElement.IsDescendantOf(this.listOutcomes.ItemContainerGenerator.ContainerFromIndex(this.listOutcomes.SelectedIndex) as ListBoxItem))
                    {
                        EditItem();
                    }
                }
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Icon = this.Owner.Icon;
            App.WaitCursorChange();
            _worker = new BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += this._worker_RunWorkerCompleted;
            _worker.RunWorkerAsync();
        }
    }
}
