/*
 * Modal picker that loads the primary entities for one location on a background worker and lets
 * the user narrow them with a search box and pick one. Window_Loaded starts the first load, and
 * toggling the inactive checkbox reruns it with a different flag. Each run writes into the shared
 * _entities field, which the completion handler moves into EntityList on the UI thread. The list
 * view's filter matches the search text against names, phones and email. OK confirms the selection
 * unless it is flagged Do Not Rent while AllowDoNotRent is on, and closing is refused while a load
 * is running.
 */
using System;
using System.Linq;

using System.ComponentModel;
using System.Windows;
using System.Windows.Data;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    using Velsatro.StorageCommander.ConfigurationManager.ESTServices;


    /// <summary>
    /// Interaction logic for EntitySelectionWindow.xaml
    /// </summary>
    public partial class EntitySelectionWindow : Window
    {
        /// <summary>
        /// Defaults to false, so the Do Not Rent check in OK is off unless the caller turns it on.
        /// </summary>
        public static DependencyProperty AllowDoNotRentProperty = DependencyProperty.Register(
            "AllowDoNotRent",
            typeof(Boolean),
            typeof(EntitySelectionWindow),
            new PropertyMetadata(false)
            );

        public static DependencyProperty EntityListProperty = DependencyProperty.Register("EntityList", typeof(_Entity[]), typeof(EntitySelectionWindow));

        public static DependencyProperty SelectedEntityProperty = DependencyProperty.Register("SelectedEntity", typeof(_Entity), typeof(EntitySelectionWindow));

        /// <summary>
        /// Plain field, not a dependency property. It must be set before the window loads, because
        /// DoWork reads it on the worker thread.
        /// </summary>
        public _Location Location;

        /// <summary>
        /// Handoff buffer between DoWork, which fills it off the UI thread, and RunWorkerCompleted,
        /// which publishes it and clears it.
        /// </summary>
        private _Entity[] _entities;

        /// <summary>
        /// Copy of the checkbox state, kept in a field so the worker thread never reads the
        /// control.
        /// </summary>
        private Boolean _inactive;

        private BackgroundWorker _worker;

        public Boolean AllowDoNotRent
        {
            get { return (Boolean)GetValue(AllowDoNotRentProperty); }
            set { SetValue(AllowDoNotRentProperty, value); }
        }

        public _Entity[] EntityList
        {
            get { return (_Entity[])GetValue(EntityListProperty); }
            set { SetValue(EntityListProperty, value); }
        }

        public _Entity SelectedEntity
        {
            get { return (_Entity)GetValue(SelectedEntityProperty); }
            set { SetValue(SelectedEntityProperty, value); }
        }

        public EntitySelectionWindow()
        {
            InitializeComponent();
        }

        private void _worker_DoWork(System.Object sender, DoWorkEventArgs e)
        {
            try
            {
                if (this.Location != null)
                {
                    // The single location id is wrapped in an array, and the inactive flag is
                    // passed negated in one argument and as-is in the next.
                    this._entities = App.estClient.GetPrimaryEntities(new Guid[] { this.Location.LocationId }, !this._inactive, this._inactive, App.RegistrationAuthorization);
                }
                else
                {
                    App.LogError("Location not set in entity selection window.", true);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, which leaves _entities null, so the completion
                // handler clears the list instead of showing the previous results.
                Velsatro.StorageCommander.StorageCommanderV5.App.LogError(ex);
            }
        }

        private void _worker_RunWorkerCompleted(System.Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread, where the dependency property can be set.
            EntityList = _entities;
            // Cleared so the next run starts from null and a failed run cannot republish old
            // results.
            _entities = null;
            // Called with true, pairing with the no-argument call made before each run starts.
            App.WaitCursorChange(true);
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // Do Not Rent blocks only when AllowDoNotRent is true and an item is
            // selected; with nothing selected, SelectedEntity is null.
            if (this.AllowDoNotRent && this.SelectedEntity != null && this.SelectedEntity.DoNotRent)
            {
                App.MessageBoxShow("This customer has been flagged as Do Not Rent.");
                e.Handled = true;
                return;
            }
            this.DialogResult = true;
            this.Close();
            return;
        }

        private void checkInactive_Click(object sender, RoutedEventArgs e)
        {
            // Value throws if IsChecked is null, which can happen only for a three-state checkbox.
            _inactive = checkInactive.IsChecked.Value;
            App.WaitCursorChange();
            // Before Loaded the worker is null, and during a load IsBusy is true. In both cases
            // the new flag is stored but no reload starts.
            if (_worker != null && !_worker.IsBusy)
            {
                _worker.RunWorkerAsync();
            }
        }

        private void CollectionViewSource_Filter(System.Object sender, System.Windows.Data.FilterEventArgs e)
        {
            try
            {
                _Entity entity = e.Item as _Entity;
                // An empty or whitespace-only box accepts every item. Otherwise matching is
                // case-insensitive, by upper-casing both sides, and uses the untrimmed text.
                if (this.textboxSearch.Text.Trim().Length <= 0)
                {
                    e.Accepted = true;
                }
                else
                {
                    // Businesses match on BusinessName alone and people on last or first name.
                    // Either way, a miss falls through to the phone and email checks.
                    if (entity.IsBusiness)
                    {
                        e.Accepted = entity.BusinessName.ToUpper().Contains(this.textboxSearch.Text.ToUpper());
                    }
                    else if (entity.LastName.ToUpper().Contains(this.textboxSearch.Text.ToUpper()) || entity.FirstName.ToUpper().Contains(this.textboxSearch.Text.ToUpper()))
                    {
                        e.Accepted = true;
                    }
                    else
                    {
                        e.Accepted = false;
                    }
                    if (!e.Accepted)
                    {
                        if (entity.Phones != null && entity.Phones.Length > 0)
                        {
                            _PhoneNumber[] phones = entity.Phones;
                            int phoneIndex = 0;
                            // Stops at the first phone that contains the text. For example,
                            // searching 555 accepts an entity whose name does not match but one of
                            // whose numbers is 555-0100.
                            while (phoneIndex < phones.Length)
                            {
                                if (!phones[phoneIndex].Number.ToUpper().Contains(this.textboxSearch.Text.ToUpper()))
                                {
                                    phoneIndex++;
                                    continue;
                                }
                                e.Accepted = true;
                                break;
                            }
                        }
                        if (!e.Accepted && !String.IsNullOrEmpty(entity.Email))
                        {
                            e.Accepted = entity.Email.ToUpper().Contains(this.textboxSearch.Text.ToUpper());
                        }
                    }
                }
            }
            catch
            {
                // Any exception, such as from a null name field or an item that is not an _Entity,
                // leaves the item visible instead of breaking the view.
                e.Accepted = true;
            }
        }

        private void textSearch_TextChanged(System.Object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // The cast expects the default view to be a ListCollectionView. Refresh reruns the
            // filter over every item after each keystroke.
            ListCollectionView listCollectionView = (ListCollectionView)CollectionViewSource.GetDefaultView(this.listEntities.ItemsSource);
            if (listCollectionView != null)
            {
                listCollectionView.Refresh();
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (this._worker != null)
            {
                if (this._worker.IsBusy)
                {
                    // Cancelling while the worker runs keeps its completion handler from running
                    // against a closed window. The user has to close again once loading ends.
                    e.Cancel = true;
                    return;
                }
                // Handlers are detached before Dispose so the worker holds no references back to
                // this window.
                this._worker.DoWork -= new DoWorkEventHandler(this._worker_DoWork);
                this._worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);
                this._worker.Dispose();
                this._worker = null;
            }
            return;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must be set before the window is shown, otherwise this line throws.
            this.Icon = this.Owner.Icon;
            App.WaitCursorChange();
            this._worker = new BackgroundWorker();
            this._worker.DoWork += new DoWorkEventHandler(this._worker_DoWork);
            this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);
            this._worker.RunWorkerAsync();
        }
    }
}
