/*
 * A dialog that loads one location's contracts on a background worker and lets the user pick from
 * them. Loading starts in Window_Loaded or when the show-inactive box is toggled. DoWork fetches
 * into _contracts, and the completion handler, back on the UI thread, hands them to the list
 * control. OK copies the selection into SelectedContracts and closes with DialogResult true.
 * Closing is refused while a fetch runs; otherwise the worker is unhooked and disposed.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

using System;
using System.Windows;
using System.ComponentModel;
using System.Windows.Controls;


namespace Velsatro.StorageCommander.StorageCommanderV5 {
    public partial class SelectContractsWindow : Window {
        public static DependencyProperty EnableInactiveProperty = DependencyProperty.Register("EnableInactive", typeof(Boolean), typeof(SelectContractsWindow), new PropertyMetadata(false));
        /// <summary>
        /// No default metadata is given, so this reads false until a caller sets it.
        /// </summary>
        public static DependencyProperty SingleSelectionProperty = DependencyProperty.Register("SingleSelection", typeof(Boolean), typeof(SelectContractsWindow));

        public Boolean EnableInactive {
            get { return (Boolean)GetValue(EnableInactiveProperty); }
            set { SetValue(EnableInactiveProperty, value); }
        }
        public Boolean SingleSelection {
            get { return (Boolean)GetValue(SingleSelectionProperty); }
            set { SetValue(SingleSelectionProperty, value); }
        }
        /// <summary>
        /// Callers set LocationId before showing the dialog, and it is the only location queried.
        /// </summary>
        public Guid LocationId;
        public _ContractListItem[] SelectedContracts;

        /// <summary>
        /// Handoff slot between DoWork and the completion handler, cleared after each use.
        /// </summary>
        _ContractListItem[] _contracts;
        Boolean _showInactive = false;
        BackgroundWorker _worker;


        public SelectContractsWindow() {
            InitializeComponent();

            _worker = new BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
        }


        void _worker_DoWork(object sender, DoWorkEventArgs e) {
            try {
                // Runs off the UI thread. On failure the error is only logged, and _contracts
                // stays null, so the list control receives null.
                _contracts = App.estClient.GetContractListItemsByLocation(new Guid[] { LocationId }, true, _showInactive, App.RegistrationAuthorization);
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            contractListCtrl.ContractListItems = _contracts;
            _contracts = null;
            // Pairs with the WaitCursorChange() call made before RunWorkerAsync.
            App.WaitCursorChange(true);
            contractListCtrl.textboxSearch.Focus();
            // Refreshing the default view reapplies any filtering or sorting to the newly assigned
            // items.
            var view = System.Windows.Data.CollectionViewSource.GetDefaultView(contractListCtrl.listviewContracts.ItemsSource) as System.Windows.Data.ListCollectionView;
            if (view != null) {
                view.Refresh();
            }
        }

        void buttonOK_Click(object sender, RoutedEventArgs e) {
            // With nothing selected, the dialog stays open and shows a prompt instead.
            if (contractListCtrl.listviewContracts.SelectedItems != null && contractListCtrl.listviewContracts.SelectedItems.Count > 0) {
                System.Collections.Generic.List<_ContractListItem> _list = new System.Collections.Generic.List<_ContractListItem>();
                for (Int32 i = 0; i < contractListCtrl.listviewContracts.SelectedItems.Count; i++) {
                    _list.Add((_ContractListItem)contractListCtrl.listviewContracts.SelectedItems[i]);
                }
                SelectedContracts = _list.ToArray();
                DialogResult = true;
                Close();
            } else {
                App.MessageBoxShow("Please select a contract.");
                e.Handled = true;
            }
        }

        void checkShowInactive_Checked(object sender, RoutedEventArgs e) {
            _showInactive = true;
            UpdateCustomerList();
        }

        void checkShowInactive_Unchecked(object sender, RoutedEventArgs e) {
            _showInactive = false;
            UpdateCustomerList();
        }


        void UpdateCustomerList() {
            // A toggle made while a fetch is running starts no new fetch, so the list keeps the
            // earlier result.
            if (_worker != null && !_worker.IsBusy) {
                App.WaitCursorChange();
                _worker.RunWorkerAsync();
            }
        }

        void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            if (_worker != null) {
                // Cancelling while busy keeps the window open until the completion handler has
                // run.
                if (_worker.IsBusy) {
                    e.Cancel = true;
                } else {
                    _worker.DoWork -= _worker_DoWork;
                    _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;

                    _worker.Dispose();
                    _worker = null;
                }
            }
        }

        void Window_Loaded(object sender, RoutedEventArgs e) {
            Icon = Owner.Icon;
            contractListCtrl.SingleSelection = SingleSelection;
            // The fetch is skipped when the list control already holds items.
            if (contractListCtrl.ContractListItems == null || contractListCtrl.ContractListItems.Length == 0) {
                App.WaitCursorChange();
                _worker.RunWorkerAsync();
            }
        }
    }
}
