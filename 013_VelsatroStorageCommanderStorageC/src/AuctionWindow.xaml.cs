/*
 * Shows a location's contracts that carry an auction date and lets the user cancel an auction,
 * re-sort the list, reload it, or open a dialog to pick more contracts for auction. On load, one
 * background worker fetches the location's fee products and notices. A second worker fetches the
 * contract list, but only if no list was supplied through ContractListItems. That worker's
 * completion handler wraps each contract for sorting and publishes the array. Reload, cancel and
 * close all check the contract worker's IsBusy so it is never started twice, and closing waits for
 * both workers before telling the main window to reload its units.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for AuctionWindow.xaml
    /// </summary>
    public partial class AuctionWindow : Window
    {
        /// <summary>
        /// Window_Loaded starts the contract fetch only while this is still null, so a caller that
        /// sets it before showing the window skips the first server load.
        /// </summary>
        public static DependencyProperty ContractListItemsProperty =
            DependencyProperty.Register("ContractListItems", typeof(NameSortableContractListItem[]), typeof(AuctionWindow));

        public NameSortableContractListItem[] ContractListItems
        {
            get { return (NameSortableContractListItem[])this.GetValue(ContractListItemsProperty); }
            set { this.SetValue(ContractListItemsProperty, value); }
        }

        /// <summary>
        /// Must be set before the window loads: Window_Loaded reads its LocationId, and the value
        /// is passed on to AuctionReadyWindow.
        /// </summary>
        public static DependencyProperty LocationProperty =
            DependencyProperty.Register("Location", typeof(_Location), typeof(AuctionWindow));

        public _Location Location
        {
            get { return (_Location)this.GetValue(LocationProperty); }
            set { this.SetValue(LocationProperty, value); }
        }

        /// <summary>
        /// Raw contract list, written by _worker_DoWork on the worker thread, then read on the UI
        /// thread by the completion handler and by the select-contracts dialog.
        /// </summary>
        private _ContractListItem[] _contracts;
		/// <summary>
		/// Filled by _workerMisc, which has no completion handler, so these are still null if
		/// contracts are selected before that fetch ends.
		/// </summary>
		private _Products[] _fees;
		private Guid _locationId;
		private _NoticeDescriptionListItem[] _notices;
		private BackgroundWorker _worker;
		private BackgroundWorker _workerMisc;
        private ApplicationInsightWindow aiw;

		public AuctionWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the raw array even when it is empty. On null or empty input, ContractListItems is
        /// left as it was, so a reload that returns nothing keeps showing the previous rows.
        /// </summary>
        public void CreateSortableContractlist(_ContractListItem[] cList)
        {
			_contracts = cList;

			if (cList == null || cList.Length == 0)
            {
                return;
            }

            List<NameSortableContractListItem> sList = new List<NameSortableContractListItem>();

            foreach (_ContractListItem cli in cList)
            {
                sList.Add(new NameSortableContractListItem(cli));
            }

            ContractListItems = sList.ToArray();
        }

        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs off the UI thread. On an exception the error is logged and _contracts keeps
                // its previous value, so the completion handler rebuilds from the old list.
                _contracts = App.estClient.GetContractListItemsByLocation(new Guid[] { _locationId }, true, false, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CreateSortableContractlist(_contracts);
            // Pairs with the argument-less WaitCursorChange call made before each RunWorkerAsync
            // on this worker.
            App.WaitCursorChange(true);
        }

        private void _workerMisc_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
				// Both calls share one try, so a failure fetching fees also skips the notices
				// fetch.
				_fees = App.estClient.GetProductsForByType(_locationId, Guid.Empty, EnumProductTypes.Fee, true, false, App.RegistrationAuthorization);
				_notices = App.estClient.GetNoticesList(App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonCancelAuction_Click(object sender, RoutedEventArgs e)
        {
            // Ignored while a reload runs, because the rows would be replaced when it completes.
            if(_worker.IsBusy)
            {
                return;
            }

            Cursor previousCursor = Cursor;
            Cursor = Cursors.AppStarting;

            try
            {
                // The button's Tag holds the row wrapper; its cli is the same object edited in
                // place below.
                _ContractListItem cli = ((NameSortableContractListItem)((Button)sender).Tag).cli;
                if (cli != null)
                {
                    if (MessageBox.Show("Are you certain that you want to cancel the auction for unit " + cli.UnitName + " on " + cli.AuctionDate.ToShortDateString() + "?", "Confirmation",  MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) != MessageBoxResult.Yes)
                    {
                        return;
                    }

                    // Only the first contract returned is passed to RemoveAuctionStatus.
                    _Contract[] contracts = App.estClient.GetContracts(cli.ContractId, true, false, App.RegistrationAuthorization);

                    if (contracts != null)
					{
						Response RAResponse = App.estClient.RemoveAuctionStatus(contracts[0], App.RegistrationAuthorization);

						// The local row is treated as cancelled either on success or when the only
						// first error is exactly the "not the last transaction" message; any other
						// failure goes to the else branch.
						if (RAResponse.Success || (!RAResponse.Success && RAResponse.ErrorDescription != null && RAResponse.ErrorDescription.Length > 0 && RAResponse.ErrorDescription[0] == "Cannot reverse this transaction: it is not the last transaction."))
                        {
                            cli.DelinquencyStatus = EnumDelinquencyTypes.QualifyForAuction;
                            // AuctionDate set to MaxValue makes CollectionViewSource_Filter reject
                            // the row, so refreshing the view drops it without a server round
                            // trip.
                            cli.AuctionDate = DateTime.MaxValue;

                            if (CollectionViewSource.GetDefaultView(listAuctions.ItemsSource) is ListCollectionView lw)
                            {
                                lw.Refresh();
                            }
                        }
                        else
                        {
							// Shows the first error text, then reloads the whole list from the
							// server.
							App.MessageBoxShow(RAResponse.ErrorDescription[0]);
							Refresh();
                        }
					}
				}

            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
            finally
            {
                // Runs on every exit, including the early return when the user declines the
                // confirmation.
                Cursor = previousCursor;
            }
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void buttonRefresh_Click(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        private void ButtonSelectContracts_Click(object sender, RoutedEventArgs e)
        {
            AuctionReadyWindow aw = new AuctionReadyWindow() { Contracts = _contracts, Owner = this, Fees = _fees, Notices = _notices, Location = Location };
            // ShowDialog blocks until the dialog closes. DialogResult is a nullable bool, and
            // Convert.ToBoolean maps null to false, so only an explicit true triggers a reload.
            Application.Current.Dispatcher.Invoke(delegate ()
            {
                aw.ShowDialog();
                return;
            });

            if (Convert.ToBoolean(aw.DialogResult))
            {
                Refresh();
            }
        }

        private void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            NameSortableContractListItem cli = e.Item as NameSortableContractListItem;
            if (cli != null)
            {
                if (cli.cli.Active)
                {
                    // Compared by day only: an AuctionDate of DateTime.MaxValue, as set after a
                    // cancel, or a default MinValue date equals a bound and is rejected, while any
                    // day strictly between them is shown.
                    if (cli.cli.AuctionDate.Date < DateTime.MaxValue.Date && cli.cli.AuctionDate.Date > DateTime.MinValue.Date)
                    {
                        e.Accepted = true;
                    }
                    else
                    {
                        e.Accepted = false;
                    }
                }
                else
                {
                    e.Accepted = false;
                }
            }
            else
            {
                e.Accepted = false;
            }
        }

        private void radioSortBy_Click(object sender, RoutedEventArgs e)
        {
            if (CollectionViewSource.GetDefaultView(listAuctions.ItemsSource) is ListCollectionView lw)
            {
                // Clearing first leaves exactly two keys, a primary key and a tiebreaker. Paths
                // such as "cli.AuctionDate" resolve through the wrapper's cli property. With
                // neither radio checked, the list is sorted by unit and then by date.
                lw.SortDescriptions.Clear();

                if (radioSortByAuctionDate.IsChecked ?? false)
                {
                    lw.SortDescriptions.Add(new SortDescription("cli.AuctionDate", ListSortDirection.Ascending));
                    lw.SortDescriptions.Add(new SortDescription("cli.UnitSort", ListSortDirection.Ascending));
                }
                else if (radioSortByName.IsChecked ?? false)
                {
                    lw.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
                    lw.SortDescriptions.Add(new SortDescription("cli.UnitSort", ListSortDirection.Ascending));
                }
                else
                {
                    lw.SortDescriptions.Add(new SortDescription("cli.UnitSort", ListSortDirection.Ascending));
                    lw.SortDescriptions.Add(new SortDescription("cli.AuctionDate", ListSortDirection.Ascending));
                }
            }
        }

        /// <summary>
        /// A reload that is still running is left to finish, because RunWorkerAsync throws on a
        /// busy worker.
        /// </summary>
        private void Refresh()
        {
            if (_worker.IsBusy)
            {
                return;
            }

            App.WaitCursorChange();
            _worker.RunWorkerAsync();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must be set before the window is shown, or this line throws.
            Icon = Owner.Icon;

            _worker = new BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

            _workerMisc = new BackgroundWorker();
            _workerMisc.DoWork += _workerMisc_DoWork;

            // The Guid is copied to a field before the workers start, because DoWork runs on
            // another thread and cannot read the dependency property there.
            _locationId = Location.LocationId;

			aiw = new ApplicationInsightWindow("Auction");

            // The fees and notices fetch always starts, whether or not a contract list was
            // supplied.
            _workerMisc.RunWorkerAsync();

            if (ContractListItems == null)
            {
                App.WaitCursorChange();
                _worker.RunWorkerAsync();
            }
        }

        private void windowAuctions_Closing(object sender, CancelEventArgs e)
        {
            if (_worker != null)
            {
                // Closing is refused while either worker is busy; nothing retries it, so the user
                // has to close again.
                if (_worker.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
                _worker.DoWork -= _worker_DoWork;
                _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                _worker.Dispose();
                _worker = null;
            }
            if (_workerMisc != null)
            {
                if (_workerMisc.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
                _workerMisc.DoWork -= _workerMisc_DoWork;
                _workerMisc.Dispose();
                _workerMisc = null;
            }

			// Reached only after both workers are detached and disposed.
			aiw.PostPageView();

			// The main window's facility units are reloaded on every successful close, whether or
			// not anything changed.
			Application.Current.MainWindow.Focus();
            (Application.Current.MainWindow as MainWindow).LoadFacilityUnits(true);
        }
    }

    /// <summary>
    /// Wraps a contract item to add a sortable display name: the business name for business
    /// contracts, otherwise "LastName, FirstName".
    /// </summary>
    public class NameSortableContractListItem
    {
        public _ContractListItem cli { get; set; }
        public string Name
        {
            get
            {
                if (cli.Business)
                {
                    return cli.BusinessName;
                }
                return cli.LastName + ", " + cli.FirstName;
            }
        }

        public NameSortableContractListItem(_ContractListItem c)
        {
            cli = c;
        }
    }
}
